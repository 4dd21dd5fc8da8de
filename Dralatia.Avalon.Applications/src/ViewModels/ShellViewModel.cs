/*
 * Backs the main window. On construction it restores the window's position and size from settings
 * when the stored values fit on the virtual screen, and after the window closes it writes them
 * back. Closing the window first raises the Closing event to subscribers, and if none of them
 * cancels, the whole application shuts down. The m_isClosing flag stops Close from closing the
 * window again while those handlers run.
 */
using System;
using System.ComponentModel;
using System.Composition;
using System.Linq;
using System.Windows;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]
    [Shared]
    public class ShellViewModel : ViewModel<IShellView>
    {
        private readonly IShellService m_shellService;
        private readonly ISettingsService m_settingsService;
        private readonly ILocalizationService m_localizationService;
        private readonly IMessageService m_messageService;
        private object m_contentView;
        private IViewGroup m_viewGroup;
        /// <summary>
        /// True only while the Closing event is being raised, so a call to Close from inside a
        /// Closing handler does nothing.
        /// </summary>
        private bool m_isClosing;

        public event CancelEventHandler Closing;

        [ImportingConstructor]
        public ShellViewModel(IShellView view, IPresentationService presentationService, IMessageService messageService, ILocalizationService localizationService,
            IShellService shellService, ISettingsService settingsService)
            : base(view)
        {
            m_shellService = shellService;
            m_settingsService = settingsService;
            m_localizationService = localizationService;
            m_messageService = messageService;

            view.Closing += ViewClosing;
            view.Closed += ViewClosed;

            // Restore the view location and size from the previous session
            var top = settingsService.GetSetting("Shell", "Window", "PositionTop", 0d);
            var left = settingsService.GetSetting("Shell", "Window", "PositionLeft", 0d);
            var width = settingsService.GetSetting("Shell", "Window", "PositionWidth", 0d);
            var height = settingsService.GetSetting("Shell", "Window", "PositionHeight", 0d);
            var showMaximized = settingsService.GetSettingBoolean("Shell", "Window", "IsMaximized", false);
            // All four values must be positive sizes or non-negative offsets, and the window must
            // lie inside the virtual screen. For example, left 100 with width 800 fits a 1920-wide
            // screen, since 900 ≤ 1920. The zero defaults fail the size check, so on a first run
            // the window keeps its own placement.
            if (left >= 0 && top >= 0 && width > 0 && height > 0 &&
                (left + width <= presentationService.VirtualScreenWidth) &&
                (top + height <= presentationService.VirtualScreenHeight))
            {
                ViewCore.Left = left;
                ViewCore.Top = top;
                ViewCore.Height = height;
                ViewCore.Width = width;
            }

            // Applied whether or not the geometry check above passed.
            ViewCore.IsMaximized = showMaximized;

            // Setup listeners
            AddWeakEventListener(m_messageService, MessageServicePropertyChanged);
        }

        #region Properties

        /// <summary>
        /// Gets the application's localization service.
        /// </summary>
        public ILocalizationService Localization => m_localizationService;

        /// <summary>
        /// Gets the application's shell service.
        /// </summary>
        public IShellService Shell => m_shellService;

        /// <summary>
        /// Gets the application's message service.
        /// </summary>
        public IMessageService MessageService => m_messageService;

        public IViewGroup ViewGroup
        {
            get => m_viewGroup;
            set
            {
                if (m_viewGroup != value)
                {
                    m_viewGroup = value;

                    RaisePropertyChanged(nameof(ViewGroup));
                }
            }
        }

        public object ContentView
        {
            get => m_contentView;
            set
            {
                if (m_contentView != value)
                {
                    m_contentView = value;

                    RaisePropertyChanged(nameof(ContentView));
                }
            }
        }

        #endregion

        public void Show()
        {
            ViewCore.Show();
        }

        /// <summary>
        /// Closes the main window of the application.
        /// </summary>
        public void Close()
        {
            // Skipped while ViewClosing is running, because the window is already in the middle of
            // closing.
            if (!m_isClosing)
            {
                ViewCore.Close();
            }
        }

        protected virtual void OnClosing(CancelEventArgs e)
        {
            Closing?.Invoke(this, e);
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            try
            {
                m_isClosing = true;

                OnClosing(e);
            }
            finally
            {
                m_isClosing = false;
                // Runs in finally, so shutdown still happens if a Closing handler throws, provided
                // no handler set Cancel.
                if (!e.Cancel)
                {
                    Application.Current.Shutdown();
                }
            }
        }

        /// <summary>
        /// Runs after the window has closed. The values saved here are the ones the constructor
        /// reads on the next start, and they are stored even when the window was maximized.
        /// </summary>
        private void ViewClosed(object sender, EventArgs e)
        {
            // Store the view location and size
            m_settingsService.SaveSetting("Shell", "Window", "PositionLeft", ViewCore.Left);
            m_settingsService.SaveSetting("Shell", "Window", "PositionTop", ViewCore.Top);
            m_settingsService.SaveSetting("Shell", "Window", "PositionWidth", ViewCore.Width);
            m_settingsService.SaveSetting("Shell", "Window", "PositionHeight", ViewCore.Height);
            m_settingsService.SaveSetting("Shell", "Window", "IsMaximized", ViewCore.IsMaximized);
        }

        void MessageServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MessageService.CurrentStatusMessage))
            {

            }
        }
    }

}
