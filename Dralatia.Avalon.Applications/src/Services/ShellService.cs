/*
 * Holds shell-wide state in one shared, observable instance: the active shell view, the busy flag
 * with its message, and the exit command. Each setter stores the value and raises PropertyChanged
 * only when the new value differs from the current one.
 */
using System.Composition;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Model = Dralatia.Avalon.ExtensionFramework.Model;

namespace Dralatia.Avalon.Applications.Services;

[Shared]
[Export(typeof(IShellService))]
[Export]
public class ShellService : DataModel, IShellService
{
    private object m_activeShellView;
    private bool m_isBusy;
    private string m_busyMessage;
    private ICommand m_exitCommand;

    public ICommand ExitCommand
    {
        get { return m_exitCommand; }
        set
        {
            if (m_exitCommand != value)
            {
                m_exitCommand = value;
                RaisePropertyChanged("ExitCommand");
            }
        }
    }

    public object ActiveShellView
    {
        get { return m_activeShellView; }
        set
        {
            // For object, != compares references, so an equal but distinct view still notifies.
            // BusyMessage uses string != and compares the text instead.
            if (m_activeShellView != value)
            {
                m_activeShellView = value;
                RaisePropertyChanged("ActiveShellView");
            }
        }
    }

    public bool IsBusy
    {
        get { return m_isBusy; }
        set
        {
            if (m_isBusy != value)
            {
                m_isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }
    }

    public string BusyMessage
    {
        get { return m_busyMessage; }
        set
        {
            if (m_busyMessage != value)
            {
                m_busyMessage = value;
                RaisePropertyChanged("BusyMessage");
            }
        }
    }
}
