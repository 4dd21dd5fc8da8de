#pragma warning disable CA1305 // Specify IFormatProvider

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Packaging;
using System.Xml;
using ObjectModel;

internal partial class XmlDataPoolSerializer
{
    private readonly XmlDataProvider m_provider;
    private readonly XmlReaderSettings m_xmlSettings;
    private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList;
    private readonly CultureInfo            m_cultureEN;
}
