/*
 * Resolves a Reference element read from exchange XML to an entity the provider already holds, by
 * comparing each key value of the entity with the element's Key children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    internal partial class XmlDataExchangeSerializer
    {
        #region Deserialize

        private T DeserializeAssociation<T>(XmlNode xmlNode) where T: EntityBase
        {
            var nodeElement = xmlNode as XmlElement;
            if (nodeElement!.Name != "Reference")
            {
                throw new XmlParserException(xmlNode.Name + " is not valid.");
            }

            var typeName = nodeElement.GetAttribute("Type");
            var type = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + typeName);
            if (type == null)
            {
                throw new XmlParserException(nodeElement.Name + " references the unknown type " + typeName + ".");
            }
            // GetData is invoked by reflection for the resolved type, so every entity of that type
            // that the provider holds is searched.
            List<EntityBase?> entities = (m_provider.GetType().GetMethod("GetData")!.MakeGenericMethod(type!).Invoke(m_provider, null) as ICollection)!.Cast<EntityBase>().ToList();

            var keys = new Dictionary<string, string>();
            foreach (XmlElement keyChild in nodeElement!.ChildNodes.OfType<XmlElement>())
            {
                if (keyChild.Name != "Key")
                {
                    throw new XmlParserException(nodeElement.Name + " contains an Element " + keyChild.Name + ", that is not valid.");
                }
                // Add throws on a repeated Name, so each key may appear only once. Non-element
                // children such as comments are skipped by OfType.
                keys.Add(keyChild.GetAttribute("Name"), keyChild.GetAttribute("Value"));
            }

            // For example, a Key with Name IdFisch and Value 7 matches the entity whose IdFisch
            // key is 7, after the text is converted to the key's ValueType. An entity with a key
            // that the element omits never matches.
            var entity = entities!.Where(property =>
                property!.Keys.All(y => keys.ContainsKey(y!.PropertyName) && object.Equals(y.Value, Convert.ChangeType(keys[y.PropertyName], y.ValueType!)))).FirstOrDefault();
            if (entity == null)
            {
                throw new XmlParserException(nodeElement.Name + " of type " + typeName + " does not match a known entity.");
            }

            return (T)entity;
        }

        #endregion
    }
}
