using System.ComponentModel;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// Shows messages to the user; owner is the window the dialog belongs to, or null.
/// </summary>
public interface IMessageService : INotifyPropertyChanged
{
    string CurrentStatusMessage { get; }

    void ShowMessage(object owner, string message);

    void ShowWarning(object owner, string message);

    void ShowError(object owner, string message);

    void ShowAppInitError(string message);

    /// <summary>
    /// Returns true for yes, false for no and null for cancel.
    /// </summary>
    bool? ShowQuestion(object owner, string message);

    bool ShowYesNoQuestion(object owner, string message);

    void ShowStatusMessage(string message);
}

/// <summary>
/// The calls without owner.
/// </summary>
public static class MessageServiceExtensions
{
    public static void ShowMessage(this IMessageService service, string message) => service.ShowMessage(null, message);

    public static void ShowWarning(this IMessageService service, string message) => service.ShowWarning(null, message);

    public static void ShowError(this IMessageService service, string message) => service.ShowError(null, message);

    public static bool ShowYesNoQuestion(this IMessageService service, string message) => service.ShowYesNoQuestion(null, message);
}
