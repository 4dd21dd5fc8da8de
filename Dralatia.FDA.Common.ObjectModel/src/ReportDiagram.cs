/*
 * Defines a chart entity with three scalar values (key, chart type and image bytes) and two links,
 * one to a fish species and one to a report. All of these live as named items in the base class
 * dictionaries rather than in fields. The constructor registers each item and attaches the base
 * class change handlers, and the typed properties only read and write those items by name. When
 * the report link changes, a fixup callback moves the chart from the old report's ReportDiagramSet
 * to the new one, so both sides stay consistent. Delete hands removal to the data provider,
 * guarded against re-entry.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[ReportDiagram] IdReportDiagram={IdReportDiagram}, State={State}")]
    public class ReportDiagram : global::Dralatia.FDA.Common.ObjectModel.EditableEntityBase, IValidateableObject
    {
        private bool m_deleting;

        /// <summary>
        /// The properties below look items up by these exact strings, so each name registered here
        /// must match its property. The same handlers are attached to every item so the base class
        /// sees each change.
        /// </summary>
        public ReportDiagram()
        {
            global::Dralatia.FDA.Common.ObjectModel.PropertyItem propertyItem___;

            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "IdReportDiagram", typeof(int), true, true, true)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            // Only the id is added to m_keys, so it alone identifies the entity.
            m_keys.Add(propertyItem___);
            m_properties.Add("IdReportDiagram", propertyItem___);
            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DiagramType", typeof(int), false, true, false)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DiagramType", propertyItem___);
            propertyItem___ = new global::Dralatia.FDA.Common.ObjectModel.PropertyItem(this, "DiagramBinary", typeof(byte[]), false, true, false)
            {
            };
            propertyItem___.PropertyChanging += OnPropertyItemValueChanging;
            propertyItem___.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DiagramBinary", propertyItem___);

            // add navigation item 'FischArt'
            global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemBase navigationPropertyItemBase_ = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.FischArt>(this, "FischArt", FixupFischArt, false);
            navigationPropertyItemBase_.PropertyChanging += OnNavigationPropertyChanging;
            navigationPropertyItemBase_.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FischArt", navigationPropertyItemBase_);
            // add navigation item 'Report'
            navigationPropertyItemBase_ = new global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.Report>(this, "Report", FixupReport, false);
            navigationPropertyItemBase_.PropertyChanging += OnNavigationPropertyChanging;
            navigationPropertyItemBase_.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Report", navigationPropertyItemBase_);
        }

        public int IdReportDiagram
        {
            // The cast unboxes the stored object, so a null value here would throw rather than
            // read as 0.
            get => (int)m_properties["IdReportDiagram"].Value;
            set => m_properties["IdReportDiagram"].Value = value;
        }

        public int DiagramType
        {
            get => (int)m_properties["DiagramType"].Value;
            set => m_properties["DiagramType"].Value = value;
        }

        public byte[] DiagramBinary
        {
            get => (byte[])m_properties["DiagramBinary"].Value;
            set => m_properties["DiagramBinary"].Value = value;
        }

        #region Navigation Items

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.FischArt FischArt
        {
            get => ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped;
            set => ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.FischArt>)m_navProperties["FischArt"]).ValueTyped = value;
        }

        /// <summary>
        /// Empty, so changing the species updates nothing on the FischArt side.
        /// </summary>
        private void FixupFischArt(global::Dralatia.FDA.Common.ObjectModel.FischArt previousValue)
        {
        }
        #endregion

        #region Navigation Items

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Dralatia.FDA.Common.ObjectModel.Report Report
        {
            get => ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.Report>)m_navProperties["Report"]).ValueTyped;
            set => ((global::Dralatia.FDA.Common.ObjectModel.NavigationPropertyItemEntity<global::Dralatia.FDA.Common.ObjectModel.Report>)m_navProperties["Report"]).ValueTyped = value;
        }

        /// <summary>
        /// Takes the old report as the argument and reads Report as the new one. Example: moving a
        /// chart from report A to report B removes it from A.ReportDiagramSet and adds it to B's,
        /// while setting Report to null only removes it from A. The Contains checks prevent a
        /// duplicate entry when the chart is already in the target set.
        /// </summary>
        private void FixupReport(global::Dralatia.FDA.Common.ObjectModel.Report previousValue)
        {
            if (previousValue != null && previousValue.ReportDiagramSet.Contains(this))
            {
                previousValue.ReportDiagramSet.RemoveInternal(this);
            }
            if (Report != null && Report.ReportDiagramSet != null && !Report.ReportDiagramSet.Contains(this))
            {
                Report.ReportDiagramSet.AddInternal(this);
            }
        }
        #endregion

        public override void Delete()
        {
            // Re-entry guard: if removal leads back to Delete on this object, the inner call
            // returns at once instead of removing it twice.
            if (m_deleting)
            {
                return;
            }
            try
            {
                m_deleting = true;
                // Standard code: Delete element
                if (m_dataProvider != null)
                    m_dataProvider.RemoveEntity(this);
            }
            finally
            {
                // Reset in finally so that a throwing RemoveEntity does not leave the chart
                // permanently unable to be deleted.
                m_deleting = false;
            }
        }
    }
}
