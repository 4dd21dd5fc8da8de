/*
 * Converts several fishery record types to and from XML for one partial class, with one attribute
 * per entity property. Each Serialize method builds an element named after the type, writes its
 * properties as string attributes through ConvertToString, and appends the element under the node
 * the caller passes in. Each Deserialize method reads those attributes back by name through
 * ConvertTo, then registers the new entity with m_provider.AttachEntity before returning it.
 * Nullable properties round-trip by presence: a null value writes no attribute, and a missing
 * attribute is never read. Fisch carries a nested FischDetails inside an extra wrapper element,
 * and both directions depend on that same nesting.
 */
using System;
using Dralatia.FDA.Common.ObjectModel;


namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Writes one EBefischungDetails as an element appended to xmlNode. Only IdBefischung and
        /// Timestamp are always written. Every other property becomes an attribute only when it is
        /// non-null, so an entity with just an id and a timestamp produces an element with exactly
        /// those two attributes. A reader of this element must therefore treat every other
        /// attribute as optional.
        /// </summary>
        private void SerializeEBefischungDetails(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode,
            EBefischungDetails entity, IBlobWriter blobWriter)
        {
            // The element name comes from the xmlDoc argument. The element therefore belongs to
            // that document and can be appended to xmlNode only if xmlNode is part of the same
            // document.
            var xmlElement = xmlDoc.CreateElement("EBefischungDetails");
            // IdBefischung is written with no null check, so it is always present on the element.
            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            // This null check, and each one below, omits the attribute rather than writing an
            // empty value. An empty string would not convert back to a number or date the way a
            // missing attribute stays unset.
            if (null != entity.IdBeprobungsart)
            {
                xmlElement.SetAttribute("IdBeprobungsart", ConvertToString(entity.IdBeprobungsart));
            }

            if (null != entity.Anodenrechen)
            {
                xmlElement.SetAttribute("Anodenrechen", ConvertToString(entity.Anodenrechen));
            }

            if (null != entity.Anodenring)
            {
                xmlElement.SetAttribute("Anodenring", ConvertToString(entity.Anodenring));
            }

            if (null != entity.AnzahlPole)
            {
                xmlElement.SetAttribute("AnzahlPole", ConvertToString(entity.AnzahlPole));
            }

            if (null != entity.IdStromart)
            {
                xmlElement.SetAttribute("IdStromart", ConvertToString(entity.IdStromart));
            }

            if (null != entity.Zeitpunkt)
            {
                xmlElement.SetAttribute("Zeitpunkt", ConvertToString(entity.Zeitpunkt));
            }

            // XAnfang, YAnfang, XEnde and YEnde are checked one at a time. A start point can
            // therefore be written with only one of its two values present.
            if (null != entity.XAnfang)
            {
                xmlElement.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
            }

            if (null != entity.YAnfang)
            {
                xmlElement.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
            }

            if (null != entity.XEnde)
            {
                xmlElement.SetAttribute("XEnde", ConvertToString(entity.XEnde));
            }

            if (null != entity.YEnde)
            {
                xmlElement.SetAttribute("YEnde", ConvertToString(entity.YEnde));
            }

            if (null != entity.Leistung)
            {
                xmlElement.SetAttribute("Leistung", ConvertToString(entity.Leistung));
            }

            if (null != entity.Stromstaerke)
            {
                xmlElement.SetAttribute("Stromstaerke", ConvertToString(entity.Stromstaerke));
            }

            if (null != entity.Spannung)
            {
                xmlElement.SetAttribute("Spannung", ConvertToString(entity.Spannung));
            }

            if (null != entity.Ausgangsspannung)
            {
                xmlElement.SetAttribute("Ausgangsspannung", ConvertToString(entity.Ausgangsspannung));
            }

            // The _2, _3 and _4 groups repeat the Leistung, Stromstaerke, Spannung and
            // Ausgangsspannung set, and each member is checked on its own. A missing value in one
            // group does not suppress the others.
            if (null != entity.Leistung_2)
            {
                xmlElement.SetAttribute("Leistung_2", ConvertToString(entity.Leistung_2));
            }

            if (null != entity.Stromstaerke_2)
            {
                xmlElement.SetAttribute("Stromstaerke_2", ConvertToString(entity.Stromstaerke_2));
            }

            if (null != entity.Spannung_2)
            {
                xmlElement.SetAttribute("Spannung_2", ConvertToString(entity.Spannung_2));
            }

            if (null != entity.Ausgangsspannung_2)
            {
                xmlElement.SetAttribute("Ausgangsspannung_2", ConvertToString(entity.Ausgangsspannung_2));
            }

            if (null != entity.Leistung_3)
            {
                xmlElement.SetAttribute("Leistung_3", ConvertToString(entity.Leistung_3));
            }

            if (null != entity.Stromstaerke_3)
            {
                xmlElement.SetAttribute("Stromstaerke_3", ConvertToString(entity.Stromstaerke_3));
            }

            if (null != entity.Spannung_3)
            {
                xmlElement.SetAttribute("Spannung_3", ConvertToString(entity.Spannung_3));
            }

            if (null != entity.Ausgangsspannung_3)
            {
                xmlElement.SetAttribute("Ausgangsspannung_3", ConvertToString(entity.Ausgangsspannung_3));
            }

            if (null != entity.Leistung_4)
            {
                xmlElement.SetAttribute("Leistung_4", ConvertToString(entity.Leistung_4));
            }

            if (null != entity.Stromstaerke_4)
            {
                xmlElement.SetAttribute("Stromstaerke_4", ConvertToString(entity.Stromstaerke_4));
            }

            if (null != entity.Spannung_4)
            {
                xmlElement.SetAttribute("Spannung_4", ConvertToString(entity.Spannung_4));
            }

            if (null != entity.Ausgangsspannung_4)
            {
                xmlElement.SetAttribute("Ausgangsspannung_4", ConvertToString(entity.Ausgangsspannung_4));
            }

            if (null != entity.NatuerlAbsperrung)
            {
                xmlElement.SetAttribute("NatuerlAbsperrung", ConvertToString(entity.NatuerlAbsperrung));
            }

            if (null != entity.AbgesperrtNetz)
            {
                xmlElement.SetAttribute("AbgesperrtNetz", ConvertToString(entity.AbgesperrtNetz));
            }

            if (null != entity.Maschenweite)
            {
                xmlElement.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
            }

            if (null != entity.AbgesperrtElektr)
            {
                xmlElement.SetAttribute("AbgesperrtElektr", ConvertToString(entity.AbgesperrtElektr));
            }

            // Timestamp is written for every entity, even when its byte array is empty, so the
            // readers below can always fetch it without a presence check.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The element is attached only after all attributes are set. If a conversion throws
            // partway through, xmlNode is left unchanged.
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds an Ertrag from the attributes that SerializeErtrag writes. IdRevier, Jahr and
        /// ArtCode are read unconditionally. Anzahl and MittlGewicht are read only when present, so
        /// an absent attribute leaves the property at whatever value new Ertrag() gives it.
        /// </summary>
        private Ertrag DeserializeErtrag(System.Xml.XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Ertrag();


            // GetAttribute returns an empty string for a missing attribute, not null. The required
            // reads here hand that empty string to ConvertTo instead of skipping the property.
            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));

            entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));

            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));

            // Anzahl is nullable on the entity, but the conversion target is plain int. The boxed
            // int that ConvertTo returns unboxes into int? directly, which is why the cast is
            // (int?) while the type passed is typeof(int).
            if (xmlElement.HasAttribute("Anzahl"))
            {

                entity.Anzahl = (int?)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(int));
            }

            

            // MittlGewicht follows the same pattern as Anzahl: typeof(float) is converted and then
            // cast to float?. For example, an attribute written from 1.5 comes back as a float?
            // holding 1.5.
            if (xmlElement.HasAttribute("MittlGewicht"))  
            { 


                entity.MittlGewicht = (float?)ConvertTo(xmlElement.GetAttribute("MittlGewicht"), typeof(float));
            }


            // Timestamp is read last and always, matching the serializer, which writes it for
            // every Ertrag.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // Registration happens only after every attribute has been assigned. The provider
            // therefore receives a fully populated Ertrag, and the second argument is passed as
            // false here as in every other reader in this file.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes an Ertrag as the inverse of DeserializeErtrag. The three key-like fields and
        /// Timestamp are written unconditionally, while Anzahl and MittlGewicht appear only when
        /// they hold a value.
        /// </summary>
        private void SerializeErtrag(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, Ertrag entity, IBlobWriter blobWriter)
        {
            var xmlElement = xmlDoc.CreateElement("Ertrag");
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));

            xmlElement.SetAttribute("Jahr", ConvertToString(entity.Jahr));

            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));

            // A null Anzahl produces no attribute at all. On the way back in, HasAttribute then
            // fails and the property is left untouched, which completes the null round trip.
            if (null != entity.Anzahl)
            {
                xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            }

            if (null != entity.MittlGewicht)
            {
                xmlElement.SetAttribute("MittlGewicht", ConvertToString(entity.MittlGewicht));

            }

            // Timestamp goes out for every Ertrag, matching the unconditional read in
            // DeserializeErtrag.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds a Fisch and, when the XML contains one, its nested FischDetails. Scalar
        /// attributes are read first, the entity is attached to the provider, and then child
        /// elements are scanned for the dependent record. The reading order mirrors SerializeFisch,
        /// although lookup is by attribute name, so the order of attributes in the XML does not
        /// matter.
        /// </summary>
        private Fisch DeserializeFisch(System.Xml.XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Fisch();


            // The four id fields are required. They are read without HasAttribute because
            // SerializeFisch always writes them.
            entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));

            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));

            entity.IdDurchgang = (int)ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));

            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));

            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));

            // Anzahl here is a non-nullable short, unlike the nullable int Anzahl on Ertrag. It is
            // always written and always read.
            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));

            // Laenge and Gewicht are optional floats. Their absence means the measurement was null
            // when the record was written.
            if (xmlElement.HasAttribute("Laenge"))
            {

                entity.Laenge = (float?)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            }

            if (xmlElement.HasAttribute("Gewicht"))
            {

                entity.Gewicht = (float?)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
            }

            // The bool flags such as LaengeBerechnet are required. They come back from ConvertTo
            // as boxed bool and are unboxed with a plain (bool) cast.
            entity.LaengeBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("LaengeBerechnet"), typeof(bool));

            entity.GewichtBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("GewichtBerechnet"), typeof(bool));

            // String properties use the same presence check as the nullable value types. A null
            // string is omitted on write, whereas an empty string is written and read back as an
            // attribute.
            if (xmlElement.HasAttribute("LGBerechnetKey"))
            {

                entity.LGBerechnetKey = (string)ConvertTo(xmlElement.GetAttribute("LGBerechnetKey"), typeof(string));
            }

            if (xmlElement.HasAttribute("KF"))
            {

                entity.KF = (float?)ConvertTo(xmlElement.GetAttribute("KF"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdGeschlecht"))
            {

                entity.IdGeschlecht = (string)ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdReifegrad"))
            {

                // IdReifegrad and Fischalter are converted as byte. A value outside 0 to 255 is
                // not representable in the target type.
                entity.IdReifegrad = (byte?)ConvertTo(xmlElement.GetAttribute("IdReifegrad"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Fischalter"))
            {

                entity.Fischalter = (byte?)ConvertTo(xmlElement.GetAttribute("Fischalter"), typeof(byte));
            }

            // Verletzt through Erkrankt are five required flags, each written unconditionally by
            // SerializeFisch.
            entity.Verletzt = (bool)ConvertTo(xmlElement.GetAttribute("Verletzt"), typeof(bool));

            entity.Markiert = (bool)ConvertTo(xmlElement.GetAttribute("Markiert"), typeof(bool));

            entity.Besatzfisch = (bool)ConvertTo(xmlElement.GetAttribute("Besatzfisch"), typeof(bool));

            entity.Parasitiert = (bool)ConvertTo(xmlElement.GetAttribute("Parasitiert"), typeof(bool));

            entity.Erkrankt = (bool)ConvertTo(xmlElement.GetAttribute("Erkrankt"), typeof(bool));

            if (xmlElement.HasAttribute("Maschenweite"))
            {

                entity.Maschenweite = (float?)ConvertTo(xmlElement.GetAttribute("Maschenweite"), typeof(float));
            }

            if (xmlElement.HasAttribute("FangW"))
            {

                entity.FangW = (float?)ConvertTo(xmlElement.GetAttribute("FangW"), typeof(float));
            }

            if (xmlElement.HasAttribute("BerechnetAnzahl"))
            {

                entity.BerechnetAnzahl = (float?)ConvertTo(xmlElement.GetAttribute("BerechnetAnzahl"), typeof(float));
            }

            if (xmlElement.HasAttribute("BerechnetGewicht"))
            {

                entity.BerechnetGewicht = (float?)ConvertTo(xmlElement.GetAttribute("BerechnetGewicht"), typeof(float));
            }

            // DetailsVorh is a plain flag read from its own attribute. Nothing in this method ties
            // it to whether a FischDetails child element is actually present.
            entity.DetailsVorh = (bool)ConvertTo(xmlElement.GetAttribute("DetailsVorh"), typeof(bool));

            entity.Fehler = (bool)ConvertTo(xmlElement.GetAttribute("Fehler"), typeof(bool));

            if (xmlElement.HasAttribute("Bemerkung"))
            {

                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }


            // Timestamp is the last scalar read and is always present in the serializer's output.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // The Fisch is attached before its children are read. FischDetails is therefore
            // assigned to an entity the provider already holds, and DeserializeFischDetails
            // attaches its own entity separately.
            m_provider.AttachEntity(entity, false);


            // Each child node is cast to XmlElement by the foreach. The loop expects the Fisch
            // element's children to be elements, as SerializeFisch produces.
            foreach (System.Xml.XmlElement xmlChild in xmlElement.ChildNodes)
            {
                // The name match ignores case, so "fischdetails" also matches. If several matching
                // children exist, each is deserialized in turn and the last one is the one left in
                // FischDetails.
                if (0 == String.Compare(xmlChild.Name, "FischDetails", StringComparison.OrdinalIgnoreCase))
                {
                    // The matched child is the wrapper element. The actual record is its first
                    // child, which is the inner FischDetails element that SerializeFischDetails
                    // appended inside the wrapper.
                    var dependentEntity = DeserializeFischDetails((System.Xml.XmlElement)xmlChild.FirstChild, blobReader);
                    entity.FischDetails = dependentEntity;
                }
            }

            return entity;
        }

        /// <summary>
        /// Writes a Fisch and, if it has one, its FischDetails. The Fisch element is appended to
        /// xmlNode first, then a wrapper element is added under it, and the details element is
        /// written inside that wrapper. This gives the two-level FischDetails nesting that
        /// DeserializeFisch unwraps with FirstChild.
        /// </summary>
        private void SerializeFisch(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, Fisch entity, IBlobWriter blobWriter)
        {
            var xmlElement = xmlDoc.CreateElement("Fisch");
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));

            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));

            xmlElement.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));

            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));

            // Anzahl is a value type here and is written unconditionally, matching the
            // unconditional short read.
            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));

            // Each nullable measurement is written only when it has a value, so a Fisch with
            // Laenge null and Gewicht 2.0 carries a Gewicht attribute but no Laenge attribute.
            if (null != entity.Laenge)
            {
                xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));

            }

            if (null != entity.Gewicht)
            {
                xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));

            }

            xmlElement.SetAttribute("LaengeBerechnet", ConvertToString(entity.LaengeBerechnet));

            xmlElement.SetAttribute("GewichtBerechnet", ConvertToString(entity.GewichtBerechnet));

            // LGBerechnetKey is a string, so the null check distinguishes null (attribute omitted)
            // from any other value, including empty (attribute written).
            if (null != entity.LGBerechnetKey)
            {
                xmlElement.SetAttribute("LGBerechnetKey", ConvertToString(entity.LGBerechnetKey));
            }

            if (null != entity.KF)
            {
                xmlElement.SetAttribute("KF", ConvertToString(entity.KF));

            }

            if (null != entity.IdGeschlecht)
            {
                xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
            }

            if (null != entity.IdReifegrad)
            {
                xmlElement.SetAttribute("IdReifegrad", ConvertToString(entity.IdReifegrad));

            }

            if (null != entity.Fischalter)
            {
                xmlElement.SetAttribute("Fischalter", ConvertToString(entity.Fischalter));

            }

            xmlElement.SetAttribute("Verletzt", ConvertToString(entity.Verletzt));

            xmlElement.SetAttribute("Markiert", ConvertToString(entity.Markiert));

            xmlElement.SetAttribute("Besatzfisch", ConvertToString(entity.Besatzfisch));

            xmlElement.SetAttribute("Parasitiert", ConvertToString(entity.Parasitiert));

            xmlElement.SetAttribute("Erkrankt", ConvertToString(entity.Erkrankt));

            if (null != entity.Maschenweite)
            {
                xmlElement.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));

            }

            if (null != entity.FangW)
            {
                xmlElement.SetAttribute("FangW", ConvertToString(entity.FangW));

            }

            if (null != entity.BerechnetAnzahl)
            {
                xmlElement.SetAttribute("BerechnetAnzahl", ConvertToString(entity.BerechnetAnzahl));

            }

            if (null != entity.BerechnetGewicht)
            {
                xmlElement.SetAttribute("BerechnetGewicht", ConvertToString(entity.BerechnetGewicht));

            }

            xmlElement.SetAttribute("DetailsVorh", ConvertToString(entity.DetailsVorh));

            xmlElement.SetAttribute("Fehler", ConvertToString(entity.Fehler));

            if (null != entity.Bemerkung)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));

            }

            // Timestamp is always written, matching the unconditional read in DeserializeFisch.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The Fisch element is appended before the details are added beneath it. Because the
            // element is held by reference, the later AppendChild calls still land inside the
            // element already placed in the tree.
            xmlNode.AppendChild(xmlElement);


            // The wrapper is created only when FischDetails is non-null. A Fisch without details
            // has no child elements, and the reader's loop then finds nothing to assign.
            if (null != entity.FischDetails)
            {
                // This wrapper carries no attributes. SerializeFischDetails creates a second
                // element of the same name inside it, so the output looks like
                // <Fisch><FischDetails><FischDetails …/></FischDetails></Fisch>.
                var dependentEntityXmlNode = xmlDoc.CreateElement("FischDetails");
                xmlElement.AppendChild(dependentEntityXmlNode);
                // The blobWriter is passed through to the nested call in the same way that
                // DeserializeFisch passes blobReader to DeserializeFischDetails.
                SerializeFischDetails(xmlDoc, dependentEntityXmlNode, entity.FischDetails, blobWriter);
            }
        }

        /// <summary>
        /// Rebuilds a FischDetails from the inner element of the wrapper written by SerializeFisch.
        /// IdFisch, the five Verletzt flags, Untersucht and Markierung are required. Every other
        /// attribute is read only when present, and the entity is attached to the provider before
        /// it is returned to the caller, which then links it to its Fisch.
        /// </summary>
        private FischDetails DeserializeFischDetails(System.Xml.XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new FischDetails();


            // IdFisch is read from the details element itself. The Fisch that receives this object
            // is not compared against it here.
            entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));

            entity.VerletztKopf = (bool)ConvertTo(xmlElement.GetAttribute("VerletztKopf"), typeof(bool));

            entity.VerletztRuecken = (bool)ConvertTo(xmlElement.GetAttribute("VerletztRuecken"), typeof(bool));

            entity.VerletztBauch = (bool)ConvertTo(xmlElement.GetAttribute("VerletztBauch"), typeof(bool));

            entity.VerletztSeite = (bool)ConvertTo(xmlElement.GetAttribute("VerletztSeite"), typeof(bool));

            entity.VerletztFlossen = (bool)ConvertTo(xmlElement.GetAttribute("VerletztFlossen"), typeof(bool));

            if (xmlElement.HasAttribute("VerletztUrsache"))
            {

                entity.VerletztUrsache = (string)ConvertTo(xmlElement.GetAttribute("VerletztUrsache"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdGenEinstufung"))
            {

                entity.IdGenEinstufung = (byte?)ConvertTo(xmlElement.GetAttribute("IdGenEinstufung"), typeof(byte));
            }

            entity.Untersucht = (bool)ConvertTo(xmlElement.GetAttribute("Untersucht"), typeof(bool));

            // The three Infekt flags are tri-state: absent means null, otherwise ConvertTo yields
            // a boxed bool that unboxes into bool?.
            if (xmlElement.HasAttribute("InfektBakt"))
            {

                entity.InfektBakt = (bool?)ConvertTo(xmlElement.GetAttribute("InfektBakt"), typeof(bool));
            }

            if (xmlElement.HasAttribute("InfektViral"))
            {

                entity.InfektViral = (bool?)ConvertTo(xmlElement.GetAttribute("InfektViral"), typeof(bool));
            }

            if (xmlElement.HasAttribute("InfektPilz"))
            {

                entity.InfektPilz = (bool?)ConvertTo(xmlElement.GetAttribute("InfektPilz"), typeof(bool));
            }

            // MagenFuellGrad and the MagInh values are optional bytes. Each one is read
            // independently, so any subset can be present.
            if (xmlElement.HasAttribute("MagenFuellGrad"))
            {

                entity.MagenFuellGrad = (byte?)ConvertTo(xmlElement.GetAttribute("MagenFuellGrad"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhDrift"))
            {

                entity.MagInhDrift = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDrift"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhBodenfauna"))
            {

                entity.MagInhBodenfauna = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhBodenfauna"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhZooplankton"))
            {

                entity.MagInhZooplankton = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhZooplankton"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhFisch"))
            {

                entity.MagInhFisch = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhFisch"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhAnflug"))
            {

                entity.MagInhAnflug = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhAnflug"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhPflanzlich"))
            {

                entity.MagInhPflanzlich = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhPflanzlich"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhDetritus"))
            {

                entity.MagInhDetritus = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDetritus"), typeof(byte));
            }

            if (xmlElement.HasAttribute("MagInhChiropuppen"))
            {

                entity.MagInhChiropuppen = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhChiropuppen"), typeof(byte));
            }

            // Markierung is required, but the MarkGrp and MarkInd attributes that follow are each
            // optional. They are read regardless of the value Markierung holds.
            entity.Markierung = (bool)ConvertTo(xmlElement.GetAttribute("Markierung"), typeof(bool));

            if (xmlElement.HasAttribute("MarkGrpAlcyanblau"))
            {

                entity.MarkGrpAlcyanblau = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpAlcyanblau"), typeof(bool));
            }

            if (xmlElement.HasAttribute("MarkGrpFettflossen"))
            {

                entity.MarkGrpFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpFettflossen"), typeof(bool));
            }

            if (xmlElement.HasAttribute("MarkGrpNummer"))
            {

                entity.MarkGrpNummer = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpNummer"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkGrpAndereFlossen"))
            {

                entity.MarkGrpAndereFlossen = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndereFlossen"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkGrpHartteil"))
            {

                entity.MarkGrpHartteil = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpHartteil"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkGrpAndere"))
            {

                entity.MarkGrpAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndere"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkIndFettflossen"))
            {

                entity.MarkIndFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkIndFettflossen"), typeof(bool));
            }

            if (xmlElement.HasAttribute("MarkIndAlcyanblau"))
            {

                // MarkIndAlcyanblau is a string, while MarkGrpAlcyanblau above is a bool?. The two
                // attributes with similar names are converted to different types.
                entity.MarkIndAlcyanblau = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAlcyanblau"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkIndVIT"))
            {

                entity.MarkIndVIT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndVIT"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkIndCWT"))
            {

                entity.MarkIndCWT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndCWT"), typeof(string));
            }

            if (xmlElement.HasAttribute("MarkIndAndere"))
            {

                entity.MarkIndAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAndere"), typeof(string));
            }


            // Timestamp is always read, matching its unconditional write in SerializeFischDetails.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // The details entity is attached here, before DeserializeFisch assigns it to the
            // parent's FischDetails property.
            m_provider.AttachEntity(entity, false);


            return entity;
        }

        /// <summary>
        /// Writes a FischDetails element under xmlNode. When called from SerializeFisch, xmlNode is
        /// the attribute-less wrapper element. Required flags are written unconditionally and every
        /// nullable property only when set, mirroring DeserializeFischDetails.
        /// </summary>
        private void SerializeFischDetails(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, FischDetails entity, IBlobWriter blobWriter)
        {
            var xmlElement = xmlDoc.CreateElement("FischDetails");
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));

            xmlElement.SetAttribute("VerletztKopf", ConvertToString(entity.VerletztKopf));

            xmlElement.SetAttribute("VerletztRuecken", ConvertToString(entity.VerletztRuecken));

            xmlElement.SetAttribute("VerletztBauch", ConvertToString(entity.VerletztBauch));

            xmlElement.SetAttribute("VerletztSeite", ConvertToString(entity.VerletztSeite));

            xmlElement.SetAttribute("VerletztFlossen", ConvertToString(entity.VerletztFlossen));

            // VerletztUrsache is a string. It is omitted only when null, and an empty string is
            // still written as an attribute.
            if (null != entity.VerletztUrsache)
            {
                xmlElement.SetAttribute("VerletztUrsache", ConvertToString(entity.VerletztUrsache));

            }

            if (null != entity.IdGenEinstufung)
            {
                xmlElement.SetAttribute("IdGenEinstufung", ConvertToString(entity.IdGenEinstufung));

            }

            xmlElement.SetAttribute("Untersucht", ConvertToString(entity.Untersucht));

            // A null Infekt flag writes no attribute, which is different from writing false. After
            // a round trip the property is null again rather than false.
            if (null != entity.InfektBakt)
            {
                xmlElement.SetAttribute("InfektBakt", ConvertToString(entity.InfektBakt));

            }

            if (null != entity.InfektViral)
            {
                xmlElement.SetAttribute("InfektViral", ConvertToString(entity.InfektViral));

            }

            if (null != entity.InfektPilz)
            {
                xmlElement.SetAttribute("InfektPilz", ConvertToString(entity.InfektPilz));

            }

            if (null != entity.MagenFuellGrad)
            {
                xmlElement.SetAttribute("MagenFuellGrad", ConvertToString(entity.MagenFuellGrad));

            }

            if (null != entity.MagInhDrift)
            {
                xmlElement.SetAttribute("MagInhDrift", ConvertToString(entity.MagInhDrift));

            }

            if (null != entity.MagInhBodenfauna)
            {
                xmlElement.SetAttribute("MagInhBodenfauna", ConvertToString(entity.MagInhBodenfauna));

            }

            if (null != entity.MagInhZooplankton)
            {
                xmlElement.SetAttribute("MagInhZooplankton", ConvertToString(entity.MagInhZooplankton));

            }

            if (null != entity.MagInhFisch)
            {
                xmlElement.SetAttribute("MagInhFisch", ConvertToString(entity.MagInhFisch));

            }

            if (null != entity.MagInhAnflug)
            {
                xmlElement.SetAttribute("MagInhAnflug", ConvertToString(entity.MagInhAnflug));

            }

            if (null != entity.MagInhPflanzlich)
            {
                xmlElement.SetAttribute("MagInhPflanzlich", ConvertToString(entity.MagInhPflanzlich));

            }

            if (null != entity.MagInhDetritus)
            {
                xmlElement.SetAttribute("MagInhDetritus", ConvertToString(entity.MagInhDetritus));

            }

            if (null != entity.MagInhChiropuppen)
            {
                xmlElement.SetAttribute("MagInhChiropuppen", ConvertToString(entity.MagInhChiropuppen));

            }

            // Markierung is written unconditionally, whereas the MarkGrp and MarkInd details below
            // are written only when set.
            xmlElement.SetAttribute("Markierung", ConvertToString(entity.Markierung));

            if (null != entity.MarkGrpAlcyanblau)
            {
                xmlElement.SetAttribute("MarkGrpAlcyanblau", ConvertToString(entity.MarkGrpAlcyanblau));

            }

            if (null != entity.MarkGrpFettflossen)
            {
                xmlElement.SetAttribute("MarkGrpFettflossen", ConvertToString(entity.MarkGrpFettflossen));

            }

            if (null != entity.MarkGrpNummer)
            {
                xmlElement.SetAttribute("MarkGrpNummer", ConvertToString(entity.MarkGrpNummer));

            }

            if (null != entity.MarkGrpAndereFlossen)
            {
                xmlElement.SetAttribute("MarkGrpAndereFlossen", ConvertToString(entity.MarkGrpAndereFlossen));

            }

            if (null != entity.MarkGrpHartteil)
            {
                xmlElement.SetAttribute("MarkGrpHartteil", ConvertToString(entity.MarkGrpHartteil));

            }

            if (null != entity.MarkGrpAndere)
            {
                xmlElement.SetAttribute("MarkGrpAndere", ConvertToString(entity.MarkGrpAndere));

            }

            if (null != entity.MarkIndFettflossen)
            {
                xmlElement.SetAttribute("MarkIndFettflossen", ConvertToString(entity.MarkIndFettflossen));

            }

            if (null != entity.MarkIndAlcyanblau)
            {
                xmlElement.SetAttribute("MarkIndAlcyanblau", ConvertToString(entity.MarkIndAlcyanblau));

            }

            if (null != entity.MarkIndVIT)
            {
                xmlElement.SetAttribute("MarkIndVIT", ConvertToString(entity.MarkIndVIT));

            }

            if (null != entity.MarkIndCWT)
            {
                xmlElement.SetAttribute("MarkIndCWT", ConvertToString(entity.MarkIndCWT));

            }

            if (null != entity.MarkIndAndere)
            {
                xmlElement.SetAttribute("MarkIndAndere", ConvertToString(entity.MarkIndAndere));

            }

            // Timestamp is written last and always, and the finished element is then appended,
            // inside the wrapper when called from SerializeFisch.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Rebuilds a Fischereierlaubnis. All five attributes are required and none is checked with
        /// HasAttribute, because SerializeFischereierlaubnis writes every one of them.
        /// </summary>
        private Fischereierlaubnis DeserializeFischereierlaubnis(System.Xml.XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Fischereierlaubnis();


            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));

            entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));

            // IdErlaubnisKategorie is a non-nullable byte, and Anzahl below is a non-nullable
            // short. Each is converted to exactly that type before unboxing, because unboxing to
            // any other type throws.
            entity.IdErlaubnisKategorie = (byte)ConvertTo(xmlElement.GetAttribute("IdErlaubnisKategorie"), typeof(byte));

            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));


            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // As in the other readers, the entity is attached only after all of its attributes are
            // set.
            m_provider.AttachEntity(entity, false);


            return entity;
        }

        /// <summary>
        /// Writes a Fischereierlaubnis with all five properties as attributes and no null checks.
        /// The element is appended under xmlNode once it is complete.
        /// </summary>
        private void SerializeFischereierlaubnis(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, Fischereierlaubnis entity, IBlobWriter blobWriter)
        {
            var xmlElement = xmlDoc.CreateElement("Fischereierlaubnis");
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));

            xmlElement.SetAttribute("Jahr", ConvertToString(entity.Jahr));

            xmlElement.SetAttribute("IdErlaubnisKategorie", ConvertToString(entity.IdErlaubnisKategorie));

            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));

            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            xmlNode.AppendChild(xmlElement);
        }



    }
}
