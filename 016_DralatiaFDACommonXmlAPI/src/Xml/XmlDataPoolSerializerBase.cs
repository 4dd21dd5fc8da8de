using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml
{
    /// <summary>
    /// The value and reference representations that the data-pool serializers of every version share; they match
    /// those of the exchange serializers.
    /// </summary>
    internal abstract class XmlDataPoolSerializerBase
    {
        private readonly XmlDataProvider m_provider;

        protected XmlDataPoolSerializerBase(XmlDataProvider provider)
        {
            m_provider = provider;
        }

        protected string ConvertToString(object value)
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

        protected object ConvertTo(string value, Type type)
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

        protected void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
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

        protected T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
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
