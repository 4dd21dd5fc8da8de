/*
 * Represents a cross-section profile whose scalar values live in tracked property items and whose
 * links to a survey and to its depth measurements live in navigation items. Setting AufnahmeInfo
 * runs a fixup that moves this profile between the surveys' ProfilSet collections and copies the
 * survey id into IdAufnahme. Changes to TiefenMessungSet run a fixup that points each added
 * measurement back at this profile. Delete hands the profile to the data provider once and guards
 * against re-entrant calls.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    #region Usings

    using System;
    using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    #endregion

    [DebuggerDisplay("[Profil] IdProfil={IdProfil}, State={State}")]
    public class Profil : EditableEntityBase, IValidateableObject
    {
       
       
        #region Constructors

        /// <summary>
        /// This flag is true only while Delete is inside its call to RemoveEntity. A nested Delete
        /// that reaches this entity during that call returns at once instead of recursing.
        /// </summary>
        private bool m_deleting;

        public Profil()
        {
            PropertyItem propItem;
            NavigationPropertyItemBase navPropItem;

            propItem = new PropertyItem(this, "IdProfil", typeof (Int32), true, true, true);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(propItem);
            m_properties.Add("IdProfil", propItem);

            propItem = new PropertyItem(this, "IdAufnahme", typeof (Int32), false, true, true);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("IdAufnahme", propItem);

            propItem = new PropertyItem(this, "Breite", typeof (Double), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Breite", propItem);

            propItem = new PropertyItem(this, "AbstandStreckenBeginn", typeof (Double), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("AbstandStreckenBeginn", propItem);

            // Timestamp is a byte array, so the Value setter compares old and new by reference.
            // Any new array instance counts as a change, even when its bytes are equal.
            propItem = new PropertyItem(this, "Timestamp", typeof (Byte[]), false, true, true);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Timestamp", propItem);

            // FixupAufnahmeInfo is passed as the callback that takes the previous survey when this
            // link is reassigned.
            navPropItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "AufnahmeInfo", FixupAufnahmeInfo,false);
            // The link is recorded in both directions. The IdAufnahme item lists this navigation
            // item among its dependents, and the navigation item records IdAufnahme as its foreign
            // key.
            m_properties["IdAufnahme"].AddNavigationPropertyReference(navPropItem);
            navPropItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
            navPropItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navPropItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("AufnahmeInfo", navPropItem);

            navPropItem = new NavigationPropertyItemCollection<TiefenMessung>(this, "TiefenMessungSet", FixupTiefenMessungSet, false);
            navPropItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navPropItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("TiefenMessungSet", navPropItem);

        }

        #endregion

        #region Navigation Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo AufnahmeInfo
        {
            get
            {
                return ((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["AufnahmeInfo"]).ValueTyped = value;
            }
        }
        private void FixupAufnahmeInfo(AufnahmeInfo previousValue)
        {
            // The profile is detached from the old survey first. The Contains check keeps
            // RemoveInternal from running when the profile is no longer listed there.
            if (previousValue != null && previousValue.ProfilSet.Contains(this))
            {
                previousValue.ProfilSet.RemoveInternal(this);
            }

            if (this.AufnahmeInfo != null && this.AufnahmeInfo.ProfilSet != null)
            {
                // The Contains check stops a second copy from being added when the fixup runs
                // again for a profile already in the set.
                if (!this.AufnahmeInfo.ProfilSet.Contains(this))
                {
                    this.AufnahmeInfo.ProfilSet.AddInternal(this);
                }

                // The key is copied last. For example, after a profile moves from a survey with
                // IdAufnahme 3 to one with 7, it sits only in survey 7's ProfilSet and reads
                // IdAufnahme 7. Setting AufnahmeInfo to null skips this block and keeps the old
                // id.
                IdAufnahme = AufnahmeInfo.IdAufnahme;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<TiefenMessung> TiefenMessungSet
        {
            get
            {
                return  ((NavigationPropertyItemCollection<TiefenMessung>)m_navProperties["TiefenMessungSet"]).ValueCollection;
            }

            // Only code inside the assembly can swap the whole collection; outside code can change
            // only its contents.
            internal set
            {
                ((NavigationPropertyItemCollection<TiefenMessung>)m_navProperties["TiefenMessungSet"]).ValueCollection = value;
            }
        }
        private void FixupTiefenMessungSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Every added measurement is pointed at this profile, whatever profile it pointed
                // to before.
                foreach (TiefenMessung item in e.NewItems)
                {
                    item.Profil = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TiefenMessung item in e.OldItems)
                {
                    // Only measurements that still point here are cleared. An item already taken
                    // over by another profile keeps that link when it leaves this set.
                    if (ReferenceEquals(item.Profil, this))
                    {
                        item.Profil = null;
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        public Int32 IdProfil
        {
            get
            {
                return (Int32)m_properties["IdProfil"].Value;
            }
            set
            {
                m_properties["IdProfil"].Value = value;
            }
        }

        public Int32 IdAufnahme
        {
            get
            {
                return (Int32)m_properties["IdAufnahme"].Value;
            }
            set
            {
                m_properties["IdAufnahme"].Value = value;
            }
        }

        public Double Breite
        {
            get
            {
                return (Double)m_properties["Breite"].Value;
            }
            set
            {
                m_properties["Breite"].Value = value;
            }
        }

        public Double AbstandStreckenBeginn
        {
            get
            {
                return (Double)m_properties["AbstandStreckenBeginn"].Value;
            }
            set
            {
                m_properties["AbstandStreckenBeginn"].Value = value;
            }
        }

        public Byte[] Timestamp
        {
            get
            {
                return (Byte[])m_properties["Timestamp"].Value;
            }
            set
            {
                m_properties["Timestamp"].Value = value;
            }
        }

        #endregion

        #region Public Methods

        public override void Delete()
        {
            if (m_deleting)
                return;

            try
            {
                m_deleting = true;
                // Without a data provider, Delete does nothing at all.
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                // The flag is reset in finally so that an exception from RemoveEntity does not
                // leave the guard set and block every later Delete.
                m_deleting = false;
            }
        }

        #endregion
    }
}
