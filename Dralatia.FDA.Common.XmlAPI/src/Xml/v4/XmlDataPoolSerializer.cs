/*
 * Reads data pool files of format version 4 into an XML data provider. Deserialize hands the
 * stream, the reader settings and the version string to the base class's loader. It reads the
 * nodes that come back, and only after that does it resolve the references between entries.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO.Packaging;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;



namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataPoolSerializer : XmlDataPoolSerializerBase
    {
        private const string FILE_VERSION = "4";

        private const string XML_NAMESPACE = "http://schemas.datapool.example/FDA/2017/01/DataPool";

        private readonly XmlDataProvider m_provider;

        private readonly XmlReaderSettings m_xmlSettings;

        private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList = new Dictionary<EntityBase, XmlNodeList>();

        private readonly CultureInfo m_cultureEn = new CultureInfo("en");

        internal XmlDataPoolSerializer(XmlDataProvider provider) : base(provider)
        {
            m_provider = provider;
            // The reader drops whitespace-only text and checks every character against the XML
            // character rules.
            m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };
        }

        /// <summary>
        /// Reads a data pool of this version into the provider, then resolves the references between its entries.
        /// </summary>
        internal void Deserialize(Stream inStream)
        {
            ReadXmlNodes(LoadDataPool(inStream, m_xmlSettings, FILE_VERSION));
            ApplyAssociations();
        }
  }
}
