/*
 * Converts three record types to and from XML elements whose attributes match their properties one
 * to one, inside a serializer class split across partial files. Each Deserialize method reads an
 * element's attributes and converts the text through ConvertTo into each property's underlying
 * type. It then hands the finished object to the shared data provider through AttachEntity. Each
 * Serialize method does the reverse through ConvertToString and appends a new element under the
 * caller's node. Non-nullable properties are always read and always written, while nullable ones
 * travel only when present, so an absent attribute and a null property correspond in both
 * directions.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2;

internal partial class XmlDataExchangeSerializer
{
    /// <summary>
    /// Data provider used by the Deserialize methods here: each entity they build is passed to its
    /// AttachEntity once all of its attributes have been copied. The Serialize methods here do not
    /// use it. Being readonly, the reference stays the same for the life of this serializer.
    /// </summary>
    readonly XmlDataProvider m_provider;
    /// <summary>
    /// Reader settings object created together with the serializer; the field is readonly, so the
    /// reference cannot be replaced, though the instance's own properties can still be changed.
    /// </summary>
    readonly XmlReaderSettings m_xmlSettings = new ();

    /// <summary>
    /// Builds an AndereMethodenDetails from one element. IdBefischung and Timestamp are read
    /// unconditionally, and the other eighteen attributes are copied only when present, so a
    /// property whose attribute is missing keeps the value the new object starts with. For example,
    /// an element carrying only IdBefischung, Timestamp and Beginn assigns exactly those three
    /// properties.
    /// </summary>
    AndereMethodenDetails DeserializeAndereMethodenDetails(XmlElement xmlElement)
    {
        //<AndereMethodenDetails IdBefischung="" FlussKm="" XKoord="" YKoord="" LeineNr="" LeineLaenge="" Hakenzahl="" Hakengroesse="" IdKoeder="" Vorfachstaerke="" Faengigkeit="" VorfAbgerissen="" Beginn="" Ende="" Expositionstiefe="" IdUferseite="" MinAbstandUfer="" MaxAbstandUfer="" Timestamp="" Bemerkung="" />
        var result = new AndereMethodenDetails();
        // Required key, read without a HasAttribute check. The result is unboxed straight into a
        // non-nullable Int32, so if ConvertTo returns null for this text the cast throws a
        // NullReferenceException and nothing is attached.
        result.IdBefischung = (Int32)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(Int32));
        // Optional attributes all follow one pattern. HasAttribute guards the read, and typeof
        // names the underlying type (Single rather than Single?). The boxed result is then unboxed
        // into the nullable property, which C# permits, so a null from ConvertTo leaves the
        // property null instead of throwing.
        if(xmlElement.HasAttribute("FlussKm"))
        {
            result.FlussKm = (Single?)ConvertTo(xmlElement.GetAttribute("FlussKm"), typeof(Single));
        }
        if(xmlElement.HasAttribute("XKoord"))
        {
            // XKoord and YKoord are converted as Double while FlussKm uses Single. The typeof
            // argument and the cast must name the same type: unboxing a boxed float into Double?
            // throws InvalidCastException, so change both together.
            result.XKoord = (Double?)ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(Double));
        }
        if(xmlElement.HasAttribute("YKoord"))
        {
            result.YKoord = (Double?)ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(Double));
        }
        if(xmlElement.HasAttribute("LeineNr"))
        {
            // Reference-type properties such as LeineNr use a plain String cast, which accepts a
            // null conversion result without error.
            result.LeineNr = (String)ConvertTo(xmlElement.GetAttribute("LeineNr"), typeof(String));
        }
        if(xmlElement.HasAttribute("LeineLaenge"))
        {
            result.LeineLaenge = (Byte?)ConvertTo(xmlElement.GetAttribute("LeineLaenge"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Hakenzahl"))
        {
            result.Hakenzahl = (Byte?)ConvertTo(xmlElement.GetAttribute("Hakenzahl"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Hakengroesse"))
        {
            result.Hakengroesse = (Byte?)ConvertTo(xmlElement.GetAttribute("Hakengroesse"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("IdKoeder"))
        {
            result.IdKoeder = (Byte?)ConvertTo(xmlElement.GetAttribute("IdKoeder"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Vorfachstaerke"))
        {
            result.Vorfachstaerke = (Single?)ConvertTo(xmlElement.GetAttribute("Vorfachstaerke"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Faengigkeit"))
        {
            // Faengigkeit is a nullable Boolean. A present attribute yields true or false, an
            // absent one leaves the property unassigned, and the serializer writes the value back
            // for both true and false.
            result.Faengigkeit = (Boolean?)ConvertTo(xmlElement.GetAttribute("Faengigkeit"), typeof(Boolean));
        }
        if(xmlElement.HasAttribute("VorfAbgerissen"))
        {
            result.VorfAbgerissen = (Byte?)ConvertTo(xmlElement.GetAttribute("VorfAbgerissen"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Beginn"))
        {
            // Beginn and Ende are read independently, each on its own presence check; nothing here
            // compares them or requires both to be present.
            result.Beginn = (DateTime?)ConvertTo(xmlElement.GetAttribute("Beginn"), typeof(DateTime));
        }
        if(xmlElement.HasAttribute("Ende"))
        {
            result.Ende = (DateTime?)ConvertTo(xmlElement.GetAttribute("Ende"), typeof(DateTime));
        }
        if(xmlElement.HasAttribute("Expositionstiefe"))
        {
            result.Expositionstiefe = (Single?)ConvertTo(xmlElement.GetAttribute("Expositionstiefe"), typeof(Single));
        }
        if(xmlElement.HasAttribute("IdUferseite"))
        {
            result.IdUferseite = (String)ConvertTo(xmlElement.GetAttribute("IdUferseite"), typeof(String));
        }
        if(xmlElement.HasAttribute("MinAbstandUfer"))
        {
            result.MinAbstandUfer = (Single?)ConvertTo(xmlElement.GetAttribute("MinAbstandUfer"), typeof(Single));
        }
        if(xmlElement.HasAttribute("MaxAbstandUfer"))
        {
            result.MaxAbstandUfer = (Single?)ConvertTo(xmlElement.GetAttribute("MaxAbstandUfer"), typeof(Single));
        }
        // Timestamp is the second required attribute and is read as a byte array without a
        // presence check. Because Byte[] is a reference type, this cast tolerates a null
        // conversion result rather than throwing as the Int32 key does.
        result.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
        if(xmlElement.HasAttribute("Bemerkung"))
        {
            result.Bemerkung = (String)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
        }

        // Attaching comes last, after every assignment, so the provider receives the fully
        // populated object. An exception from any earlier conversion leaves nothing attached. The
        // recursive argument is passed as false.
        m_provider.AttachEntity(result, recursive:false);
        return result;
    }

    /// <summary>
    /// Writes the entity as a new AndereMethodenDetails element under xmlNode, mirroring the
    /// reader. IdBefischung and Timestamp are always written and the rest only when non-null, so
    /// reading the produced element back assigns the same set of properties. AppendChild rejects a
    /// node created by a different document, so xmlNode must belong to xmlDoc.
    /// </summary>
    void SerializeAndereMethodenDetails(XmlDocument xmlDoc, XmlNode xmlNode, AndereMethodenDetails entity)
    {
        var xmlEntity = xmlDoc.CreateElement("AndereMethodenDetails");
        // The non-nullable key is written with no check, so every produced element carries the
        // IdBefischung attribute that the reader requires.
        xmlEntity.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        // Null values are skipped rather than written, which keeps the attribute absent so the
        // reader's HasAttribute check leaves the property unset. Example: FlussKm null and XKoord
        // set produce an XKoord attribute and no FlussKm attribute.
        if(entity.FlussKm != null)
        {
            xmlEntity.SetAttribute("FlussKm", ConvertToString(entity.FlussKm));
        }
        if(entity.XKoord != null)
        {
            xmlEntity.SetAttribute("XKoord", ConvertToString(entity.XKoord));
        }
        if(entity.YKoord != null)
        {
            xmlEntity.SetAttribute("YKoord", ConvertToString(entity.YKoord));
        }
        if(entity.LeineNr != null)
        {
            xmlEntity.SetAttribute("LeineNr", ConvertToString(entity.LeineNr));
        }
        if(entity.LeineLaenge != null)
        {
            xmlEntity.SetAttribute("LeineLaenge", ConvertToString(entity.LeineLaenge));
        }
        if(entity.Hakenzahl != null)
        {
            xmlEntity.SetAttribute("Hakenzahl", ConvertToString(entity.Hakenzahl));
        }
        if(entity.Hakengroesse != null)
        {
            xmlEntity.SetAttribute("Hakengroesse", ConvertToString(entity.Hakengroesse));
        }
        if(entity.IdKoeder != null)
        {
            xmlEntity.SetAttribute("IdKoeder", ConvertToString(entity.IdKoeder));
        }
        if(entity.Vorfachstaerke != null)
        {
            xmlEntity.SetAttribute("Vorfachstaerke", ConvertToString(entity.Vorfachstaerke));
        }
        if(entity.Faengigkeit != null)
        {
            // A Faengigkeit of false is not null and is therefore written; only a missing value
            // omits the attribute.
            xmlEntity.SetAttribute("Faengigkeit", ConvertToString(entity.Faengigkeit));
        }
        if(entity.VorfAbgerissen != null)
        {
            xmlEntity.SetAttribute("VorfAbgerissen", ConvertToString(entity.VorfAbgerissen));
        }
        if(entity.Beginn != null)
        {
            xmlEntity.SetAttribute("Beginn", ConvertToString(entity.Beginn));
        }
        if(entity.Ende != null)
        {
            xmlEntity.SetAttribute("Ende", ConvertToString(entity.Ende));
        }
        if(entity.Expositionstiefe != null)
        {
            xmlEntity.SetAttribute("Expositionstiefe", ConvertToString(entity.Expositionstiefe));
        }
        if(entity.IdUferseite != null)
        {
            xmlEntity.SetAttribute("IdUferseite", ConvertToString(entity.IdUferseite));
        }
        if(entity.MinAbstandUfer != null)
        {
            xmlEntity.SetAttribute("MinAbstandUfer", ConvertToString(entity.MinAbstandUfer));
        }
        if(entity.MaxAbstandUfer != null)
        {
            xmlEntity.SetAttribute("MaxAbstandUfer", ConvertToString(entity.MaxAbstandUfer));
        }
        // Timestamp is written unconditionally, matching the reader, which reads it without a
        // presence check.
        xmlEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        if(entity.Bemerkung != null)
        {
            xmlEntity.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        // The element is appended only after all attributes are set, so the caller's node never
        // holds a partly filled element when a conversion throws.
        xmlNode.AppendChild(xmlEntity);
    }

    /// <summary>
    /// Builds an AufnahmeChemie the same way, with IdAufnahme required and the eleven measurement
    /// attributes optional. For an element with only IdAufnahme and pH, those two properties are
    /// assigned and the other ten keep the values the constructor gave them.
    /// </summary>
    AufnahmeChemie DeserializeAufnahmeChemie(XmlElement xmlElement)
    {
        //<AufnahmeChemie IdAufnahme="" IdWasserGuete="" Lufttemperatur="" LufttemperaturJan="" LufttemperaturJuli="" pH="" Leitfaehigkeit="" Phosphor="" BSB5="" SBV="" Ammonium="" WasserTemperatur="" />
        var result = new AufnahmeChemie();
        // IdAufnahme is the only attribute here read without a presence check, and the Int32
        // unboxing throws if the conversion yields null.
        result.IdAufnahme = (Int32)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(Int32));
        if(xmlElement.HasAttribute("IdWasserGuete"))
        {
            // IdWasserGuete is converted as Byte, so the boxed value must be a byte for the Byte?
            // unboxing to succeed. Every other optional attribute of this element uses Single.
            result.IdWasserGuete = (Byte?)ConvertTo(xmlElement.GetAttribute("IdWasserGuete"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Lufttemperatur"))
        {
            result.Lufttemperatur = (Single?)ConvertTo(xmlElement.GetAttribute("Lufttemperatur"), typeof(Single));
        }
        if(xmlElement.HasAttribute("LufttemperaturJan"))
        {
            result.LufttemperaturJan = (Single?)ConvertTo(xmlElement.GetAttribute("LufttemperaturJan"), typeof(Single));
        }
        if(xmlElement.HasAttribute("LufttemperaturJuli"))
        {
            result.LufttemperaturJuli = (Single?)ConvertTo(xmlElement.GetAttribute("LufttemperaturJuli"), typeof(Single));
        }
        if(xmlElement.HasAttribute("pH"))
        {
            // XML attribute names are case-sensitive, so an attribute spelled with different case
            // counts as absent and pH is not assigned.
            result.pH = (Single?)ConvertTo(xmlElement.GetAttribute("pH"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Leitfaehigkeit"))
        {
            result.Leitfaehigkeit = (Single?)ConvertTo(xmlElement.GetAttribute("Leitfaehigkeit"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Phosphor"))
        {
            result.Phosphor = (Single?)ConvertTo(xmlElement.GetAttribute("Phosphor"), typeof(Single));
        }
        if(xmlElement.HasAttribute("BSB5"))
        {
            result.BSB5 = (Single?)ConvertTo(xmlElement.GetAttribute("BSB5"), typeof(Single));
        }
        if(xmlElement.HasAttribute("SBV"))
        {
            result.SBV = (Single?)ConvertTo(xmlElement.GetAttribute("SBV"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Ammonium"))
        {
            result.Ammonium = (Single?)ConvertTo(xmlElement.GetAttribute("Ammonium"), typeof(Single));
        }
        if(xmlElement.HasAttribute("WasserTemperatur"))
        {
            result.WasserTemperatur = (Single?)ConvertTo(xmlElement.GetAttribute("WasserTemperatur"), typeof(Single));
        }

        // Attached with recursive set to false, only after the last optional attribute has been
        // processed, matching the other readers.
        m_provider.AttachEntity(result, recursive:false);
        return result;
    }

    /// <summary>
    /// Writes an AufnahmeChemie element under xmlNode, the inverse of DeserializeAufnahmeChemie.
    /// IdAufnahme is always written and each measurement only when it has a value. With pH set and
    /// everything else null, the element gets exactly the IdAufnahme and pH attributes.
    /// </summary>
    void SerializeAufnahmeChemie(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeChemie entity)
    {
        var xmlEntity = xmlDoc.CreateElement("AufnahmeChemie");
        // Always written, so the reader's unconditional IdAufnahme read finds it.
        xmlEntity.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        if(entity.IdWasserGuete != null)
        {
            xmlEntity.SetAttribute("IdWasserGuete", ConvertToString(entity.IdWasserGuete));
        }
        if(entity.Lufttemperatur != null)
        {
            xmlEntity.SetAttribute("Lufttemperatur", ConvertToString(entity.Lufttemperatur));
        }
        if(entity.LufttemperaturJan != null)
        {
            xmlEntity.SetAttribute("LufttemperaturJan", ConvertToString(entity.LufttemperaturJan));
        }
        if(entity.LufttemperaturJuli != null)
        {
            xmlEntity.SetAttribute("LufttemperaturJuli", ConvertToString(entity.LufttemperaturJuli));
        }
        if(entity.pH != null)
        {
            xmlEntity.SetAttribute("pH", ConvertToString(entity.pH));
        }
        if(entity.Leitfaehigkeit != null)
        {
            xmlEntity.SetAttribute("Leitfaehigkeit", ConvertToString(entity.Leitfaehigkeit));
        }
        if(entity.Phosphor != null)
        {
            xmlEntity.SetAttribute("Phosphor", ConvertToString(entity.Phosphor));
        }
        if(entity.BSB5 != null)
        {
            xmlEntity.SetAttribute("BSB5", ConvertToString(entity.BSB5));
        }
        if(entity.SBV != null)
        {
            xmlEntity.SetAttribute("SBV", ConvertToString(entity.SBV));
        }
        if(entity.Ammonium != null)
        {
            xmlEntity.SetAttribute("Ammonium", ConvertToString(entity.Ammonium));
        }
        if(entity.WasserTemperatur != null)
        {
            xmlEntity.SetAttribute("WasserTemperatur", ConvertToString(entity.WasserTemperatur));
        }

        // Appending last keeps a failed conversion from leaving a half-built element in the
        // caller's tree.
        xmlNode.AppendChild(xmlEntity);
    }

    /// <summary>
    /// Builds an AufnahmeDetails, the widest of the three records. Seven attributes are read
    /// without a presence check: IdAufnahme and the non-nullable flags BerichtGesendet, Berechnet,
    /// Bewertet, BewertetEFI, DSKontrolliert and Datenschutz. The remaining forty are optional.
    /// Required and optional reads are interleaved in attribute order rather than grouped.
    /// </summary>
    AufnahmeDetails DeserializeAufnahmeDetails(XmlElement xmlElement)
    {
        //<AufnahmeDetails IdAufnahme="" IdMaxWassertiefe="" Niederschlag="" Windstaerke="" BerichtGesendet="" Bewoelkung="" FRevier="" ShannonWiener="" Verein="" IdMittlWassertiefe="" IdTruebung="" JahrNeuVerpachtung="" IdAktFischRegion="" AktBreite="" AktFischRegBem="" WeitergabeFDB="" BenetzteBreite="" Sichttiefe="" IdWasserFuehrung="" Aequitaet="" HyAkBioAbweichung="" IdBefischbarkeit="" FRIgesamt="" IdDatenquelle="" HyAkBiomasse="" Bemerkung="" Berechnet="" DiskussionBAWIGF="" Bewertet="" IdFDAFDBAuftraggeber="" BewertetEFI="" Freigegeben="" DiskussionBearbeiter="" DSKontrolliert="" HyAkAbuAbweichung="" KommentarSchaetzung="" Datenschutz="" WRRLGesamt="" HyAkAbundanz="" WRRLPhytoBenthos="" SchaetzungZustand="" WRRLMakroZooBenthos="" WRRLChemie="" IdErhebungsGrund="" WRRLMakroPhyten="" BemerkungIntern="" FIAfinalBegruendung="" />
        var result = new AufnahmeDetails();
        result.IdAufnahme = (Int32)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(Int32));
        if(xmlElement.HasAttribute("IdMaxWassertiefe"))
        {
            result.IdMaxWassertiefe = (Byte?)ConvertTo(xmlElement.GetAttribute("IdMaxWassertiefe"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("Niederschlag"))
        {
            result.Niederschlag = (String)ConvertTo(xmlElement.GetAttribute("Niederschlag"), typeof(String));
        }
        if(xmlElement.HasAttribute("Windstaerke"))
        {
            result.Windstaerke = (String)ConvertTo(xmlElement.GetAttribute("Windstaerke"), typeof(String));
        }
        // BerichtGesendet is a non-nullable Boolean unboxed into bool with no presence check, so a
        // null conversion result throws here instead of leaving the property unset.
        result.BerichtGesendet = (Boolean)ConvertTo(xmlElement.GetAttribute("BerichtGesendet"), typeof(Boolean));
        if(xmlElement.HasAttribute("Bewoelkung"))
        {
            result.Bewoelkung = (String)ConvertTo(xmlElement.GetAttribute("Bewoelkung"), typeof(String));
        }
        if(xmlElement.HasAttribute("FRevier"))
        {
            result.FRevier = (String)ConvertTo(xmlElement.GetAttribute("FRevier"), typeof(String));
        }
        if(xmlElement.HasAttribute("ShannonWiener"))
        {
            // ShannonWiener, Aequitaet and FRIgesamt are converted as Double, and the other
            // decimal measures of this record as Single. The typeof argument and the cast must
            // name the same type, or the unboxing fails with InvalidCastException.
            result.ShannonWiener = (Double?)ConvertTo(xmlElement.GetAttribute("ShannonWiener"), typeof(Double));
        }
        if(xmlElement.HasAttribute("Verein"))
        {
            result.Verein = (String)ConvertTo(xmlElement.GetAttribute("Verein"), typeof(String));
        }
        if(xmlElement.HasAttribute("IdMittlWassertiefe"))
        {
            result.IdMittlWassertiefe = (Byte?)ConvertTo(xmlElement.GetAttribute("IdMittlWassertiefe"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("IdTruebung"))
        {
            result.IdTruebung = (Byte?)ConvertTo(xmlElement.GetAttribute("IdTruebung"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("JahrNeuVerpachtung"))
        {
            result.JahrNeuVerpachtung = (String)ConvertTo(xmlElement.GetAttribute("JahrNeuVerpachtung"), typeof(String));
        }
        if(xmlElement.HasAttribute("IdAktFischRegion"))
        {
            result.IdAktFischRegion = (Byte?)ConvertTo(xmlElement.GetAttribute("IdAktFischRegion"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("AktBreite"))
        {
            result.AktBreite = (Single?)ConvertTo(xmlElement.GetAttribute("AktBreite"), typeof(Single));
        }
        if(xmlElement.HasAttribute("AktFischRegBem"))
        {
            result.AktFischRegBem = (String)ConvertTo(xmlElement.GetAttribute("AktFischRegBem"), typeof(String));
        }
        if(xmlElement.HasAttribute("WeitergabeFDB"))
        {
            // WeitergabeFDB and Freigegeben are nullable flags and so optional, unlike
            // non-nullable flags such as Berechnet. The property's nullability is what decides
            // whether an attribute is required.
            result.WeitergabeFDB = (Boolean?)ConvertTo(xmlElement.GetAttribute("WeitergabeFDB"), typeof(Boolean));
        }
        if(xmlElement.HasAttribute("BenetzteBreite"))
        {
            result.BenetzteBreite = (Single?)ConvertTo(xmlElement.GetAttribute("BenetzteBreite"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Sichttiefe"))
        {
            result.Sichttiefe = (Single?)ConvertTo(xmlElement.GetAttribute("Sichttiefe"), typeof(Single));
        }
        if(xmlElement.HasAttribute("IdWasserFuehrung"))
        {
            result.IdWasserFuehrung = (String)ConvertTo(xmlElement.GetAttribute("IdWasserFuehrung"), typeof(String));
        }
        if(xmlElement.HasAttribute("Aequitaet"))
        {
            result.Aequitaet = (Double?)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(Double));
        }
        if(xmlElement.HasAttribute("HyAkBioAbweichung"))
        {
            result.HyAkBioAbweichung = (Single?)ConvertTo(xmlElement.GetAttribute("HyAkBioAbweichung"), typeof(Single));
        }
        if(xmlElement.HasAttribute("IdBefischbarkeit"))
        {
            result.IdBefischbarkeit = (Byte?)ConvertTo(xmlElement.GetAttribute("IdBefischbarkeit"), typeof(Byte));
        }
        if(xmlElement.HasAttribute("FRIgesamt"))
        {
            result.FRIgesamt = (Double?)ConvertTo(xmlElement.GetAttribute("FRIgesamt"), typeof(Double));
        }
        if(xmlElement.HasAttribute("IdDatenquelle"))
        {
            // IdDatenquelle, IdFDAFDBAuftraggeber and IdErhebungsGrund are converted as Int16. The
            // other Id attributes here are Byte, except IdAufnahme, which is Int32, and
            // IdWasserFuehrung, which is a String.
            result.IdDatenquelle = (Int16?)ConvertTo(xmlElement.GetAttribute("IdDatenquelle"), typeof(Int16));
        }
        if(xmlElement.HasAttribute("HyAkBiomasse"))
        {
            result.HyAkBiomasse = (Single?)ConvertTo(xmlElement.GetAttribute("HyAkBiomasse"), typeof(Single));
        }
        if(xmlElement.HasAttribute("Bemerkung"))
        {
            result.Bemerkung = (String)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
        }
        // Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz are read like
        // BerichtGesendet. An element lacking any of them still goes through ConvertTo, and the
        // bool unboxing throws if the result is null.
        result.Berechnet = (Boolean)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(Boolean));
        if(xmlElement.HasAttribute("DiskussionBAWIGF"))
        {
            result.DiskussionBAWIGF = (String)ConvertTo(xmlElement.GetAttribute("DiskussionBAWIGF"), typeof(String));
        }
        result.Bewertet = (Boolean)ConvertTo(xmlElement.GetAttribute("Bewertet"), typeof(Boolean));
        if(xmlElement.HasAttribute("IdFDAFDBAuftraggeber"))
        {
            result.IdFDAFDBAuftraggeber = (Int16?)ConvertTo(xmlElement.GetAttribute("IdFDAFDBAuftraggeber"), typeof(Int16));
        }
        result.BewertetEFI = (Boolean)ConvertTo(xmlElement.GetAttribute("BewertetEFI"), typeof(Boolean));
        if(xmlElement.HasAttribute("Freigegeben"))
        {
            // Freigegeben directly follows the required BewertetEFI but, being Boolean?, is
            // guarded by HasAttribute.
            result.Freigegeben = (Boolean?)ConvertTo(xmlElement.GetAttribute("Freigegeben"), typeof(Boolean));
        }
        if(xmlElement.HasAttribute("DiskussionBearbeiter"))
        {
            result.DiskussionBearbeiter = (String)ConvertTo(xmlElement.GetAttribute("DiskussionBearbeiter"), typeof(String));
        }
        result.DSKontrolliert = (Boolean)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(Boolean));
        if(xmlElement.HasAttribute("HyAkAbuAbweichung"))
        {
            result.HyAkAbuAbweichung = (Single?)ConvertTo(xmlElement.GetAttribute("HyAkAbuAbweichung"), typeof(Single));
        }
        if(xmlElement.HasAttribute("KommentarSchaetzung"))
        {
            result.KommentarSchaetzung = (String)ConvertTo(xmlElement.GetAttribute("KommentarSchaetzung"), typeof(String));
        }
        // Datenschutz is the last required attribute; every attribute after it, through
        // FIAfinalBegruendung, is optional.
        result.Datenschutz = (Boolean)ConvertTo(xmlElement.GetAttribute("Datenschutz"), typeof(Boolean));
        if(xmlElement.HasAttribute("WRRLGesamt"))
        {
            result.WRRLGesamt = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLGesamt"), typeof(Single));
        }
        if(xmlElement.HasAttribute("HyAkAbundanz"))
        {
            result.HyAkAbundanz = (Single?)ConvertTo(xmlElement.GetAttribute("HyAkAbundanz"), typeof(Single));
        }
        if(xmlElement.HasAttribute("WRRLPhytoBenthos"))
        {
            result.WRRLPhytoBenthos = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLPhytoBenthos"), typeof(Single));
        }
        if(xmlElement.HasAttribute("SchaetzungZustand"))
        {
            result.SchaetzungZustand = (Single?)ConvertTo(xmlElement.GetAttribute("SchaetzungZustand"), typeof(Single));
        }
        if(xmlElement.HasAttribute("WRRLMakroZooBenthos"))
        {
            result.WRRLMakroZooBenthos = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLMakroZooBenthos"), typeof(Single));
        }
        if(xmlElement.HasAttribute("WRRLChemie"))
        {
            result.WRRLChemie = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLChemie"), typeof(Single));
        }
        if(xmlElement.HasAttribute("IdErhebungsGrund"))
        {
            result.IdErhebungsGrund = (Int16?)ConvertTo(xmlElement.GetAttribute("IdErhebungsGrund"), typeof(Int16));
        }
        if(xmlElement.HasAttribute("WRRLMakroPhyten"))
        {
            result.WRRLMakroPhyten = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLMakroPhyten"), typeof(Single));
        }
        if(xmlElement.HasAttribute("BemerkungIntern"))
        {
            result.BemerkungIntern = (String)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(String));
        }
        if(xmlElement.HasAttribute("FIAfinalBegruendung"))
        {
            // FIAfinalBegruendung is the last attribute read. A new attribute has to be added both
            // here and in SerializeAufnahmeDetails, with presence handling that matches the
            // property's nullability on both sides.
            result.FIAfinalBegruendung = (String)ConvertTo(xmlElement.GetAttribute("FIAfinalBegruendung"), typeof(String));
        }

        // Attached with recursive set to false only after all 47 attributes have been handled, so
        // an exception from any conversion means nothing is attached.
        m_provider.AttachEntity(result, recursive:false);
        return result;
    }

    /// <summary>
    /// Writes an AufnahmeDetails element under xmlNode in the same attribute order the reader uses.
    /// The seven non-nullable values are written unconditionally, so every produced element
    /// satisfies the reader's required reads. Each nullable value is written only when set.
    /// </summary>
    void SerializeAufnahmeDetails(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeDetails entity)
    {
        var xmlEntity = xmlDoc.CreateElement("AufnahmeDetails");
        xmlEntity.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        if(entity.IdMaxWassertiefe != null)
        {
            xmlEntity.SetAttribute("IdMaxWassertiefe", ConvertToString(entity.IdMaxWassertiefe));
        }
        if(entity.Niederschlag != null)
        {
            xmlEntity.SetAttribute("Niederschlag", ConvertToString(entity.Niederschlag));
        }
        if(entity.Windstaerke != null)
        {
            xmlEntity.SetAttribute("Windstaerke", ConvertToString(entity.Windstaerke));
        }
        // A false BerichtGesendet is still written because a non-nullable flag has no absent
        // state; without it, the reader's unconditional read would lack its attribute.
        xmlEntity.SetAttribute("BerichtGesendet", ConvertToString(entity.BerichtGesendet));
        if(entity.Bewoelkung != null)
        {
            xmlEntity.SetAttribute("Bewoelkung", ConvertToString(entity.Bewoelkung));
        }
        if(entity.FRevier != null)
        {
            xmlEntity.SetAttribute("FRevier", ConvertToString(entity.FRevier));
        }
        if(entity.ShannonWiener != null)
        {
            xmlEntity.SetAttribute("ShannonWiener", ConvertToString(entity.ShannonWiener));
        }
        if(entity.Verein != null)
        {
            xmlEntity.SetAttribute("Verein", ConvertToString(entity.Verein));
        }
        if(entity.IdMittlWassertiefe != null)
        {
            xmlEntity.SetAttribute("IdMittlWassertiefe", ConvertToString(entity.IdMittlWassertiefe));
        }
        if(entity.IdTruebung != null)
        {
            xmlEntity.SetAttribute("IdTruebung", ConvertToString(entity.IdTruebung));
        }
        if(entity.JahrNeuVerpachtung != null)
        {
            xmlEntity.SetAttribute("JahrNeuVerpachtung", ConvertToString(entity.JahrNeuVerpachtung));
        }
        if(entity.IdAktFischRegion != null)
        {
            xmlEntity.SetAttribute("IdAktFischRegion", ConvertToString(entity.IdAktFischRegion));
        }
        if(entity.AktBreite != null)
        {
            xmlEntity.SetAttribute("AktBreite", ConvertToString(entity.AktBreite));
        }
        if(entity.AktFischRegBem != null)
        {
            xmlEntity.SetAttribute("AktFischRegBem", ConvertToString(entity.AktFischRegBem));
        }
        if(entity.WeitergabeFDB != null)
        {
            // A null WeitergabeFDB omits the attribute while false writes it, so reading the
            // result back keeps unset and false apart.
            xmlEntity.SetAttribute("WeitergabeFDB", ConvertToString(entity.WeitergabeFDB));
        }
        if(entity.BenetzteBreite != null)
        {
            xmlEntity.SetAttribute("BenetzteBreite", ConvertToString(entity.BenetzteBreite));
        }
        if(entity.Sichttiefe != null)
        {
            xmlEntity.SetAttribute("Sichttiefe", ConvertToString(entity.Sichttiefe));
        }
        if(entity.IdWasserFuehrung != null)
        {
            xmlEntity.SetAttribute("IdWasserFuehrung", ConvertToString(entity.IdWasserFuehrung));
        }
        if(entity.Aequitaet != null)
        {
            xmlEntity.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
        }
        if(entity.HyAkBioAbweichung != null)
        {
            xmlEntity.SetAttribute("HyAkBioAbweichung", ConvertToString(entity.HyAkBioAbweichung));
        }
        if(entity.IdBefischbarkeit != null)
        {
            xmlEntity.SetAttribute("IdBefischbarkeit", ConvertToString(entity.IdBefischbarkeit));
        }
        if(entity.FRIgesamt != null)
        {
            xmlEntity.SetAttribute("FRIgesamt", ConvertToString(entity.FRIgesamt));
        }
        if(entity.IdDatenquelle != null)
        {
            xmlEntity.SetAttribute("IdDatenquelle", ConvertToString(entity.IdDatenquelle));
        }
        if(entity.HyAkBiomasse != null)
        {
            xmlEntity.SetAttribute("HyAkBiomasse", ConvertToString(entity.HyAkBiomasse));
        }
        if(entity.Bemerkung != null)
        {
            xmlEntity.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        // Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz are written without
        // checks for the same reason as BerichtGesendet.
        xmlEntity.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
        if(entity.DiskussionBAWIGF != null)
        {
            xmlEntity.SetAttribute("DiskussionBAWIGF", ConvertToString(entity.DiskussionBAWIGF));
        }
        xmlEntity.SetAttribute("Bewertet", ConvertToString(entity.Bewertet));
        if(entity.IdFDAFDBAuftraggeber != null)
        {
            xmlEntity.SetAttribute("IdFDAFDBAuftraggeber", ConvertToString(entity.IdFDAFDBAuftraggeber));
        }
        xmlEntity.SetAttribute("BewertetEFI", ConvertToString(entity.BewertetEFI));
        if(entity.Freigegeben != null)
        {
            xmlEntity.SetAttribute("Freigegeben", ConvertToString(entity.Freigegeben));
        }
        if(entity.DiskussionBearbeiter != null)
        {
            xmlEntity.SetAttribute("DiskussionBearbeiter", ConvertToString(entity.DiskussionBearbeiter));
        }
        xmlEntity.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
        if(entity.HyAkAbuAbweichung != null)
        {
            xmlEntity.SetAttribute("HyAkAbuAbweichung", ConvertToString(entity.HyAkAbuAbweichung));
        }
        if(entity.KommentarSchaetzung != null)
        {
            xmlEntity.SetAttribute("KommentarSchaetzung", ConvertToString(entity.KommentarSchaetzung));
        }
        xmlEntity.SetAttribute("Datenschutz", ConvertToString(entity.Datenschutz));
        if(entity.WRRLGesamt != null)
        {
            xmlEntity.SetAttribute("WRRLGesamt", ConvertToString(entity.WRRLGesamt));
        }
        if(entity.HyAkAbundanz != null)
        {
            xmlEntity.SetAttribute("HyAkAbundanz", ConvertToString(entity.HyAkAbundanz));
        }
        if(entity.WRRLPhytoBenthos != null)
        {
            xmlEntity.SetAttribute("WRRLPhytoBenthos", ConvertToString(entity.WRRLPhytoBenthos));
        }
        if(entity.SchaetzungZustand != null)
        {
            xmlEntity.SetAttribute("SchaetzungZustand", ConvertToString(entity.SchaetzungZustand));
        }
        if(entity.WRRLMakroZooBenthos != null)
        {
            xmlEntity.SetAttribute("WRRLMakroZooBenthos", ConvertToString(entity.WRRLMakroZooBenthos));
        }
        if(entity.WRRLChemie != null)
        {
            xmlEntity.SetAttribute("WRRLChemie", ConvertToString(entity.WRRLChemie));
        }
        if(entity.IdErhebungsGrund != null)
        {
            xmlEntity.SetAttribute("IdErhebungsGrund", ConvertToString(entity.IdErhebungsGrund));
        }
        if(entity.WRRLMakroPhyten != null)
        {
            xmlEntity.SetAttribute("WRRLMakroPhyten", ConvertToString(entity.WRRLMakroPhyten));
        }
        if(entity.BemerkungIntern != null)
        {
            xmlEntity.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
        }
        if(entity.FIAfinalBegruendung != null)
        {
            xmlEntity.SetAttribute("FIAfinalBegruendung", ConvertToString(entity.FIAfinalBegruendung));
        }

        // The new element is appended only once complete, and AppendChild accepts it only because
        // it was created by the document that owns xmlNode.
        xmlNode.AppendChild(xmlEntity);
    }
}
