using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel.DataPoolItems;
using Dralatia.FDA.Common.ObjectModel.Misc;
using Dralatia.FDA.Common.ObjectModel.Types;
using Dralatia.FDA.Common.ObjectModel.Types.Enums;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer
    {
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;
        private readonly Dictionary<ObjectModel.EntityBase, XmlNodeList> m_associcationList;
        private readonly CultureInfo m_cultureEn;
        private const string FILE_VERSION = "5";
        private const string XML_NAMESPACE = "http://schemas.datapool.example/FDA/2017/06/DataPool";
    }
}
