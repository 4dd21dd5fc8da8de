using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml.XPath;
using System.Globalization;
using Dralatia.FDA.Common.ObjectModel.v3;
using Dralatia.FDA.Common.ObjectModel.Attributes;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
  /// <summary>
  /// FDA Xml serialization helper
  /// </summary>
  internal partial class XmlDataPoolSerializer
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
  }
}
