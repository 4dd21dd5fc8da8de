using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.ObjectModel.Collections;
using Dralatia.FDA.Common.ObjectModel.LifeCycle;
using Dralatia.FDA.Common.ObjectModel.Properties.Basic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel.Mapper;
using Dralatia.FDA.Common.ObjectModel.Properties.Attributes;
using Dralatia.FDA.Common.ObjectModel.Mapper.Associations;
using Dralatia.FDA.Common.ObjectModel.Properties.References;
using Dralatia.FDA.Common.ObjectModel.Repository;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    /// <summary>
    ///   Serializes common xml files for Boris datapools.
    /// </summary>
    /// <remarks>
    ///   This class may not be tread safe. Creates new instance or add a lock in multithread code.
    /// </remarks>
    internal partial class XmlDataPoolSerializer
    {
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;
        private readonly Dictionary<EntityBase, XmlNodeList> m_associcationList;

        /// <summary>
        /// Serializes a given data pool
        /// </summary>
        /// <param name="provider">Data provider</param>
        private XmlDataPoolSerializer(XmlDataProvider provider)
        {
            m_provider = provider;
            m_xmlSettings = new XmlReaderSettings { CheckCharacters = true, IgnoreWhitespace = true };

            m_associcationList = new Dictionary<EntityBase, XmlNodeList>();
        }
    }
}
