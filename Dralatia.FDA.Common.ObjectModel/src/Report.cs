/*
 * Represents a report with its creation time, binary content, a NoFIA flag and a culture string,
 * all kept in tracked property items. It links to one survey through Aufnahme and owns a
 * collection of report diagrams. The Aufnahme fixup keeps the survey's Reports collection in step,
 * and the diagram fixup points each added diagram back at this report. Delete passes the report to
 * the data provider once, with a guard against re-entrant calls.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    #region Usings

    using System;
    using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    #endregion

    [DebuggerDisplay("[Report] IdReport={IdReport}, State={State}")]
    public class Report : EditableEntityBase, IValidateableObject
    {
       
       
        #region Constructors

        /// <summary>
        /// This flag is set only during Delete's call to RemoveEntity, so a Delete reached again
        /// from inside that call returns without a second removal.
        /// </summary>
        private bool m_deleting;

        public Report()
        {
            PropertyItem propItem;
            NavigationPropertyItemBase navPropItem;

            propItem = new PropertyItem(this, "IdReport", typeof (Int32), true, true, true);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(propItem);
            m_properties.Add("IdReport", propItem);

            // A DateTime item starts at default(DateTime), the minimum date, until a creation time
            // is assigned.
            propItem = new PropertyItem(this, "CreationDateTime", typeof (DateTime), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("CreationDateTime", propItem);

            // Byte arrays compare by reference in the Value setter, so assigning a new array marks
            // the report modified even when the bytes match.
            propItem = new PropertyItem(this, "ReportBinary", typeof (Byte[]), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("ReportBinary", propItem);

            propItem = new PropertyItem(this, "NoFIA", typeof (Boolean), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("NoFIA", propItem);

            // This item is flagged mandatory, yet null passes the Value setter because String is a
            // reference type. The flag is only stored on the item.
            propItem = new PropertyItem(this, "Culture", typeof (String), false, true, false);
            propItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnPropertyItemValueChanging);
            propItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyItemValueChanged);
            m_properties.Add("Culture", propItem);


            // This navigation item gets no foreign-key property. The link to the survey is kept
            // only through the Reports collection, and no id is copied.
            navPropItem = new NavigationPropertyItemEntity<AufnahmeInfo>(this, "Aufnahme", FixupAufnahme, false);
            navPropItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navPropItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("Aufnahme", navPropItem);
            navPropItem = new NavigationPropertyItemCollection<ReportDiagram>(this, "ReportDiagramSet", FixupReportDiagramSet, false);
            navPropItem.PropertyChanging += new System.ComponentModel.PropertyChangingEventHandler(OnNavigationPropertyChanging);
            navPropItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnNavigationPropertyChanged);
            m_navProperties.Add("ReportDiagramSet", navPropItem);

        }

        #endregion

        #region Navigation Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public AufnahmeInfo Aufnahme
        {
            get
            {
                return ((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["Aufnahme"]).ValueTyped;
            }
            set
            {
                ((NavigationPropertyItemEntity<AufnahmeInfo>)m_navProperties["Aufnahme"]).ValueTyped = value;
            }
        }
        private void FixupAufnahme(AufnahmeInfo previousValue)
        {
            // Removes the report from the previous survey's Reports while it is still listed
            // there. RemoveInternal is called only after Contains confirms membership.
            if (previousValue != null && previousValue.Reports.Contains(this))
            {
                previousValue.Reports.RemoveInternal(this);
            }
            if (Aufnahme != null)
            {
                // Adds the report to the new survey's Reports unless it is already present or the
                // collection is null. Reassigning the same survey therefore leaves exactly one
                // entry.
                if (Aufnahme.Reports != null && !Aufnahme.Reports.Contains(this))
                {
                    Aufnahme.Reports.AddInternal(this);
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<ReportDiagram> ReportDiagramSet
        {
            get
            {
                return  ((NavigationPropertyItemCollection<ReportDiagram>)m_navProperties["ReportDiagramSet"]).ValueCollection;
            }

            // Only code inside the assembly can replace the whole collection; callers outside can
            // change only its contents.
            internal set
            {
                ((NavigationPropertyItemCollection<ReportDiagram>)m_navProperties["ReportDiagramSet"]).ValueCollection = value;
            }
        }
        private void FixupReportDiagramSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ReportDiagram item in e.NewItems)
                {
                    // Each diagram added to the set is pointed at this report.
                    item.Report = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReportDiagram item in e.OldItems)
                {
                    // Only diagrams that still point here are cleared, so a diagram that moved to
                    // another report keeps its new link.
                    if (ReferenceEquals(item.Report, this))
                    {
                        item.Report = null;
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        public Int32 IdReport
        {
            get
            {
                return (Int32)m_properties["IdReport"].Value;
            }
            set
            {
                m_properties["IdReport"].Value = value;
            }
        }

        public DateTime CreationDateTime
        {
            get
            {
                return (DateTime)m_properties["CreationDateTime"].Value;
            }
            set
            {
                m_properties["CreationDateTime"].Value = value;
            }
        }

        public Byte[] ReportBinary
        {
            get
            {
                return (Byte[])m_properties["ReportBinary"].Value;
            }
            set
            {
                m_properties["ReportBinary"].Value = value;
            }
        }

        public Boolean NoFIA
        {
            get
            {
                return (Boolean)m_properties["NoFIA"].Value;
            }
            set
            {
                m_properties["NoFIA"].Value = value;
            }
        }

        public String Culture
        {
            get
            {
                return (String)m_properties["Culture"].Value;
            }
            set
            {
                m_properties["Culture"].Value = value;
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
                // With no data provider, the call does nothing.
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                // The flag is cleared in finally so that a failing RemoveEntity does not leave
                // Delete blocked for good.
                m_deleting = false;
            }
        }

        #endregion

    }
    
}
