/*
 * Backs an About dialog. The text properties fetch localized strings by fixed keys from the
 * injected localization service on every read. Icon and Logo hold whatever objects a caller
 * assigns and notify the view only when the reference changes. The service is stored in the
 * constructor, so it is available before any text property is read.
 */
using System.Reflection;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;

namespace Dralatia.Avalon.Applications.ViewModels
{
    public class AboutViewModel : ModalOkCancelViewModel<IAboutView>
    {
        private readonly ILocalizationService _localizationService;
        private object m_icon;
        private object m_logo;
       

        #region Properties

        public AboutViewModel(IAboutView view, ILocalizationService localizationService) : base(view)
        {
            _localizationService = localizationService;
        }

        /// <summary>
        /// The guard compares object references, so a different but equal-looking object still
        /// raises a notification, and so does a freshly boxed value.
        /// </summary>
        public object Icon
        {
            get => m_icon;
            set 
            { 
                if(m_icon != value)
                {
                    m_icon = value; 
                    RaisePropertyChanged();
                }
            }
        }

       
        public object Logo
        {
            get => m_logo;
            set
            {
                if (m_logo != value)
                {
                    m_logo = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// None of the text properties raise PropertyChanged themselves, so the view sees a culture
        /// switch only if it reads them again.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                return _localizationService.GetString("AboutView_Title");
            }

            
        }

        public string AssemblyVersion
        {
            get
            {
                return _localizationService.GetString("General_ProductVersion");
            }
        }

        public string AssemblyDescription
        {
            get
            {
                return _localizationService.GetString("AboutView_Description");
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                return _localizationService.GetString("General_Copyright");
            }
        }

        public string AssemblyCompany
        {
            get
            {
                return _localizationService.GetString("General_Company");
            }
        }


        #endregion
    }
}
