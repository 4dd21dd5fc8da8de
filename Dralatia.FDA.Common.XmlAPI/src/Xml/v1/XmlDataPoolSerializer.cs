using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    /// <summary>
    ///   Serializes common xml files for Boris datapools.
    /// </summary>
    /// <remarks>
    ///   This class may not be tread safe. Creates new instance or add a lock in multithread code.
    /// </remarks>
    internal partial class XmlDataPoolSerializer : XmlDataPoolSerializerBase
    {
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;
        private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList;

        /// <summary>
        /// Serializes a given data pool
        /// </summary>
        /// <param name="provider">Data provider</param>
        internal XmlDataPoolSerializer(XmlDataProvider provider) : base(provider)
        {
            m_provider = provider;
            m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };

            m_associcationList = new Dictionary<EntityBase, XmlNodeList>();
        }

        /// <summary>
        /// Reads a data pool of this version into the provider, then resolves the references between its entries.
        /// </summary>
        internal void Deserialize(Stream inStream)
        {
            ReadXmlNodes(LoadDataPool(inStream, m_xmlSettings, "1"));
            ApplyAssociations();
        }
    }
}
