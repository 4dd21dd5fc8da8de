/*
 * Declares the document service contract, which raises PropertyChanged. It exposes the open
 * documents as a read-only observable collection next to a settable active document and the
 * recent-document list. Each create, open and save command has a matching method that takes a
 * document type, a document source or the document itself.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework.Documents;

namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// The open documents, the active one and the commands that create, open and save them.
/// </summary>
public interface IDocumentService : INotifyPropertyChanged
{
    ICommand NewCommand { get; }

    ICommand OpenFileCommand { get; }

    ICommand OpenFromDatabaseCommand { get; }

    bool OpenDatabaseCommandAvailable { get; }

    ICommand SaveCommand { get; }

    ICommand SaveAsCommand { get; }

    ReadOnlyObservableCollection<IDocument> Documents { get; }

    IDocument ActiveDocument { get; set; }

    RecentDocumentList RecentDocumentList { get; }

    IDocument New(IDocumentType documentType);

    IDocument OpenFile(DocumentSource documentSource);

    IDocument OpenFromDatabase();

    void Save(IDocument document);

    void SaveAs(IDocument document, DocumentSource documentSource);

    void Close(IDocument document);
}
