/*
 * Describes the file-based Bewirtschaftung document type to the document framework and creates,
 * opens and saves BewirtschaftungDocument instances, each given the data pool service. Opening is
 * offered only for files whose stored project type id equals 2. A running counter numbers the
 * names of new documents.
 */
using System;
using System.Composition;
using System.Globalization;
using System.IO;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.MainClient.Applications.Services;
using Dralatia.FDA.Common.XmlAPI;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents
{
    [Export(typeof(IDocumentType))]
    [Shared]
    public class BewirtschaftungDocumentType : FileDocumentType
    {
        /// <summary>
        /// Counts created and opened documents. For example, after one OpenCore and then one
        /// NewCore, the new document is named "Document 2" followed by the file extension.
        /// </summary>
        private int m_documentCount;

        private readonly IDataPoolService m_dataPoolService;

        [ImportingConstructor]
        public BewirtschaftungDocumentType(IDataPoolService dataPoolService, ILocalizationService localizationService)
            : base("BewirtschaftungDocumentType_TypeDescription", Statics.FILE_EXTENSION_DATAFILES, localizationService)
        {
            m_dataPoolService = dataPoolService;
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

        public override bool CanOpenDocument(DocumentSource documentSource)
        {
            // Any failure, such as a missing file, a source that is not a FileDocumentSource, or
            // unreadable content, makes the file count as not openable instead of throwing.
            try
            {
                var fileDocumentSource = documentSource as FileDocumentSource;

                var xmlContext = new XmlContext();
                ProjectTypeInfo? projectType = null;
                using (Stream s = new FileStream(fileDocumentSource.FileName, FileMode.Open, FileAccess.Read))
                {
                    projectType = xmlContext.ReadProjectType(s);
                }

                return projectType.ProjectTypeId == 2;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only BewirtschaftungDocument instances count as savable, which matches the cast in
        /// SaveCore.
        /// </summary>
        public override bool CanSave(IDocument document)
        {
            return document as BewirtschaftungDocument != null;
        }


        public override object Icon
        {
            get { return m_localizationService.GetObject("New.ico"); }
        }


        protected override IDocument NewCore(object parameter)
        {
            var document = new BewirtschaftungDocument(this, this.m_dataPoolService);
            // Pre-increment makes the first new document "Document 1" plus the extension.
            document.FullName = string.Format(CultureInfo.CurrentCulture, "Document {0}{1}",
                ++m_documentCount, FileExtension);
            return document;
        }

        protected override IDocument NewCreateCore(DocumentSource documentSource)
        {
            var fileDocumentSource = documentSource as FileDocumentSource;

            var document = new BewirtschaftungDocument(this, fileDocumentSource, this.m_dataPoolService);
            document.FullName = string.Format(CultureInfo.CurrentCulture, "Document {0}{1}",
                ++m_documentCount, FileExtension);
            return document;
        }

        protected override IDocument OpenCore(DocumentSource documentSource)
        {
            var fileDocumentSource = documentSource as FileDocumentSource;
            var bewirtschaftungDocument = new BewirtschaftungDocument(this, fileDocumentSource, this.m_dataPoolService);
            // Opened documents keep their file name but still advance the counter used for new
            // names.
            m_documentCount++;
            return bewirtschaftungDocument;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other document type, which CanSave reports
        /// as not savable.
        /// </summary>
        protected override void SaveCore(IDocument document, DocumentSource documentSource)
        {
            var fileDocumentSource = documentSource as FileDocumentSource;

            ((BewirtschaftungDocument) document).Save(fileDocumentSource.FileName);
        }
    }
}
