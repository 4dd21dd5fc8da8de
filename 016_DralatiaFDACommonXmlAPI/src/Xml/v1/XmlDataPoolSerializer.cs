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
    internal partial class XmlDataPoolSerializer
    {
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;
        private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList;

        /// <summary>
        /// Serializes a given data pool
        /// </summary>
        /// <param name="provider">Data provider</param>
        internal XmlDataPoolSerializer(XmlDataProvider provider)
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
            var xmlDoc = new XmlDocument();
            using (var reader = XmlReader.Create(inStream, m_xmlSettings))
            {
                xmlDoc.Load(reader);
            }

            var root = xmlDoc.DocumentElement;
            if (root.Name != "DataPool" || root.GetAttribute("Version") != "1")
            {
                throw new XmlParserException("Version of the XML file is not supported!");
            }

            ReadXmlNodes(root.ChildNodes);
            ApplyAssociations();
        }

        private string ConvertToString(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                case bool boolValue:
                    return boolValue ? "true" : "false";
                case float floatValue:
                    return Convert.ToString(floatValue, System.Globalization.CultureInfo.InvariantCulture);
                case double doubleValue:
                    return Convert.ToString(doubleValue, System.Globalization.CultureInfo.InvariantCulture);
                case DateTime dateTime:
                    return dateTime.ToString("s");
                default:
                    return Convert.ToString(value);
            }
        }

        private object ConvertTo(string value, Type type)
        {
            if (value == null)
                return null;
            if (type == typeof(byte[]))
                return Convert.FromBase64String(value);
            if (type == typeof(bool))
                return Convert.ToBoolean(value);
            if (type == typeof(Guid))
                return Guid.Parse(value);
            if (type == typeof(float))
                return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(double))
                return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
            return Convert.ChangeType(value, type);
        }

        private void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
        {
            var reference = xmlDoc.CreateElement("Reference");
            reference.SetAttribute("Type", entity.GetType().Name);
            xmlNode.AppendChild(reference);
            foreach (var key in entity.Keys)
            {
                var xmlKey = xmlDoc.CreateElement("Key");
                reference.AppendChild(xmlKey);
                xmlKey.SetAttribute("Name", key.PropertyName);
                xmlKey.SetAttribute("Value", key.Value.ToString());
            }
        }

        private T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
        {
            if (xmlNode.Name != "Reference")
            {
                throw new XmlParserException(xmlNode.Name + " is not valid.");
            }

            var type = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + ((XmlElement)xmlNode).GetAttribute("Type"));
            var entities = ((System.Collections.ICollection)m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type).Invoke(m_provider, null)).Cast<EntityBase>();
            var keys = xmlNode.ChildNodes.Cast<XmlElement>().ToDictionary(x => x.GetAttribute("Name"), x => x.GetAttribute("Value"));
            return (T)entities.First(x => x.Keys.All(y => y.Value.Equals(Convert.ChangeType(keys[y.PropertyName], y.ValueType))));
        }
    }
}
