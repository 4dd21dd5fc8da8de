/*
 * Converts a set of code-and-text lookup entities and the StreckeDetail entity to and from XML
 * elements whose attributes hold the scalar properties. Each Serialize method builds one element,
 * sets one attribute per property, leaves out optional properties that are null, and appends the
 * element under the document's last child, so the elements appear in the order the methods are
 * called. Each Deserialize method reverses this for one element. When the element has child nodes,
 * it also stores the entity together with those nodes in m_associcationList.
 * DeserializeStreckeDetailAssociations takes such an entity and node list and reads the nested
 * Leitbild element that SerializeStreckeDetail writes.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// Writes a PegelTypLookup as one element: Code and TextDE are always set, and TextEN only
        /// when it is not null. The element is appended to xmlDoc.LastChild, so the caller must
        /// already have added the container node as the document's last child. If the document has
        /// no child, LastChild is null and the append throws a NullReferenceException.
        /// </summary>
        private void SerializePegelTypLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.PegelTypLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("PegelTypLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            // A null TextEN produces no attribute at all rather than an empty one. The lookup
            // readers below test for the attribute with HasAttribute, so they can tell an unset
            // text from a present one.
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            // Each call adds one more sibling after those already under the last child, so the
            // output order follows the order of the Serialize calls.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Builds a ReifegradLookup from one element. Code and TextDE are read without a
        /// HasAttribute check, so the reader treats them as required; only TextEN is optional.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.ReifegradLookup DeserializeReifegradLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.ReifegradLookup entity = new Dralatia.FDA.Common.ObjectModel.ReifegradLookup();

            // The (byte) cast unboxes the object that ConvertTo returns, so it succeeds only if
            // ConvertTo gives back a boxed byte for typeof(byte). Changing the property's type
            // means changing the typeof argument and the cast together.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            // When the attribute is absent, TextEN keeps the value the new entity started with.
            // For example, a ReifegradLookup serialized with a null TextEN gets no TextEN
            // attribute, so reading it back leaves TextEN unset too.
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                // ChildNodes counts every node type, not only elements. The list stored is the
                // element's own live ChildNodes. The entity is returned at once with only its
                // attributes filled in.
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeReifegradLookup by writing exactly the attributes it reads, with
        /// TextEN as the only optional one. The element name given to CreateElement is the tag the
        /// reading side must expect.
        /// </summary>
        private void SerializeReifegradLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ReifegradLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("ReifegradLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Reads a ReuseAusrichtungLookup in the same shape as ReifegradLookup: byte Code, required
        /// TextDE, optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup DeserializeReuseAusrichtungLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup entity = new Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup();

            // TextDE is read even if the attribute is missing. GetAttribute does not throw for an
            // absent name, so what the property receives then depends on ConvertTo.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                // Only entities with at least one child node are recorded; a self-closing element
                // leaves m_associcationList unchanged.
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the same three attributes that DeserializeReuseAusrichtungLookup reads, under the
        /// tag "ReuseAusrichtungLookup".
        /// </summary>
        private void SerializeReuseAusrichtungLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("ReuseAusrichtungLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// ReusenTypLookup differs from most lookups here: TextDE is optional as well as TextEN. An
        /// element carrying only Code is therefore valid and yields an entity with both texts
        /// unset.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.ReusenTypLookup DeserializeReusenTypLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.ReusenTypLookup entity = new Dralatia.FDA.Common.ObjectModel.ReusenTypLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            // This guard is what makes TextDE optional for this type. Without it, an absent TextDE
            // would still be passed through ConvertTo.
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Both texts are written only when not null, matching the reader. For example, Code set,
        /// TextDE null and TextEN set produce an element with only the Code and TextEN attributes,
        /// and reading it back leaves TextDE unset.
        /// </summary>
        private void SerializeReusenTypLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ReusenTypLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("ReusenTypLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            // Removing this check would make the writer emit TextDE for a null value, while the
            // reader still treats the attribute as optional.
            if (entity.TextDE != null)
            {
                xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Reads a RichtungLookup: Code through the byte unboxing cast, TextDE unconditionally, and
        /// TextEN only if the attribute exists.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.RichtungLookup DeserializeRichtungLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.RichtungLookup entity = new Dralatia.FDA.Common.ObjectModel.RichtungLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes a RichtungLookup. TextDE goes through ConvertToString without a null check,
        /// because this type's reader treats TextDE as required.
        /// </summary>
        private void SerializeRichtungLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.RichtungLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("RichtungLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Reads a RisikoLookup with the same required Code and TextDE and optional TextEN as the
        /// other byte-coded lookups.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.RisikoLookup DeserializeRisikoLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.RisikoLookup entity = new Dralatia.FDA.Common.ObjectModel.RisikoLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the inverse of DeserializeRisikoLookup, under the tag "RisikoLookup".
        /// </summary>
        private void SerializeRisikoLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.RisikoLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("RisikoLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// SeiteLookup has a string Code rather than a byte, so Code passes typeof(string) to
        /// ConvertTo and uses a (string) cast. The texts follow the usual pattern of required
        /// TextDE and optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.SeiteLookup DeserializeSeiteLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.SeiteLookup entity = new Dralatia.FDA.Common.ObjectModel.SeiteLookup();

            // The (string) cast is a reference conversion: it fails only if ConvertTo returns an
            // object that is not a string, and a null result passes through as null.
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Code is written unconditionally here even though it is a string, so this writer does not
        /// test it for null the way it tests TextEN.
        /// </summary>
        private void SerializeSeiteLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.SeiteLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("SeiteLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Reads a SohlenverbauLookup in the byte-code lookup shape: required Code and TextDE,
        /// optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup DeserializeSohlenverbauLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup entity = new Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the inverse of DeserializeSohlenverbauLookup, under the tag "SohlenverbauLookup".
        /// </summary>
        private void SerializeSohlenverbauLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("SohlenverbauLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// StaatLookup is another lookup keyed by a string Code, so the reader and writer must keep
        /// typeof(string) and the (string) cast in step.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StaatLookup DeserializeStaatLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.StaatLookup entity = new Dralatia.FDA.Common.ObjectModel.StaatLookup();

            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes Code and TextDE unconditionally and TextEN only when set, under the tag
        /// "StaatLookup".
        /// </summary>
        private void SerializeStaatLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StaatLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("StaatLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// StatusLookup, like ReusenTypLookup, treats both TextDE and TextEN as optional. Only Code
        /// must be present.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StatusLookup DeserializeStatusLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.StatusLookup entity = new Dralatia.FDA.Common.ObjectModel.StatusLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Both text attributes are guarded here, matching the optional reads in
        /// DeserializeStatusLookup.
        /// </summary>
        private void SerializeStatusLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StatusLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("StatusLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            if (entity.TextDE != null)
            {
                xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// StelleArtLookup uses a string Code; the texts follow the required TextDE, optional
        /// TextEN pattern.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StelleArtLookup DeserializeStelleArtLookup(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.StelleArtLookup entity = new Dralatia.FDA.Common.ObjectModel.StelleArtLookup();

            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the inverse of DeserializeStelleArtLookup, under the tag "StelleArtLookup".
        /// </summary>
        private void SerializeStelleArtLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StelleArtLookup entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("StelleArtLookup");

            xmlEntityElement.SetAttribute("Code", ConvertToString(entity.Code));
            xmlEntityElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlEntityElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

        }

        /// <summary>
        /// Builds a StreckeDetail from one element's attributes. IdStrecke and the bool flags
        /// EhemReferenzStelle, EhemEichStelle, EhemInterkalibStelle, EhemWGEVStelle,
        /// Intermittierend, Fischleer, FIDES, ExportXML, DatenKorrigiert and DSKontrolliert are
        /// read unconditionally, so the element must carry them. Every other attribute is optional
        /// and, when absent, leaves its property at the value a new StreckeDetail starts with.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StreckeDetail DeserializeStreckeDetail(System.Xml.XmlElement xmlElement)
        {
            Dralatia.FDA.Common.ObjectModel.StreckeDetail entity = new Dralatia.FDA.Common.ObjectModel.StreckeDetail();

            // IdStrecke is the only int read without a guard. IdLeitbild and Basiswasserkoerper
            // are ints as well, but both are optional.
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("IdStaat"))
            {
                entity.IdStaat = (string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdBundesland"))
            {
                entity.IdBundesland = (string)ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(string));
            }
            if (xmlElement.HasAttribute("Bezirk"))
            {
                entity.Bezirk = (string)ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(string));
            }
            if (xmlElement.HasAttribute("Gemeinde"))
            {
                entity.Gemeinde = (string)ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(string));
            }
            // These four flags go through the (bool) unboxing cast, which requires ConvertTo to
            // return a boxed bool for typeof(bool).
            entity.EhemReferenzStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
            entity.EhemEichStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
            entity.EhemInterkalibStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
            entity.EhemWGEVStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));
            // The numeric optional values each unbox to the exact type passed to ConvertTo: float
            // here, byte for the Id...Klasse and region codes.
            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                entity.EZGGroesse = (float)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                entity.IdEZGKlasse = (byte)ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdBioregion"))
            {
                entity.IdBioregion = (byte)ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdOekoRegion"))
            {
                entity.IdOekoRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGeolTypologie"))
            {
                entity.IdGeolTypologie = (byte)ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdAbflussregime"))
            {
                entity.IdAbflussregime = (byte)ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(byte));
            }
            entity.Intermittierend = (bool)ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(bool));
            if (xmlElement.HasAttribute("IdFischRegionHuet"))
            {
                entity.IdFischRegionHuet = (byte)ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdFischBioregion"))
            {
                entity.IdFischBioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdLeitbildStatus"))
            {
                entity.IdLeitbildStatus = (string)ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(string));
            }
            // IdLeitbild holds a plain identifier taken from an attribute. The Leitbild object is
            // separate and comes from the nested element, and the two are read without reference
            // to each other.
            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                entity.IdLeitbild = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(int));
            }
            if (xmlElement.HasAttribute("DistMuendung"))
            {
                entity.DistMuendung = (float)ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(float));
            }
            if (xmlElement.HasAttribute("DistQuelle"))
            {
                entity.DistQuelle = (float)ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(float));
            }
            // Unlike the other bool flags, KeinPegel is optional. With no attribute it keeps its
            // initial value rather than being forced to true or false.
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                entity.KeinPegel = (bool)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
            }
            // Fischleer is required again, so only KeinPegel among the bool flags tolerates a
            // missing attribute.
            entity.Fischleer = (bool)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));
            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (string)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
            }
            entity.FIDES = (bool)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(bool));
            entity.ExportXML = (bool)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
            entity.DatenKorrigiert = (bool)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(bool));
            entity.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));
            if (xmlElement.HasAttribute("Basiswasserkoerper"))
            {
                entity.Basiswasserkoerper = (int)ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(int));
            }
            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
            {
                entity.IdFlussOrdZahl = (string)ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
            {
                entity.IdAktStreckencharakter = (string)ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
            {
                entity.IdAktBelastungscharakter = (string)ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(string));
            }
            // Seehoehe is the only short in this entity, so its typeof and cast both say short.
            if (xmlElement.HasAttribute("Seehoehe"))
            {
                entity.Seehoehe = (short)ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(short));
            }
            if (xmlElement.HasAttribute("Gefaelle"))
            {
                entity.Gefaelle = (float)ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(float));
            }
            if (xmlElement.HasAttribute("MessStelleNummer"))
            {
                entity.MessStelleNummer = (string)ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdMessStelleArt"))
            {
                entity.IdMessStelleArt = (string)ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(string));
            }
            if (xmlElement.HasAttribute("MessStelleStation"))
            {
                entity.MessStelleStation = (float)ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(float));
            }
            if (xmlElement.HasAttribute("Planungsraum"))
            {
                entity.Planungsraum = (string)ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(string));
            }
            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (string)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
            }
            //Optionally deserialize associations in a second pass
            if (xmlElement.ChildNodes.Count != 0)
            {
                // Leitbild remains unset in the returned entity.
                // DeserializeStreckeDetailAssociations is the method here that fills it in from
                // such a node list.
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Resolves the StreckeDetail association from its child nodes. Each child named "Leitbild"
        /// holds the associated object as its first child, which DeserializeAssociation turns into
        /// a LeitbildKatalog. Children with other names are skipped.
        /// </summary>
        private void DeserializeStreckeDetailAssociations(Dralatia.FDA.Common.ObjectModel.StreckeDetail entity, System.Xml.XmlNodeList xmlNodeList)
        {
            // The foreach casts each node to XmlElement, so the list must hold only elements. A
            // text or comment node in it would make the cast throw InvalidCastException.
            foreach (System.Xml.XmlElement xmlCurrentElement in xmlNodeList)
            {
                // The comparison ignores case, so "leitbild" or "LEITBILD" match as well as the
                // exact tag written by SerializeStreckeDetail.
                if (string.Compare(xmlCurrentElement.Name, "Leitbild", true /* ignore case */) == 0)
                {
                    // Only the wrapper's first child is passed on, so any further nodes inside the
                    // same Leitbild wrapper are ignored.
                    Dralatia.FDA.Common.ObjectModel.LeitbildKatalog leitbildKatalog = DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>(xmlCurrentElement.FirstChild);
                    // A null result leaves entity.Leitbild unchanged instead of clearing it. With
                    // several Leitbild wrappers, the last one that yields an object wins.
                    if (leitbildKatalog != null)
                    {
                        entity.Leitbild = leitbildKatalog;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a StreckeDetail as one element with required values always set and optional ones
        /// only when not null. If Leitbild is set, it then adds a nested Leitbild wrapper whose
        /// content SerializeAssociation produces. The attribute set matches what
        /// DeserializeStreckeDetail reads, so adding a property means editing both methods with the
        /// same attribute name and the same required or optional choice.
        /// </summary>
        private void SerializeStreckeDetail(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StreckeDetail entity)
        {
            System.Xml.XmlElement xmlEntityElement = xmlDoc.CreateElement("StreckeDetail"); ;

            // Required values carry no null check. The reader accepts them only through its
            // unguarded reads, so they must always be present in the output.
            xmlEntityElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.IdStaat != null)
            {
                xmlEntityElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }
            if (entity.IdBundesland != null)
            {
                xmlEntityElement.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            }
            if (entity.Bezirk != null)
            {
                xmlEntityElement.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            }
            if (entity.Gemeinde != null)
            {
                xmlEntityElement.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            }
            xmlEntityElement.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            xmlEntityElement.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            xmlEntityElement.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            xmlEntityElement.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            // Optional numeric values are written only when they have a value. For example, an
            // unset EZGGroesse produces no attribute, so HasAttribute is false on reading and the
            // property stays unset.
            if (entity.EZGGroesse != null)
            {
                xmlEntityElement.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            }
            if (entity.IdEZGKlasse != null)
            {
                xmlEntityElement.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            }
            if (entity.IdBioregion != null)
            {
                xmlEntityElement.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            }
            if (entity.IdOekoRegion != null)
            {
                xmlEntityElement.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            }
            if (entity.IdGeolTypologie != null)
            {
                xmlEntityElement.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            }
            if (entity.IdAbflussregime != null)
            {
                xmlEntityElement.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            }
            xmlEntityElement.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            if (entity.IdFischRegionHuet != null)
            {
                xmlEntityElement.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            }
            if (entity.IdFischBioregion != null)
            {
                xmlEntityElement.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            }
            if (entity.IdLeitbildStatus != null)
            {
                xmlEntityElement.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            }
            if (entity.IdLeitbild != null)
            {
                xmlEntityElement.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            }
            if (entity.DistMuendung != null)
            {
                xmlEntityElement.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            }
            if (entity.DistQuelle != null)
            {
                xmlEntityElement.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            }
            // KeinPegel is the only flag with a null check, matching its optional read; the other
            // flags are always written.
            if (entity.KeinPegel != null)
            {
                xmlEntityElement.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            }
            xmlEntityElement.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            if (entity.Kategorie != null)
            {
                xmlEntityElement.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            }
            xmlEntityElement.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            xmlEntityElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            xmlEntityElement.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            xmlEntityElement.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            if (entity.Basiswasserkoerper != null)
            {
                xmlEntityElement.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            }
            if (entity.IdFlussOrdZahl != null)
            {
                xmlEntityElement.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            }
            if (entity.IdAktStreckencharakter != null)
            {
                xmlEntityElement.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            }
            if (entity.IdAktBelastungscharakter != null)
            {
                xmlEntityElement.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            }
            if (entity.Seehoehe != null)
            {
                xmlEntityElement.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            }
            if (entity.Gefaelle != null)
            {
                xmlEntityElement.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            }
            if (entity.MessStelleNummer != null)
            {
                xmlEntityElement.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            }
            if (entity.IdMessStelleArt != null)
            {
                xmlEntityElement.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            }
            if (entity.MessStelleStation != null)
            {
                xmlEntityElement.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            }
            if (entity.Planungsraum != null)
            {
                xmlEntityElement.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            }
            if (entity.BemerkungIntern != null)
            {
                xmlEntityElement.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }
            // The entity element is attached to the document before its Leitbild child is added.
            // An element already in the tree can still take children, so the wrapper ends up
            // nested inside it in the output.
            xmlDoc.LastChild.AppendChild(xmlEntityElement);

            if (entity.Leitbild != null)
            {
                // The wrapper is created from xmlDoc because a node must belong to the document it
                // is inserted into. Its name "Leitbild" is what
                // DeserializeStreckeDetailAssociations looks for.
                System.Xml.XmlElement xmlAssociation = xmlDoc.CreateElement("Leitbild");
                xmlEntityElement.AppendChild(xmlAssociation);

                // SerializeAssociation receives the wrapper rather than the entity element, so
                // whatever it writes for the associated object lands inside the Leitbild element.
                // That content is where the reader's FirstChild lookup expects it.
                SerializeAssociation(xmlDoc, xmlAssociation, entity.Leitbild);
            }
        }

    }
}
