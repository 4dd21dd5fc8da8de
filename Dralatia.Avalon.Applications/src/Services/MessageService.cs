/*
 * Shows modal message boxes titled with the application name from the localization service, and
 * feeds a rotating status-bar message. Every dialog switches to right-to-left reading when the
 * current UI culture is right-to-left, and a dialog gets an owner only when the caller passes a
 * Window. ShowStatusMessage only enqueues text. A background loop started in the constructor
 * drains the queue and shows each message for five seconds through the dispatcher captured at
 * construction, then falls back to the ready text. Start-up errors instead go through a new error
 * window wrapped in an ErrorViewModel.
 */
using System.Collections.Concurrent;
using System.Composition;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.Applications.ViewModels;
using Dralatia.Avalon.Applications.Views;

namespace Dralatia.Avalon.Applications.Services
{
    /// <summary>
    /// Shared makes the container hand out a single instance, so there is one queue and one display
    /// loop.
    /// </summary>
    [Export(typeof(IMessageService))]
    [Shared]
    internal class MessageService : DataModel, IMessageService
    {
        #region Fields
        private string m_currentStatusMessage;
        /// <summary>
        /// Messages wait here first in, first out; ShowStatusMessage adds them and only the worker
        /// loop removes them.
        /// </summary>
        private ConcurrentQueue<string> m_statusMessageList;

        private ILocalizationService m_localizationService;
        /// <summary>
        /// Creates a fresh error window for each start-up error shown.
        /// </summary>
        private readonly ExportFactory<IErrorWindow> m_errorWindowFactory;
        #endregion

        #region Properties
        /// <summary>
        /// Default result passed to the message boxes when no other value is specified.
        /// </summary>
        private static MessageBoxResult MessageBoxResult => MessageBoxResult.None;

        /// <summary>
        /// Evaluated on every access, so each dialog follows the UI culture current at call time.
        /// </summary>
        private static MessageBoxOptions MessageBoxOptions =>
            CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                ? MessageBoxOptions.RtlReading
                : MessageBoxOptions.None;

        public string CurrentStatusMessage
        {
            get { return m_currentStatusMessage; }
            set
            {
                // Only a real change raises PropertyChanged, so repeated identical assignments
                // stay silent.
                if (m_currentStatusMessage != value)
                {
                    m_currentStatusMessage = value;
                    RaisePropertyChanged(nameof(CurrentStatusMessage));
                }
            }
        }
        #endregion

        #region Constructors
        [ImportingConstructor]
        public MessageService(ILocalizationService localizationService, ExportFactory<IErrorWindow> errorWindowFactory)
        {
            m_localizationService = localizationService;
            m_errorWindowFactory = errorWindowFactory;
            m_statusMessageList = new ConcurrentQueue<string>();

            // Captures the constructing thread's dispatcher; status updates reach the UI thread
            // only if the service is created there.
            var mainThreadDispatcher = Dispatcher.CurrentDispatcher;

            var workerThread = new ExtendedBackgroundWorker();
            workerThread.DoWork += (sender, e) =>
            {
                // The loop never exits, so it runs for the lifetime of the worker.
                while (true)
                {
                    // The queue is polled every 300 ms.
                    Thread.Sleep(300);

                    while (m_statusMessageList.TryDequeue(out var message))
                    {
                        // BeginInvoke returns without waiting, and the message is captured per
                        // iteration, so each queued text is posted as it stood.
                        mainThreadDispatcher.BeginInvoke(new System.Action(() => CurrentStatusMessage = message));

                        // Each message stays at least five seconds; three queued messages take
                        // fifteen seconds before the ready text returns.
                        Thread.Sleep(5000);
                    }

                    // This runs on every idle cycle, and the setter's equality check keeps it from
                    // raising a change each time.
                    CurrentStatusMessage = Dralatia.Avalon.Localization.Resources.General_Ready;
                }
            };
            workerThread.RunWorkerAsync();
        }
        #endregion

        #region Implementation of IMessageService
        public void ShowMessage(object owner, string message)
        {
            if (owner is Window window)
            {
                // The default result here is None, taken from the static property above.
                MessageBox.Show(window, message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult, MessageBoxOptions);
            }
            else
            {
                MessageBox.Show(message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult, MessageBoxOptions);
            }
        }

        public void ShowWarning(object owner, string message)
        {
            if (owner is Window window)
            {
                MessageBox.Show(window, message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult, MessageBoxOptions);
            }
            else
            {
                MessageBox.Show(message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult, MessageBoxOptions);
            }
        }

        public void ShowError(object owner, string message)
        {
            if (owner is Window window)
            {
                MessageBox.Show(window, message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult, MessageBoxOptions);
            }
            else
            {
                MessageBox.Show(message, m_localizationService.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult, MessageBoxOptions);
            }
        }

        public void ShowAppInitError(string message)
        {
            var errorUi = new ErrorViewModel(m_errorWindowFactory.CreateExport().Value, m_localizationService)
            {
                Content = message
            };

            // The dialog gets a null owner because start-up errors may come before any window
            // exists.
            errorUi.ShowDialog(null);
        }

        public bool? ShowQuestion(object owner, string message)
        {
            MessageBoxResult messageBoxResult;
            if (owner is Window window)
            {
                // Cancel is the default button. Yes maps to true, No to false, and any other
                // result, such as Cancel, to null.
                messageBoxResult = MessageBox.Show(window, message, m_localizationService.ApplicationTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions);
            }
            else
            {
                messageBoxResult = MessageBox.Show(message, m_localizationService.ApplicationTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel, MessageBoxOptions);
            }

            if (messageBoxResult == MessageBoxResult.Yes) return true;
            if (messageBoxResult == MessageBoxResult.No) return false;
            return null;
        }

        public bool ShowYesNoQuestion(object owner, string message)
        {
            MessageBoxResult messageBoxResult;
            if (owner is Window window)
            {
                // No is the default button, and every result other than Yes returns false.
                messageBoxResult = MessageBox.Show(window, message, m_localizationService.ApplicationTitle, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions);
            }
            else
            {
                messageBoxResult = MessageBox.Show(message, m_localizationService.ApplicationTitle, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions);
            }
            return (messageBoxResult == MessageBoxResult.Yes);
        }

        public void ShowStatusMessage(string message)
        {
            // Returns at once; the message appears later, after any already queued.
            m_statusMessageList.Enqueue(message);
        }
        #endregion
    }
}
