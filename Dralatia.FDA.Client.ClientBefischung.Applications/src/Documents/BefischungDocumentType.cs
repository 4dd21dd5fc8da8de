/*
 * Registers the electrofishing document type with the document framework as a single shared export
 * and creates, opens and saves BefischungDocument instances. It hands its data pool and contact
 * services to every document it builds. A counter shared by all its documents numbers new
 * documents; opening a file also advances it. A file is accepted for opening only when its project
 * type id is 1.
 */
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Services;
using Dralatia.FDA.Client.MainClient.Applications.Services;
using Dralatia.FDA.Common.XmlAPI;
using System;
using System.Composition;
using System.Globalization;
using System.IO;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Documents
{
    [Export(typeof(IDocumentType))]
    [Shared]
    public class BefischungDocumentType : FileDocumentType
    {
        /// <summary>
        /// Shared across all documents because the type is a single shared export; e.g. after two
        /// new documents and one opened file, the next new document is named "Document 4" plus the
        /// extension.
        /// </summary>
        private int m_documentCount;
        private readonly IDataPoolService m_dataPoolService;
        private readonly IContactService m_contactService;

        [ImportingConstructor]
        public BefischungDocumentType(IDataPoolService dataPoolService, IContactService contactService,
            ILocalizationService localizationService)
            : base("BefischungDocumentType_TypeDescription", Statics.FILE_EXTENSION_DATAFILES, localizationService)
        {
            m_dataPoolService = dataPoolService;
            m_contactService = contactService;
        }

        public override bool CanNew()
        {
            return true;
        }

        public override bool CanUserActionNew()
        {
            return true;
        }

        public override bool CanCreateNew()
        {
            return true;
        }

        public override bool CanOpen()
        {
            return true;
        }

        /// <summary>
        /// Reads only the project type from the file; any failure, such as a non-file source, a
        /// missing file or an unreadable header, gives false instead of an exception.
        /// </summary>
        public override bool CanOpenDocument(DocumentSource documentSource)
        {
            try
            {
                FileDocumentSource fileDocumentSource = (FileDocumentSource)documentSource;
                XmlContext context = new XmlContext();
                ProjectTypeInfo projectTypeInfo = null;
                using (Stream stream = new FileStream(fileDocumentSource.FileName, FileMode.Open, FileAccess.Read))
                {
                    projectTypeInfo = context.ReadProjectType(stream);
                }
                return (projectTypeInfo.ProjectTypeId == 1);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool CanSave(IDocument document)
        {
            return document is BefischungDocument;
        }

        public override object Icon
        {
            get
            {
                return m_localizationService.GetObject("New.ico");
            }
        }

        /// <summary>
        /// Gives the empty document a numbered placeholder name; the document renames itself once a
        /// river is chosen.
        /// </summary>
        protected override IDocument NewCore(object parameter)
        {
            var result = new BefischungDocument(this, m_dataPoolService, m_contactService);
            result.FullName = string.Format(CultureInfo.CurrentCulture, "Document {0}{1}", ++m_documentCount, FileExtension);

            return result;
        }

        /// <summary>
        /// Loads the contents from the given file, yet names the result like a new, unsaved
        /// document instead of after that file.
        /// </summary>
        protected override IDocument NewCreateCore(DocumentSource documentSource)
        {
            var fileDocumentSource = documentSource as FileDocumentSource;
            BefischungDocument result = new BefischungDocument(this, fileDocumentSource, m_dataPoolService, m_contactService);
            result.FullName = string.Format(CultureInfo.CurrentCulture, "Document {0}{1}", ++m_documentCount, FileExtension);
            return result;
        }

        /// <summary>
        /// Advances the counter without giving the document a generated name, so the next new
        /// document's number skips one.
        /// </summary>
        protected override IDocument OpenCore(DocumentSource documentSource)
        {
            var fileDocumentSource = documentSource as FileDocumentSource;
            BefischungDocument result = new BefischungDocument(this, fileDocumentSource, m_dataPoolService, m_contactService);
            m_documentCount++;
            return result;
        }

        /// <summary>
        /// The casts throw if the source is not a file source or the document is not a
        /// BefischungDocument.
        /// </summary>
        protected override void SaveCore(IDocument document, DocumentSource documentSource)
        {
            FileDocumentSource fileDocumentSource = (FileDocumentSource)documentSource;
            ((BefischungDocument)document).Save(fileDocumentSource.FileName);
        }
    }
}
