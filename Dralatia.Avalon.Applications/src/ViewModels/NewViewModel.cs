/*
 * Lists the document types that a new document can be created from. The constructor receives every
 * imported IDocumentType and keeps, in import order, those that allow creation and pass the
 * user-action check. It exposes them through a read-only wrapper, next to the injected document
 * and template services.
 */
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]    
    public class NewViewModel : ViewModel<INewDataView>
    {
        private ObservableCollection<IDocumentType> m_documentTypeList;

        [ImportingConstructor]
        public NewViewModel(INewDataView newDataView, IDocumentService documentService, ITemplateService templateService,
            [ImportMany] IDocumentType[] documentTypes) : base(newDataView)
        {
            DocumentService = documentService;
            TemplateService = templateService;

            m_documentTypeList = new ObservableCollection<IDocumentType>();
            // The wrapper reflects the private list, which is filled once below, and outside code
            // cannot add or remove items through it.
            DocumentTypeList = new ReadOnlyObservableCollection<IDocumentType>(m_documentTypeList);

            //only show new view with the right permission
            foreach (var documentType in documentTypes.Where(x => x.CanNew() && x.CanUserActionNew()))
            {
                m_documentTypeList.Add(documentType);
            }
        }

        #region Properties
        public IDocumentService DocumentService { get; private set; }

        public ITemplateService TemplateService { get; private set; }

        public ReadOnlyObservableCollection<IDocumentType> DocumentTypeList { get; set; }

        #endregion
    }
}
