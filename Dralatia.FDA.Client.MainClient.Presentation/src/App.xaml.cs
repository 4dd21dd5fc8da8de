/*
 * Starts the WPF application. OnStartup registers handlers for both unhandled-exception events,
 * then builds a composition container from this assembly and plugin DLLs matched by file-name
 * pattern in the executable's folder, and stores it in the shared MefContainer.Current. It then
 * resolves, initializes and runs the application controller. If that fails, every message and
 * stack trace in the exception chain is joined into one text and shown through the message
 * service, or logged if the service can't be resolved. OnExit shuts the controller down and
 * disposes the container.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using Meshmakers.Common.Shared;
using Resources = Dralatia.FDA.Common.Localization.Resources;

namespace Dralatia.FDA.Client.MainClient.Presentation
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Stays null if resolving the controller fails, so OnExit must call Shutdown through a
        /// null-conditional.
        /// </summary>
        private Dralatia.Avalon.Applications.Controllers.IApplicationController m_controller;

        protected override void OnStartup(StartupEventArgs e) 
        {
            Logger.Info("OnStartup");

            base.OnStartup(e);

            // Both handlers are registered before composition and before any controller code runs.
            this.DispatcherUnhandledException += AppDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;

            ComposePartsManually();
            InitializeApplication();
        }

        private void ComposePartsManually()
        {
            // Going through Uri and LocalPath gives a plain file-system path to the folder that
            // holds the running assembly, which is where plugins are looked for.
            var assemblyLocation = System.IO.Path.GetDirectoryName(new Uri(GetType().Assembly.Location).LocalPath);
            
            // Only assemblies whose names match one of these patterns are composed, so a new
            // plugin assembly is picked up only if its file name fits a pattern.
            var configuration= new System.Composition.Hosting.ContainerConfiguration()
                .WithAssembly(typeof(App).Assembly)
                .WithDirectory(assemblyLocation!, "Dralatia.Avalon.*.dll")
                .WithDirectory(assemblyLocation!, "Dralatia.FDA.Client.MainClient.Applications.dll")
                .WithDirectory(assemblyLocation!, "Dralatia.FDA.Common.Localization.dll")
                .WithDirectory(assemblyLocation!, "Dralatia.FDA.Client.ClientBefischung.*.dll")
                .WithDirectory(assemblyLocation!, "Dralatia.FDA.Client.ClientBewirtschaftung.*.dll");

            // Set before InitializeApplication because both the controller and the message service
            // are resolved through this shared instance.
            Dralatia.Avalon.ExtensionFramework.MefContainer.Current = new(configuration);
        }

        private void InitializeApplication()
        {
            try
            {
                Logger.Info("Creating Application Controller");
                m_controller = Dralatia.Avalon.ExtensionFramework.MefContainer.Current.CompositionHost.GetExport<Dralatia.Avalon.Applications.Controllers.IApplicationController>(); 

                Logger.Info("Initialize Application Controller");
                m_controller.Initialize();

                Logger.Info("Run Application Controller");
                m_controller.Run();
                return;
            }
            catch (Exception startupException)
            {
                Logger.Info("Exception creating Application Controller");
                var exceptionText = "";
                // Walks from the outermost exception inward. For example, a wrapper with one inner
                // exception gives two Message/Stacktrace blocks, outer first.
                for (var ex = startupException; ex != null; ex = ex.InnerException)
                {
                    // The divider goes only between entries, never before the first one.
                    if (!string.IsNullOrEmpty(exceptionText))
                    {
                        exceptionText += System.Environment.NewLine;
                        exceptionText +=
                            " ---------------------------- Next upper Exception ---------------------------- ";
                        exceptionText += System.Environment.NewLine;
                    }

                    exceptionText += "Message: " + ex.Message;
                    exceptionText += System.Environment.NewLine;
                    exceptionText += "Stacktrace: " + ex.StackTrace;
                }

                Logger.Info("Trying to visualize error message...");
                // The message service comes from the same container that may have just failed, so
                // the nested catch falls back to logging both the assembled text and the new
                // exception.
                try
                {
                    Dralatia.Avalon.ExtensionFramework.MefContainer.Current.CompositionHost
                        .GetExport<Dralatia.Avalon.ExtensionFramework.Services.IMessageService>().ShowAppInitError(exceptionText);
                }
                catch (Exception showErrorException)
                {
                    Logger.Error("Exception while visualize error message. Original error");
                    Logger.Error(exceptionText);
                    Logger.Error(showErrorException, "Exception while visualize error message. Current error that prevents to visualize the error message");
                }
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Logger.Info("OnExit");
            
            m_controller?.Shutdown();
            // The controller is shut down before the container that supplied it is disposed.
            Dralatia.Avalon.ExtensionFramework.MefContainer.Current.CompositionHost.Dispose();
            base.OnExit(e);
        }

        void AppDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            HandleException(e.Exception, false);
            // Marking the exception handled keeps the application running after the message box
            // closes.
            e.Handled = true;
        }
        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // If ExceptionObject is not an Exception, the cast yields null and HandleException
            // returns without reporting anything.
            HandleException(e.ExceptionObject as Exception, e.IsTerminating);
        }
        private static void HandleException(Exception? e, bool isTerminating)
        {
            if (e == null) return;

            System.Diagnostics.Trace.TraceError(e.ToString());
            // A terminating exception is only traced; otherwise the localized message gets the
            // exception's ToString text inserted into it.
            if (isTerminating == false)
            {
                MessageBox.Show(
                    string.Format(CultureInfo.CurrentCulture, Dralatia.FDA.Common.Localization.Resources.General_UnknownError, e),
                    Dralatia.FDA.Common.Localization.Resources.General_AppName,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
