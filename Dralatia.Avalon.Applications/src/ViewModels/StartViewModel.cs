/*
 * Backs the start page. It lists the imported document types that allow creating a new document
 * both in general and by user action, and it exposes the document and template services beside
 * them. The constructor fills the list once, and this class never changes it afterwards.
 */
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using Dralatia.Avalon.Applications.Services;
using Dralatia.Avalon.Applications.Views;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.ViewModels
{
    [Export]
    public class StartViewModel : ViewModel<IStartView>
    {
        private ObservableCollection<IDocumentType> m_documentTypeList;
        private object m_logo;

        [ImportingConstructor]
        public StartViewModel(IStartView startView,
            IDocumentService documentService,
            ITemplateService templateService,
            [ImportMany] IDocumentType[] documentTypes) : base(startView)
        {
            DocumentService = documentService;
            TemplateService = templateService;

            // Wrapped while still empty, so DocumentTypeList already reflects each item added
            // below.
            m_documentTypeList = [];
            DocumentTypeList = new ReadOnlyObservableCollection<IDocumentType>(m_documentTypeList);

            // A type must pass both checks to be listed, and the import order is kept.
            var filteredDocumentTypes = from x in documentTypes
                                        where x.CanNew() && x.CanUserActionNew()
                                        select x;

            foreach (var documentType in filteredDocumentTypes)
            {
                m_documentTypeList.Add(documentType);
            }
        }

        #region Properties

        public IDocumentService DocumentService { get; }

        public ITemplateService TemplateService { get; }

        public ReadOnlyObservableCollection<IDocumentType> DocumentTypeList { get; }

        public object Logo
        {
            get => m_logo;
            set
            {
                if (m_logo != value)
                {
                    m_logo = value;

                    RaisePropertyChanged(nameof(Logo));
                }
            }
        }

        #endregion

    }
}
