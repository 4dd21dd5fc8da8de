using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.Localization;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    /// <summary>
    /// SelectHabitatViewModel.
    /// </summary>
    public class SelectHabitatViewModel : ModalOkCancelViewModel<ISelectHabitatView>
    {
        private readonly ObservableCollection<Habitat> m_habitatList;
        private Habitat m_selectedHabitat;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectHabitatViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="aufnahmeInfo">The aufnahme info.</param>
        public SelectHabitatViewModel(ISelectHabitatView view, AufnahmeInfo aufnahmeInfo)
            : base(view)
        {
            m_habitatList = [];

            HabitatList = new ReadOnlyObservableCollection<Habitat>(m_habitatList);

            aufnahmeInfo.HabitatSet.ForEach(x => m_habitatList.Add(x));
        }

        /// <summary>
        /// Gets the habitat list.
        /// </summary>
        /// <value>
        /// The habitat list.
        /// </value>
        public ReadOnlyObservableCollection<Habitat> HabitatList { get; private set; }

        /// <summary>
        /// Gets or sets the selected habitat.
        /// </summary>
        [Required(ErrorMessageResourceName = "Validation_Required", ErrorMessageResourceType = typeof(Resources))]
        public Habitat SelectedHabitat
        {
            get 
            { 
                return m_selectedHabitat; 
            }
            set
            {
                if (m_selectedHabitat != value)
                {
                    m_selectedHabitat = value;
                    RaisePropertyChanged(nameof(SelectedHabitat));
                }
            }
        }
    }
}
