using System.ComponentModel;
using System.Windows.Input;

namespace Dralatia.Avalon.ExtensionFramework.Services;

public interface IShellService : INotifyPropertyChanged
{
    /// <summary>
    /// The shell window; owner of the dialogs.
    /// </summary>
    object ActiveShellView { get; set; }

    bool IsBusy { get; set; }

    string BusyMessage { get; set; }

    ICommand ExitCommand { get; set; }
}
