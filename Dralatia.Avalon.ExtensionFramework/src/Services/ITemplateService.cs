using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// The user's document templates and the commands that save and open them.
/// </summary>
public interface ITemplateService : INotifyPropertyChanged
{
    ICommand SaveAsTemplateCommand { get; }

    ICommand OpenTemplateCommand { get; }

    bool AreDocumentTypesAvailable { get; }

    ReadOnlyObservableCollection<TemplateFile> TemplateList { get; }

    void AddTemplate(string filePath);
}

public class TemplateFile
{
    public TemplateFile(string filePath)
    {
        FilePath = filePath;
    }

    public string FilePath { get; }

    /// <summary>
    /// The name the user gave the template: its file name without the extension.
    /// </summary>
    public string Name => System.IO.Path.GetFileNameWithoutExtension(FilePath);
}
