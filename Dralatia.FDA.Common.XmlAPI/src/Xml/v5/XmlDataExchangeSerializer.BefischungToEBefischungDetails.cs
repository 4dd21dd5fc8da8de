/*
 * Converts several object-model entity types (Befischung, Beifang, Besatzdaten, BewAltersstruktur,
 * Bild, Durchgang, EBefischungDetails) to and from XML elements, one attribute per scalar
 * property. Each Serialize method builds one element under a given parent node and hands nested
 * objects and collections to the matching Serialize method for that type. Each Deserialize method
 * reads the attributes back through ConvertTo and registers the new entity with m_provider. Binary
 * image data does not go into the XML: the Bild methods pass it through the blob writer and reader
 * and store only a generated key. An attribute that is left out when serializing stays at the
 * property's default when reading.
 */
using Dralatia.FDA.Common.ObjectModel;
using System;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5;

internal partial class XmlDataExchangeSerializer
{

    /// <summary>
    /// Writes one Befischung element under xmlNode and then its sub-objects and collections inside
    /// that element. Required properties are always written as attributes. A nullable value-type
    /// property gets an attribute only when HasValue is true, and a reference-type property only
    /// when it is not null. So an entity with Streifen unset produces no Streifen attribute at all,
    /// rather than an empty one.
    /// </summary>
    private void SerializeBefischung(XmlDocument xmlDoc, XmlNode xmlNode, Befischung entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("Befischung");
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("IdMethode", ConvertToString(entity.IdMethode));
        xmlElement.SetAttribute("Durchgaenge", ConvertToString(entity.Durchgaenge));
        // Optional attributes are skipped entirely when there is no value, so readers must test
        // HasAttribute instead of expecting an empty string.
        if (entity.Streifen.HasValue) 
        {
            xmlElement.SetAttribute("Streifen", ConvertToString(entity.Streifen));
        }
        if (entity.StrLaenge.HasValue) 
        {
            xmlElement.SetAttribute("StrLaenge", ConvertToString(entity.StrLaenge));
        }
        if (entity.StrBreite.HasValue) 
        {
            xmlElement.SetAttribute("StrBreite", ConvertToString(entity.StrBreite));
        }
        if (entity.StrBenetzteBreite.HasValue) 
        {
            xmlElement.SetAttribute("StrBenetzteBreite", ConvertToString(entity.StrBenetzteBreite));
        }
        if (entity.StrAbstandUfer.HasValue) 
        {
            xmlElement.SetAttribute("StrAbstandUfer", ConvertToString(entity.StrAbstandUfer));
        }
        // These three properties and FDkontrolliert are written with no null check, so they are
        // always present in the output.
        xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
        xmlElement.SetAttribute("FangNull", ConvertToString(entity.FangNull));
        xmlElement.SetAttribute("Nachtbefischung", ConvertToString(entity.Nachtbefischung));
        if (entity.Diversitaet.HasValue) 
        {
            xmlElement.SetAttribute("Diversitaet", ConvertToString(entity.Diversitaet));
        }
        if (entity.Aequitaet.HasValue) 
        {
            xmlElement.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
        }
        if (entity.UnitEffort.HasValue) 
        {
            xmlElement.SetAttribute("UnitEffort", ConvertToString(entity.UnitEffort));
        }
        if (entity.IdStrukturguete.HasValue) 
        {
            xmlElement.SetAttribute("IdStrukturguete", ConvertToString(entity.IdStrukturguete));
        }
        if (entity.HabitatKolk.HasValue) 
        {
            xmlElement.SetAttribute("HabitatKolk", ConvertToString(entity.HabitatKolk));
        }
        if (entity.HabitatFurt.HasValue) 
        {
            xmlElement.SetAttribute("HabitatFurt", ConvertToString(entity.HabitatFurt));
        }
        if (entity.HabitatRinner.HasValue) 
        {
            xmlElement.SetAttribute("HabitatRinner", ConvertToString(entity.HabitatRinner));
        }
        // Bemerkung and FDFehler are tested against null rather than HasValue, so they are
        // reference-type properties: an empty string is still written, and only null is omitted.
        if (entity.Bemerkung != null) 
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        xmlElement.SetAttribute("FDkontrolliert", ConvertToString(entity.FDkontrolliert));
        if (entity.FDFehler != null) 
        {
            xmlElement.SetAttribute("FDFehler", ConvertToString(entity.FDFehler));
        }
        // Timestamp goes through ConvertToString like every other value. The Deserialize methods
        // read it back with typeof(byte[]).
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is attached to the parent before any children are added, so nested elements
        // land inside an element that is already part of the document.
        xmlNode.AppendChild(xmlElement);
            
        // Each single sub-object gets a wrapper element named after the property, which is
        // appended first. The nested Serialize call then writes into that wrapper. When the
        // property is null, no wrapper is written.
        if(entity.AndereMethodenDetails != null)
        {
            var childXmlElement = xmlDoc.CreateElement("AndereMethodenDetails");
            xmlElement.AppendChild(childXmlElement);
            SerializeAndereMethodenDetails(xmlDoc, childXmlElement, entity.AndereMethodenDetails, blobWriter);

        }
        // Same wrapper pattern for EBefischungDetails. Its reading counterpart,
        // DeserializeEBefischungDetails, reads attributes only.
        if(entity.EBefischungDetails != null)
        {
            var childXmlElement = xmlDoc.CreateElement("EBefischungDetails");
            xmlElement.AppendChild(childXmlElement);
            SerializeEBefischungDetails(xmlDoc, childXmlElement, entity.EBefischungDetails, blobWriter);

        }
        if(entity.NetzBefischungDetails != null)
        {
            var childXmlElement = xmlDoc.CreateElement("NetzBefischungDetails");
            xmlElement.AppendChild(childXmlElement);
            SerializeNetzBefischungDetails(xmlDoc, childXmlElement, entity.NetzBefischungDetails, blobWriter);

        }
        // A collection gets its container element only when it has entries. An empty DurchgangSet
        // leaves no DurchgangSet element, which looks the same on reading as a set that was never
        // written.
        if(entity.DurchgangSet.Count > 0)
        {
            var childXmlElement = xmlDoc.CreateElement("DurchgangSet");
            xmlElement.AppendChild(childXmlElement);
            // Entries are written in enumeration order, one SerializeDurchgang call each, all as
            // siblings inside the single container.
            foreach(var child in entity.DurchgangSet)
            {
                SerializeDurchgang(xmlDoc, childXmlElement, child, blobWriter);
            }
        }
        // The container element is spelled BeifaengSet, while each entry is written by
        // SerializeBeifang. Anything reading this element must use this exact container name.
        if(entity.BeifaengSet.Count > 0)
        {
            var childXmlElement = xmlDoc.CreateElement("BeifaengSet");
            xmlElement.AppendChild(childXmlElement);
            foreach(var child in entity.BeifaengSet)
            {
                SerializeBeifang(xmlDoc, childXmlElement, child, blobWriter);
            }
        }
    }

    /// <summary>
    /// Builds a Beifang from one element. It reads the required attributes unconditionally and the
    /// optional ones only when present, then attaches the entity to m_provider before returning it.
    /// blobReader is not used here.
    /// </summary>
    private Beifang DeserializeBeifang(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.Beifang();
        // Required attributes are read without a HasAttribute check. XmlElement.GetAttribute
        // returns an empty string for a missing attribute, so how that is handled depends entirely
        // on ConvertTo.
        entity.IdBeifang = (int) ConvertTo(xmlElement.GetAttribute("IdBeifang"), typeof(int));
        entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        // ConvertTo returns object, so each value is cast to the property's type. The typeof
        // argument and the cast must name the same type, or the cast throws InvalidCastException.
        entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        // Anzahl is read as Int16, matching the Int16 cast. A count above 32767 cannot be
        // represented in this type.
        entity.Anzahl = (Int16) ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(Int16));
        // Optional values are guarded by HasAttribute. A Beifang written without Laenge keeps
        // Laenge at its default here, which mirrors the HasValue check in SerializeBeifang.
        if (xmlElement.HasAttribute("Laenge"))
        {
            entity.Laenge = (double) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(double));
        }
        if (xmlElement.HasAttribute("Gewicht"))
        {
            entity.Gewicht = (double) ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(double));
        }
        if (xmlElement.HasAttribute("IdGeschlecht"))
        {
            entity.IdGeschlecht = (string) ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
        }
        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (string) ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }
        // Timestamp is required and converted back to a byte array from the string ConvertToString
        // produced on writing.
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        // The entity is attached only after all scalar properties are set. The second argument is
        // false for every entity in this file.
        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes one Beifang element. Its attribute set and null rules match what DeserializeBeifang
    /// reads, so a round trip keeps absent optional values absent. It has no children, so
    /// blobWriter is not used.
    /// </summary>
    private void SerializeBeifang(XmlDocument xmlDoc, XmlNode xmlNode, Beifang entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("Beifang");
        xmlElement.SetAttribute("IdBeifang", ConvertToString(entity.IdBeifang));
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        if (entity.Laenge.HasValue) 
        {
            xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        }
        if (entity.Gewicht.HasValue) 
        {
            xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }
        if (entity.IdGeschlecht != null) 
        {
            xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
        }
        if (entity.Bemerkung != null) 
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlElement);
            
    }

    /// <summary>
    /// Reads a Besatzdaten element. IdRevier, Datum, ArtCode, Laenge and Anzahl are required, and
    /// the rest are optional.
    /// </summary>
    private Besatzdaten DeserializeBesatzdaten(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.Besatzdaten();
        entity.IdRevier = (int) ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        // Datum is required here, whereas in Bild it is optional. The text format is whatever
        // ConvertToString produced for a DateTime on writing, parsed back by ConvertTo.
        entity.Datum = (DateTime) ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        // Laenge is a float here but a double in Beifang, so the same attribute name converts to
        // different types depending on the element.
        entity.Laenge = (float) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
        entity.Anzahl = (Int16) ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(Int16));
        if (xmlElement.HasAttribute("Gewicht"))
        {
            entity.Gewicht = (float) ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
        }
        if (xmlElement.HasAttribute("Biomasse"))
        {
            entity.Biomasse = (float) ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));
        }
        if (xmlElement.HasAttribute("Herkunft"))
        {
            entity.Herkunft = (string) ConvertTo(xmlElement.GetAttribute("Herkunft"), typeof(string));
        }
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes a Besatzdaten element with the same required and optional split as
    /// DeserializeBesatzdaten. Laenge is written with no HasValue check because it is required.
    /// </summary>
    private void SerializeBesatzdaten(XmlDocument xmlDoc, XmlNode xmlNode, Besatzdaten entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("Besatzdaten");
        xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
        xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum));
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        if (entity.Gewicht.HasValue) 
        {
            xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }
        if (entity.Biomasse.HasValue) 
        {
            xmlElement.SetAttribute("Biomasse", ConvertToString(entity.Biomasse));
        }
        if (entity.Herkunft != null) 
        {
            xmlElement.SetAttribute("Herkunft", ConvertToString(entity.Herkunft));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlElement);
            
    }

    /// <summary>
    /// Reads a BewAltersstruktur element: IdAufnahme and ArtCode are required, and the two float
    /// and two Int16 values are optional.
    /// </summary>
    private BewAltersstruktur DeserializeBewAltersstruktur(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.BewAltersstruktur();
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        if (xmlElement.HasAttribute("Abundanz"))
        {
            entity.Abundanz = (float) ConvertTo(xmlElement.GetAttribute("Abundanz"), typeof(float));
        }
        if (xmlElement.HasAttribute("Biomasse"))
        {
            entity.Biomasse = (float) ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));
        }
        if (xmlElement.HasAttribute("Bewertung"))
        {
            // Bewertung and Vorbewertung are read as Int16. A value that is present but outside
            // -32768 to 32767 cannot be represented in that type.
            entity.Bewertung = (Int16) ConvertTo(xmlElement.GetAttribute("Bewertung"), typeof(Int16));
        }
        if (xmlElement.HasAttribute("Vorbewertung"))
        {
            entity.Vorbewertung = (Int16) ConvertTo(xmlElement.GetAttribute("Vorbewertung"), typeof(Int16));
        }
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes a BewAltersstruktur element. Each of the four nullable values is omitted when it has
    /// no value, matching the HasAttribute checks on reading.
    /// </summary>
    private void SerializeBewAltersstruktur(XmlDocument xmlDoc, XmlNode xmlNode, BewAltersstruktur entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("BewAltersstruktur");
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        if (entity.Abundanz.HasValue) 
        {
            xmlElement.SetAttribute("Abundanz", ConvertToString(entity.Abundanz));
        }
        if (entity.Biomasse.HasValue) 
        {
            xmlElement.SetAttribute("Biomasse", ConvertToString(entity.Biomasse));
        }
        if (entity.Bewertung.HasValue) 
        {
            xmlElement.SetAttribute("Bewertung", ConvertToString(entity.Bewertung));
        }
        if (entity.Vorbewertung.HasValue) 
        {
            xmlElement.SetAttribute("Vorbewertung", ConvertToString(entity.Vorbewertung));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlElement);
            
    }

    /// <summary>
    /// Reads a Bild element. Apart from IdBild, BildDatenKey and Timestamp, every attribute is
    /// optional. The image bytes come from blobReader, looked up by the key stored in the element.
    /// </summary>
    private Bild DeserializeBild(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.Bild();
        entity.IdBild = (int) ConvertTo(xmlElement.GetAttribute("IdBild"), typeof(int));
        if (xmlElement.HasAttribute("Pfad"))
        {
            entity.Pfad = (string) ConvertTo(xmlElement.GetAttribute("Pfad"), typeof(string));
        }
        if (xmlElement.HasAttribute("PfadThumb"))
        {
            entity.PfadThumb = (string) ConvertTo(xmlElement.GetAttribute("PfadThumb"), typeof(string));
        }
        if (xmlElement.HasAttribute("IdKategorie"))
        {
            entity.IdKategorie = (Int16) ConvertTo(xmlElement.GetAttribute("IdKategorie"), typeof(Int16));
        }
        if (xmlElement.HasAttribute("Eigentuemer"))
        {
            entity.Eigentuemer = (string) ConvertTo(xmlElement.GetAttribute("Eigentuemer"), typeof(string));
        }
        if (xmlElement.HasAttribute("Datum"))
        {
            entity.Datum = (DateTime) ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        }
        if (xmlElement.HasAttribute("Beschreibung"))
        {
            entity.Beschreibung = (string) ConvertTo(xmlElement.GetAttribute("Beschreibung"), typeof(string));
        }
        if (xmlElement.HasAttribute("Hoehe"))
        {
            entity.Hoehe = (Int16) ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(Int16));
        }
        if (xmlElement.HasAttribute("Breite"))
        {
            entity.Breite = (Int16) ConvertTo(xmlElement.GetAttribute("Breite"), typeof(Int16));
        }
        if (xmlElement.HasAttribute("Groesse"))
        {
            entity.Groesse = (int) ConvertTo(xmlElement.GetAttribute("Groesse"), typeof(int));
        }
        {
            // The braces only scope this block. The lookup uses the same "Bild" and "BildDaten"
            // names that SerializeBild passes to SetBlob, plus the key read from BildDatenKey.
            // This has no HasAttribute check, so an element without a key still calls GetBlob.
            entity.BildDaten = blobReader.GetBlob("Bild", "BildDaten", (string) ConvertTo(xmlElement.GetAttribute("BildDatenKey"), typeof(string)));
        }
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        // Quelle is read after Timestamp, the same order SerializeBild writes it. XML attribute
        // order has no effect on lookup.
        if (xmlElement.HasAttribute("Quelle"))
        {
            entity.Quelle = (string) ConvertTo(xmlElement.GetAttribute("Quelle"), typeof(string));
        }

        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes a Bild element. Optional attributes are skipped when empty, and the image data always
    /// goes to blobWriter under a freshly generated key. Only that key is stored in the XML.
    /// </summary>
    private void SerializeBild(XmlDocument xmlDoc, XmlNode xmlNode, Bild entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("Bild");
        xmlElement.SetAttribute("IdBild", ConvertToString(entity.IdBild));
        if (entity.Pfad != null) 
        {
            xmlElement.SetAttribute("Pfad", ConvertToString(entity.Pfad));
        }
        if (entity.PfadThumb != null) 
        {
            xmlElement.SetAttribute("PfadThumb", ConvertToString(entity.PfadThumb));
        }
        if (entity.IdKategorie.HasValue) 
        {
            xmlElement.SetAttribute("IdKategorie", ConvertToString(entity.IdKategorie));
        }
        if (entity.Eigentuemer != null) 
        {
            xmlElement.SetAttribute("Eigentuemer", ConvertToString(entity.Eigentuemer));
        }
        if (entity.Datum.HasValue) 
        {
            xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum));
        }
        if (entity.Beschreibung != null) 
        {
            xmlElement.SetAttribute("Beschreibung", ConvertToString(entity.Beschreibung));
        }
        if (entity.Hoehe.HasValue) 
        {
            xmlElement.SetAttribute("Hoehe", ConvertToString(entity.Hoehe));
        }
        if (entity.Breite.HasValue) 
        {
            xmlElement.SetAttribute("Breite", ConvertToString(entity.Breite));
        }
        if (entity.Groesse.HasValue) 
        {
            xmlElement.SetAttribute("Groesse", ConvertToString(entity.Groesse));
        }
        {
            // A new GUID string is created on every call, so serializing the same Bild twice
            // stores its data under two different keys. Guid.ToString() with no format gives the
            // 36-character hyphenated form, for example 8 hex digits, a hyphen, then 4, 4, 4 and
            // 12.
            var blobId = Guid.NewGuid().ToString();
            // The blob is written with no null check on BildDaten and is always tagged
            // "image/jpeg", whatever the bytes actually contain.
            blobWriter.SetBlob("Bild", "BildDaten", blobId, entity.BildDaten, "image/jpeg");
            // The key is stored after the blob has been handed to the writer. DeserializeBild
            // depends on this attribute to find the data again.
            xmlElement.SetAttribute("BildDatenKey", blobId);
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        if (entity.Quelle != null) 
        {
            xmlElement.SetAttribute("Quelle", ConvertToString(entity.Quelle));
        }
        xmlNode.AppendChild(xmlElement);
            
    }

    /// <summary>
    /// Reads a Durchgang element and then fills its FischSet from a nested FischSet element, if
    /// there is one, by calling DeserializeFisch once per child element.
    /// </summary>
    private Durchgang DeserializeDurchgang(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.Durchgang();
        entity.IdDurchgang = (int) ConvertTo(xmlElement.GetAttribute("IdDurchgang"), typeof(int));
        entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        // DGNr is read as a byte, so a value outside 0 to 255 cannot be represented.
        entity.DGNr = (byte) ConvertTo(xmlElement.GetAttribute("DGNr"), typeof(byte));
        entity.DGBerechnet = (bool) ConvertTo(xmlElement.GetAttribute("DGBerechnet"), typeof(bool));
        entity.FangNull = (bool) ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        // Unlike the other Deserialize methods, the entity is attached before its children are
        // read. The Fisch entries are then added to the already attached entity's FischSet.
        m_provider.AttachEntity(entity, false);
        // Every child node is cast to XmlElement. A text, whitespace or comment child directly
        // under Durchgang would make that cast throw InvalidCastException.
        foreach (var childNode in xmlElement.ChildNodes)
        {
            // The container name is matched without regard to case, so "fischset" is accepted as
            // well. Child elements with any other name are skipped.
            if (((XmlElement)childNode).Name.Equals("FischSet", StringComparison.OrdinalIgnoreCase))
               {
                   var childXmlElement = (XmlElement)childNode;
                   // Each element inside the container becomes one Fisch, in document order. For
                   // example, a FischSet with two Fisch elements leads to two DeserializeFisch
                   // calls and two entries added.
                   foreach(XmlElement collectionElement in childXmlElement.ChildNodes)
                   {
                        var collectionEntry = DeserializeFisch(collectionElement, blobReader);
                       entity.FischSet.Add(collectionEntry);
                   }
                   // The navigation property is marked as loaded only when a FischSet element was
                   // found. A Durchgang serialized with an empty FischSet has no such element, so
                   // IsLoaded is left unchanged for it.
                   entity.GetNavigationProperty("FischSet").IsLoaded = true;
               }
        }

           
        return entity;
    }

    /// <summary>
    /// Writes a Durchgang element with five scalar attributes and Timestamp, all required, and then
    /// its Fisch entries in a FischSet container.
    /// </summary>
    private void SerializeDurchgang(XmlDocument xmlDoc, XmlNode xmlNode, Durchgang entity, IBlobWriter blobWriter)
    {
        var xmlElement = xmlDoc.CreateElement("Durchgang");
        xmlElement.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("DGNr", ConvertToString(entity.DGNr));
        xmlElement.SetAttribute("DGBerechnet", ConvertToString(entity.DGBerechnet));
        xmlElement.SetAttribute("FangNull", ConvertToString(entity.FangNull));
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is appended to its parent before the FischSet container is added to it,
        // following the same order as SerializeBefischung.
        xmlNode.AppendChild(xmlElement);
            
        // As with the Befischung collections, an empty FischSet writes no container element. This
        // is why the reading side may find no FischSet element at all.
        if(entity.FischSet.Count > 0)
        {
            var childXmlElement = xmlDoc.CreateElement("FischSet");
            xmlElement.AppendChild(childXmlElement);
            foreach(var child in entity.FischSet)
            {
                SerializeFisch(xmlDoc, childXmlElement, child, blobWriter);
            }
        }
    }

    /// <summary>
    /// Reads an EBefischungDetails element. Only IdBefischung and Timestamp are required; every
    /// other attribute is read only when present. The method reads no child elements, and
    /// blobReader is not used.
    /// </summary>
    private EBefischungDetails DeserializeEBefischungDetails(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new Dralatia.FDA.Common.ObjectModel.EBefischungDetails();
        // IdBefischung is the only required key attribute read for this entity.
        entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        if (xmlElement.HasAttribute("IdBeprobungsart"))
        {
            entity.IdBeprobungsart = (string) ConvertTo(xmlElement.GetAttribute("IdBeprobungsart"), typeof(string));
        }
        if (xmlElement.HasAttribute("Anodenrechen"))
        {
            entity.Anodenrechen = (bool) ConvertTo(xmlElement.GetAttribute("Anodenrechen"), typeof(bool));
        }
        if (xmlElement.HasAttribute("Anodenring"))
        {
            entity.Anodenring = (bool) ConvertTo(xmlElement.GetAttribute("Anodenring"), typeof(bool));
        }
        if (xmlElement.HasAttribute("AnzahlPole"))
        {
            // AnzahlPole and IdStromart are read as bytes, so a present value must fit between 0
            // and 255.
            entity.AnzahlPole = (byte) ConvertTo(xmlElement.GetAttribute("AnzahlPole"), typeof(byte));
        }
        if (xmlElement.HasAttribute("IdStromart"))
        {
            entity.IdStromart = (byte) ConvertTo(xmlElement.GetAttribute("IdStromart"), typeof(byte));
        }
        if (xmlElement.HasAttribute("Zeitpunkt"))
        {
            entity.Zeitpunkt = (DateTime) ConvertTo(xmlElement.GetAttribute("Zeitpunkt"), typeof(DateTime));
        }
        if (xmlElement.HasAttribute("XAnfang"))
        {
            entity.XAnfang = (double) ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));
        }
        if (xmlElement.HasAttribute("YAnfang"))
        {
            entity.YAnfang = (double) ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));
        }
        if (xmlElement.HasAttribute("XEnde"))
        {
            entity.XEnde = (double) ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));
        }
        if (xmlElement.HasAttribute("YEnde"))
        {
            entity.YEnde = (double) ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));
        }
        if (xmlElement.HasAttribute("Leistung"))
        {
            entity.Leistung = (float) ConvertTo(xmlElement.GetAttribute("Leistung"), typeof(float));
        }
        if (xmlElement.HasAttribute("Stromstaerke"))
        {
            entity.Stromstaerke = (float) ConvertTo(xmlElement.GetAttribute("Stromstaerke"), typeof(float));
        }
        if (xmlElement.HasAttribute("Spannung"))
        {
            entity.Spannung = (float) ConvertTo(xmlElement.GetAttribute("Spannung"), typeof(float));
        }
        if (xmlElement.HasAttribute("Ausgangsspannung"))
        {
            entity.Ausgangsspannung = (float) ConvertTo(xmlElement.GetAttribute("Ausgangsspannung"), typeof(float));
        }
        // Leistung, Stromstaerke, Spannung and Ausgangsspannung repeat as groups with the suffixes
        // _2, _3 and _4. Each attribute is checked on its own, so any subset of a group may be
        // present.
        if (xmlElement.HasAttribute("Leistung_2"))
        {
            entity.Leistung_2 = (float) ConvertTo(xmlElement.GetAttribute("Leistung_2"), typeof(float));
        }
        if (xmlElement.HasAttribute("Stromstaerke_2"))
        {
            entity.Stromstaerke_2 = (float) ConvertTo(xmlElement.GetAttribute("Stromstaerke_2"), typeof(float));
        }
        if (xmlElement.HasAttribute("Spannung_2"))
        {
            entity.Spannung_2 = (float) ConvertTo(xmlElement.GetAttribute("Spannung_2"), typeof(float));
        }
        if (xmlElement.HasAttribute("Ausgangsspannung_2"))
        {
            entity.Ausgangsspannung_2 = (float) ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_2"), typeof(float));
        }
        if (xmlElement.HasAttribute("Leistung_3"))
        {
            entity.Leistung_3 = (float) ConvertTo(xmlElement.GetAttribute("Leistung_3"), typeof(float));
        }
        if (xmlElement.HasAttribute("Stromstaerke_3"))
        {
            entity.Stromstaerke_3 = (float) ConvertTo(xmlElement.GetAttribute("Stromstaerke_3"), typeof(float));
        }
        if (xmlElement.HasAttribute("Spannung_3"))
        {
            entity.Spannung_3 = (float) ConvertTo(xmlElement.GetAttribute("Spannung_3"), typeof(float));
        }
        if (xmlElement.HasAttribute("Ausgangsspannung_3"))
        {
            entity.Ausgangsspannung_3 = (float) ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_3"), typeof(float));
        }
        if (xmlElement.HasAttribute("Leistung_4"))
        {
            entity.Leistung_4 = (float) ConvertTo(xmlElement.GetAttribute("Leistung_4"), typeof(float));
        }
        if (xmlElement.HasAttribute("Stromstaerke_4"))
        {
            entity.Stromstaerke_4 = (float) ConvertTo(xmlElement.GetAttribute("Stromstaerke_4"), typeof(float));
        }
        if (xmlElement.HasAttribute("Spannung_4"))
        {
            entity.Spannung_4 = (float) ConvertTo(xmlElement.GetAttribute("Spannung_4"), typeof(float));
        }
        if (xmlElement.HasAttribute("Ausgangsspannung_4"))
        {
            entity.Ausgangsspannung_4 = (float) ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_4"), typeof(float));
        }
        // The three boolean attributes are optional like the rest, so a missing one leaves the
        // property at its default rather than false being read.
        if (xmlElement.HasAttribute("NatuerlAbsperrung"))
        {
            entity.NatuerlAbsperrung = (bool) ConvertTo(xmlElement.GetAttribute("NatuerlAbsperrung"), typeof(bool));
        }
        if (xmlElement.HasAttribute("AbgesperrtNetz"))
        {
            entity.AbgesperrtNetz = (bool) ConvertTo(xmlElement.GetAttribute("AbgesperrtNetz"), typeof(bool));
        }
        if (xmlElement.HasAttribute("Maschenweite"))
        {
            entity.Maschenweite = (float) ConvertTo(xmlElement.GetAttribute("Maschenweite"), typeof(float));
        }
        if (xmlElement.HasAttribute("AbgesperrtElektr"))
        {
            entity.AbgesperrtElektr = (bool) ConvertTo(xmlElement.GetAttribute("AbgesperrtElektr"), typeof(bool));
        }
        // Timestamp is read with no HasAttribute check, like every Deserialize method in this
        // file.
        entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        // Attached last, after all attributes are set, the same as Beifang, Besatzdaten,
        // BewAltersstruktur and Bild.
        m_provider.AttachEntity(entity, false);
        return entity;
    }
}
