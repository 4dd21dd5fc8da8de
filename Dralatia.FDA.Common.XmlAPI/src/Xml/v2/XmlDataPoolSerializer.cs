/*
 * Holds the state that the version 2 data pool reader shares across its partial files. This covers
 * reader settings that check characters and ignore insignificant whitespace, the
 * entity-to-child-nodes map filled while elements are read, and an English culture. CA1305 is
 * silenced for the whole file.
 */
#pragma warning disable CA1305 // Specify IFormatProvider

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Packaging;
using System.Xml;
using ObjectModel;

internal partial class XmlDataPoolSerializer : XmlDataPoolSerializerBase
{
    private readonly XmlDataProvider m_provider;
    private readonly XmlReaderSettings m_xmlSettings;
    private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList;
    private readonly CultureInfo            m_cultureEN;

    internal XmlDataPoolSerializer(XmlDataProvider provider) : base(provider)
    {
        m_provider = provider;
        m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };
        m_associcationList = new Dictionary<EntityBase, XmlNodeList>();
        m_cultureEN = new CultureInfo("en");
    }

    /// <summary>
    /// Reads a data pool of this version into the provider, then resolves the references between its entries.
    /// </summary>
    internal void Deserialize(Stream inStream)
    {
        // The Deserialize methods only record child nodes in m_associcationList while reading, so
        // the association work runs after ReadXmlNodes.
        ReadXmlNodes(LoadDataPool(inStream, m_xmlSettings, "2"));
        ApplyAssociations();
    }
}
