/*
 * Backs a modal yes/no dialog and gives its view the view groups passed in by its creator,
 * together with the application title.
 */
using System.Collections.Generic;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.ViewModels;

namespace Dralatia.Avalon.Applications.ViewModels
{
    /// <summary>
    /// Has no Export attribute, so the container does not create it; its creator must pass in the
    /// view groups.
    /// </summary>
    public class SaveChangesViewModel : ModalYesNoModelViewModel<ISaveChangesView>
    {
        private readonly IEnumerable<IViewGroup> m_viewGroups;
        private readonly ILocalizationService m_localizationService;

        public SaveChangesViewModel(ISaveChangesView view, ILocalizationService localizationService, IEnumerable<IViewGroup> viewGroups)
            : base(view)
        {
            m_viewGroups = viewGroups;
            m_localizationService = localizationService;
        }

        #region Properties

        /// <summary>
        /// Read from the localization service on every access rather than cached.
        /// </summary>
        public string Title => m_localizationService.ApplicationTitle;

        public IEnumerable<IViewGroup> ViewGroups => m_viewGroups;

        #endregion
    }
}
