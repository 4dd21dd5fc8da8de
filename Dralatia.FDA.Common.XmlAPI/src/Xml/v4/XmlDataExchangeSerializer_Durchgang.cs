/*
 * Converts Durchgang entities and their nested Fisch records to and from XML. Serialization writes
 * the Durchgang element with its scalar attributes and, when the entity has fish, a FischSet
 * element with one child per Fisch. Deserialization reverses this: it attaches the Durchgang to
 * the provider, then reads the FischSet children and marks the FischSet navigation property as
 * loaded.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private Durchgang DeserializeDurchgang (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Durchgang();

            entity.IdDurchgang = (int)ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));

            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));

            // DGNr is parsed as a byte, so pass numbers are limited to 0 through 255.
            entity.DGNr = (byte)ConvertTo(xmlElement.GetAttribute("DGNr"), typeof(byte));

            entity.DGBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("DGBerechnet"), typeof(bool));

            entity.FangNull = (bool)ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));

             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // The Durchgang is attached before any Fisch child is deserialized and added to its
            // FischSet.
            m_provider.AttachEntity(entity, false);

            // Every child node is cast to XmlElement, so the element must contain only element
            // children; a text, whitespace or comment node would fail the cast.
            foreach(XmlElement setNode in xmlElement.ChildNodes)
            {
                // The FischSet name is matched case-insensitively, so "fischset" is also accepted.
                // Any other child element is ignored.
                if (string.Compare(setNode.Name, "FischSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                        foreach (XmlElement setChildNode in setNode.ChildNodes)
                        {
                            var setEntity = DeserializeFisch(setChildNode, blobReader);
                        
                            entity.FischSet.Add(setEntity);

                		}



                        // IsLoaded is set only after all Fisch children have been added, and only
                        // when a FischSet element exists. A Durchgang exported with no fish has no
                        // FischSet element, so the flag is left untouched.
                        var navigationProperty = entity.GetNavigationProperty("FischSet");

                        navigationProperty.IsLoaded = true;
                }
            }

            return entity;
        }

        private void SerializeDurchgang (XmlDocument xmlDoc, XmlNode xmlNode, Durchgang entity, IBlobWriter blobWriter)
        {
            var result = xmlDoc.CreateElement ("Durchgang");

            result.SetAttribute ("IdDurchgang", ConvertToString(entity.IdDurchgang));

            result.SetAttribute ("IdBefischung", ConvertToString(entity.IdBefischung));

            result.SetAttribute ("DGNr", ConvertToString(entity.DGNr));

            result.SetAttribute ("DGBerechnet", ConvertToString(entity.DGBerechnet));

            result.SetAttribute ("FangNull", ConvertToString(entity.FangNull));

            result.SetAttribute ("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild (result);

            // An empty FischSet writes no wrapper element, which is why the import side marks the
            // collection loaded only when the wrapper is present.
            if (entity.FischSet.Count > 0)
            {
                var setNode = xmlDoc.CreateElement("FischSet");

                result.AppendChild(setNode);

                foreach (Fisch set in entity.FischSet)
                {
                    SerializeFisch(xmlDoc, setNode, set, blobWriter);
                }
            }

        }
    }
}
