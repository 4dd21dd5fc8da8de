/*
 * Acts as the composed top-level controller of the client and drives its startup, run and
 * shutdown. The constructor stores the injected services, sets up cultures, and hands three new
 * commands (exit, about box, help) to the shell and presentation services. Initialize sets up the
 * shared document and view controllers and then every imported document controller. Run shows the
 * shell view and can open a startup file. Shutdown stops the imported controllers, then the view
 * and document controllers, and writes the settings last.
 */
using System;
using System.Composition;
using System.Diagnostics;
using Dralatia.Avalon.Applications.Controllers;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.ViewModels;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Common.Localization;

namespace Dralatia.FDA.Client.MainClient.Applications.Controllers;

/// <summary>
/// Shared makes the container hand out a single instance of this controller within its sharing
/// scope, so every importer of the interface gets the same object.
/// </summary>
[Export(typeof(IApplicationController))]
[Shared]
internal class ApplicationController : ControllerBase, IApplicationController
{
    private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

    private readonly ExportFactory<IAboutView> m_aboutViewFactory;
    private readonly DocumentController m_documentController;
    /// <summary>
    /// Filled by ImportMany with every exported document controller; Initialize and Shutdown both
    /// walk it in the order the container supplied.
    /// </summary>
    private readonly DocumentControllerBase[] m_documentControllerList;
    private readonly IEnvironmentService m_environmentService;
    private readonly ILocalizationService m_localizationService;
    private readonly IMessageService m_messageService;
    private readonly ISettingsService m_settingsService;
    private readonly IShellService m_shellService;
    private readonly IViewController m_viewController;

    private readonly DelegateCommand m_exitCommand;
    private readonly DelegateCommand m_showAboutBoxCommand;
    private readonly DelegateCommand m_showHelpCommand;

    [ImportingConstructor]
    public ApplicationController(
        [ImportMany] DocumentControllerBase[] documentControllerList,
        ExportFactory<IAboutView> aboutViewFactory,
        PresentationService presentationService,
        ShellService shellService,
        ISettingsService settingsService,
        IMessageService messageService,
        ILocalizationService localizationService,
        IEnvironmentService environmentService,
        IViewController viewController,
        DocumentController documentController,
        // Importing it creates the template controller, which sets the template service's commands.
        TemplateController templateController)
    {
        Logger.Debug("c'tor");

        m_settingsService = settingsService;
        m_shellService = shellService;
        m_messageService = messageService;
        m_localizationService = localizationService;
        m_environmentService = environmentService;

        // Runs during composition, so cultures are set up before Initialize or Run is ever called.
        presentationService.InitializeCultures();

        m_documentController = documentController;
        m_viewController = viewController;
        m_documentControllerList = documentControllerList;
        m_aboutViewFactory = aboutViewFactory;

        m_exitCommand = new DelegateCommand(OnExitCommand, null);
        // Assigning the command here is what gives the shell its exit action; the field keeps the
        // same instance.
        shellService.ExitCommand = m_exitCommand;

        m_showAboutBoxCommand = new DelegateCommand(OnShowAboutBoxCommand, null);
        presentationService.ShowAboutBoxCommand = m_showAboutBoxCommand;

        m_showHelpCommand = new DelegateCommand(OnShowHelpCommand, null);
        presentationService.ShowHelpCommand = m_showHelpCommand;
    }

    /// <summary>
    /// The shared document controller and the view controller are set up before the imported ones.
    /// The first imported controller that throws is logged with its full type name and the
    /// exception is rethrown, so controllers after it in the list are left uninitialized.
    /// </summary>
    public void Initialize()
    {
        Logger.Debug("Initialize");

        m_documentController.Initialize();
        m_viewController.Initialize();
        
        // ReSharper disable once ForCanBeConvertedToForeach
        for (var i = 0; i < m_documentControllerList.Length; i++)
        {
            try
            {
                m_documentControllerList[i].Initialize();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "The Initialize() method of the document controller " + m_documentControllerList[i].GetType().FullName + " has thrown an exception.");
                throw;
            }
        }

    }

    public void Run()
    {
        Logger.Debug("Run");

        // The shell view is created and shown before any file is opened, so a startup document
        // opens into a visible shell.
        m_viewController.CreateShellView().Show();

        // A null or empty startup path means nothing is opened.
        if (!string.IsNullOrEmpty(m_environmentService.StartupFilePath))
        {
            m_documentController.Open(new FileDocumentSource(m_environmentService.StartupFilePath));
        }
    }

    /// <summary>
    /// A rethrown failure here stops the loop and also skips the view controller shutdown, the
    /// document controller shutdown and WriteSettings.
    /// </summary>
    public void Shutdown()
    {
        Logger.Debug("Shutdown");

        // ReSharper disable once ForCanBeConvertedToForeach
        for (var i = 0; i < m_documentControllerList.Length; i++)
        {
            try
            {
                m_documentControllerList[i].Shutdown();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "The Shutdown() method of the document controller " + m_documentControllerList[i].GetType().FullName + " has thrown an exception.");
                throw;
            }
        }
        
        m_viewController.Shutdown();
        m_documentController.Shutdown();
        m_settingsService.WriteSettings();
    }

    private void OnExitCommand()
    {
        // The shell is closed only when CloseAll reports true; if it returns false the shell stays
        // open and the application keeps running.
        if (m_viewController.CloseAll())
        {
            m_viewController.CloseShellView();
        }
    }

    private void OnShowAboutBoxCommand()
    {
        // A new about view is created from the factory on every invocation, so each dialog gets a
        // fresh view and view model.
        var viewModel = new AboutViewModel(m_aboutViewFactory.CreateExport().Value, m_localizationService);

        viewModel.ShowDialog(m_shellService.ActiveShellView);
    }

    private void OnShowHelpCommand()
    {
        // Plain concatenation works because ApplicationPath has no trailing separator and
        // FILE_HELP begins with a backslash.
        var helpFilePath = Statics.ApplicationPath + Statics.FILE_HELP;

        try
        {
            // UseShellExecute lets the operating system open the file with the program associated
            // with its type instead of running it as an executable.
            Process.Start(new ProcessStartInfo
            {
                FileName = helpFilePath,
                UseShellExecute = true
            });
        }
        catch (Exception)
        {
            // Any failure to start the file, including a missing file, ends up here as an error
            // message over the active shell view, and nothing is rethrown.
            m_messageService.ShowError(m_shellService.ActiveShellView, Resources.ApplicationController_HelpNotFound);
        }
    }
}
