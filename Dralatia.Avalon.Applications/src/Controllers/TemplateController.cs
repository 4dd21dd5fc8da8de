/*
 * Provides the save-as-template and open-template commands and hands both to the template service.
 * Saving writes the active document into a template folder next to the current user's settings
 * file, then registers the new file with the template service. Opening passes a template file to
 * the document controller, which creates a new document from it. The controller listens to the
 * document service so that the save command's availability is checked again whenever the active
 * document changes. Failures while saving or creating the document are shown as error messages
 * instead of being thrown on.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Meshmakers.Common.Shared;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.ViewModels;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.Localization;

#pragma warning restore

namespace Dralatia.Avalon.Applications.Controllers
{
    [Export]
    [Shared]
    public class TemplateController : ControllerBase
    {
        private readonly IMessageService                               m_messageService;
        /// <summary>
        /// The constructor receives the concrete TemplateService, because only the concrete type is
        /// used to set the two command properties.
        /// </summary>
        private readonly ITemplateService                              m_templateService;
        private readonly ExportFactory<INewTemplateView>               m_newTemplateViewFactory;
        private readonly IShellService                                 m_shellService;
        private readonly IDocumentService                              m_documentService;
        private readonly ISettingsService                              m_settingsService;
        private readonly DocumentController                            m_documentController;
        /// <summary>
        /// Kept after construction so UpdateCommands can raise CanExecuteChanged on it.
        /// </summary>
        private          DelegateCommand                               m_saveAsTemplateCommand;
        private          DelegateCommand                               m_openTemplateCommand;

        [ImportingConstructor]
        public TemplateController(
            DocumentController documentController, 
            IShellService shellService,
            ISettingsService settingsService,
            IDocumentService documentService,
            IMessageService messageService,
            TemplateService templateService,
            ExportFactory<INewTemplateView> newTemplateViewFactory)
        {
            m_shellService = shellService;
            m_messageService = messageService;
            m_templateService = templateService;
            m_newTemplateViewFactory = newTemplateViewFactory;
            m_documentService = documentService;
            m_settingsService = settingsService;
            m_documentController = documentController;

            // The save command can run only while OnCanSaveAsTemplateCommand returns true.
            m_saveAsTemplateCommand = new DelegateCommand(OnSaveAsTemplateCommand, OnCanSaveAsTemplateCommand);
            m_openTemplateCommand = new DelegateCommand(OnOpenTemplateCommand, null);
            
            // Other code reaches these commands through the template service, not through this
            // controller.
            templateService.SaveAsTemplateCommand = m_saveAsTemplateCommand;
            templateService.OpenTemplateCommand = m_openTemplateCommand;
            
            // Only changes to ActiveDocument matter here (see DocumentServicePropertyChanged).
            AddWeakEventListener(documentService, DocumentServicePropertyChanged);
        }

        // ReSharper disable once InconsistentNaming
        private bool OnCanSaveAsTemplateCommand()
        {
            // The null check runs first, so DocumentType is never read when there is no active
            // document.
            return m_documentService.ActiveDocument != null && m_documentService.ActiveDocument.DocumentType.CanUserSaveAsTemplate();
        }

        private void OnSaveAsTemplateCommand()
        {
            // Relies on the can-execute check, which requires an active document.
            var document = m_documentService.ActiveDocument;

            // The document type can allow saving as a template in general and still refuse to save
            // this particular document, so the user gets an error and nothing is written.
            if (!document.DocumentType.CanSave(document))
            {
                m_messageService.ShowError(m_shellService.ActiveShellView, Resources.TemplateController_CurrentDocumentCannotBeSaved);
                return;
            }

            // A new dialog view is created from the factory on each run, and the user enters the
            // template name in it.
            var newTemplateViewModel = new NewTemplateViewModel(m_newTemplateViewFactory.CreateExport().Value);
            var showDialog = newTemplateViewModel.ShowDialog(m_shellService.ActiveShellView);

            // A null dialog result counts as false, so nothing is saved.
            if (showDialog.GetValueOrDefault())
            {
                var directoryName = Path.GetDirectoryName(m_settingsService.GetSettingsCurrentUserPath());
                directoryName = Path.Combine(directoryName, ConfigurationManager.AppSettings["TemplateDirectory"]);

                // Creates the folder on first use so the save below has a place to write.
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                // TemplateFilePattern is a format string whose {0} takes the template name; for
                // example, "{0}.tpl" and the name "Invoice" give Templates\Invoice.tpl.
                var filename = Path.Combine(directoryName, string.Format(ConfigurationManager.AppSettings["TemplateFilePattern"], newTemplateViewModel.TemplateName));

                try
                {
                    // The template is registered and the status message is shown only after Save
                    // succeeds; an exception skips both and is shown as an error.
                    document.DocumentType.Save(document, new FileDocumentSource(filename));

                    m_templateService.AddTemplate(filename);

                    m_messageService.ShowStatusMessage(string.Format(Resources.TemplateController_TemplateSaved, filename));
                }
                catch (Exception exc)
                {
                    m_messageService.ShowError(m_shellService.ActiveShellView, exc.Message);
                }
            }
        }

        private void OnOpenTemplateCommand(object commandParameter)
        {
            // The parameter should be the template path; a value that is not a string becomes null
            // before validation.
            var templateFilename = commandParameter as string;
            
            ArgumentValidation.ValidateString("commandParameter", templateFilename);
            
            // Checks that the file exists first, so the user sees a specific not-found message
            // instead of a later load error.
            if (!File.Exists(templateFilename))
            {
                m_messageService.ShowError(m_shellService.ActiveShellView, string.Format(Resources.TemplateController_FileNotFound, templateFilename));
                return;
            }

            try
            {
                // create a new document based on the selected template
                m_documentController.NewCreate(new FileDocumentSource(templateFilename));
            }
            catch (Exception exc)
            {
                m_messageService.ShowError(m_shellService.ActiveShellView, exc.Message);
            }
        }
        
        private void DocumentServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDocumentService.ActiveDocument))
            {
                // A change of active document can change whether the document can be saved as a
                // template.
                UpdateCommands();
            }
        }

        private void UpdateCommands()
        {
            // Raising CanExecuteChanged makes listeners call OnCanSaveAsTemplateCommand again.
            m_saveAsTemplateCommand?.RaiseCanExecuteChanged();
        }
    }
}
