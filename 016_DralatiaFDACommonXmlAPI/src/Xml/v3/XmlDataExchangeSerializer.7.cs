using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {        
        private T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
        {
            if (!(xmlNode is XmlElement xmlReferenceElement) || xmlReferenceElement.Name != "Reference")
            {
                throw new XmlParserException($"{xmlNode.Name} is not valid.");
            }

            //first check type of reference
            var typeName = xmlReferenceElement.GetAttribute("Type");
            var type = typeof(EntityBase).Assembly.GetType($"{typeof(EntityBase).Namespace}.{typeName}");

            //get all properties
            var properties =
                m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type)
                    .Invoke(m_provider, null) as ICollection;
            var list = properties.Cast<EntityBase>().ToList();

            //collect all keys from association
            var keys = new Dictionary<string, string>();
            foreach (XmlElement reference in xmlReferenceElement.ChildNodes)
            {
                if (reference.Name != "Key")
                {
                    throw new XmlParserException(
                        $"{xmlReferenceElement.Name} contains an Element {reference.Name}, that is not valid.");
                }
                
                keys.Add(reference.GetAttribute("Name"), reference.GetAttribute("Value"));
            }
            
            return (T)list.Where(property => property.Keys.All(y => y.Value.Equals(Convert.ChangeType(keys[y.PropertyName], y.ValueType)))).First();            
        }
    }
}
