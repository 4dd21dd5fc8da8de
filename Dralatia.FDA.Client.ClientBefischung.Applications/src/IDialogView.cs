/*
 * Dialog contract: check whether a commit is possible, commit, expose its ViewItem.
 */
namespace Dralatia.FDA.Client.ClientBefischung.Applications;

public interface IDialogView
{
    bool CanCommit();
    bool Commit();

    Avalon.ExtensionFramework.ViewItem ViewItem { get; }
}
