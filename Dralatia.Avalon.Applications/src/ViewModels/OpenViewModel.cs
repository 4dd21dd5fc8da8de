/*
 * Gives the open-data view access to the shared document service, so the view can reach the open
 * documents, the recent list and the document commands through this one property.
 */
using System.Composition;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]
    public class OpenViewModel : ViewModel<IOpenDataView>
    {
        [ImportingConstructor]
        public OpenViewModel(IOpenDataView openDataView, IDocumentService documentService) : base(openDataView)
        {
            DocumentService = documentService;
        }

        public IDocumentService DocumentService { get; private set; }
    }
}
