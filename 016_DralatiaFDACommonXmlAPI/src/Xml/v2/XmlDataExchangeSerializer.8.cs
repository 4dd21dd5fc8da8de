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
      var entityType = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + typeName);

      var referencedObjects = m_provider.GetType().GetMethod("GetData")
                              !.MakeGenericMethod(entityType)
                              .Invoke(m_provider, null)
                              as System.Collections.ICollection;

      var referencedEntities = referencedObjects!.Cast<EntityBase>().ToList();

      var keys = new Dictionary<string, string>();

      foreach (var keyElements in element.ChildNodes
        .Cast<XmlElement>())
      {
        if (keyElements.Name != "Key")
        {
          throw new XmlParserException(element.Name + " contains an Element " + keyElements.Name + ", that is not valid.");
        }

        keys.Add(keyElements.GetAttribute("Name"), keyElements.GetAttribute("Value"));
      }

      return (T) referencedEntities
        .Where(property => property.Keys.All((y) => y.Value.Equals(Convert.ChangeType(keys[y.PropertyName], y.ValueType))))
        .First();
    }
    #endregion
  }
