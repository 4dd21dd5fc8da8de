/*
 * Wraps the WPF open and save dialogs and reports the chosen file name together with the file type
 * behind the selected filter entry. The FileType overloads build the filter from the list in
 * order, and Show maps the 1-based FilterIndex back to the same list. As a result, entry n stands
 * for element n-1. The plain-filter overload passes no list, so its result never carries a file
 * type.
 */
using System.Composition;
using System.Windows;
using Microsoft.Win32;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// Shows the open and save dialogs of WPF.
/// </summary>
[Export(typeof(IFileDialogService))]
[Shared]
public class FileDialogService : IFileDialogService
{
    public DocumentFileDialogResult ShowOpenFileDialog(object owner, IEnumerable<FileType> fileTypes)
    {
        var types = fileTypes.ToList();
        var dialog = new OpenFileDialog { Filter = CreateFilter(types) };
        return Show(dialog, owner, types);
    }

    public DocumentFileDialogResult ShowOpenFileDialog(object owner, string filter)
    {
        return Show(new OpenFileDialog { Filter = filter }, owner, null);
    }

    public DocumentFileDialogResult ShowSaveFileDialog(object owner, IEnumerable<FileType> fileTypes, FileType selectedFileType, string defaultFileName)
    {
        var types = fileTypes.ToList();
        // FindIndex matches by DocumentType and gives -1 when nothing matches or selectedFileType
        // is null, so FilterIndex becomes 0 there and the index of the first matching type plus
        // one otherwise.
        var dialog = new SaveFileDialog
        {
            Filter = CreateFilter(types),
            FilterIndex = types.FindIndex(x => x.DocumentType == selectedFileType?.DocumentType) + 1,
            DefaultExt = selectedFileType?.FileExtension,
            FileName = defaultFileName,
        };
        return Show(dialog, owner, types);
    }

    private static string CreateFilter(IEnumerable<FileType> fileTypes)
    {
        // Each type gives a "Description (*.ext)|*.ext" pair, all joined by "|"; the order must
        // match the list Show indexes into.
        return string.Join("|", fileTypes.Select(x => $"{x.Description} (*{x.FileExtension})|*{x.FileExtension}"));
    }

    private static DocumentFileDialogResult Show(FileDialog dialog, object owner, IList<FileType> fileTypes)
    {
        // Only a Window owner makes the dialog modal to it; any other owner, or null, shows it
        // without one.
        var result = owner is Window window ? dialog.ShowDialog(window) : dialog.ShowDialog();
        // Both false and null mean the dialog was not confirmed, and both give a result with a
        // null file name.
        if (result != true)
        {
            return new DocumentFileDialogResult(null, null);
        }

        // ElementAtOrDefault gives null when FilterIndex - 1 falls outside the list.
        return new DocumentFileDialogResult(dialog.FileName, fileTypes?.ElementAtOrDefault(dialog.FilterIndex - 1));
    }
}
