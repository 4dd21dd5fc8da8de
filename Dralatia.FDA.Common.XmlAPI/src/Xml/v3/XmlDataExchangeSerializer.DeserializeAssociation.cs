/*
 * Resolves a Reference element in exchange XML to an entity the data provider already holds. The
 * Type attribute selects an entity class, that class's data is fetched from the provider by
 * reflection, and the Key child elements are matched against each candidate's key properties. A
 * malformed element, an unknown type or a reference with no match raises XmlParserException.
 */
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
            // The name is looked up only inside EntityBase's own assembly and namespace, so
            // Type="StreckeDetail" becomes that namespace plus ".StreckeDetail"; a name that
            // resolves to nothing, or to a class not derived from EntityBase, is rejected.
            var type = typeof(EntityBase).Assembly.GetType($"{typeof(EntityBase).Namespace}.{typeName}");
            if (type == null || !typeof(EntityBase).IsAssignableFrom(type))
            {
                throw new XmlParserException($"{xmlReferenceElement.Name} has an invalid Type {typeName}.");
            }

            //get all properties
            var properties =
                m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type)
                    .Invoke(m_provider, null) as ICollection;
            var list = properties.Cast<EntityBase>().ToList();

            //collect all keys from association
            var keys = new Dictionary<string, string>();
            foreach (XmlElement reference in xmlReferenceElement.ChildNodes.OfType<XmlElement>())
            {
                if (reference.Name != "Key")
                {
                    throw new XmlParserException(
                        $"{xmlReferenceElement.Name} contains an Element {reference.Name}, that is not valid.");
                }
                
                // A repeated key Name makes Dictionary.Add throw ArgumentException; text and
                // whitespace children have already been skipped by OfType.
                keys.Add(reference.GetAttribute("Name"), reference.GetAttribute("Value"));
            }
            
            // A candidate matches when each of its Keys has an XML key with the same PropertyName
            // whose text, converted to the key's ValueType, equals the key's value; for example,
            // Value="42" on an int key becomes 42 and equals a boxed 42. Extra XML keys are
            // ignored, and the first matching candidate wins.
            var match = list.Where(property => property.Keys.All(y => keys.TryGetValue(y.PropertyName, out var keyValue) && object.Equals(y.Value, Convert.ChangeType(keyValue, y.ValueType)))).FirstOrDefault();
            if (match == null)
            {
                throw new XmlParserException($"{xmlReferenceElement.Name} of Type {typeName} references no existing entity.");
            }
            // The cast throws InvalidCastException when the resolved Type is not a T.
            return (T)match;            
        }
    }
}
