/*
 * Keeps at most ten recent document paths, newest first, in an observable list. The list is read
 * from the "Paths" setting when constructed and written back only when SaveRecentList is called.
 * Paths are stored as one string joined by '|'.
 */
using System.Collections.ObjectModel;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.ExtensionFramework.Documents;

/// <summary>
/// The documents the user opened or saved last, newest first, kept in the user's settings.
/// </summary>
public class RecentDocumentList
{
    private const int MaxCount = 10;
    private const char Separator = '|';
    private readonly ObservableCollection<RecentFile> m_recentFiles = new();

    public RecentDocumentList(ISettingsService settingsService)
    {
        RecentFiles = new ReadOnlyObservableCollection<RecentFile>(m_recentFiles);
        // An empty default means a user with no saved setting starts with an empty list.
        var paths = settingsService.GetSetting("Shell", "RecentFiles", "Paths", "");
        // Empty pieces, as from "a||b" or a trailing '|', are skipped, and only the first ten
        // paths are kept.
        foreach (var path in paths.Split(Separator, StringSplitOptions.RemoveEmptyEntries).Take(MaxCount))
        {
            m_recentFiles.Add(new RecentFile(path));
        }
    }

    public ReadOnlyObservableCollection<RecentFile> RecentFiles { get; }

    public void AddDocument(DocumentSource documentSource)
    {
        var path = documentSource.GetDocumentFullName();
        // A path that is already listed, compared without regard to case, is moved to the front
        // instead of appearing twice.
        var existing = m_recentFiles.FirstOrDefault(x => string.Equals(x.Path, path, StringComparison.OrdinalIgnoreCase));
        if (existing != null)
        {
            m_recentFiles.Remove(existing);
        }

        m_recentFiles.Insert(0, new RecentFile(path));
        // Example: with ten entries, inserting a new path gives eleven, and index 10, the oldest
        // entry, is removed.
        while (m_recentFiles.Count > MaxCount)
        {
            m_recentFiles.RemoveAt(MaxCount);
        }
    }

    public void Remove(RecentFile recentFile) => m_recentFiles.Remove(recentFile);

    public void SaveRecentList(ISettingsService settingsService)
    {
        settingsService.SaveSetting("Shell", "RecentFiles", "Paths", string.Join(Separator, m_recentFiles.Select(x => x.Path)));
    }
}

public class RecentFile
{
    public RecentFile(string path)
    {
        Path = path;
    }

    public string Path { get; }
}
