using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer : XmlDataPoolSerializerBase
    {
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;
        private readonly Dictionary<ObjectModel.EntityBase, XmlNodeList> m_associcationList;
        private readonly CultureInfo m_cultureEn;
        private const string FILE_VERSION = "5";
        private const string XML_NAMESPACE = "http://schemas.datapool.example/FDA/2017/06/DataPool";

        internal XmlDataPoolSerializer(XmlDataProvider provider) : base(provider)
        {
            m_provider = provider;
            m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };
            m_associcationList = new Dictionary<EntityBase, XmlNodeList>();
            m_cultureEn = new CultureInfo("en");
        }

        /// <summary>
        /// Reads a data pool of this version into the provider, then resolves the references between its entries.
        /// </summary>
        internal void Deserialize(Stream inStream)
        {
            ReadXmlNodes(LoadDataPool(inStream, m_xmlSettings, FILE_VERSION));
            ApplyAssociations();
        }

        /// <summary>
        /// Writes the data pool entries of the given context as a data pool file.
        /// </summary>
        internal void Serialize(IContext serviceContext, Stream outStream)
        {
            var list = new Dictionary<Type, IList>();
            LoadData(serviceContext, list);
            var xmlDoc = CreateXmlDoc();
            WriteXmlNodes(xmlDoc, list);
            xmlDoc.Save(outStream);
        }

        /// <summary>
        /// Attaches the data pool entries of the given context to this provider, so they are held by it from now on.
        /// </summary>
        internal void LoadDataFromContext(IContext serviceContext)
        {
            var list = new Dictionary<Type, IList>();
            LoadData(serviceContext, list);
            foreach (var entity in list.Values.SelectMany(x => x.Cast<EntityBase>()))
            {
                typeof(XmlDataProvider).GetMethod("AttachEntity").MakeGenericMethod(entity.GetType()).Invoke(m_provider, new object[] { entity, false });
            }
        }

        /// <summary>
        /// Writes the contacts held by the provider as a data pool file.
        /// </summary>
        internal void SerializeContacts(Stream outStream)
        {
            var xmlDoc = CreateXmlDoc();
            m_provider.GetData<Kontakt>().ForEach(x => SerializeKontakt(xmlDoc, x));
            xmlDoc.Save(outStream);
        }

        private XmlDocument CreateXmlDoc()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            var dataPool = xmlDoc.CreateElement("DataPool");
            dataPool.SetAttribute("Version", FILE_VERSION);
            dataPool.SetAttribute("xmlns", XML_NAMESPACE);
            xmlDoc.AppendChild(dataPool);
            return xmlDoc;
        }
    }
}
