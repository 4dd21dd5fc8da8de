/*
 * Holds the name for a new template in a modal dialog and declares its validation rules as data
 * annotations, taking their messages from the localization resources.
 */
using System.ComponentModel.DataAnnotations;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.Avalon.Localization;

namespace Dralatia.Avalon.Applications.ViewModels
{
    public class NewTemplateViewModel : ModalOkCancelViewModel<INewTemplateView>
    {
        private string m_templateName;

        public NewTemplateViewModel(INewTemplateView view) : base(view)
        {
        }

        /// <summary>
        /// The name is required, so whitespace alone fails. It may be at most 100 characters long
        /// and may contain only letters A to Z, digits, whitespace, dots, underscores and hyphens.
        /// For example, "Report v1.2_final" passes and "a/b" fails.
        /// </summary>
        [Required(ErrorMessageResourceName = "Validation_Required", ErrorMessageResourceType = typeof(Resources))]
        [StringLength(100, ErrorMessageResourceName = "Validation_MaxLength100Failed", ErrorMessageResourceType = typeof(Resources))]
        [RegularExpression(@"^([a-zA-Z0-9\s\._-]+)$", ErrorMessageResourceName = "Validation_InvalidFilename", ErrorMessageResourceType = typeof(Resources))]
        public string TemplateName
        {
            get => m_templateName; 
            set
            {
                if (m_templateName != value)
                {
                    m_templateName = value;
                    RaisePropertyChanged();
                }
            }
        }
    }
}
