/*
 * Reads and writes single entity types as XML elements, one attribute per property, for the
 * DataExchange format of this serializer. Each deserializer creates a fresh entity and reads the
 * required attributes unconditionally. It reads optional ones only when HasAttribute finds them,
 * converting each through ConvertTo, and then hands the entity to the provider with AttachEntity.
 * Each serializer mirrors this: required properties are always written, optional ones only when
 * they have a value, and the finished element is appended to the given parent node. Attachment
 * bytes do not go into the XML; they travel through the blob reader and writer, linked by a
 * generated key attribute.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v4;

using System;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

/// <summary>
/// Serializer for DataExchange FDA
/// </summary>
internal partial class XmlDataExchangeSerializer
{
    /// <summary>
    /// Shared by every partial part: entities are attached to it during reading, association
    /// targets are looked up through it, and its changes are accepted after writing.
    /// </summary>
    private readonly XmlDataProvider m_provider;
    private readonly XmlReaderSettings m_xmlSettings;
    private const string FILE_VERSION = "4";
    /// <summary>
    /// Written as the xmlns attribute on the DataExchange root by CreateXmlDoc.
    /// </summary>
    private const string XML_NAMESPACE = "http://schemas.fishdata.example/FDA/2017/01/DataExchange";

    /// <summary>
    /// Method to deserialize AndereMethodenDetails from XML element
    /// </summary>
    /// <param name="xmlElement">XML element which represents the AndereMethodenDetails</param>
    /// <param name="blobReader">Reader instance to read attachments</param>
    private AndereMethodenDetails DeserializeAndereMethodenDetails(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new AndereMethodenDetails();

        // A required attribute is read without a HasAttribute check. If it is missing,
        // GetAttribute returns an empty string and the conversion to int throws FormatException.
        entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        if (xmlElement.HasAttribute("FlussKm"))
        {
            // An absent optional attribute leaves the property as the new instance set it. A
            // present one is converted with the invariant culture, so "12.5" reads as 12.5.
            entity.FlussKm = (float)ConvertTo(xmlElement.GetAttribute("FlussKm"), typeof(float));
        }

        if (xmlElement.HasAttribute("XKoord"))
        {
            entity.XKoord = (double)ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double));
        }

        if (xmlElement.HasAttribute("YKoord"))
        {
            entity.YKoord = (double)ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double));
        }

        if (xmlElement.HasAttribute("LeineNr"))
        {
            // Strings go through Convert.ChangeType and come back unchanged. An attribute that is
            // present but empty gives an empty string, not null.
            entity.LeineNr = (string)ConvertTo(xmlElement.GetAttribute("LeineNr"), typeof(string));
        }

        if (xmlElement.HasAttribute("LeineLaenge"))
        {
            // Byte values come from Convert.ChangeType, so text outside 0 to 255 throws
            // OverflowException and text that is not an integer throws FormatException.
            entity.LeineLaenge = (byte)ConvertTo(xmlElement.GetAttribute("LeineLaenge"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Hakenzahl"))
        {
            entity.Hakenzahl = (byte)ConvertTo(xmlElement.GetAttribute("Hakenzahl"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Hakengroesse"))
        {
            entity.Hakengroesse = (byte)ConvertTo(xmlElement.GetAttribute("Hakengroesse"), typeof(byte));
        }

        if (xmlElement.HasAttribute("IdKoeder"))
        {
            entity.IdKoeder = (byte)ConvertTo(xmlElement.GetAttribute("IdKoeder"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Vorfachstaerke"))
        {
            entity.Vorfachstaerke = (float)ConvertTo(xmlElement.GetAttribute("Vorfachstaerke"), typeof(float));
        }

        if (xmlElement.HasAttribute("Faengigkeit"))
        {
            // Convert.ToBoolean accepts "true" or "false" in any letter case, but not "1" or "0".
            entity.Faengigkeit = (bool)ConvertTo(xmlElement.GetAttribute("Faengigkeit"), typeof(bool));
        }

        if (xmlElement.HasAttribute("VorfAbgerissen"))
        {
            entity.VorfAbgerissen = (byte)ConvertTo(xmlElement.GetAttribute("VorfAbgerissen"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Beginn"))
        {
            // Read with Unspecified kind, so a value written with the "s" pattern comes back
            // without time zone information.
            entity.Beginn = (DateTime)ConvertTo(xmlElement.GetAttribute("Beginn"), typeof(DateTime));
        }

        if (xmlElement.HasAttribute("Ende"))
        {
            entity.Ende = (DateTime)ConvertTo(xmlElement.GetAttribute("Ende"), typeof(DateTime));
        }

        if (xmlElement.HasAttribute("Expositionstiefe"))
        {
            entity.Expositionstiefe = (float)ConvertTo(xmlElement.GetAttribute("Expositionstiefe"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdUferseite"))
        {
            entity.IdUferseite = (string)ConvertTo(xmlElement.GetAttribute("IdUferseite"), typeof(string));
        }

        if (xmlElement.HasAttribute("MinAbstandUfer"))
        {
            entity.MinAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MinAbstandUfer"), typeof(float));
        }

        if (xmlElement.HasAttribute("MaxAbstandUfer"))
        {
            entity.MaxAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MaxAbstandUfer"), typeof(float));
        }

        // Timestamp is required. A missing attribute reads as an empty string, and Base64 decoding
        // turns that into an empty array rather than null.
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }

        // The entity is handed to the provider only after all its attributes are set. Every
        // deserializer in this file passes false as the second argument.
        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Method to serialize AndereMethodenDetails to XML element.
    /// </summary>
    /// <param name="xmlDoc">Current XML document</param>
    /// <param name="xmlNode">Node where to append serialized result</param>
    /// <param name="entity">AndereMethodenDetails to serialize</param>
    /// <param name="blobWriter">Writer instance to write attachments</param>
    private void SerializeAndereMethodenDetails(XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, AndereMethodenDetails entity, IBlobWriter blobWriter)
    {
        XmlElement xmlElementAndereMethodenDetails = xmlDoc.CreateElement("AndereMethodenDetails");
        
        // The key property is written on every call, and the optional ones below only when
        // HasValue or a null check passes, mirroring the HasAttribute checks on the reading side.
        xmlElementAndereMethodenDetails.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        if (entity.FlussKm.HasValue)
        {
            // The nullable float is boxed as a plain float, so ConvertToString formats it with the
            // invariant culture.
            xmlElementAndereMethodenDetails.SetAttribute("FlussKm", ConvertToString(entity.FlussKm));
        }

        if (entity.XKoord.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("XKoord", ConvertToString(entity.XKoord));
        }

        if (entity.YKoord.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("YKoord", ConvertToString(entity.YKoord));
        }

        if (entity.LeineNr != null)
        {
            xmlElementAndereMethodenDetails.SetAttribute("LeineNr", ConvertToString(entity.LeineNr));
        }

        if (entity.LeineLaenge.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("LeineLaenge", ConvertToString(entity.LeineLaenge));
        }

        if (entity.Hakenzahl.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Hakenzahl", ConvertToString(entity.Hakenzahl));
        }

        if (entity.Hakengroesse.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Hakengroesse", ConvertToString(entity.Hakengroesse));
        }

        if (entity.IdKoeder.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("IdKoeder", ConvertToString(entity.IdKoeder));
        }

        if (entity.Vorfachstaerke.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Vorfachstaerke", ConvertToString(entity.Vorfachstaerke));
        }

        if (entity.Faengigkeit.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Faengigkeit", ConvertToString(entity.Faengigkeit));
        }

        if (entity.VorfAbgerissen.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("VorfAbgerissen", ConvertToString(entity.VorfAbgerissen));
        }

        if (entity.Beginn.HasValue)
        {
            // The "s" pattern keeps whole seconds only, so milliseconds and the DateTime kind are
            // lost on a write and read round trip.
            xmlElementAndereMethodenDetails.SetAttribute("Beginn", ConvertToString(entity.Beginn));
        }

        if (entity.Ende.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Ende", ConvertToString(entity.Ende));
        }

        if (entity.Expositionstiefe.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Expositionstiefe", ConvertToString(entity.Expositionstiefe));
        }

        if (entity.IdUferseite != null)
        {
            xmlElementAndereMethodenDetails.SetAttribute("IdUferseite", ConvertToString(entity.IdUferseite));
        }

        if (entity.MinAbstandUfer.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("MinAbstandUfer", ConvertToString(entity.MinAbstandUfer));
        }

        if (entity.MaxAbstandUfer.HasValue)
        {
            xmlElementAndereMethodenDetails.SetAttribute("MaxAbstandUfer", ConvertToString(entity.MaxAbstandUfer));
        }

        // Timestamp is written whether or not it holds data; an empty array becomes an empty
        // Base64 string.
        xmlElementAndereMethodenDetails.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        if (entity.Bemerkung != null)
        {
            xmlElementAndereMethodenDetails.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        xmlNode.AppendChild(xmlElementAndereMethodenDetails);
    }

    /// <summary>
    /// Method to deserialize AufnahmeAnhang from XML element
    /// </summary>
    /// <param name="xmlElement">XML element which represents the AufnahmeAnhang</param>
    /// <param name="blobReader">Reader instance to read attachments</param>
    private AufnahmeAnhang DeserializeAufnahmeAnhang(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new AufnahmeAnhang();

        // IdAnhang, Filename, the blob key and Timestamp are all required here; none has a
        // HasAttribute check.
        entity.IdAnhang = (int)ConvertTo(xmlElement.GetAttribute("IdAnhang"), typeof(int));
        entity.Filename = (string)ConvertTo(xmlElement.GetAttribute("Filename"), typeof(string));
        // The bytes come from the blob reader, addressed by entity name, property name and the key
        // stored in BinaryKey, which the serializer creates.
        entity.Binary = blobReader.GetBlob("AufnahmeAnhang", "Binary", (string)ConvertTo(xmlElement.GetAttribute("BinaryKey"), typeof(string)));
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Method to serialize AufnahmeAnhang to XML element.
    /// </summary>
    /// <param name="xmlDoc">Current XML document</param>
    /// <param name="xmlNode">Node where to append serialized result</param>
    /// <param name="entity">AufnahmeAnhang to serialize</param>
    /// <param name="blobWriter">Writer instance to write attachments</param>
    private void SerializeAufnahmeAnhang(XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, AufnahmeAnhang entity, IBlobWriter blobWriter)
    {
        XmlElement xmlElementAufnahmeAnhang = xmlDoc.CreateElement("AufnahmeAnhang");
        
        xmlElementAufnahmeAnhang.SetAttribute("IdAnhang", ConvertToString(entity.IdAnhang));
        xmlElementAufnahmeAnhang.SetAttribute("Filename", ConvertToString(entity.Filename));
        // A new GUID is made on every write, so writing the same attachment twice stores it under
        // two different keys. The key joins the blob store entry to the BinaryKey attribute.
        var idBinary = Guid.NewGuid().ToString();
        // The content type passed is "application/pdf" for every attachment, whatever Filename
        // holds.
        blobWriter.SetBlob("AufnahmeAnhang", "Binary", idBinary, entity.Binary, "application/pdf");
        xmlElementAufnahmeAnhang.SetAttribute("BinaryKey", idBinary);
        xmlElementAufnahmeAnhang.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        xmlNode.AppendChild(xmlElementAufnahmeAnhang);
    }

    /// <summary>
    /// Method to deserialize AufnahmeChemie from XML element
    /// </summary>
    /// <param name="xmlElement">XML element which represents the AufnahmeChemie</param>
    /// <param name="blobReader">Reader instance to read attachments</param>
    private AufnahmeChemie DeserializeAufnahmeChemie(XmlElement xmlElement, IBlobReader blobReader)
    {
        var entity = new AufnahmeChemie();

        // Only IdAufnahme is required. All measured values are optional floats, except
        // IdWasserGuete, which is a byte. This type has no Timestamp.
        entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        if (xmlElement.HasAttribute("IdWasserGuete"))
        {
            entity.IdWasserGuete = (byte)ConvertTo(xmlElement.GetAttribute("IdWasserGuete"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Lufttemperatur"))
        {
            entity.Lufttemperatur = (float)ConvertTo(xmlElement.GetAttribute("Lufttemperatur"), typeof(float));
        }

        if (xmlElement.HasAttribute("LufttemperaturJan"))
        {
            entity.LufttemperaturJan = (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJan"), typeof(float));
        }

        if (xmlElement.HasAttribute("LufttemperaturJuli"))
        {
            entity.LufttemperaturJuli = (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJuli"), typeof(float));
        }

        if (xmlElement.HasAttribute("pH"))
        {
            entity.pH = (float)ConvertTo(xmlElement.GetAttribute("pH"), typeof(float));
        }

        if (xmlElement.HasAttribute("Leitfaehigkeit"))
        {
            entity.Leitfaehigkeit = (float)ConvertTo(xmlElement.GetAttribute("Leitfaehigkeit"), typeof(float));
        }

        if (xmlElement.HasAttribute("Phosphor"))
        {
            entity.Phosphor = (float)ConvertTo(xmlElement.GetAttribute("Phosphor"), typeof(float));
        }

        if (xmlElement.HasAttribute("BSB5"))
        {
            entity.BSB5 = (float)ConvertTo(xmlElement.GetAttribute("BSB5"), typeof(float));
        }

        if (xmlElement.HasAttribute("SBV"))
        {
            entity.SBV = (float)ConvertTo(xmlElement.GetAttribute("SBV"), typeof(float));
        }

        if (xmlElement.HasAttribute("Ammonium"))
        {
            entity.Ammonium = (float)ConvertTo(xmlElement.GetAttribute("Ammonium"), typeof(float));
        }

        if (xmlElement.HasAttribute("WasserTemperatur"))
        {
            entity.WasserTemperatur = (float)ConvertTo(xmlElement.GetAttribute("WasserTemperatur"), typeof(float));
        }


        // Attached without any association lookup, so nothing else needs to be loaded first.
        m_provider.AttachEntity(entity, false);

        return entity;
    }

    /// <summary>
    /// Method to serialize AufnahmeChemie to XML element.
    /// </summary>
    /// <param name="xmlDoc">Current XML document</param>
    /// <param name="xmlNode">Node where to append serialized result</param>
    /// <param name="entity">AufnahmeChemie to serialize</param>
    /// <param name="blobWriter">Writer instance to write attachments</param>
    private void SerializeAufnahmeChemie(XmlDocument xmlDoc, System.Xml.XmlNode xmlNode, AufnahmeChemie entity, IBlobWriter blobWriter)
    {
        XmlElement xmlElementAufnahmeChemie = xmlDoc.CreateElement("AufnahmeChemie");
        
        // IdAufnahme is the only attribute that is always written. The others match the optional
        // reads of DeserializeAufnahmeChemie one to one.
        xmlElementAufnahmeChemie.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        if (entity.IdWasserGuete.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("IdWasserGuete", ConvertToString(entity.IdWasserGuete));
        }

        if (entity.Lufttemperatur.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("Lufttemperatur", ConvertToString(entity.Lufttemperatur));
        }

        if (entity.LufttemperaturJan.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("LufttemperaturJan", ConvertToString(entity.LufttemperaturJan));
        }

        if (entity.LufttemperaturJuli.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("LufttemperaturJuli", ConvertToString(entity.LufttemperaturJuli));
        }

        if (entity.pH.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("pH", ConvertToString(entity.pH));
        }

        if (entity.Leitfaehigkeit.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("Leitfaehigkeit", ConvertToString(entity.Leitfaehigkeit));
        }

        if (entity.Phosphor.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("Phosphor", ConvertToString(entity.Phosphor));
        }

        if (entity.BSB5.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("BSB5", ConvertToString(entity.BSB5));
        }

        if (entity.SBV.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("SBV", ConvertToString(entity.SBV));
        }

        if (entity.Ammonium.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("Ammonium", ConvertToString(entity.Ammonium));
        }

        if (entity.WasserTemperatur.HasValue)
        {
            xmlElementAufnahmeChemie.SetAttribute("WasserTemperatur", ConvertToString(entity.WasserTemperatur));
        }

        xmlNode.AppendChild(xmlElementAufnahmeChemie);
    }

    /// <summary>
    /// Method to deserialize AufnahmeDetails from XML element
    /// </summary>
    /// <param name="xmlElement">XML element which represents the AufnahmeDetails</param>
    /// <param name="blobReader">Reader instance to read attachments</param>
    private AufnahmeDetails DeserializeAufnahmeDetails(XmlElement xmlElement, IBlobReader blobReader)
    {
        // Besides IdAufnahme, the flags BerichtGesendet, Berechnet, Bewertet, BewertetEFI,
        // DSKontrolliert, Datenschutz and BerichtNeuerstellen are read unconditionally. If any of
        // them is missing, Convert.ToBoolean fails on the empty string.
        var entity = new AufnahmeDetails();

        entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        if (xmlElement.HasAttribute("IdMaxWassertiefe"))
        {
            entity.IdMaxWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMaxWassertiefe"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Niederschlag"))
        {
            entity.Niederschlag = (string)ConvertTo(xmlElement.GetAttribute("Niederschlag"), typeof(string));
        }

        if (xmlElement.HasAttribute("Windstaerke"))
        {
            entity.Windstaerke = (string)ConvertTo(xmlElement.GetAttribute("Windstaerke"), typeof(string));
        }

        entity.BerichtGesendet = (bool)ConvertTo(xmlElement.GetAttribute("BerichtGesendet"), typeof(bool));
        if (xmlElement.HasAttribute("Bewoelkung"))
        {
            entity.Bewoelkung = (string)ConvertTo(xmlElement.GetAttribute("Bewoelkung"), typeof(string));
        }

        if (xmlElement.HasAttribute("FRevier"))
        {
            entity.FRevier = (string)ConvertTo(xmlElement.GetAttribute("FRevier"), typeof(string));
        }

        if (xmlElement.HasAttribute("ShannonWiener"))
        {
            entity.ShannonWiener = (double)ConvertTo(xmlElement.GetAttribute("ShannonWiener"), typeof(double));
        }

        if (xmlElement.HasAttribute("Verein"))
        {
            entity.Verein = (string)ConvertTo(xmlElement.GetAttribute("Verein"), typeof(string));
        }

        if (xmlElement.HasAttribute("IdMittlWassertiefe"))
        {
            entity.IdMittlWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMittlWassertiefe"), typeof(byte));
        }

        if (xmlElement.HasAttribute("IdTruebung"))
        {
            entity.IdTruebung = (byte)ConvertTo(xmlElement.GetAttribute("IdTruebung"), typeof(byte));
        }

        if (xmlElement.HasAttribute("JahrNeuVerpachtung"))
        {
            entity.JahrNeuVerpachtung = (string)ConvertTo(xmlElement.GetAttribute("JahrNeuVerpachtung"), typeof(string));
        }

        if (xmlElement.HasAttribute("IdAktFischRegion"))
        {
            entity.IdAktFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdAktFischRegion"), typeof(byte));
        }

        if (xmlElement.HasAttribute("AktBreite"))
        {
            entity.AktBreite = (float)ConvertTo(xmlElement.GetAttribute("AktBreite"), typeof(float));
        }

        if (xmlElement.HasAttribute("AktFischRegBem"))
        {
            entity.AktFischRegBem = (string)ConvertTo(xmlElement.GetAttribute("AktFischRegBem"), typeof(string));
        }

        if (xmlElement.HasAttribute("WeitergabeFDB"))
        {
            // WeitergabeFDB and Freigegeben are the only flags read as optional.
            entity.WeitergabeFDB = (bool)ConvertTo(xmlElement.GetAttribute("WeitergabeFDB"), typeof(bool));
        }

        if (xmlElement.HasAttribute("BenetzteBreite"))
        {
            entity.BenetzteBreite = (float)ConvertTo(xmlElement.GetAttribute("BenetzteBreite"), typeof(float));
        }

        if (xmlElement.HasAttribute("Sichttiefe"))
        {
            entity.Sichttiefe = (float)ConvertTo(xmlElement.GetAttribute("Sichttiefe"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdWasserFuehrung"))
        {
            entity.IdWasserFuehrung = (string)ConvertTo(xmlElement.GetAttribute("IdWasserFuehrung"), typeof(string));
        }

        if (xmlElement.HasAttribute("Aequitaet"))
        {
            entity.Aequitaet = (double)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(double));
        }

        if (xmlElement.HasAttribute("HyAkBioAbweichung"))
        {
            entity.HyAkBioAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkBioAbweichung"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdBefischbarkeit"))
        {
            entity.IdBefischbarkeit = (byte)ConvertTo(xmlElement.GetAttribute("IdBefischbarkeit"), typeof(byte));
        }

        if (xmlElement.HasAttribute("FRIgesamt"))
        {
            entity.FRIgesamt = (double)ConvertTo(xmlElement.GetAttribute("FRIgesamt"), typeof(double));
        }

        if (xmlElement.HasAttribute("IdDatenquelle"))
        {
            // Short values go through Convert.ChangeType, so text outside -32768 to 32767 throws
            // OverflowException.
            entity.IdDatenquelle = (short)ConvertTo(xmlElement.GetAttribute("IdDatenquelle"), typeof(short));
        }

        if (xmlElement.HasAttribute("HyAkBiomasse"))
        {
            entity.HyAkBiomasse = (float)ConvertTo(xmlElement.GetAttribute("HyAkBiomasse"), typeof(float));
        }

        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }

        entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
        if (xmlElement.HasAttribute("DiskussionBAWIGF"))
        {
            entity.DiskussionBAWIGF = (string)ConvertTo(xmlElement.GetAttribute("DiskussionBAWIGF"), typeof(string));
        }

        entity.Bewertet = (bool)ConvertTo(xmlElement.GetAttribute("Bewertet"), typeof(bool));
        if (xmlElement.HasAttribute("IdFDAFDBAuftraggeber"))
        {
            entity.IdFDAFDBAuftraggeber = (short)ConvertTo(xmlElement.GetAttribute("IdFDAFDBAuftraggeber"), typeof(short));
        }

        entity.BewertetEFI = (bool)ConvertTo(xmlElement.GetAttribute("BewertetEFI"), typeof(bool));
        if (xmlElement.HasAttribute("Freigegeben"))
        {
            entity.Freigegeben = (bool)ConvertTo(xmlElement.GetAttribute("Freigegeben"), typeof(bool));
        }

        if (xmlElement.HasAttribute("DiskussionBearbeiter"))
        {
            entity.DiskussionBearbeiter = (string)ConvertTo(xmlElement.GetAttribute("DiskussionBearbeiter"), typeof(string));
        }

        entity.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));
        if (xmlElement.HasAttribute("HyAkAbuAbweichung"))
        {
            entity.HyAkAbuAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbuAbweichung"), typeof(float));
        }

        if (xmlElement.HasAttribute("KommentarSchaetzung"))
        {
            entity.KommentarSchaetzung = (string)ConvertTo(xmlElement.GetAttribute("KommentarSchaetzung"), typeof(string));
        }

        entity.Datenschutz = (bool)ConvertTo(xmlElement.GetAttribute("Datenschutz"), typeof(bool));
        if (xmlElement.HasAttribute("WRRLGesamt"))
        {
            entity.WRRLGesamt = (float)ConvertTo(xmlElement.GetAttribute("WRRLGesamt"), typeof(float));
        }

        if (xmlElement.HasAttribute("HyAkAbundanz"))
        {
            entity.HyAkAbundanz = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbundanz"), typeof(float));
        }

        if (xmlElement.HasAttribute("WRRLPhytoBenthos"))
        {
            entity.WRRLPhytoBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLPhytoBenthos"), typeof(float));
        }

        if (xmlElement.HasAttribute("SchaetzungZustand"))
        {
            entity.SchaetzungZustand = (float)ConvertTo(xmlElement.GetAttribute("SchaetzungZustand"), typeof(float));
        }

        if (xmlElement.HasAttribute("WRRLMakroZooBenthos"))
        {
            entity.WRRLMakroZooBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroZooBenthos"), typeof(float));
        }

        if (xmlElement.HasAttribute("WRRLChemie"))
        {
            entity.WRRLChemie = (float)ConvertTo(xmlElement.GetAttribute("WRRLChemie"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdErhebungsGrund"))
        {
            entity.IdErhebungsGrund = (short)ConvertTo(xmlElement.GetAttribute("IdErhebungsGrund"), typeof(short));
        }

        if (xmlElement.HasAttribute("WRRLMakroPhyten"))
        {
            entity.WRRLMakroPhyten = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroPhyten"), typeof(float));
        }

        if (xmlElement.HasAttribute("BemerkungIntern"))
        {
            entity.BemerkungIntern = (string)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
        }

        if (xmlElement.HasAttribute("FIAfinalBegruendung"))
        {
            entity.FIAfinalBegruendung = (string)ConvertTo(xmlElement.GetAttribute("FIAfinalBegruendung"), typeof(string));
        }

        entity.BerichtNeuerstellen = (bool)ConvertTo(xmlElement.GetAttribute("BerichtNeuerstellen"), typeof(bool));
        if (xmlElement.HasAttribute("TransferAG"))
        {
            // Transfer times are optional and read with Unspecified kind, like the other DateTime
            // attributes.
            entity.TransferAG = (DateTime)ConvertTo(xmlElement.GetAttribute("TransferAG"), typeof(DateTime));
        }

        if (xmlElement.HasAttribute("TransferIGF"))
        {
            entity.TransferIGF = (DateTime)ConvertTo(xmlElement.GetAttribute("TransferIGF"), typeof(DateTime));
        }


        // Unlike AndereMethodenDetails, no Timestamp is read before the entity is attached.
        m_provider.AttachEntity(entity, false);

        return entity;
    }
}
