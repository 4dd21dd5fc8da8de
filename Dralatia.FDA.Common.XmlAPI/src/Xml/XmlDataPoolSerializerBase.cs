/*
 * Gives the data-pool serializers the value conversion and entity-reference handling of the v4
 * exchange serializer, and loads a DataPool file. Conversion and reference writing go to static v4
 * helpers. Reading a reference searches the entities that the provider passed to the constructor
 * already holds.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml
{
    /// <summary>
    /// The value and reference representations that the data-pool serializers of every version share: the same as
    /// the exchange serializers', whose v4 helpers they call.
    /// </summary>
    internal abstract class XmlDataPoolSerializerBase
    {
        /// <summary>
        /// Entity source that DeserializeAssociation queries through its generic GetData method;
        /// nothing else in this class reads it.
        /// </summary>
        private readonly XmlDataProvider m_provider;

        protected XmlDataPoolSerializerBase(XmlDataProvider provider)
        {
            m_provider = provider;
        }

        /// <summary>
        /// Loads a data pool file and returns its entries; a file of another kind or version is refused.
        /// </summary>
        protected static XmlNodeList LoadDataPool(Stream inStream, XmlReaderSettings settings, string version)
        {
            var xmlDoc = new XmlDocument();
            using (var reader = XmlReader.Create(inStream, settings))
            {
                xmlDoc.Load(reader);
            }

            var root = xmlDoc.DocumentElement;
            // Both the root name and its Version attribute must match, so a DataPool root whose
            // Version differs from the version argument is refused, and so is any other root
            // element.
            if (root.Name != "DataPool" || root.GetAttribute("Version") != version)
            {
                throw new XmlParserException("Version of the XML file is not supported!");
            }

            // The entries are the root's direct child nodes, returned as the document's own list
            // rather than a copy.
            return root.ChildNodes;
        }

        protected string ConvertToString(object value) => v4.XmlDataExchangeSerializer.ConvertToString(value);

        protected object ConvertTo(string value, Type type) => v4.XmlDataExchangeSerializer.ConvertTo(value, type);

        protected void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity) =>
            v4.XmlDataExchangeSerializer.SerializeAssociation(xmlDoc, xmlNode, entity);

        protected T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
        {
            if (xmlNode.Name != "Reference")
            {
                throw new XmlParserException(xmlNode.Name + " is not valid.");
            }

            // The Type attribute is a bare class name, looked up in EntityBase's own assembly and
            // namespace.
            var type = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + ((XmlElement)xmlNode).GetAttribute("Type"));
            var entities = ((System.Collections.ICollection)m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type).Invoke(m_provider, null)).Cast<EntityBase>();
            var keys = xmlNode.ChildNodes.Cast<XmlElement>().ToDictionary(x => x.GetAttribute("Name"), x => x.GetAttribute("Value"));
            // An entity matches when each of its key values equals the Key child of the same Name,
            // converted to the key's type. A key with no such child throws KeyNotFoundException,
            // no match makes First throw, and a non-element child makes the Cast above throw.
            return (T)entities.First(x => x.Keys.All(y => y.Value.Equals(Convert.ChangeType(keys[y.PropertyName], y.ValueType))));
        }
    }
}
