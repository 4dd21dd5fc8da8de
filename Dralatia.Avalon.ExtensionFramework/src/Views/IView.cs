namespace Dralatia.Avalon.ExtensionFramework.Views;

/// <summary>
/// A view; its data context is the view model.
/// </summary>
public interface IView
{
    object DataContext { get; set; }
}

/// <summary>
/// A view shown as modal dialog.
/// </summary>
public interface IModalOkCancelModalView : IView
{
    void ShowDialog(object owner);

    void Close();
}
