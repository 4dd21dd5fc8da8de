using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml.XPath;
using System.Globalization;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
  /// <summary>
  /// FDA Xml serialization helper
  /// </summary>
  internal partial class XmlDataPoolSerializer : XmlDataPoolSerializerBase
  {
    /// <summary>
    /// Provider for FDA model repository
    /// </summary>
    private readonly XmlDataProvider m_provider;

    /// <summary>
    /// Xml reader settings
    /// </summary>
    private readonly XmlReaderSettings m_xmlSettings;

    /// <summary>
    /// Associations with all entities
    /// </summary>
    private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList = [];

    /// <summary>
    /// Culture EN for serialization
    /// </summary>
    private readonly CultureInfo m_cultureEN = new("en-EN");

    internal XmlDataPoolSerializer(XmlDataProvider provider) : base(provider)
    {
        m_provider = provider;
        m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };
    }

    /// <summary>
    /// Reads a data pool of this version into the provider, then resolves the references between its entries.
    /// </summary>
    internal void Deserialize(Stream inStream)
    {
        ReadXmlNodes(LoadDataPool(inStream, m_xmlSettings, "3"));
        ApplyAssociations();
    }
  }
}
