using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI.Xml.v1;
using Dralatia.FDA.Common.XmlAPI.Xml.v2;
using Dralatia.FDA.Common.XmlAPI.Xml.v3;
using Dralatia.FDA.Common.XmlAPI.Xml.v4;
using Dralatia.FDA.Common.XmlAPI.Xml.v5;
using System;
using System.IO;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml
{
    /// <summary>
    /// Handles required xml version.
    /// </summary>
    class XmlDataPool
    {
        #region Member

        private readonly XmlDataProvider m_provider;

        #endregion

        #region Constructor

        /// <summary>
        /// Inits a new instance of this class.
        /// </summary>
        /// <param name="provider">the data provider reading out the xml file.</param>
        internal XmlDataPool(XmlDataProvider provider)
        {
            m_provider = provider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads a file containing an xml data pool.
        /// </summary>
        /// <param name="inStream">the input stream.</param>
        internal void ReadFile(Stream inStream)
        {
            var doc = new XmlDocument();
            using (var reader = XmlReader.Create(inStream))
            {
                doc.Load(reader);
            }
            var dataPools = doc.GetElementsByTagName("DataPool");
            if (dataPools.Count == 0)
            {
                throw new XmlParserException("No DataPool element found.");
            }
            var version = Convert.ToInt32(((XmlElement)dataPools[0])!.GetAttribute("Version"));

            inStream.Position = 0;
            switch (version)
            {
                case 1:
                    var xmlDataPoolSerializer1 = new v1.XmlDataPoolSerializer(m_provider);
                    xmlDataPoolSerializer1.Deserialize(inStream);


                    break;
                case 2:
                    var xmlDataPoolSerializer2 = new v2.XmlDataPoolSerializer(m_provider);
                    xmlDataPoolSerializer2.Deserialize(inStream);
                    break;
                case 3:
                    var xmlDataPoolSerializer3 = new v3.XmlDataPoolSerializer(m_provider);
                    xmlDataPoolSerializer3.Deserialize(inStream);
                    break;
                case 4:
                    var xmlDataPoolSerializer4 = new v4.XmlDataPoolSerializer(m_provider);
                    xmlDataPoolSerializer4.Deserialize(inStream);
                    break;
                case 5:
                    var xmlDataPoolSerializer5 = new v5.XmlDataPoolSerializer(m_provider);
                    xmlDataPoolSerializer5.Deserialize(inStream);
                    break;

                default:
                    throw new XmlParserException($"Version {version} of the XML file is not supported.");
            }
        }

        /// <summary>
        /// Reads only data pool type id of a data pool.
        /// </summary>
        /// <param name="inStream">the file input stream. </param>
        /// <returns>the data pool type.</returns>
        internal DataPoolTypeInfo? ReadDataPoolType(Stream inStream)
        {
            try
            {
                var xmlReader = XmlReader.Create(inStream);
                const int maxLevel = 5;
                var level = 0;
                while (xmlReader.Read())
                {
                    if (level > maxLevel)
                    {
                        throw new InvalidDataExchangeFileException("The file is not a valid data pool file.");
                    }

                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "DataPool")
                    {
                        return new DataPoolTypeInfo(Convert.ToInt32(xmlReader.GetAttribute("DataPoolTypeId")));
                    }

                    level++;
                }

                return null; // could not determine type
            }
            catch (Exception ex)
            {
                throw new InvalidDataExchangeFileException("The file is not a valid data pool file.", ex);
            }
        }

        /// <summary>
        /// Writes data pools into an xml file.
        /// </summary>
        /// <param name="outStream">the output stream.</param>
        internal void WriteFile(IContext serviceContext, Stream outStream)
        {
            var serializer = new v5.XmlDataPoolSerializer(m_provider);
            serializer.Serialize(serviceContext, outStream);
        }

        /// <summary>
        /// Replace provider addresses into data pool addresses.
        /// this is needed when data are loaded with another data provider than the xml file itself.
        /// </summary>
        internal void LoadDataFromContext(IContext serviceContext) 
        { 
            var serializer = new v5.XmlDataPoolSerializer(m_provider);
            serializer.LoadDataFromContext(serviceContext);
        }

        /// <summary>
        /// Writes a contact xml file used in code automation.
        /// </summary>
        /// <param name="outStream">the file output stream.</param>
        internal void WriteContactFile(Stream outStream)
        {
            var serializer = new v5.XmlDataPoolSerializer(m_provider);
            serializer.SerializeContacts(outStream);
        }
        #endregion
    }
}
