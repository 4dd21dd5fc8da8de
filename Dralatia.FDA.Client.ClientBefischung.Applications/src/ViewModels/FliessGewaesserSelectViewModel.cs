/*
 * Backs the selection of a flowing water for a Befischung document. The selection starts as the
 * water already set on the document's StreckeInfo. The list of choices is built lazily from the
 * document context's FliessGewaesserSet, sorted by name. The view binds to SelectedRow and
 * Fliessgewaesser; nothing in this class writes SelectedRow back to the document.
 */
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    /// <summary>
    /// ViewModel of the widget.
    /// </summary>
    [Export]
    public sealed class FliessGewaesserSelectViewModel : ViewModel<DocumentViewGroup<BefischungDocument>, IFliessGewaesserSelectView>
    {
        private FliessGewaesser m_selectedEntity;
        private ObservableCollection<FliessGewaesser> m_fliessgewaesser;

        /// <summary>
        /// Initializes a new instance of the <see cref="FliessGewaesserSelectViewModel"/> class.
        /// </summary>
        /// <param name="viewItem">ViewItem this ViewModel belongs to.</param>
        public FliessGewaesserSelectViewModel(ViewItem<DocumentViewGroup<BefischungDocument>, IFliessGewaesserSelectView> viewItem)
            : base(viewItem)
        {
            // Preselects the water currently assigned to the document; a null there leaves no row
            // selected, while a null StreckeInfo throws during construction.
            SelectedRow = viewItem.ViewGroupCore.DocumentCore.StreckeInfo.FliessGewaesser;
        }

        public DelegateCommand MoveBefischungToHabitatCommand { get; private set; }

        /// <summary>
        /// selected FliessGewaesser.
        /// </summary>
        public FliessGewaesser SelectedRow
        {
            get
            {
                return m_selectedEntity;
            }
            set
            {
                // Compares by reference, so assigning the same instance raises no PropertyChanged,
                // while a different object describing the same water still does.
                if (!ReferenceEquals(m_selectedEntity, value))
                {
                    m_selectedEntity = value;
                    RaisePropertyChanged(() => SelectedRow);
                }
            }
        }

        public ObservableCollection<FliessGewaesser> Fliessgewaesser
        {
            get
            {
                // Built on first read and then cached, so later changes to FliessGewaesserSet are
                // not reflected in this collection.
                if (m_fliessgewaesser == null)
                {
                    m_fliessgewaesser = new ObservableCollection<FliessGewaesser>();
                    foreach (var fl in ViewItemCore.ViewGroupCore.DocumentCore.Context.FliessGewaesserSet.OrderBy(x => x.Name))
                    {
                        m_fliessgewaesser.Add(fl);
                    }
                }
                return m_fliessgewaesser;
            }
        }
    }
}
