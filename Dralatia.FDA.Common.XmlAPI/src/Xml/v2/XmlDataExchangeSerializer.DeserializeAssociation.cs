/*
 * Turns a Reference element back into an entity the data provider already holds, instead of
 * building a new one. The Type attribute names a class in EntityBase's namespace. The provider's
 * GetData for that class is called by reflection. The first entity whose key values all equal the
 * element's Key entries is returned. A wrong element name, an unknown type or no matching entity
 * raises XmlParserException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2;

internal partial class XmlDataExchangeSerializer
  {
    #region Association processing
    /// <summary>
    /// Deserializes an object of type T from an xml node.
    /// The implementation is a little bit different from the common implementation, it automatically retrieves the
    /// referenced element from the passed data provider. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="xmlNode"></param>
    /// <returns></returns>
    /// <exception cref="XmlParserException"></exception>
    private T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
    {
      var element = (XmlElement) xmlNode;
      if (element.Name != "Reference")
      {
        throw new XmlParserException(xmlNode.Name + " is not valid.");
      }
 
      var typeName = element.GetAttribute("Type");
      // The type is looked up in EntityBase's own assembly and namespace. For example,
      // Type="FliessGewaesser" becomes that namespace plus ".FliessGewaesser".
      var entityType = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + typeName);
      if (entityType == null)
      {
        throw new XmlParserException(element.Name + " references the unknown type " + typeName + ".");
      }

      // GetData is found by name on the provider's runtime type, made generic over the resolved
      // type and invoked without arguments. Its result is used as a non-generic ICollection.
      var referencedObjects = m_provider.GetType().GetMethod("GetData")
                              !.MakeGenericMethod(entityType)
                              .Invoke(m_provider, null)
                              as System.Collections.ICollection;

      var referencedEntities = referencedObjects!.Cast<EntityBase>().ToList();

      var keys = new Dictionary<string, string>();

      foreach (var keyElements in element.ChildNodes
        .OfType<XmlElement>())
      {
        if (keyElements.Name != "Key")
        {
          throw new XmlParserException(element.Name + " contains an Element " + keyElements.Name + ", that is not valid.");
        }

        // Dictionary.Add throws ArgumentException when two Key elements share a Name.
        keys.Add(keyElements.GetAttribute("Name"), keyElements.GetAttribute("Value"));
      }

      // Each key value is compared after converting the Key text to the key's ValueType. An int
      // key 12 matches Value="12". Key elements that the entity has no key for are ignored. An
      // entity with no keys at all matches anything.
      var entity = referencedEntities
        .Where(property => property.Keys.All((y) => keys.ContainsKey(y.PropertyName) && object.Equals(y.Value, Convert.ChangeType(keys[y.PropertyName], y.ValueType))))
        .FirstOrDefault();
      if (entity == null)
      {
        throw new XmlParserException(element.Name + " of type " + typeName + " does not match a known entity.");
      }

      return (T) entity;
    }
    #endregion
  }
