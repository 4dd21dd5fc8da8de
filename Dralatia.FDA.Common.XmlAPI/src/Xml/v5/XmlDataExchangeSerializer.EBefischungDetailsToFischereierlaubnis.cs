/*
 * Converts five entity types (EBefischungDetails, Ertrag, Fisch, FischDetails and
 * Fischereierlaubnis) to and from XML elements. Each entity becomes one element named after its
 * type, and each scalar property becomes an attribute of the same name. Every Serialize method
 * builds its element from xmlDoc. It writes non-nullable properties unconditionally and nullable
 * ones only when they hold a value, writes Timestamp last, and appends the element to the parent
 * node it is given. Every Deserialize method reads the same attribute names back, guarding the
 * optional ones with HasAttribute, and passes the filled entity to m_provider.AttachEntity before
 * returning it. Text conversion in both directions goes through ConvertToString and ConvertTo,
 * which the partial class shares. Fisch is the only entity here with a nested child: its
 * FischDetails sits inside a wrapper element of the same name.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v5;

using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

// ReSharper disable PartialTypeWithSinglePart

internal partial class XmlDataExchangeSerializer
{
    /// <summary>
    /// Writes one EBefischungDetails element under xmlNode. IdBefischung and Timestamp are written
    /// for every entity. Every other property gets an attribute only when it is not null, so a
    /// reader tells an unset value from a stored one by whether the attribute exists. xmlDoc must
    /// own xmlNode, because XmlNode.AppendChild throws for a node created by a different document.
    /// </summary>
    private void SerializeEBefischungDetails(XmlDocument xmlDoc, XmlNode xmlNode, EBefischungDetails entity, IBlobWriter blobWriter)
    {
        // The element name is the tag a reader matches on, so it must stay identical to the name
        // the matching reader expects.
        var xmlSubNode = xmlDoc.CreateElement("EBefischungDetails");
        // IdBefischung has no null check, so it is present on every EBefischungDetails element
        // this method writes.
        xmlSubNode.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        
        // Each optional property is tested on its own. For example, with IdBeprobungsart null and
        // AnzahlPole equal to 2, only an AnzahlPole attribute is added and IdBeprobungsart is
        // simply absent.
        if(entity.IdBeprobungsart != null)
        {
            xmlSubNode.SetAttribute("IdBeprobungsart", ConvertToString(entity.IdBeprobungsart));
        }
        
        if(entity.Anodenrechen != null)
        {
            xmlSubNode.SetAttribute("Anodenrechen", ConvertToString(entity.Anodenrechen));
        }
        
        if(entity.Anodenring != null)
        {
            xmlSubNode.SetAttribute("Anodenring", ConvertToString(entity.Anodenring));
        }
        
        if(entity.AnzahlPole != null)
        {
            xmlSubNode.SetAttribute("AnzahlPole", ConvertToString(entity.AnzahlPole));
        }
        
        if(entity.IdStromart != null)
        {
            xmlSubNode.SetAttribute("IdStromart", ConvertToString(entity.IdStromart));
        }
        
        if(entity.Zeitpunkt != null)
        {
            xmlSubNode.SetAttribute("Zeitpunkt", ConvertToString(entity.Zeitpunkt));
        }
        
        // The start and end coordinates are checked one at a time, so an element can carry XAnfang
        // without YAnfang, or a start point without an end point.
        if(entity.XAnfang != null)
        {
            xmlSubNode.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
        }
        
        if(entity.YAnfang != null)
        {
            xmlSubNode.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
        }
        
        if(entity.XEnde != null)
        {
            xmlSubNode.SetAttribute("XEnde", ConvertToString(entity.XEnde));
        }
        
        if(entity.YEnde != null)
        {
            xmlSubNode.SetAttribute("YEnde", ConvertToString(entity.YEnde));
        }
        
        // The electrical readings come in four groups: unsuffixed, then _2, _3 and _4, each with
        // Leistung, Stromstaerke, Spannung and Ausgangsspannung. Every field is null-checked
        // separately, so a group can be partly written.
        if(entity.Leistung != null)
        {
            xmlSubNode.SetAttribute("Leistung", ConvertToString(entity.Leistung));
        }
        
        if(entity.Stromstaerke != null)
        {
            xmlSubNode.SetAttribute("Stromstaerke", ConvertToString(entity.Stromstaerke));
        }
        
        if(entity.Spannung != null)
        {
            xmlSubNode.SetAttribute("Spannung", ConvertToString(entity.Spannung));
        }
        
        if(entity.Ausgangsspannung != null)
        {
            xmlSubNode.SetAttribute("Ausgangsspannung", ConvertToString(entity.Ausgangsspannung));
        }
        
        if(entity.Leistung_2 != null)
        {
            xmlSubNode.SetAttribute("Leistung_2", ConvertToString(entity.Leistung_2));
        }
        
        if(entity.Stromstaerke_2 != null)
        {
            xmlSubNode.SetAttribute("Stromstaerke_2", ConvertToString(entity.Stromstaerke_2));
        }
        
        if(entity.Spannung_2 != null)
        {
            xmlSubNode.SetAttribute("Spannung_2", ConvertToString(entity.Spannung_2));
        }
        
        if(entity.Ausgangsspannung_2 != null)
        {
            xmlSubNode.SetAttribute("Ausgangsspannung_2", ConvertToString(entity.Ausgangsspannung_2));
        }
        
        if(entity.Leistung_3 != null)
        {
            xmlSubNode.SetAttribute("Leistung_3", ConvertToString(entity.Leistung_3));
        }
        
        if(entity.Stromstaerke_3 != null)
        {
            xmlSubNode.SetAttribute("Stromstaerke_3", ConvertToString(entity.Stromstaerke_3));
        }
        
        if(entity.Spannung_3 != null)
        {
            xmlSubNode.SetAttribute("Spannung_3", ConvertToString(entity.Spannung_3));
        }
        
        if(entity.Ausgangsspannung_3 != null)
        {
            xmlSubNode.SetAttribute("Ausgangsspannung_3", ConvertToString(entity.Ausgangsspannung_3));
        }
        
        if(entity.Leistung_4 != null)
        {
            xmlSubNode.SetAttribute("Leistung_4", ConvertToString(entity.Leistung_4));
        }
        
        if(entity.Stromstaerke_4 != null)
        {
            xmlSubNode.SetAttribute("Stromstaerke_4", ConvertToString(entity.Stromstaerke_4));
        }
        
        if(entity.Spannung_4 != null)
        {
            xmlSubNode.SetAttribute("Spannung_4", ConvertToString(entity.Spannung_4));
        }
        
        if(entity.Ausgangsspannung_4 != null)
        {
            xmlSubNode.SetAttribute("Ausgangsspannung_4", ConvertToString(entity.Ausgangsspannung_4));
        }
        
        if(entity.NatuerlAbsperrung != null)
        {
            xmlSubNode.SetAttribute("NatuerlAbsperrung", ConvertToString(entity.NatuerlAbsperrung));
        }
        
        if(entity.AbgesperrtNetz != null)
        {
            xmlSubNode.SetAttribute("AbgesperrtNetz", ConvertToString(entity.AbgesperrtNetz));
        }
        
        if(entity.Maschenweite != null)
        {
            xmlSubNode.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
        }
        
        if(entity.AbgesperrtElektr != null)
        {
            xmlSubNode.SetAttribute("AbgesperrtElektr", ConvertToString(entity.AbgesperrtElektr));
        }
        
        // Timestamp is written even when every optional attribute was skipped, so each element
        // this method produces has at least IdBefischung and Timestamp.
        xmlSubNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is attached only after all attributes are set. Until this call it exists in
        // xmlDoc but is not part of the tree.
        xmlNode.AppendChild(xmlSubNode);
    }

    /// <summary>
    /// Rebuilds an Ertrag from an element shaped like the output of SerializeErtrag, reading the
    /// same attribute names with the same target types.
    /// </summary>
    private Ertrag DeserializeErtrag(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Ertrag();
        
        // XmlElement.GetAttribute returns an empty string for a missing attribute. A missing
        // required attribute such as IdRevier therefore reaches ConvertTo as empty text, and
        // ConvertTo alone decides what happens.
        entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));
        entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        
        // The HasAttribute guard mirrors the null check in SerializeErtrag. When Anzahl was null
        // on write, no attribute exists and the property keeps the value new Ertrag() gave it.
        // ConvertTo returns a boxed int, which the cast unboxes into int?.
        if(xmlElement.HasAttribute("Anzahl"))
        {
            entity.Anzahl = (int?)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(int));
        }
        
        if(xmlElement.HasAttribute("MittlGewicht"))
        {
            entity.MittlGewicht = (float?)ConvertTo(xmlElement.GetAttribute("MittlGewicht"), typeof(float));
        }
        
        // Timestamp is read as byte[] via ConvertTo, which is the inverse of the ConvertToString
        // call SerializeErtrag makes on the same property.
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // AttachEntity is called only after every attribute is assigned, so m_provider always
        // receives a fully populated entity. Every deserializer in this file passes false here.
        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Writes one Ertrag element under xmlNode. IdRevier, Jahr, ArtCode and Timestamp are always
    /// written, and Anzahl and MittlGewicht only when not null.
    /// </summary>
    private void SerializeErtrag(XmlDocument xmlDoc, XmlNode xmlNode, Ertrag entity, IBlobWriter blobWriter)
    {
        var xmlSubNode = xmlDoc.CreateElement("Ertrag");
        // These three have no null checks, so a null string in Jahr or ArtCode goes to
        // ConvertToString as it is.
        xmlSubNode.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
        xmlSubNode.SetAttribute("Jahr", ConvertToString(entity.Jahr));
        xmlSubNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        
        if(entity.Anzahl != null)
        {
            xmlSubNode.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        }
        
        if(entity.MittlGewicht != null)
        {
            xmlSubNode.SetAttribute("MittlGewicht", ConvertToString(entity.MittlGewicht));
        }
        
        xmlSubNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlSubNode);
    }

    /// <summary>
    /// Rebuilds a Fisch and, if present, its FischDetails from an element written by
    /// SerializeFisch. The Fisch is attached first and its details second.
    /// </summary>
    private Fisch DeserializeFisch(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Fisch();
        
        entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
        entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        entity.IdDurchgang = (int)ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));
        entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        // Anzahl is read with target type short here but as int in DeserializeErtrag, so each
        // reader must match the property width of its own entity.
        entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
        
        if(xmlElement.HasAttribute("Laenge"))
        {
            entity.Laenge = (float?)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
        }
        
        if(xmlElement.HasAttribute("Gewicht"))
        {
            entity.Gewicht = (float?)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
        }
        
        // The flag attributes are read without HasAttribute guards because SerializeFisch writes
        // them unconditionally. Removing one on the writer side would send empty text into
        // ConvertTo here.
        entity.LaengeBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("LaengeBerechnet"), typeof(bool));
        entity.GewichtBerechnet = (bool)ConvertTo(xmlElement.GetAttribute("GewichtBerechnet"), typeof(bool));
        
        // String properties can be optional too. LGBerechnetKey is guarded like the nullable
        // numbers, unlike ArtCode, which SerializeFisch always writes.
        if(xmlElement.HasAttribute("LGBerechnetKey"))
        {
            entity.LGBerechnetKey = (string)ConvertTo(xmlElement.GetAttribute("LGBerechnetKey"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("KF"))
        {
            entity.KF = (float?)ConvertTo(xmlElement.GetAttribute("KF"), typeof(float));
        }
        
        if(xmlElement.HasAttribute("IdGeschlecht"))
        {
            entity.IdGeschlecht = (string)ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("IdReifegrad"))
        {
            // IdReifegrad and Fischalter are converted with target type byte and unboxed into
            // byte?, matching the byte-sized properties on the writer side.
            entity.IdReifegrad = (byte?)ConvertTo(xmlElement.GetAttribute("IdReifegrad"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("Fischalter"))
        {
            entity.Fischalter = (byte?)ConvertTo(xmlElement.GetAttribute("Fischalter"), typeof(byte));
        }
        
        entity.Verletzt = (bool)ConvertTo(xmlElement.GetAttribute("Verletzt"), typeof(bool));
        entity.Markiert = (bool)ConvertTo(xmlElement.GetAttribute("Markiert"), typeof(bool));
        entity.Besatzfisch = (bool)ConvertTo(xmlElement.GetAttribute("Besatzfisch"), typeof(bool));
        entity.Parasitiert = (bool)ConvertTo(xmlElement.GetAttribute("Parasitiert"), typeof(bool));
        entity.Erkrankt = (bool)ConvertTo(xmlElement.GetAttribute("Erkrankt"), typeof(bool));
        
        if(xmlElement.HasAttribute("Maschenweite"))
        {
            entity.Maschenweite = (float?)ConvertTo(xmlElement.GetAttribute("Maschenweite"), typeof(float));
        }
        
        if(xmlElement.HasAttribute("FangW"))
        {
            entity.FangW = (float?)ConvertTo(xmlElement.GetAttribute("FangW"), typeof(float));
        }
        
        if(xmlElement.HasAttribute("BerechnetAnzahl"))
        {
            entity.BerechnetAnzahl = (float?)ConvertTo(xmlElement.GetAttribute("BerechnetAnzahl"), typeof(float));
        }
        
        if(xmlElement.HasAttribute("BerechnetGewicht"))
        {
            entity.BerechnetGewicht = (float?)ConvertTo(xmlElement.GetAttribute("BerechnetGewicht"), typeof(float));
        }
        
        entity.DetailsVorh = (bool)ConvertTo(xmlElement.GetAttribute("DetailsVorh"), typeof(bool));
        entity.Fehler = (bool)ConvertTo(xmlElement.GetAttribute("Fehler"), typeof(bool));
        
        if(xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }
        
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // The Fisch is attached before its child element is processed. DeserializeFischDetails
        // therefore runs, and attaches its own entity, only after the parent is already with
        // m_provider.
        m_provider.AttachEntity(entity, false);

        // Each child node is cast to XmlElement by the foreach, so the Fisch element's children
        // are expected to be elements. The name test is ordinal and ignores case, so
        // "fischdetails" also matches. With several matching wrappers, each one overwrites
        // FischDetails and the last one wins.
        foreach(XmlElement childXmlNode in xmlElement.ChildNodes)
        {
            if(string.Compare(childXmlNode.Name, "FischDetails", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // The matched node is the wrapper that SerializeFisch creates. Its FirstChild is
                // the inner FischDetails element holding the attributes, and that inner element is
                // what is parsed.
                var child = DeserializeFischDetails((XmlElement)childXmlNode.FirstChild, blobReader);
                entity.FischDetails = child;
            }
        }

        return entity;
    }

    /// <summary>
    /// Writes one Fisch element under xmlNode, then nests its FischDetails, if any, inside a
    /// wrapper element. DeserializeFisch expects exactly this two-level shape.
    /// </summary>
    private void SerializeFisch(XmlDocument xmlDoc, XmlNode xmlNode, Fisch entity, IBlobWriter blobWriter)
    {
        var xmlSubNode = xmlDoc.CreateElement("Fisch");
        xmlSubNode.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
        xmlSubNode.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlSubNode.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
        xmlSubNode.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlSubNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlSubNode.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        
        if(entity.Laenge != null)
        {
            xmlSubNode.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        }
        
        if(entity.Gewicht != null)
        {
            xmlSubNode.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }
        
        xmlSubNode.SetAttribute("LaengeBerechnet", ConvertToString(entity.LaengeBerechnet));
        xmlSubNode.SetAttribute("GewichtBerechnet", ConvertToString(entity.GewichtBerechnet));
        
        if(entity.LGBerechnetKey != null)
        {
            xmlSubNode.SetAttribute("LGBerechnetKey", ConvertToString(entity.LGBerechnetKey));
        }
        
        if(entity.KF != null)
        {
            xmlSubNode.SetAttribute("KF", ConvertToString(entity.KF));
        }
        
        if(entity.IdGeschlecht != null)
        {
            xmlSubNode.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
        }
        
        if(entity.IdReifegrad != null)
        {
            xmlSubNode.SetAttribute("IdReifegrad", ConvertToString(entity.IdReifegrad));
        }
        
        if(entity.Fischalter != null)
        {
            xmlSubNode.SetAttribute("Fischalter", ConvertToString(entity.Fischalter));
        }
        
        xmlSubNode.SetAttribute("Verletzt", ConvertToString(entity.Verletzt));
        xmlSubNode.SetAttribute("Markiert", ConvertToString(entity.Markiert));
        xmlSubNode.SetAttribute("Besatzfisch", ConvertToString(entity.Besatzfisch));
        xmlSubNode.SetAttribute("Parasitiert", ConvertToString(entity.Parasitiert));
        xmlSubNode.SetAttribute("Erkrankt", ConvertToString(entity.Erkrankt));
        
        if(entity.Maschenweite != null)
        {
            xmlSubNode.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
        }
        
        if(entity.FangW != null)
        {
            xmlSubNode.SetAttribute("FangW", ConvertToString(entity.FangW));
        }
        
        if(entity.BerechnetAnzahl != null)
        {
            xmlSubNode.SetAttribute("BerechnetAnzahl", ConvertToString(entity.BerechnetAnzahl));
        }
        
        if(entity.BerechnetGewicht != null)
        {
            xmlSubNode.SetAttribute("BerechnetGewicht", ConvertToString(entity.BerechnetGewicht));
        }
        
        xmlSubNode.SetAttribute("DetailsVorh", ConvertToString(entity.DetailsVorh));
        xmlSubNode.SetAttribute("Fehler", ConvertToString(entity.Fehler));
        
        if(entity.Bemerkung != null)
        {
            xmlSubNode.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        
        xmlSubNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The Fisch element is already in the tree at this point. Children appended to xmlSubNode
        // afterwards still appear under it, because AppendChild inserts the node object itself.
        xmlNode.AppendChild(xmlSubNode);

        // When FischDetails is null, no wrapper is written. DeserializeFisch then finds no
        // matching child and leaves FischDetails as the constructor set it.
        if(entity.FischDetails is not null)
        {
            // The wrapper plus the element that SerializeFischDetails adds inside it give the
            // structure Fisch > FischDetails > FischDetails. The outer element carries no
            // attributes.
            var xmlFischDetailsNode = xmlDoc.CreateElement("FischDetails");
            xmlSubNode.AppendChild(xmlFischDetailsNode);
            
            SerializeFischDetails(xmlDoc, xmlFischDetailsNode, entity.FischDetails, blobWriter);
        }
    }

    /// <summary>
    /// Parses the inner FischDetails element, the one carrying the attributes. When called from
    /// DeserializeFisch, it receives the wrapper's first child, not the wrapper itself.
    /// </summary>
    private FischDetails DeserializeFischDetails(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new FischDetails();
        
        entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
        // The five Verletzt location flags and Untersucht and Markierung are plain bools.
        // SerializeFischDetails always writes them, so they are read without guards.
        entity.VerletztKopf = (bool)ConvertTo(xmlElement.GetAttribute("VerletztKopf"), typeof(bool));
        entity.VerletztRuecken = (bool)ConvertTo(xmlElement.GetAttribute("VerletztRuecken"), typeof(bool));
        entity.VerletztBauch = (bool)ConvertTo(xmlElement.GetAttribute("VerletztBauch"), typeof(bool));
        entity.VerletztSeite = (bool)ConvertTo(xmlElement.GetAttribute("VerletztSeite"), typeof(bool));
        entity.VerletztFlossen = (bool)ConvertTo(xmlElement.GetAttribute("VerletztFlossen"), typeof(bool));
        
        if(xmlElement.HasAttribute("VerletztUrsache"))
        {
            entity.VerletztUrsache = (string)ConvertTo(xmlElement.GetAttribute("VerletztUrsache"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("IdGenEinstufung"))
        {
            entity.IdGenEinstufung = (byte?)ConvertTo(xmlElement.GetAttribute("IdGenEinstufung"), typeof(byte));
        }
        
        entity.Untersucht = (bool)ConvertTo(xmlElement.GetAttribute("Untersucht"), typeof(bool));
        
        // The infection fields are bool?, so three states survive a round trip. A null is omitted
        // on write and left untouched here, while true and false both produce an attribute that
        // ConvertTo turns back into a bool.
        if(xmlElement.HasAttribute("InfektBakt"))
        {
            entity.InfektBakt = (bool?)ConvertTo(xmlElement.GetAttribute("InfektBakt"), typeof(bool));
        }
        
        if(xmlElement.HasAttribute("InfektViral"))
        {
            entity.InfektViral = (bool?)ConvertTo(xmlElement.GetAttribute("InfektViral"), typeof(bool));
        }
        
        if(xmlElement.HasAttribute("InfektPilz"))
        {
            entity.InfektPilz = (bool?)ConvertTo(xmlElement.GetAttribute("InfektPilz"), typeof(bool));
        }
        
        // The stomach fields (MagenFuellGrad and the eight MagInh values) are independent byte?
        // values. Any subset may be present, and each missing one keeps its constructor value.
        if(xmlElement.HasAttribute("MagenFuellGrad"))
        {
            entity.MagenFuellGrad = (byte?)ConvertTo(xmlElement.GetAttribute("MagenFuellGrad"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhDrift"))
        {
            entity.MagInhDrift = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDrift"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhBodenfauna"))
        {
            entity.MagInhBodenfauna = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhBodenfauna"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhZooplankton"))
        {
            entity.MagInhZooplankton = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhZooplankton"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhFisch"))
        {
            entity.MagInhFisch = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhFisch"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhAnflug"))
        {
            entity.MagInhAnflug = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhAnflug"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhPflanzlich"))
        {
            entity.MagInhPflanzlich = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhPflanzlich"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhDetritus"))
        {
            entity.MagInhDetritus = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDetritus"), typeof(byte));
        }
        
        if(xmlElement.HasAttribute("MagInhChiropuppen"))
        {
            entity.MagInhChiropuppen = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhChiropuppen"), typeof(byte));
        }
        
        // Markierung is required, while every MarkGrp and MarkInd field is optional. The reader
        // does not check that they agree, so a record can have marking details with Markierung
        // false, or the reverse.
        entity.Markierung = (bool)ConvertTo(xmlElement.GetAttribute("Markierung"), typeof(bool));
        
        if(xmlElement.HasAttribute("MarkGrpAlcyanblau"))
        {
            entity.MarkGrpAlcyanblau = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpAlcyanblau"), typeof(bool));
        }
        
        if(xmlElement.HasAttribute("MarkGrpFettflossen"))
        {
            entity.MarkGrpFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpFettflossen"), typeof(bool));
        }
        
        if(xmlElement.HasAttribute("MarkGrpNummer"))
        {
            entity.MarkGrpNummer = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpNummer"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkGrpAndereFlossen"))
        {
            entity.MarkGrpAndereFlossen = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndereFlossen"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkGrpHartteil"))
        {
            entity.MarkGrpHartteil = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpHartteil"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkGrpAndere"))
        {
            entity.MarkGrpAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndere"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkIndFettflossen"))
        {
            entity.MarkIndFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkIndFettflossen"), typeof(bool));
        }
        
        // MarkIndAlcyanblau is read as a string, while MarkGrpAlcyanblau above is a bool?. The
        // target type must follow each property's own type, not the similar name.
        if(xmlElement.HasAttribute("MarkIndAlcyanblau"))
        {
            entity.MarkIndAlcyanblau = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAlcyanblau"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkIndVIT"))
        {
            entity.MarkIndVIT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndVIT"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkIndCWT"))
        {
            entity.MarkIndCWT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndCWT"), typeof(string));
        }
        
        if(xmlElement.HasAttribute("MarkIndAndere"))
        {
            entity.MarkIndAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAndere"), typeof(string));
        }
        
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // As in the other readers, the entity is attached only after every attribute has been
        // assigned.
        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Writes the attribute-carrying FischDetails element into xmlNode. When called from
    /// SerializeFisch, xmlNode is the wrapper element, so this produces the inner level that
    /// DeserializeFisch reaches through FirstChild.
    /// </summary>
    private void SerializeFischDetails(XmlDocument xmlDoc, XmlNode xmlNode, FischDetails entity, IBlobWriter blobWriter)
    {
        var xmlSubNode = xmlDoc.CreateElement("FischDetails");
        xmlSubNode.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
        xmlSubNode.SetAttribute("VerletztKopf", ConvertToString(entity.VerletztKopf));
        xmlSubNode.SetAttribute("VerletztRuecken", ConvertToString(entity.VerletztRuecken));
        xmlSubNode.SetAttribute("VerletztBauch", ConvertToString(entity.VerletztBauch));
        xmlSubNode.SetAttribute("VerletztSeite", ConvertToString(entity.VerletztSeite));
        xmlSubNode.SetAttribute("VerletztFlossen", ConvertToString(entity.VerletztFlossen));
        
        if(entity.VerletztUrsache != null)
        {
            xmlSubNode.SetAttribute("VerletztUrsache", ConvertToString(entity.VerletztUrsache));
        }
        
        if(entity.IdGenEinstufung != null)
        {
            xmlSubNode.SetAttribute("IdGenEinstufung", ConvertToString(entity.IdGenEinstufung));
        }
        
        xmlSubNode.SetAttribute("Untersucht", ConvertToString(entity.Untersucht));
        
        // InfektBakt, InfektViral and InfektPilz are written only when they hold a value. A false
        // is still written, so only null is expressed by absence.
        if(entity.InfektBakt != null)
        {
            xmlSubNode.SetAttribute("InfektBakt", ConvertToString(entity.InfektBakt));
        }
        
        if(entity.InfektViral != null)
        {
            xmlSubNode.SetAttribute("InfektViral", ConvertToString(entity.InfektViral));
        }
        
        if(entity.InfektPilz != null)
        {
            xmlSubNode.SetAttribute("InfektPilz", ConvertToString(entity.InfektPilz));
        }
        
        if(entity.MagenFuellGrad != null)
        {
            xmlSubNode.SetAttribute("MagenFuellGrad", ConvertToString(entity.MagenFuellGrad));
        }
        
        if(entity.MagInhDrift != null)
        {
            xmlSubNode.SetAttribute("MagInhDrift", ConvertToString(entity.MagInhDrift));
        }
        
        if(entity.MagInhBodenfauna != null)
        {
            xmlSubNode.SetAttribute("MagInhBodenfauna", ConvertToString(entity.MagInhBodenfauna));
        }
        
        if(entity.MagInhZooplankton != null)
        {
            xmlSubNode.SetAttribute("MagInhZooplankton", ConvertToString(entity.MagInhZooplankton));
        }
        
        if(entity.MagInhFisch != null)
        {
            xmlSubNode.SetAttribute("MagInhFisch", ConvertToString(entity.MagInhFisch));
        }
        
        if(entity.MagInhAnflug != null)
        {
            xmlSubNode.SetAttribute("MagInhAnflug", ConvertToString(entity.MagInhAnflug));
        }
        
        if(entity.MagInhPflanzlich != null)
        {
            xmlSubNode.SetAttribute("MagInhPflanzlich", ConvertToString(entity.MagInhPflanzlich));
        }
        
        if(entity.MagInhDetritus != null)
        {
            xmlSubNode.SetAttribute("MagInhDetritus", ConvertToString(entity.MagInhDetritus));
        }
        
        if(entity.MagInhChiropuppen != null)
        {
            xmlSubNode.SetAttribute("MagInhChiropuppen", ConvertToString(entity.MagInhChiropuppen));
        }
        
        // Markierung is written whether or not any of the optional marking fields that follow are
        // set.
        xmlSubNode.SetAttribute("Markierung", ConvertToString(entity.Markierung));
        
        if(entity.MarkGrpAlcyanblau != null)
        {
            xmlSubNode.SetAttribute("MarkGrpAlcyanblau", ConvertToString(entity.MarkGrpAlcyanblau));
        }
        
        if(entity.MarkGrpFettflossen != null)
        {
            xmlSubNode.SetAttribute("MarkGrpFettflossen", ConvertToString(entity.MarkGrpFettflossen));
        }
        
        if(entity.MarkGrpNummer != null)
        {
            xmlSubNode.SetAttribute("MarkGrpNummer", ConvertToString(entity.MarkGrpNummer));
        }
        
        if(entity.MarkGrpAndereFlossen != null)
        {
            xmlSubNode.SetAttribute("MarkGrpAndereFlossen", ConvertToString(entity.MarkGrpAndereFlossen));
        }
        
        if(entity.MarkGrpHartteil != null)
        {
            xmlSubNode.SetAttribute("MarkGrpHartteil", ConvertToString(entity.MarkGrpHartteil));
        }
        
        if(entity.MarkGrpAndere != null)
        {
            xmlSubNode.SetAttribute("MarkGrpAndere", ConvertToString(entity.MarkGrpAndere));
        }
        
        if(entity.MarkIndFettflossen != null)
        {
            xmlSubNode.SetAttribute("MarkIndFettflossen", ConvertToString(entity.MarkIndFettflossen));
        }
        
        if(entity.MarkIndAlcyanblau != null)
        {
            xmlSubNode.SetAttribute("MarkIndAlcyanblau", ConvertToString(entity.MarkIndAlcyanblau));
        }
        
        if(entity.MarkIndVIT != null)
        {
            xmlSubNode.SetAttribute("MarkIndVIT", ConvertToString(entity.MarkIndVIT));
        }
        
        if(entity.MarkIndCWT != null)
        {
            xmlSubNode.SetAttribute("MarkIndCWT", ConvertToString(entity.MarkIndCWT));
        }
        
        if(entity.MarkIndAndere != null)
        {
            xmlSubNode.SetAttribute("MarkIndAndere", ConvertToString(entity.MarkIndAndere));
        }
        
        xmlSubNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlSubNode);
    }

    /// <summary>
    /// Rebuilds a Fischereierlaubnis. All five attributes are read without HasAttribute checks,
    /// because SerializeFischereierlaubnis writes every one of them.
    /// </summary>
    private Fischereierlaubnis DeserializeFischereierlaubnis(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Fischereierlaubnis();
        
        entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));
        // IdErlaubnisKategorie is converted as byte and Anzahl as short. These widths must match
        // the properties, or the unboxing cast throws InvalidCastException.
        entity.IdErlaubnisKategorie = (byte)ConvertTo(xmlElement.GetAttribute("IdErlaubnisKategorie"), typeof(byte));
        entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Writes one Fischereierlaubnis element with all five properties set unconditionally. This
    /// entity has no optional attributes and no child elements.
    /// </summary>
    private void SerializeFischereierlaubnis(XmlDocument xmlDoc, XmlNode xmlNode, Fischereierlaubnis entity, IBlobWriter blobWriter)
    {
        var xmlSubNode = xmlDoc.CreateElement("Fischereierlaubnis");
        xmlSubNode.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
        xmlSubNode.SetAttribute("Jahr", ConvertToString(entity.Jahr));
        xmlSubNode.SetAttribute("IdErlaubnisKategorie", ConvertToString(entity.IdErlaubnisKategorie));
        xmlSubNode.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        xmlSubNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is appended last, once IdRevier, Jahr, IdErlaubnisKategorie, Anzahl and
        // Timestamp are all set.
        xmlNode.AppendChild(xmlSubNode);
    }
}
