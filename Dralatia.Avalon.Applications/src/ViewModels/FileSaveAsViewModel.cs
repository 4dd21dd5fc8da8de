/*
 * Exported through System.Composition as the view model for a save-as view; it passes the view to
 * its base class and keeps the injected localization service, adding no properties or commands of
 * its own.
 */
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using System.Composition;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]
    public class FileSaveAsViewModel : ViewModel<IFileSaveAsView>
    {
        #region Private Fields
        private readonly ILocalizationService m_localizationService;
        #endregion        

        #region Properties

        public FileSaveAsViewModel(IFileSaveAsView view, ILocalizationService localizationService) : base(view)
        {
            m_localizationService = localizationService;
        }

        #endregion
    }
}
