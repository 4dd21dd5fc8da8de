/*
 * Defines the fish entity as a set of named property items kept in the base class's m_properties
 * dictionary, with IdFisch as the only one added to m_keys. The constructor builds every scalar
 * item and every navigation item and subscribes all of them to the base class's changing and
 * changed handlers, so each typed property below is only a cast over a dictionary lookup.
 * Navigation items are linked to their foreign-key items in both directions and receive a Fixup
 * callback that keeps the related object's collection or back-reference and the copied key value
 * in step. Delete unhooks the fish from its Durchgang and Befischung before handing it to the data
 * provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger shows each instance as one line with its key and the base class's State instead
    /// of the expanded member tree.
    /// </summary>
    [DebuggerDisplay("[Fisch] IdFisch={IdFisch}, State={State}")]
    public class Fisch : EditableEntityBase, IValidateableObject
    {
    #region Construction

    /// <summary>
    /// Every item must be registered before any property accessor runs, because each getter and
    /// setter indexes m_properties by name and a missing key throws KeyNotFoundException.
    /// </summary>
    public Fisch()
        : base()
    {
        // One local is reused for each item in turn; each item is stored in the dictionary before
        // the variable is overwritten, so no reference is lost.
        PropertyItem propItem;

        // The three boolean arguments differ across items and are passed through unchanged;
        // IdFisch is the only item given true in the first position.
        propItem = new PropertyItem(this, "IdFisch", typeof (Int32), true, true, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        // IdFisch is added to both m_keys and m_properties, so the same item object is reachable
        // from both collections.
        m_keys.Add(propItem);
        m_properties.Add("IdFisch", propItem);

        // Each registration repeats the same three steps: subscribe to PropertyChanging, subscribe
        // to PropertyChanged, then add the item to the dictionary. The names must be unique, since
        // Dictionary.Add throws ArgumentException on a duplicate key.
        propItem = new PropertyItem(this, "IdBefischung", typeof (Int32), false, true, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdBefischung", propItem);

        propItem = new PropertyItem(this, "IdDurchgang", typeof (Int32), false, true, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdDurchgang", propItem);

        propItem = new PropertyItem(this, "IdAufnahme", typeof (Int32), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdAufnahme", propItem);

        propItem = new PropertyItem(this, "ArtCode", typeof (String), false, true, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("ArtCode", propItem);

        // Anzahl is registered as Int16, so the getter below can only unbox an object that is a
        // boxed Int16; a boxed Int32 holding the same number would throw InvalidCastException.
        propItem = new PropertyItem(this, "Anzahl", typeof (Int16), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Anzahl", propItem);

        // Nullable item types let these values be absent: unboxing a null Value to
        // Nullable<Single> yields null, while a boxed float yields that number.
        propItem = new PropertyItem(this, "Laenge", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Laenge", propItem);

        propItem = new PropertyItem(this, "Gewicht", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Gewicht", propItem);

        propItem = new PropertyItem(this, "LaengeBerechnet", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("LaengeBerechnet", propItem);

        propItem = new PropertyItem(this, "GewichtBerechnet", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("GewichtBerechnet", propItem);

        propItem = new PropertyItem(this, "LGBerechnetKey", typeof (String), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("LGBerechnetKey", propItem);

        propItem = new PropertyItem(this, "KF", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("KF", propItem);

        propItem = new PropertyItem(this, "IdGeschlecht", typeof (String), false, false, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdGeschlecht", propItem);

        propItem = new PropertyItem(this, "IdReifegrad", typeof (Nullable<Byte>), false, false, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("IdReifegrad", propItem);

        propItem = new PropertyItem(this, "Fischalter", typeof (Nullable<Byte>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Fischalter", propItem);

        propItem = new PropertyItem(this, "Verletzt", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Verletzt", propItem);

        propItem = new PropertyItem(this, "Markiert", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Markiert", propItem);

        propItem = new PropertyItem(this, "Besatzfisch", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Besatzfisch", propItem);

        propItem = new PropertyItem(this, "Parasitiert", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Parasitiert", propItem);

        propItem = new PropertyItem(this, "Erkrankt", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Erkrankt", propItem);

        propItem = new PropertyItem(this, "Maschenweite", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Maschenweite", propItem);

        propItem = new PropertyItem(this, "FangW", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("FangW", propItem);

        propItem = new PropertyItem(this, "BerechnetAnzahl", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BerechnetAnzahl", propItem);

        propItem = new PropertyItem(this, "BerechnetGewicht", typeof (Nullable<Single>), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("BerechnetGewicht", propItem);

        propItem = new PropertyItem(this, "DetailsVorh", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("DetailsVorh", propItem);

        propItem = new PropertyItem(this, "Fehler", typeof (Boolean), false, true, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Fehler", propItem);

        propItem = new PropertyItem(this, "Bemerkung", typeof (String), false, false, false);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Bemerkung", propItem);

        // Timestamp is stored as a byte array and handled like every other scalar item, with the
        // same change notifications.
        propItem = new PropertyItem(this, "Timestamp", typeof (Byte[]), false, true, true);
        propItem.PropertyChanging += OnPropertyItemValueChanging;
        propItem.PropertyChanged += OnPropertyItemValueChanged;
        m_properties.Add("Timestamp", propItem);

        // Each navigation item receives this entity, a name that is also its dictionary key, the
        // fixup method for that relation and a boolean flag that varies between relations.
        NavigationPropertyItemBase navProperty = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", 
            FixupBefischung,  false);
        // The foreign-key item and the navigation item reference each other, so either side of the
        // pair can reach the other.
        m_properties["IdBefischung"].AddNavigationPropertyReference(navProperty);
        navProperty.AddForeignKeyReference(m_properties["IdBefischung"]);
        // Navigation items report changes through their own pair of base-class handlers, separate
        // from the ones the scalar items use.
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Befischung", navProperty);

        navProperty = new NavigationPropertyItemEntity<Durchgang>(this, "Durchgang", 
            FixupDurchgang,  false);
        m_properties["IdDurchgang"].AddNavigationPropertyReference(navProperty);
        navProperty.AddForeignKeyReference(m_properties["IdDurchgang"]);
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Durchgang", navProperty);

        // FischDetails has no foreign-key item on this side, so it skips both cross-reference
        // calls and is related only through its fixup.
        navProperty = new NavigationPropertyItemEntity<FischDetails>(this, "FischDetails", 
            FixupFischDetails,  true);
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("FischDetails", navProperty);

        navProperty = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", 
            FixupFischArt,  false);
        m_properties["ArtCode"].AddNavigationPropertyReference(navProperty);
        navProperty.AddForeignKeyReference(m_properties["ArtCode"]);
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("FischArt", navProperty);

        // Geschlecht and Reifegrad are the two lookups whose fixups also clear the key when the
        // reference is set to null.
        navProperty = new NavigationPropertyItemEntity<GeschlechtLookup>(this, "Geschlecht", 
            FixupGeschlecht,  true);
        m_properties["IdGeschlecht"].AddNavigationPropertyReference(navProperty);
        navProperty.AddForeignKeyReference(m_properties["IdGeschlecht"]);
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Geschlecht", navProperty);

        navProperty = new NavigationPropertyItemEntity<ReifegradLookup>(this, "Reifegrad", 
            FixupReifegrad,  true);
        m_properties["IdReifegrad"].AddNavigationPropertyReference(navProperty);
        navProperty.AddForeignKeyReference(m_properties["IdReifegrad"]);
        navProperty.PropertyChanging += OnNavigationPropertyChanging;
        navProperty.PropertyChanged += OnNavigationPropertyChanged;
        m_navProperties.Add("Reifegrad", navProperty);

        }
        #endregion
        #region Scalar Properties

        /// <summary>
        /// Each scalar property reads and writes the Value of the item with the same name, so
        /// whatever logic and notifications the item applies on assignment also apply to these
        /// setters.
        /// </summary>
        public System.Int32 IdFisch {
            // Unboxing to a non-nullable value type such as Int32 throws NullReferenceException if
            // Value holds null, so these getters depend on the item always holding a boxed value.
            get { return (System.Int32)m_properties["IdFisch"].Value;}
            set { m_properties["IdFisch"].Value = value; }
        }
        public System.Int32 IdBefischung {
            get { return (System.Int32)m_properties["IdBefischung"].Value;}
            set { m_properties["IdBefischung"].Value = value; }
        }
        public System.Int32 IdDurchgang {
            get { return (System.Int32)m_properties["IdDurchgang"].Value;}
            set { m_properties["IdDurchgang"].Value = value; }
        }
        public System.Int32 IdAufnahme {
            get { return (System.Int32)m_properties["IdAufnahme"].Value;}
            set { m_properties["IdAufnahme"].Value = value; }
        }
        public System.String ArtCode {
            get { return (System.String)m_properties["ArtCode"].Value;}
            set { m_properties["ArtCode"].Value = value; }
        }
        public System.Int16 Anzahl {
            get { return (System.Int16)m_properties["Anzahl"].Value;}
            set { m_properties["Anzahl"].Value = value; }
        }
        public System.Nullable<System.Single> Laenge {
            get { return (System.Nullable<System.Single>)m_properties["Laenge"].Value;}
            set { m_properties["Laenge"].Value = value; }
        }
        public System.Nullable<System.Single> Gewicht {
            get { return (System.Nullable<System.Single>)m_properties["Gewicht"].Value;}
            set { m_properties["Gewicht"].Value = value; }
        }
        public System.Boolean LaengeBerechnet {
            get { return (System.Boolean)m_properties["LaengeBerechnet"].Value;}
            set { m_properties["LaengeBerechnet"].Value = value; }
        }
        public System.Boolean GewichtBerechnet {
            get { return (System.Boolean)m_properties["GewichtBerechnet"].Value;}
            set { m_properties["GewichtBerechnet"].Value = value; }
        }
        public System.String LGBerechnetKey {
            get { return (System.String)m_properties["LGBerechnetKey"].Value;}
            set { m_properties["LGBerechnetKey"].Value = value; }
        }
        public System.Nullable<System.Single> KF {
            get { return (System.Nullable<System.Single>)m_properties["KF"].Value;}
            set { m_properties["KF"].Value = value; }
        }
        /// <summary>
        /// IdGeschlecht is a string key and the nullable reference type keeps it in step with the
        /// Geschlecht lookup reference below, which sets it to null when the reference is cleared.
        /// </summary>
        public System.String IdGeschlecht {
            get { return (System.String)m_properties["IdGeschlecht"].Value;}
            set { m_properties["IdGeschlecht"].Value = value; }
        }
        /// <summary>
        /// IdReifegrad is a nullable byte, so values range from 0 to 255 or null, and the Reifegrad
        /// fixup writes into it.
        /// </summary>
        public System.Nullable<System.Byte> IdReifegrad {
            get { return (System.Nullable<System.Byte>)m_properties["IdReifegrad"].Value;}
            set { m_properties["IdReifegrad"].Value = value; }
        }
        public System.Nullable<System.Byte> Fischalter {
            get { return (System.Nullable<System.Byte>)m_properties["Fischalter"].Value;}
            set { m_properties["Fischalter"].Value = value; }
        }
        public System.Boolean Verletzt {
            get { return (System.Boolean)m_properties["Verletzt"].Value;}
            set { m_properties["Verletzt"].Value = value; }
        }
        public System.Boolean Markiert {
            get { return (System.Boolean)m_properties["Markiert"].Value;}
            set { m_properties["Markiert"].Value = value; }
        }
        public System.Boolean Besatzfisch {
            get { return (System.Boolean)m_properties["Besatzfisch"].Value;}
            set { m_properties["Besatzfisch"].Value = value; }
        }
        public System.Boolean Parasitiert {
            get { return (System.Boolean)m_properties["Parasitiert"].Value;}
            set { m_properties["Parasitiert"].Value = value; }
        }
        public System.Boolean Erkrankt {
            get { return (System.Boolean)m_properties["Erkrankt"].Value;}
            set { m_properties["Erkrankt"].Value = value; }
        }
        public System.Nullable<System.Single> Maschenweite {
            get { return (System.Nullable<System.Single>)m_properties["Maschenweite"].Value;}
            set { m_properties["Maschenweite"].Value = value; }
        }
        public System.Nullable<System.Single> FangW {
            get { return (System.Nullable<System.Single>)m_properties["FangW"].Value;}
            set { m_properties["FangW"].Value = value; }
        }
        public System.Nullable<System.Single> BerechnetAnzahl {
            get { return (System.Nullable<System.Single>)m_properties["BerechnetAnzahl"].Value;}
            set { m_properties["BerechnetAnzahl"].Value = value; }
        }
        public System.Nullable<System.Single> BerechnetGewicht {
            get { return (System.Nullable<System.Single>)m_properties["BerechnetGewicht"].Value;}
            set { m_properties["BerechnetGewicht"].Value = value; }
        }
        public System.Boolean DetailsVorh {
            get { return (System.Boolean)m_properties["DetailsVorh"].Value;}
            set { m_properties["DetailsVorh"].Value = value; }
        }
        public System.Boolean Fehler {
            get { return (System.Boolean)m_properties["Fehler"].Value;}
            set { m_properties["Fehler"].Value = value; }
        }
        public System.String Bemerkung {
            get { return (System.String)m_properties["Bemerkung"].Value;}
            set { m_properties["Bemerkung"].Value = value; }
        }
        public System.Byte[] Timestamp {
            get { return (System.Byte[])m_properties["Timestamp"].Value;}
            set { m_properties["Timestamp"].Value = value; }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Navigation properties are hidden from the debugger's variable windows, so expanding an
        /// entity does not evaluate these getters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Befischung Befischung {
            // The as cast followed by member access throws NullReferenceException if the stored
            // item is not a NavigationPropertyItemEntity<Befischung>, and the indexer throws if
            // the constructor did not register the name.
            get { return (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped; }
            set { (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped = value; }
        }
        /// <summary>
        /// Keeps the parent collection in step when the Befischung reference changes. For example,
        /// moving a fish from a Befischung with IdBefischung 5 to one with 7 removes it from the
        /// first FischSet, adds it to the second and sets IdBefischung to 7.
        /// </summary>
        private void FixupBefischung(Befischung previousValue)
        {
            // The Contains check makes the detach step skip an old parent whose collection no
            // longer holds this fish; without it, RemoveInternal would run for an entity that is
            // not in the set.
            if (previousValue != null && previousValue.FischSet.Contains(this))
            {
                // the entity is already attached to another Befischung, so detach it from that one:
                previousValue.FischSet.RemoveInternal(this);
            }

            // When the new reference is null, or its FischSet is null, nothing is attached and
            // IdBefischung keeps its previous value.
            if (this.Befischung != null && this.Befischung.FischSet != null)
            {
                // AddInternal is called only when the fish is absent, so the collection never gets
                // a second entry for the same fish.
                if (!this.Befischung.FischSet.Contains(this))
                {
                    // this entity is not yet attached to that Befischung, so attach it
                    this.Befischung.FischSet.AddInternal(this);
                }

                // The key is copied after attaching, so IdBefischung follows the parent even when
                // the fish was already in the collection.
                IdBefischung = this.Befischung.IdBefischung;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Durchgang Durchgang {
            get { return (m_navProperties["Durchgang"] as NavigationPropertyItemEntity<Durchgang>).ValueTyped; }
            set { (m_navProperties["Durchgang"] as NavigationPropertyItemEntity<Durchgang>).ValueTyped = value; }
        }
        /// <summary>
        /// Follows the same detach, attach and key-copy steps as FixupBefischung, applied to the
        /// Durchgang relation and its FischSet.
        /// </summary>
        private void FixupDurchgang(Durchgang previousValue)
        {
            if (previousValue != null && previousValue.FischSet.Contains(this))
            {
                // the entity is already attached to another Durchgang, so detach it from that one:
                previousValue.FischSet.RemoveInternal(this);
            }

            // A null Durchgang or a null FischSet leaves the collection untouched and IdDurchgang
            // unchanged.
            if (this.Durchgang != null && this.Durchgang.FischSet != null)
            {
                if (!this.Durchgang.FischSet.Contains(this))
                {
                    // this entity is not yet attached to that Durchgang, so attach it
                    this.Durchgang.FischSet.AddInternal(this);
                }

                // IdDurchgang is copied from the new parent, for example becoming 12 when the fish
                // is assigned to a Durchgang whose IdDurchgang is 12.
                IdDurchgang = this.Durchgang.IdDurchgang;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischDetails FischDetails {
            get { return (m_navProperties["FischDetails"] as NavigationPropertyItemEntity<FischDetails>).ValueTyped; }
            set { (m_navProperties["FischDetails"] as NavigationPropertyItemEntity<FischDetails>).ValueTyped = value; }
        }
        /// <summary>
        /// Maintains a one-to-one link in which the FischDetails object points back to this fish
        /// through its own Fisch property.
        /// </summary>
        private void FixupFischDetails(FischDetails previousValue)
        {
            // The back-reference of the previous details object is cleared only when it still
            // points to this instance, so a details object that has already been assigned to
            // another fish keeps that link.
            if (previousValue != null && ReferenceEquals(previousValue.Fisch, this))
            {
                previousValue.Fisch = null;
            }

            // Setting the back-reference makes the new details object point to this fish, so both
            // ends of the pair agree.
            if (this.FischDetails != null)
            {
                this.FischDetails.Fisch = this;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischArt FischArt {
            get { return (m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped; }
            set { (m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped = value; }
        }
        /// <summary>
        /// Only copies the key; no collection on the FischArt side is updated.
        /// </summary>
        private void FixupFischArt(FischArt previousValue)
        {
            // Setting FischArt to null leaves ArtCode holding its last value, unlike the lookup
            // fixups below, which clear their key.
            if (this.FischArt != null)
            {
                ArtCode = this.FischArt.ArtCode;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public GeschlechtLookup Geschlecht {
            get { return (m_navProperties["Geschlecht"] as NavigationPropertyItemEntity<GeschlechtLookup>).ValueTyped; }
            set { (m_navProperties["Geschlecht"] as NavigationPropertyItemEntity<GeschlechtLookup>).ValueTyped = value; }
        }
        /// <summary>
        /// The key always mirrors the lookup reference: a lookup whose Code is "A" sets
        /// IdGeschlecht to "A", and a null lookup sets it to null.
        /// </summary>
        private void FixupGeschlecht(GeschlechtLookup previousValue)
        {
            if (Geschlecht != null)
            {
                IdGeschlecht = Geschlecht.Code;
            }
            else
            {
                // Clearing the reference also clears the key, so IdGeschlecht never keeps a code
                // after the Geschlecht reference has been removed.
                IdGeschlecht = null;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ReifegradLookup Reifegrad {
            get { return (m_navProperties["Reifegrad"] as NavigationPropertyItemEntity<ReifegradLookup>).ValueTyped; }
            set { (m_navProperties["Reifegrad"] as NavigationPropertyItemEntity<ReifegradLookup>).ValueTyped = value; }
        }
        /// <summary>
        /// A lookup whose Code is 3 sets IdReifegrad to 3, and removing the lookup sets IdReifegrad
        /// to null, mirroring FixupGeschlecht.
        /// </summary>
        private void FixupReifegrad(ReifegradLookup previousValue)
        {
            if (Reifegrad != null)
            {
                IdReifegrad = Reifegrad.Code;
            }
            else
            {
                IdReifegrad = null;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Flag that is true only while Delete is running, so that a nested call to Delete returns
        /// instead of repeating the removals.
        /// </summary>
        private bool m_deleting = false;

        /// <summary>
        /// Removes the fish from the Durchgang collection first, then from the Befischung
        /// collection, then from the data provider; each step is skipped when its target is null.
        /// </summary>
        public override void Delete()
        {
            // A call that arrives while the flag is set returns at once, which stops a recursive
            // loop between the collection removals and Delete.
            if (m_deleting)
            {
                return;
            }
            try
            {
                // The flag is set inside the try block, so the finally block below always resets
                // it, even when a removal throws.
                m_deleting = true;
                // The public Remove is used here, unlike the RemoveInternal calls in the fixups.
                if (Durchgang != null)
                {
                    Durchgang.FischSet.Remove(this);
                }
                if (Befischung != null)
                {
                    Befischung.FischSet.Remove(this);
                }
                // Without a data provider only the in-memory links are removed, and the entity is
                // not handed to any provider.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Resetting the flag lets the same instance run Delete again later, whether the
                // earlier call completed or threw.
                m_deleting = false;
            }
        }

        #endregion Methods
    }
}
