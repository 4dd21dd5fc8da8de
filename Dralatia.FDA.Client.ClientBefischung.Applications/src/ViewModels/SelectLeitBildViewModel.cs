/*
 * Backs a modal OK/Cancel dialog where one Fischregion and one Fischbioregion are picked from the
 * document's lookup data. The constructor points the view's FischregionLookup and
 * FischbioregionLookup CollectionViewSource resources at LookupData.Fischregion and
 * LookupData.FischBioregion, so both resources must exist in the view and be of that type, or the
 * null-forgiving cast fails with a NullReferenceException. Each choice is held in a plain field
 * behind a property marked Required, and each setter raises PropertyChanged only when the value
 * differs.
 */
using System.ComponentModel.DataAnnotations;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.Localization;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    /// <summary>
    /// SelectLeitBildViewModel.
    /// </summary>
    public class SelectLeitBildViewModel : ModalOkCancelViewModel<ISelectLeitBildView>
    {
        /// <summary>
        /// Starts null, so the Required check on SelectedFischregion fails until the user makes a
        /// choice.
        /// </summary>
        private FischRegionLookup m_selectedFischregion;
        /// <summary>
        /// Starts null like the Fischregion field, so SelectedFischbioregion is also invalid until
        /// chosen.
        /// </summary>
        private FischBioregionLookup m_selectedFischbioregion;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectLeitBildViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="document">The document.</param>
        public SelectLeitBildViewModel(ISelectLeitBildView view, BefischungDocument document)
            : base(view)
        {
            (view.Resources["FischregionLookup"] as System.Windows.Data.CollectionViewSource)!.Source = document.LookupData.Fischregion;
            (view.Resources["FischbioregionLookup"] as System.Windows.Data.CollectionViewSource)!.Source = document.LookupData.FischBioregion;
        }

        /// <summary>
        /// Gets or sets the Fischregion.
        /// </summary>
        /// <value>
        /// The Fischregion.
        /// </value>
        [Required(ErrorMessageResourceName = "Validation_Required", ErrorMessageResourceType = typeof(Resources))]
        public FischRegionLookup SelectedFischregion
        {
            get
            {
                return m_selectedFischregion;
            }
            set
            {
                // The != guard means assigning the value already held raises no PropertyChanged.
                if (m_selectedFischregion != value)
                {
                    m_selectedFischregion = value;
                    RaisePropertyChanged(nameof(SelectedFischregion));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Fischbioregion.
        /// </summary>
        /// <value>
        /// The Fischbioregion.
        /// </value>
        [Required(ErrorMessageResourceName = "Validation_Required", ErrorMessageResourceType = typeof(Resources))]
        public FischBioregionLookup SelectedFischbioregion
        {
            get
            {
                return m_selectedFischbioregion;
            }
            set
            {
                // Same guard as the Fischregion setter: re-assigning the current lookup entry is
                // silent.
                if (m_selectedFischbioregion != value)
                {
                    m_selectedFischbioregion = value;
                    RaisePropertyChanged(nameof(SelectedFischbioregion));
                }
            }
        }
    }
}
