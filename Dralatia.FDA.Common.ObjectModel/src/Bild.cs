/*
 * Models one photo record as an editable entity whose values live in named property items, not in
 * fields, with one link to a category and two collections of AufnahmeBildOrder and StreckeInfo
 * entries. The constructor registers every property item and navigation item under a string name.
 * The typed properties below read and write through those names, so a name and its type must match
 * in both places. The fixup methods keep both ends of each link in step. Delete walks these links
 * before passing the entity to the data provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{														
    [DebuggerDisplay("[Bild] IdBild={IdBild}, State={State}")]
    public class Bild : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Every PropertyItem here gets the same pair of change handlers, so a change to any value
        /// goes through OnPropertyItemValueChanging and OnPropertyItemValueChanged. A property
        /// added without these two subscriptions would change without reaching those handlers.
        /// </summary>
        public Bild()
        {
            PropertyItem piNew;

            // IdBild is the only item placed in m_keys, so it alone forms the entity key. Its
            // first flag is true, as it is for every item in these files that goes into m_keys.
            piNew = new PropertyItem(this, "IdBild", typeof(int), true, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(piNew);
            m_properties.Add("IdBild", piNew);

            piNew = new PropertyItem(this, "Pfad", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Pfad", piNew);

            piNew = new PropertyItem(this, "PfadThumb", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("PfadThumb", piNew);

            // IdKategorie is a short? so that it matches BildKategorieLookup.Code, which
            // FixupKategorie copies into it. Null means no category.
            piNew = new PropertyItem(this, "IdKategorie", typeof(short?), false, false, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdKategorie", piNew);

            piNew = new PropertyItem(this, "Eigentuemer", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Eigentuemer", piNew);

            piNew = new PropertyItem(this, "Datum", typeof(DateTime?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Datum", piNew);

            piNew = new PropertyItem(this, "Beschreibung", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Beschreibung", piNew);

            piNew = new PropertyItem(this, "Hoehe", typeof(short?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Hoehe", piNew);

            piNew = new PropertyItem(this, "Breite", typeof(short?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Breite", piNew);

            piNew = new PropertyItem(this, "Groesse", typeof(int?), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Groesse", piNew);

            piNew = new PropertyItem(this, "BildDaten", typeof(byte[]), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("BildDaten", piNew);

            // Timestamp is not placed in m_keys, although its last two flags match those of
            // IdBild.
            piNew = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", piNew);

            piNew = new PropertyItem(this, "Quelle", typeof(string), false, false, false);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Quelle", piNew);

            NavigationPropertyItemBase newNavProperty;

            // The category navigation item and IdKategorie are linked both ways: the property item
            // is given its navigation item, and the navigation item is given its foreign key.
            // FixupKategorie, passed in here, derives IdKategorie from the referenced category.
            newNavProperty = new NavigationPropertyItemEntity<BildKategorieLookup>(this, "Kategorie", FixupKategorie, true);
            m_properties["IdKategorie"].AddNavigationPropertyReference(newNavProperty);
            newNavProperty.AddForeignKeyReference(m_properties["IdKategorie"]);
            newNavProperty.PropertyChanging += OnNavigationPropertyChanging;
            newNavProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Kategorie", newNavProperty);

            // The two collection items get no foreign-key link, since Bild has no property that
            // refers to them. Their fixup methods keep the other end in step instead.
            newNavProperty = new NavigationPropertyItemCollection<AufnahmeBildOrder>(this, "AufnahmenBilderOrderSet", FixupAufnahmenBilderOrderSet, false);
            newNavProperty.PropertyChanging += OnNavigationPropertyChanging;
            newNavProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("AufnahmenBilderOrderSet", newNavProperty);

            newNavProperty = new NavigationPropertyItemCollection<StreckeInfo>(this, "StreckeInfoSet", FixupStreckeInfoSet, false);
            newNavProperty.PropertyChanging += OnNavigationPropertyChanging;
            newNavProperty.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("StreckeInfoSet", newNavProperty);
        }

        /// <summary>
        /// Value is unboxed by a cast, so the boxed type it holds must be exactly the typeof given
        /// in the constructor. For IdBild that type is int, and a null Value would throw on the
        /// cast. The nullable properties below pass a null through.
        /// </summary>
        public int IdBild
        {
            get
            {
                return (int)m_properties["IdBild"].Value;
            }
            set
            {
                m_properties["IdBild"].Value = value;
            }
        }

        public string Pfad
        {
            get
            {
                return (string)m_properties["Pfad"].Value;
            }
            set
            {
                m_properties["Pfad"].Value = value;
            }
        }

        public string PfadThumb
        {
            get
            {
                return (string)m_properties["PfadThumb"].Value;
            }
            set
            {
                m_properties["PfadThumb"].Value = value;
            }
        }

        public short? IdKategorie
        {
            get
            {
                return (short?)m_properties["IdKategorie"].Value;
            }
            set
            {
                m_properties["IdKategorie"].Value = value;
            }
        }

        public string Eigentuemer
        {
            get
            {
                return (string)m_properties["Eigentuemer"].Value;
            }
            set
            {
                m_properties["Eigentuemer"].Value = value;
            }
        }

        public DateTime? Datum
        {
            get
            {
                return (DateTime?)m_properties["Datum"].Value;
            }
            set
            {
                m_properties["Datum"].Value = value;
            }
        }

        public string Beschreibung
        {
            get
            {
                return (string)m_properties["Beschreibung"].Value;
            }
            set
            {
                m_properties["Beschreibung"].Value = value;
            }
        }

        public short? Hoehe
        {
            get
            {
                return (short?)m_properties["Hoehe"].Value;
            }
            set
            {
                m_properties["Hoehe"].Value = value;
            }
        }

        public short? Breite
        {
            get
            {
                return (short?)m_properties["Breite"].Value;
            }
            set
            {
                m_properties["Breite"].Value = value;
            }
        }

        public int? Groesse
        {
            get
            {
                return (int?)m_properties["Groesse"].Value;
            }
            set
            {
                m_properties["Groesse"].Value = value;
            }
        }

        public byte[] BildDaten
        {
            get
            {
                return (byte[])m_properties["BildDaten"].Value;
            }
            set
            {
                m_properties["BildDaten"].Value = value;
            }
        }

        public byte[] Timestamp
        {
            get
            {
                return (byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }

        public string Quelle
        {
            get
            {
                return (string)m_properties["Quelle"].Value;
            }
            set
            {
                m_properties["Quelle"].Value = value;
            }
        }

        /// <summary>
        /// Reads and writes go through the typed value of the item registered as Kategorie. The
        /// as-cast gives null for an entry of another type, so that entry must stay a
        /// NavigationPropertyItemEntity&lt;BildKategorieLookup&gt;.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BildKategorieLookup Kategorie
        {
            get
            {
                return (m_navProperties["Kategorie"] as NavigationPropertyItemEntity<BildKategorieLookup>).ValueTyped;
            }
            set
            {
                (m_navProperties["Kategorie"] as NavigationPropertyItemEntity<BildKategorieLookup>).ValueTyped = value;
            }
        }
        /// <summary>
        /// Keeps the foreign key in step with the reference. A category whose Code is 4 sets
        /// IdKategorie to 4, and a cleared Kategorie sets IdKategorie to null.
        /// </summary>
        private void FixupKategorie(BildKategorieLookup previousValue)
        {
            if (Kategorie != null)
            {
                IdKategorie = Kategorie.Code;
            }
            else
            {
                IdKategorie = null;
            }
        }

        /// <summary>
        /// The setter is internal, so code outside the assembly can change only the contents of the
        /// returned collection and cannot replace it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<AufnahmeBildOrder> AufnahmenBilderOrderSet
        {
            get
            {
                return (m_navProperties["AufnahmenBilderOrderSet"] as NavigationPropertyItemCollection<AufnahmeBildOrder>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["AufnahmenBilderOrderSet"] as NavigationPropertyItemCollection<AufnahmeBildOrder>).ValueCollection = value;
            }
        }
        /// <summary>
        /// Given the added and removed entries of AufnahmenBilderOrderSet, points each added order
        /// at this photo and detaches each removed one.
        /// </summary>
        private void FixupAufnahmenBilderOrderSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (AufnahmeBildOrder item in e.NewItems)
                {
                    item.Bild = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (AufnahmeBildOrder item in e.OldItems)
                {
                    // An order that already points at another Bild keeps that owner. Only a
                    // back-reference to this photo is cleared.
                    if (item.Bild == this)
                    {
                        item.Bild = null;
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<StreckeInfo> StreckeInfoSet
        {
            get
            {
                return (m_navProperties["StreckeInfoSet"] as NavigationPropertyItemCollection<StreckeInfo>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["StreckeInfoSet"] as NavigationPropertyItemCollection<StreckeInfo>).ValueCollection = value;
            }
        }
        /// <summary>
        /// Mirrors changes to StreckeInfoSet into the BildSet of each affected StreckeInfo, so the
        /// link shows from both ends.
        /// </summary>
        private void FixupStreckeInfoSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (StreckeInfo item in e.NewItems)
                {
                    // The Contains checks keep duplicates out of BildSet and skip items whose
                    // other end already agrees. Running the same change twice therefore leaves
                    // BildSet unchanged.
                    if (!item.BildSet.Contains(this))
                    {
                        item.BildSet.AddInternal(this);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (StreckeInfo item in e.OldItems)
                {
                    if (item.BildSet.Contains(this))
                    {
                        item.BildSet.RemoveInternal(this);
                    }
                }
            }
        }


        /// <summary>
        /// m_deleting guards Delete against re-entry: a nested call made while the steps below run
        /// returns at once. The finally block resets the flag even if a step throws.
        /// </summary>
        bool m_deleting;
        /// <summary>
        ///  Deletes entity
        /// </summary>
        public override void Delete()
        {
            if (m_deleting) return;
            try
            {
                m_deleting = true;

                { var dummy = StreckeInfoSet; }

                // Each order is deleted, not just unlinked. The loop runs over a copy, so it does
                // not depend on whether Delete changes the set.
                if (AufnahmenBilderOrderSet != null)
                {
                    foreach (AufnahmeBildOrder item in AufnahmenBilderOrderSet.ToArray())
                    {
                        item.Delete();
                    }
                }

                // StreckeInfo entries are only unlinked, not deleted. The copy is required because
                // Remove changes the very collection being walked.
                if (StreckeInfoSet != null)
                {
                    foreach (StreckeInfo item in StreckeInfoSet.ToArray())
                    {
                        StreckeInfoSet.Remove(item);
                    }
                }

                // Without a data provider the links are still cut, but RemoveEntity is not called.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }
    }
}
