/*
 * Supplies the text for a modal error dialog: Title mirrors the localization service's application
 * title each time it is read, and Content is the message body set by the caller, raising a change
 * notification only when the new string differs by value.
 */
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;

namespace Dralatia.Avalon.Applications.ViewModels
{
    public class ErrorViewModel : ModalOkCancelViewModel<IErrorWindow>
    {
        #region Private Fields
        private readonly ILocalizationService m_localizationService;
        private string m_content;
        #endregion        

        #region Properties

        public ErrorViewModel(IErrorWindow view, ILocalizationService localizationService) : base(view)
        {
            m_localizationService = localizationService;
        }

        public string Title
        {
            get { return m_localizationService.ApplicationTitle; }
        }

        public string Content
        {
            get => m_content;
            set
            {
                if (m_content != value)
                {
                    m_content = value;
                    RaisePropertyChanged();
                }
            }
        }
        #endregion
    }
}
