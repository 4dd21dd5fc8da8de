/*
 * Holds one editable row of per-species results that is identified by four key columns, and keeps
 * those keys in step with the related objects. The constructor registers every column as a
 * PropertyItem in m_properties, adds the four key columns to m_keys as well, and routes each
 * item's events to the inherited handlers. The typed properties then only read and write these
 * items by name. Each navigation item is tied to its foreign-key columns and is given a Fixup
 * method as its callback, which receives the previous value, moves this row between parent
 * collections and copies the parent's key into the column. Delete takes the row out of its two
 * parent sets and out of the data provider, and m_deleting guards it against nested calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// The debugger summary lists the four key columns that identify a row, plus State, which is
    /// inherited because this class does not declare it.
    /// </summary>
    [DebuggerDisplay("[BerBefischung] IdAufnahme={IdAufnahme}, IdHabitattyp={IdHabitattyp}, IdBefischung={IdBefischung}, ArtCode={ArtCode}, State={State}")]
    public class BerBefischung : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Flag, ob gerade Löschungsvorgang in Bearbeitung ist (verhindert Neustart Löschung)
        /// </summary>
        private bool m_deleting = false;

        /// <summary>
        /// Every column is registered before any navigation item, because each navigation line
        /// looks up its foreign-key column in m_properties by name and would not find it if the
        /// column were added later.
        /// </summary>
        public BerBefischung()
        {
            //  Erstelle Properties
            PropertyItem property;
            // The four key columns share the same three flags and are the only items also added to
            // m_keys, in the order IdAufnahme, IdHabitattyp, IdBefischung, ArtCode. Every item
            // forwards its changing and changed events to the inherited handlers, so a change here
            // raises the same notifications as any other column.
            property = new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_keys.Add(property); m_properties.Add("IdAufnahme", property);
            property = new PropertyItem(this, "IdHabitattyp", typeof(int), true, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_keys.Add(property); m_properties.Add("IdHabitattyp", property);
            property = new PropertyItem(this, "IdBefischung", typeof(int), true, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_keys.Add(property); m_properties.Add("IdBefischung", property);
            property = new PropertyItem(this, "ArtCode", typeof(string), true, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_keys.Add(property); m_properties.Add("ArtCode", property);
            // IdMethode is not a key, but it shares the second and third flags with the keys. It
            // is the column that FixupMethode fills from the Methode lookup.
            property = new PropertyItem(this, "IdMethode", typeof(byte), false, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("IdMethode", property);
            // From here to DeluryUsed the columns are nullable result values, all created with the
            // three flags false, so each may hold null. ProzentGewichtung is the only double; the
            // rest are float, int or bool.
            property = new PropertyItem(this, "Abundanz", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Abundanz", property);
            property = new PropertyItem(this, "AbundanzGewichtet", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("AbundanzGewichtet", property);
            property = new PropertyItem(this, "AbundanzAnteil", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("AbundanzAnteil", property);
            property = new PropertyItem(this, "Biomasse", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Biomasse", property);
            property = new PropertyItem(this, "BiomasseGewichtet", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("BiomasseGewichtet", property);
            property = new PropertyItem(this, "BiomasseAnteil", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("BiomasseAnteil", property);
            property = new PropertyItem(this, "LGRelationA", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("LGRelationA", property);
            property = new PropertyItem(this, "LGRelationB", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("LGRelationB", property);
            property = new PropertyItem(this, "Varianz", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Varianz", property);
            property = new PropertyItem(this, "Standardfehler", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Standardfehler", property);
            property = new PropertyItem(this, "Varianzkoeffizient", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Varianzkoeffizient", property);
            property = new PropertyItem(this, "Konfidenzlimit", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Konfidenzlimit", property);
            property = new PropertyItem(this, "AnzahlIndividuen", typeof(int?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("AnzahlIndividuen", property);
            property = new PropertyItem(this, "GesamtGewicht", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("GesamtGewicht", property);
            property = new PropertyItem(this, "MittlKF", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("MittlKF", property);
            property = new PropertyItem(this, "MittlLaenge", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("MittlLaenge", property);
            property = new PropertyItem(this, "MittlGewicht", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("MittlGewicht", property);
            property = new PropertyItem(this, "ProzentGewichtung", typeof(double?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("ProzentGewichtung", property);
            property = new PropertyItem(this, "FangW", typeof(float?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("FangW", property);
            property = new PropertyItem(this, "MoranUsed", typeof(bool?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("MoranUsed", property);
            property = new PropertyItem(this, "DeluryUsed", typeof(bool?), false, false, false); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("DeluryUsed", property);
            // Timestamp uses the same flags as IdMethode.
            property = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true); property.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging); property.PropertyChanged += new PropertyChangedEventHandler(OnPropertyItemValueChanged); m_properties.Add("Timestamp", property);

            // Erstelle NavigationProperties
            NavigationPropertyItemBase navProperty;
            // Methode is the only navigation item created with its last argument true. Each
            // navigation line links both ways: the column records the navigation item, the item
            // records the column as its foreign key, and the item's events go to the inherited
            // navigation handlers.
            navProperty = new NavigationPropertyItemEntity<MethodeLookup>(this, "Methode", FixupMethode, true); m_properties["IdMethode"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["IdMethode"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("Methode", navProperty);
            navProperty = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", FixupFischArt, false); m_properties["ArtCode"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["ArtCode"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("FischArt", navProperty);
            navProperty = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo, false); m_properties["IdAufnahme"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["IdAufnahme"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("AufnahmeInfo", navProperty);
            navProperty = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", FixupBefischung, false); m_properties["IdBefischung"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["IdBefischung"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("Befischung", navProperty);
            // BestandView is tied to two columns, IdAufnahme and ArtCode, which it shares with
            // AufnahmeInfo and FischArt, so each of those columns holds references to two
            // navigation items.
            navProperty = new NavigationPropertyItemEntity<BestandView>(this, "BestandView", FixupBestandView, false); m_properties["IdAufnahme"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["IdAufnahme"]); m_properties["ArtCode"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["ArtCode"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("BestandView", navProperty);
            navProperty = new NavigationPropertyItemEntity<Habitat>(this, "Habitat", FixupHabitat, false); m_properties["IdHabitattyp"].AddNavigationPropertyReference(navProperty); navProperty.AddForeignKeyReference(m_properties["IdHabitattyp"]); navProperty.PropertyChanging += OnNavigationPropertyChanging; navProperty.PropertyChanged += OnNavigationPropertyChanged; m_navProperties.Add("Habitat", navProperty);
        }

        /// <summary>
        /// The key getters unbox straight to int or string, so an int key whose item still holds
        /// null throws NullReferenceException when read, while ArtCode simply returns null.
        /// </summary>
        public int IdAufnahme { get { return (int)m_properties["IdAufnahme"].Value; } set { m_properties["IdAufnahme"].Value = value; } }
        public int IdHabitattyp { get { return (int)m_properties["IdHabitattyp"].Value; } set { m_properties["IdHabitattyp"].Value = value; } }
        public int IdBefischung { get { return (int)m_properties["IdBefischung"].Value; } set { m_properties["IdBefischung"].Value = value; } }
        public string ArtCode { get { return (string)m_properties["ArtCode"].Value; } set { m_properties["ArtCode"].Value = value; } }
        /// <summary>
        /// IdMethode is a byte, matching the lookup's Code that FixupMethode copies in, so a boxed
        /// int stored here would make the unboxing cast throw InvalidCastException.
        /// </summary>
        public byte IdMethode { get { return (byte)m_properties["IdMethode"].Value; } set { m_properties["IdMethode"].Value = value; } }
        /// <summary>
        /// The nullable getters return null for a stored null, but the item must hold exactly the
        /// declared type. For example, a boxed double written into Abundanz would make the (float?)
        /// cast throw InvalidCastException.
        /// </summary>
        public float? Abundanz { get { return (float?)m_properties["Abundanz"].Value; } set { m_properties["Abundanz"].Value = value; } }
        public float? AbundanzGewichtet { get { return (float?)m_properties["AbundanzGewichtet"].Value; } set { m_properties["AbundanzGewichtet"].Value = value; } }
        public float? AbundanzAnteil { get { return (float?)m_properties["AbundanzAnteil"].Value; } set { m_properties["AbundanzAnteil"].Value = value; } }
        public float? Biomasse { get { return (float?)m_properties["Biomasse"].Value; } set { m_properties["Biomasse"].Value = value; } }
        public float? BiomasseGewichtet { get { return (float?)m_properties["BiomasseGewichtet"].Value; } set { m_properties["BiomasseGewichtet"].Value = value; } }
        public float? BiomasseAnteil { get { return (float?)m_properties["BiomasseAnteil"].Value; } set { m_properties["BiomasseAnteil"].Value = value; } }
        public float? LGRelationA { get { return (float?)m_properties["LGRelationA"].Value; } set { m_properties["LGRelationA"].Value = value; } }
        public float? LGRelationB { get { return (float?)m_properties["LGRelationB"].Value; } set { m_properties["LGRelationB"].Value = value; } }
        public float? Varianz { get { return (float?)m_properties["Varianz"].Value; } set { m_properties["Varianz"].Value = value; } }
        public float? Standardfehler { get { return (float?)m_properties["Standardfehler"].Value; } set { m_properties["Standardfehler"].Value = value; } }
        public float? Varianzkoeffizient { get { return (float?)m_properties["Varianzkoeffizient"].Value; } set { m_properties["Varianzkoeffizient"].Value = value; } }
        public float? Konfidenzlimit { get { return (float?)m_properties["Konfidenzlimit"].Value; } set { m_properties["Konfidenzlimit"].Value = value; } }
        public int? AnzahlIndividuen { get { return (int?)m_properties["AnzahlIndividuen"].Value; } set { m_properties["AnzahlIndividuen"].Value = value; } }
        public float? GesamtGewicht { get { return (float?)m_properties["GesamtGewicht"].Value; } set { m_properties["GesamtGewicht"].Value = value; } }
        public float? MittlKF { get { return (float?)m_properties["MittlKF"].Value; } set { m_properties["MittlKF"].Value = value; } }
        public float? MittlLaenge { get { return (float?)m_properties["MittlLaenge"].Value; } set { m_properties["MittlLaenge"].Value = value; } }
        public float? MittlGewicht { get { return (float?)m_properties["MittlGewicht"].Value; } set { m_properties["MittlGewicht"].Value = value; } }
        /// <summary>
        /// This is the only double column, so a float value stored here would fail the cast in the
        /// same way.
        /// </summary>
        public double? ProzentGewichtung { get { return (double?)m_properties["ProzentGewichtung"].Value; } set { m_properties["ProzentGewichtung"].Value = value; } }
        public float? FangW { get { return (float?)m_properties["FangW"].Value; } set { m_properties["FangW"].Value = value; } }
        public bool? MoranUsed { get { return (bool?)m_properties["MoranUsed"].Value; } set { m_properties["MoranUsed"].Value = value; } }
        public bool? DeluryUsed { get { return (bool?)m_properties["DeluryUsed"].Value; } set { m_properties["DeluryUsed"].Value = value; } }

        /// <summary>
        /// The getter returns the array held by the item itself, so changing its bytes changes the
        /// stored value without going through the setter or its change events.
        /// </summary>
        public byte[] Timestamp { get { return (byte[])m_properties["Timestamp"].Value; } set { m_properties["Timestamp"].Value = value; } }

        /// <summary>
        /// This is hidden from the debugger's variable view. Get and set go through the typed
        /// navigation item from the constructor, which was given FixupMethode as its callback.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public MethodeLookup Methode { get { return ((m_navProperties["Methode"] as NavigationPropertyItemEntity<MethodeLookup>).ValueTyped); } set { (m_navProperties["Methode"] as NavigationPropertyItemEntity<MethodeLookup>).ValueTyped = value; } }

        /// <summary>
        /// Copies the lookup's Code into IdMethode. previousValue is unused because no parent
        /// collection is kept for this link, and setting Methode to null leaves IdMethode at its
        /// last value.
        /// </summary>
        private void FixupMethode(MethodeLookup previousValue)
        {
            if (Methode != null)
            {
                IdMethode = Methode.Code;


            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischArt FischArt { get { return ((m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped); } set { (m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped = value; } }

        /// <summary>
        /// Only copies ArtCode. Like FixupMethode, it keeps no parent collection and leaves ArtCode
        /// as it was when FischArt is set to null.
        /// </summary>
        private void FixupFischArt(FischArt previousValue)
        {
            if (this.FischArt != null)
            {
                this.ArtCode = this.FischArt.ArtCode;


            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo AufnahmeInfo { get { return ((m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped); } set { (m_navProperties["AufnahmeInfo"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value; } }

        /// <summary>
        /// Moves the row between parents: it first leaves the old AufnahmeInfo's set, then joins
        /// the new one's set and takes its IdAufnahme. The Contains checks keep each set free of
        /// duplicates. If previousValue and the new value are the same object, the row is removed
        /// from that set and then added back.
        /// </summary>
        private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
        {
            if (previousValue != null && previousValue.BerBefischungSet.Contains(this))
            {
                previousValue.BerBefischungSet.RemoveInternal(this);
            }
            // If the new parent's set is null, the row joins no set and IdAufnahme is left
            // unchanged.
            if (this.AufnahmeInfo != null && this.AufnahmeInfo.BerBefischungSet != null)
            {
                if (!this.AufnahmeInfo.BerBefischungSet.Contains(this))
                {
                    this.AufnahmeInfo.BerBefischungSet.AddInternal(this);
                }

                // The key is copied after the set update, so while a parent is assigned the column
                // follows that parent's IdAufnahme; setting AufnahmeInfo to null leaves the column
                // at its last number.
                this.IdAufnahme = this.AufnahmeInfo.IdAufnahme;


            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Befischung Befischung { get { return ((m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped); } set { (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped = value; } }

        /// <summary>
        /// Same pattern as FixupAufnahmeInfo, applied to the Befischung parent and its IdBefischung
        /// key.
        /// </summary>
        private void FixupBefischung(Befischung previousValue)
        {
            if (previousValue != null && previousValue.BerBefischungSet.Contains(this))
            {
                previousValue.BerBefischungSet.RemoveInternal(this);
            }
            if (this.Befischung != null && this.Befischung.BerBefischungSet != null)
            {
                if (!this.Befischung.BerBefischungSet.Contains(this))
                {
                    this.Befischung.BerBefischungSet.AddInternal(this);
                }

                this.IdBefischung = this.Befischung.IdBefischung;


            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BestandView BestandView { get { return ((m_navProperties["BestandView"] as NavigationPropertyItemEntity<BestandView>).ValueTyped); } set { (m_navProperties["BestandView"] as NavigationPropertyItemEntity<BestandView>).ValueTyped = value; } }

        /// <summary>
        /// Same pattern, but two keys are copied. For example, a BestandView with IdAufnahme 7 and
        /// ArtCode "X" sets both columns, overwriting what FixupAufnahmeInfo or FixupFischArt wrote
        /// earlier, so whichever of these references was assigned last decides the keys.
        /// </summary>
        private void FixupBestandView(BestandView previousValue)
        {
            if (previousValue != null && previousValue.BerBefischungSet.Contains(this))
            {
                previousValue.BerBefischungSet.RemoveInternal(this);
            }
            if (this.BestandView != null && this.BestandView.BerBefischungSet != null)
            {
                if (!this.BestandView.BerBefischungSet.Contains(this))
                {
                    this.BestandView.BerBefischungSet.AddInternal(this);
                }

                // IdAufnahme is written before ArtCode, so the two change notifications arrive in
                // that order.
                this.IdAufnahme = this.BestandView.IdAufnahme;


                this.ArtCode = this.BestandView.ArtCode;


            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Habitat Habitat { get { return ((m_navProperties["Habitat"] as NavigationPropertyItemEntity<Habitat>).ValueTyped); } set { (m_navProperties["Habitat"] as NavigationPropertyItemEntity<Habitat>).ValueTyped = value; } }

        /// <summary>
        /// Uses the Habitat's tfBerBefischung collection instead of a BerBefischungSet, and maps
        /// the parent's IdHabitat to this row's IdHabitattyp.
        /// </summary>
        private void FixupHabitat(Habitat previousValue)
        {
            if (previousValue != null && previousValue.tfBerBefischung.Contains(this))
            {
                previousValue.tfBerBefischung.RemoveInternal(this);
            }
            // A null tfBerBefischung on the new Habitat skips both the set update and the key
            // copy, so IdHabitattyp keeps its previous number.
            if (this.Habitat != null && this.Habitat.tfBerBefischung != null)
            {
                if (!this.Habitat.tfBerBefischung.Contains(this))
                {
                    this.Habitat.tfBerBefischung.AddInternal(this);
                }

                this.IdHabitattyp = this.Habitat.IdHabitat;


            }
        }

        /// <summary>
        /// Detaches the row from AufnahmeInfo and Befischung through their public Remove rather
        /// than RemoveInternal, then from the data provider if one is attached.
        /// </summary>
        public override void Delete()
        {
            // Nichts tun, wenn bereits Löschungsvorgang in Bearbeitung ist
            if (m_deleting)
            {
                // A nested Delete that arrives while the removal steps are running returns here,
                // so those steps run once per outer call.
                return;
            }
            // The try/finally resets m_deleting even if a Remove throws, so a later Delete is not
            // silently ignored.
            try
            {
                // Löschungsvorgang starten
                m_deleting = true;
                // Both parents are read before any removal, so each Remove uses the reference held
                // when Delete began. A parent that is not assigned is skipped.
                AufnahmeInfo AufnahmeInfoLocal = this.AufnahmeInfo;
                Befischung BefischungLocal = this.Befischung;


                // Removal from AufnahmeInfo comes first, then from Befischung. An exception in the
                // first call skips the second call and the provider step, and leaves m_deleting to
                // the finally block.
                if (AufnahmeInfoLocal != null) AufnahmeInfoLocal.BerBefischungSet.Remove(this);

                if (BefischungLocal != null) BefischungLocal.BerBefischungSet.Remove(this);

                // Without a data provider, the row is only taken out of its parent sets.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Löschungsvorgang im finally-Teil abschliessen
                m_deleting = false;
            }
        }
    }
}
