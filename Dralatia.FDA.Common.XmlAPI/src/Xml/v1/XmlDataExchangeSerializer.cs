/*
 * Converts three record types (AndereMethodenDetails, AufnahmeChemie and AufnahmeDetails) between
 * objects and XML elements that carry one attribute per property. Each Deserialize method reads a
 * single element by attribute name and converts every attribute's text into the property's type
 * through ConvertTo. It then hands the filled object to the shared m_provider through
 * AttachEntity. Each Serialize method does the reverse: it creates an element named after the
 * type, writes each property as text through ConvertToString, and appends the element under a node
 * the caller supplies. A few properties per type are always read and written. All the others
 * travel only when present, so a null property and a missing attribute stand for each other in
 * both directions.
 */
using System;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Serialization;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Every Deserialize method here passes its newly built entity to this provider's
        /// AttachEntity, with false as the second argument, as its last step. Because the field is
        /// readonly, it can only be assigned during construction.
        /// </summary>
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;

        /// <summary>
        /// Builds an AndereMethodenDetails by looking attributes up by name, so their order in the
        /// XML does not matter and attributes not named here are ignored. If a conversion or cast
        /// throws, the method stops before anything is attached.
        /// </summary>
        private AndereMethodenDetails DeserializeAndereMethodenDetails(XmlElement xmlElement)
        {
            // Properties whose attribute is absent are never assigned below, so they keep whatever
            // value a fresh instance starts with.
            var result = new AndereMethodenDetails();

            // IdBefischung is read without a presence check, so a missing attribute reaches
            // ConvertTo as the empty string that GetAttribute returns. The (int) cast unboxes the
            // result, so ConvertTo must return a boxed int here; a null or a differently typed
            // boxed number would make the cast throw.
            result.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));

            // This optional pattern repeats below: the property is set only when HasAttribute
            // finds the name. An attribute that is present but empty, such as FlussKm="", still
            // passes the check and goes to ConvertTo.
            if (xmlElement.HasAttribute("FlussKm"))
            {
                // Each typeof argument must match the cast in front of it, because unboxing a
                // boxed double as float, for example, throws InvalidCastException.
                result.FlussKm = (float)ConvertTo(xmlElement.GetAttribute("FlussKm"), typeof(float));
            }

            if (xmlElement.HasAttribute("XKoord"))
            {
                // XKoord and YKoord are the only doubles in this type; apart from the int
                // IdBefischung, the other numbers are floats or bytes.
                result.XKoord = (double)ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double));
            }

            if (xmlElement.HasAttribute("YKoord"))
            {
                result.YKoord = (double)ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double));
            }

            if (xmlElement.HasAttribute("LeineNr"))
            {
                // For string properties the cast is a reference conversion, so unlike the
                // value-type casts it would accept a null returned by ConvertTo.
                result.LeineNr = (string)ConvertTo(xmlElement.GetAttribute("LeineNr"), typeof(string));
            }

            if (xmlElement.HasAttribute("LeineLaenge"))
            {
                // How text outside the 0 to 255 byte range is handled is up to ConvertTo; this
                // method only casts what comes back.
                result.LeineLaenge = (byte)ConvertTo(xmlElement.GetAttribute("LeineLaenge"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Hakenzahl"))
            {
                result.Hakenzahl = (byte)ConvertTo(xmlElement.GetAttribute("Hakenzahl"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Hakengroesse"))
            {
                result.Hakengroesse = (byte)ConvertTo(xmlElement.GetAttribute("Hakengroesse"), typeof(byte));
            }

            if (xmlElement.HasAttribute("IdKoeder"))
            {
                result.IdKoeder = (byte)ConvertTo(xmlElement.GetAttribute("IdKoeder"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Vorfachstaerke"))
            {
                result.Vorfachstaerke = (float)ConvertTo(xmlElement.GetAttribute("Vorfachstaerke"), typeof(float));
            }

            if (xmlElement.HasAttribute("Faengigkeit"))
            {
                // Faengigkeit is an optional flag, read only when the attribute exists, so it can
                // stay unassigned.
                result.Faengigkeit = (bool)ConvertTo(xmlElement.GetAttribute("Faengigkeit"), typeof(bool));
            }

            if (xmlElement.HasAttribute("VorfAbgerissen"))
            {
                result.VorfAbgerissen = (byte)ConvertTo(xmlElement.GetAttribute("VorfAbgerissen"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Beginn"))
            {
                // Beginn and Ende are converted independently; nothing here checks that Ende falls
                // after Beginn.
                result.Beginn = (DateTime)ConvertTo(xmlElement.GetAttribute("Beginn"), typeof(DateTime));
            }

            if (xmlElement.HasAttribute("Ende"))
            {
                result.Ende = (DateTime)ConvertTo(xmlElement.GetAttribute("Ende"), typeof(DateTime));
            }

            if (xmlElement.HasAttribute("Expositionstiefe"))
            {
                result.Expositionstiefe = (float)ConvertTo(xmlElement.GetAttribute("Expositionstiefe"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdUferseite"))
            {
                // IdUferseite goes through the string conversion, not a numeric one, so its text
                // is taken as it stands.
                result.IdUferseite = (string)ConvertTo(xmlElement.GetAttribute("IdUferseite"), typeof(string));
            }

            // MinAbstandUfer and MaxAbstandUfer are read separately; no check ties the minimum to
            // the maximum.
            if (xmlElement.HasAttribute("MinAbstandUfer"))
            {
                result.MinAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MinAbstandUfer"), typeof(float));
            }

            if (xmlElement.HasAttribute("MaxAbstandUfer"))
            {
                result.MaxAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MaxAbstandUfer"), typeof(float));
            }

            // Like IdBefischung, Timestamp is read unconditionally and converted to a byte array,
            // so an element lacking it still reaches ConvertTo with an empty string.
            result.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                result.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }

            // Attaching comes last, after every attribute has been copied, so the provider
            // receives the fully populated entity. An exception from any earlier conversion means
            // this line is never reached and the provider is left untouched.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Writes one AndereMethodenDetails as a child of xmlNode, using the same attribute names
        /// that DeserializeAndereMethodenDetails looks up, so that method can read this output
        /// back.
        /// </summary>
        private void SerializeAndereMethodenDetails(XmlDocument xmlDoc, XmlNode xmlNode, AndereMethodenDetails entity)
        {
            // CreateElement makes the element in xmlDoc with no namespace. xmlNode must belong to
            // the same document, or the AppendChild at the end throws ArgumentException.
            var xmlElement = xmlDoc.CreateElement("AndereMethodenDetails");

            // IdBefischung and Timestamp are written unconditionally, matching the two attributes
            // the reader takes without a HasAttribute check.
            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));

            // Each null check below leaves the attribute out entirely instead of writing an empty
            // value, and the reader then leaves that property unassigned. For example, an entity
            // with FlussKm null and XKoord 3.5 yields an element with an XKoord attribute and no
            // FlussKm attribute.
            if (entity.FlussKm != null)
            {
                xmlElement.SetAttribute("FlussKm", ConvertToString(entity.FlussKm));
            }

            if (entity.XKoord != null)
            {
                xmlElement.SetAttribute("XKoord", ConvertToString(entity.XKoord));
            }

            if (entity.YKoord != null)
            {
                xmlElement.SetAttribute("YKoord", ConvertToString(entity.YKoord));
            }

            if (entity.LeineNr != null)
            {
                xmlElement.SetAttribute("LeineNr", ConvertToString(entity.LeineNr));
            }

            if (entity.LeineLaenge != null)
            {
                xmlElement.SetAttribute("LeineLaenge", ConvertToString(entity.LeineLaenge));
            }

            if (entity.Hakenzahl != null)
            {
                xmlElement.SetAttribute("Hakenzahl", ConvertToString(entity.Hakenzahl));
            }

            if (entity.Hakengroesse != null)
            {
                xmlElement.SetAttribute("Hakengroesse", ConvertToString(entity.Hakengroesse));
            }

            if (entity.IdKoeder != null)
            {
                xmlElement.SetAttribute("IdKoeder", ConvertToString(entity.IdKoeder));
            }

            if (entity.Vorfachstaerke != null)
            {
                xmlElement.SetAttribute("Vorfachstaerke", ConvertToString(entity.Vorfachstaerke));
            }

            if (entity.Faengigkeit != null)
            {
                xmlElement.SetAttribute("Faengigkeit", ConvertToString(entity.Faengigkeit));
            }

            if (entity.VorfAbgerissen != null)
            {
                xmlElement.SetAttribute("VorfAbgerissen", ConvertToString(entity.VorfAbgerissen));
            }

            // Dates are turned into text by ConvertToString, so the format written here must be
            // one that ConvertTo accepts for DateTime when the element is read back.
            if (entity.Beginn != null)
            {
                xmlElement.SetAttribute("Beginn", ConvertToString(entity.Beginn));
            }

            if (entity.Ende != null)
            {
                xmlElement.SetAttribute("Ende", ConvertToString(entity.Ende));
            }

            if (entity.Expositionstiefe != null)
            {
                xmlElement.SetAttribute("Expositionstiefe", ConvertToString(entity.Expositionstiefe));
            }

            if (entity.IdUferseite != null)
            {
                xmlElement.SetAttribute("IdUferseite", ConvertToString(entity.IdUferseite));
            }

            if (entity.MinAbstandUfer != null)
            {
                xmlElement.SetAttribute("MinAbstandUfer", ConvertToString(entity.MinAbstandUfer));
            }

            if (entity.MaxAbstandUfer != null)
            {
                xmlElement.SetAttribute("MaxAbstandUfer", ConvertToString(entity.MaxAbstandUfer));
            }

            // Timestamp has no null check, so whatever ConvertToString returns for the current
            // array is always written.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }


            // The element is appended only after all attributes are set, so a caller gets either
            // no element or a complete one; an exception in ConvertToString stops the method
            // before this line.
            xmlNode.AppendChild(xmlElement);
        }



        /// <summary>
        /// Reads an AufnahmeChemie element the same way: IdAufnahme is required and each of the
        /// eleven other attributes is optional.
        /// </summary>
        private AufnahmeChemie DeserializeAufnahmeChemie(XmlElement xmlElement)
        {
            var result = new AufnahmeChemie();

            // Worked case: for <AufnahmeChemie IdAufnahme="5" pH="7.2"/>, assuming ConvertTo
            // parses both texts, IdAufnahme becomes 5 and pH becomes 7.2. The other ten properties
            // stay as a new instance leaves them.
            result.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));

            // IdWasserGuete is the only byte among these values; all the other measurements are
            // floats.
            if (xmlElement.HasAttribute("IdWasserGuete"))
            {
                result.IdWasserGuete = (byte)ConvertTo(xmlElement.GetAttribute("IdWasserGuete"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Lufttemperatur"))
            {
                result.Lufttemperatur = (float)ConvertTo(xmlElement.GetAttribute("Lufttemperatur"), typeof(float));
            }

            if (xmlElement.HasAttribute("LufttemperaturJan"))
            {
                result.LufttemperaturJan = (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJan"), typeof(float));
            }

            if (xmlElement.HasAttribute("LufttemperaturJuli"))
            {
                result.LufttemperaturJuli = (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJuli"), typeof(float));
            }

            // XML attribute names are case-sensitive, so the input must spell pH exactly this way
            // or the value is silently skipped.
            if (xmlElement.HasAttribute("pH"))
            {
                result.pH = (float)ConvertTo(xmlElement.GetAttribute("pH"), typeof(float));
            }

            if (xmlElement.HasAttribute("Leitfaehigkeit"))
            {
                result.Leitfaehigkeit = (float)ConvertTo(xmlElement.GetAttribute("Leitfaehigkeit"), typeof(float));
            }

            if (xmlElement.HasAttribute("Phosphor"))
            {
                result.Phosphor = (float)ConvertTo(xmlElement.GetAttribute("Phosphor"), typeof(float));
            }

            if (xmlElement.HasAttribute("BSB5"))
            {
                result.BSB5 = (float)ConvertTo(xmlElement.GetAttribute("BSB5"), typeof(float));
            }

            if (xmlElement.HasAttribute("SBV"))
            {
                result.SBV = (float)ConvertTo(xmlElement.GetAttribute("SBV"), typeof(float));
            }

            if (xmlElement.HasAttribute("Ammonium"))
            {
                result.Ammonium = (float)ConvertTo(xmlElement.GetAttribute("Ammonium"), typeof(float));
            }

            if (xmlElement.HasAttribute("WasserTemperatur"))
            {
                result.WasserTemperatur = (float)ConvertTo(xmlElement.GetAttribute("WasserTemperatur"), typeof(float));
            }

            // As with the other types, the entity is attached only after all its properties are
            // filled.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Does the reverse of DeserializeAufnahmeChemie: it always writes IdAufnahme and writes
        /// each of the eleven other properties only when it is non-null.
        /// </summary>
        private void SerializeAufnahmeChemie(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeChemie entity)
        {
            var xmlElement = xmlDoc.CreateElement("AufnahmeChemie");

            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            if (entity.IdWasserGuete != null)
            {
                xmlElement.SetAttribute("IdWasserGuete", ConvertToString(entity.IdWasserGuete));
            }

            if (entity.Lufttemperatur != null)
            {
                xmlElement.SetAttribute("Lufttemperatur", ConvertToString(entity.Lufttemperatur));
            }

            if (entity.LufttemperaturJan != null)
            {
                xmlElement.SetAttribute("LufttemperaturJan", ConvertToString(entity.LufttemperaturJan));
            }

            if (entity.LufttemperaturJuli != null)
            {
                xmlElement.SetAttribute("LufttemperaturJuli", ConvertToString(entity.LufttemperaturJuli));
            }

            if (entity.pH != null)
            {
                xmlElement.SetAttribute("pH", ConvertToString(entity.pH));
            }

            if (entity.Leitfaehigkeit != null)
            {
                xmlElement.SetAttribute("Leitfaehigkeit", ConvertToString(entity.Leitfaehigkeit));
            }

            if (entity.Phosphor != null)
            {
                xmlElement.SetAttribute("Phosphor", ConvertToString(entity.Phosphor));
            }

            if (entity.BSB5 != null)
            {
                xmlElement.SetAttribute("BSB5", ConvertToString(entity.BSB5));
            }

            if (entity.SBV != null)
            {
                xmlElement.SetAttribute("SBV", ConvertToString(entity.SBV));
            }

            if (entity.Ammonium != null)
            {
                xmlElement.SetAttribute("Ammonium", ConvertToString(entity.Ammonium));
            }

            if (entity.WasserTemperatur != null)
            {
                xmlElement.SetAttribute("WasserTemperatur", ConvertToString(entity.WasserTemperatur));
            }


            // Continuing the example above, the entity read from IdAufnahme="5" pH="7.2" is
            // written back with exactly those two attributes, provided ConvertToString formats the
            // values in a form ConvertTo reads.
            xmlNode.AppendChild(xmlElement);
        }



        /// <summary>
        /// Reads an AufnahmeDetails element. Seven attributes are required: IdAufnahme plus the
        /// flags BerichtGesendet, Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz.
        /// All the rest are optional.
        /// </summary>
        private AufnahmeDetails DeserializeAufnahmeDetails(XmlElement xmlElement)
        {
            var result = new AufnahmeDetails();

            result.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));

            if (xmlElement.HasAttribute("IdMaxWassertiefe"))
            {
                result.IdMaxWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMaxWassertiefe"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Niederschlag"))
            {
                result.Niederschlag = (string)ConvertTo(xmlElement.GetAttribute("Niederschlag"), typeof(string));
            }

            if (xmlElement.HasAttribute("Windstaerke"))
            {
                result.Windstaerke = (string)ConvertTo(xmlElement.GetAttribute("Windstaerke"), typeof(string));
            }

            // BerichtGesendet sits among the optional reads but has no HasAttribute guard, so a
            // missing attribute sends an empty string into the bool conversion.
            result.BerichtGesendet = (bool)ConvertTo(xmlElement.GetAttribute("BerichtGesendet"), typeof(bool));

            if (xmlElement.HasAttribute("Bewoelkung"))
            {
                result.Bewoelkung = (string)ConvertTo(xmlElement.GetAttribute("Bewoelkung"), typeof(string));
            }

            if (xmlElement.HasAttribute("FRevier"))
            {
                result.FRevier = (string)ConvertTo(xmlElement.GetAttribute("FRevier"), typeof(string));
            }

            if (xmlElement.HasAttribute("ShannonWiener"))
            {
                // ShannonWiener, Aequitaet and FRIgesamt are the doubles in this type; the other
                // numbers are floats, bytes, shorts or the int IdAufnahme.
                result.ShannonWiener = (double)ConvertTo(xmlElement.GetAttribute("ShannonWiener"), typeof(double));
            }

            if (xmlElement.HasAttribute("Verein"))
            {
                result.Verein = (string)ConvertTo(xmlElement.GetAttribute("Verein"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdMittlWassertiefe"))
            {
                result.IdMittlWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMittlWassertiefe"), typeof(byte));
            }

            if (xmlElement.HasAttribute("IdTruebung"))
            {
                result.IdTruebung = (byte)ConvertTo(xmlElement.GetAttribute("IdTruebung"), typeof(byte));
            }

            if (xmlElement.HasAttribute("JahrNeuVerpachtung"))
            {
                // JahrNeuVerpachtung is carried as a string, so no year format is checked here.
                result.JahrNeuVerpachtung = (string)ConvertTo(xmlElement.GetAttribute("JahrNeuVerpachtung"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdAktFischRegion"))
            {
                result.IdAktFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdAktFischRegion"), typeof(byte));
            }

            if (xmlElement.HasAttribute("AktBreite"))
            {
                result.AktBreite = (float)ConvertTo(xmlElement.GetAttribute("AktBreite"), typeof(float));
            }

            if (xmlElement.HasAttribute("AktFischRegBem"))
            {
                result.AktFischRegBem = (string)ConvertTo(xmlElement.GetAttribute("AktFischRegBem"), typeof(string));
            }

            // WeitergabeFDB is an optional flag and is read only if present, unlike required flags
            // such as BerichtGesendet.
            if (xmlElement.HasAttribute("WeitergabeFDB"))
            {
                result.WeitergabeFDB = (bool)ConvertTo(xmlElement.GetAttribute("WeitergabeFDB"), typeof(bool));
            }

            if (xmlElement.HasAttribute("BenetzteBreite"))
            {
                result.BenetzteBreite = (float)ConvertTo(xmlElement.GetAttribute("BenetzteBreite"), typeof(float));
            }

            if (xmlElement.HasAttribute("Sichttiefe"))
            {
                result.Sichttiefe = (float)ConvertTo(xmlElement.GetAttribute("Sichttiefe"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdWasserFuehrung"))
            {
                // IdWasserFuehrung is converted as a string, not as a number like most of the
                // other Id attributes here.
                result.IdWasserFuehrung = (string)ConvertTo(xmlElement.GetAttribute("IdWasserFuehrung"), typeof(string));
            }

            if (xmlElement.HasAttribute("Aequitaet"))
            {
                result.Aequitaet = (double)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(double));
            }

            if (xmlElement.HasAttribute("HyAkBioAbweichung"))
            {
                result.HyAkBioAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkBioAbweichung"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdBefischbarkeit"))
            {
                result.IdBefischbarkeit = (byte)ConvertTo(xmlElement.GetAttribute("IdBefischbarkeit"), typeof(byte));
            }

            if (xmlElement.HasAttribute("FRIgesamt"))
            {
                result.FRIgesamt = (double)ConvertTo(xmlElement.GetAttribute("FRIgesamt"), typeof(double));
            }

            if (xmlElement.HasAttribute("IdDatenquelle"))
            {
                // IdDatenquelle is one of three short-typed ids, along with IdFDAFDBAuftraggeber
                // and IdErhebungsGrund. The cast requires ConvertTo to return a boxed short for
                // each of them.
                result.IdDatenquelle = (short)ConvertTo(xmlElement.GetAttribute("IdDatenquelle"), typeof(short));
            }

            if (xmlElement.HasAttribute("HyAkBiomasse"))
            {
                result.HyAkBiomasse = (float)ConvertTo(xmlElement.GetAttribute("HyAkBiomasse"), typeof(float));
            }

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                result.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }

            // Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz are all read like
            // this, without a presence check. An element lacking any one of them reaches ConvertTo
            // with an empty string for it.
            result.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));

            if (xmlElement.HasAttribute("DiskussionBAWIGF"))
            {
                result.DiskussionBAWIGF = (string)ConvertTo(xmlElement.GetAttribute("DiskussionBAWIGF"), typeof(string));
            }

            result.Bewertet = (bool)ConvertTo(xmlElement.GetAttribute("Bewertet"), typeof(bool));

            if (xmlElement.HasAttribute("IdFDAFDBAuftraggeber"))
            {
                result.IdFDAFDBAuftraggeber = (short)ConvertTo(xmlElement.GetAttribute("IdFDAFDBAuftraggeber"), typeof(short));
            }

            result.BewertetEFI = (bool)ConvertTo(xmlElement.GetAttribute("BewertetEFI"), typeof(bool));

            // Freigegeben is optional, unlike the neighbouring Bewertet and BewertetEFI flags, so
            // it can stay unassigned.
            if (xmlElement.HasAttribute("Freigegeben"))
            {
                result.Freigegeben = (bool)ConvertTo(xmlElement.GetAttribute("Freigegeben"), typeof(bool));
            }

            if (xmlElement.HasAttribute("DiskussionBearbeiter"))
            {
                result.DiskussionBearbeiter = (string)ConvertTo(xmlElement.GetAttribute("DiskussionBearbeiter"), typeof(string));
            }

            result.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));

            if (xmlElement.HasAttribute("HyAkAbuAbweichung"))
            {
                result.HyAkAbuAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbuAbweichung"), typeof(float));
            }

            if (xmlElement.HasAttribute("KommentarSchaetzung"))
            {
                result.KommentarSchaetzung = (string)ConvertTo(xmlElement.GetAttribute("KommentarSchaetzung"), typeof(string));
            }

            result.Datenschutz = (bool)ConvertTo(xmlElement.GetAttribute("Datenschutz"), typeof(bool));

            if (xmlElement.HasAttribute("WRRLGesamt"))
            {
                result.WRRLGesamt = (float)ConvertTo(xmlElement.GetAttribute("WRRLGesamt"), typeof(float));
            }

            if (xmlElement.HasAttribute("HyAkAbundanz"))
            {
                result.HyAkAbundanz = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbundanz"), typeof(float));
            }

            if (xmlElement.HasAttribute("WRRLPhytoBenthos"))
            {
                result.WRRLPhytoBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLPhytoBenthos"), typeof(float));
            }

            if (xmlElement.HasAttribute("SchaetzungZustand"))
            {
                result.SchaetzungZustand = (float)ConvertTo(xmlElement.GetAttribute("SchaetzungZustand"), typeof(float));
            }

            if (xmlElement.HasAttribute("WRRLMakroZooBenthos"))
            {
                result.WRRLMakroZooBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroZooBenthos"), typeof(float));
            }

            if (xmlElement.HasAttribute("WRRLChemie"))
            {
                result.WRRLChemie = (float)ConvertTo(xmlElement.GetAttribute("WRRLChemie"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdErhebungsGrund"))
            {
                result.IdErhebungsGrund = (short)ConvertTo(xmlElement.GetAttribute("IdErhebungsGrund"), typeof(short));
            }

            if (xmlElement.HasAttribute("WRRLMakroPhyten"))
            {
                result.WRRLMakroPhyten = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroPhyten"), typeof(float));
            }

            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                result.BemerkungIntern = (string)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
            }

            // Because attaching happens last, a failed conversion in any attribute above leaves
            // this entity out of the provider.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Writes an AufnahmeDetails element. The seven required properties are set
        /// unconditionally, in the same relative positions the reader takes them, and every other
        /// property is set only when it is non-null.
        /// </summary>
        private void SerializeAufnahmeDetails(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeDetails entity)
        {
            // The element name must stay "AufnahmeDetails" so that it lines up with the type the
            // reader builds.
            var xmlElement = xmlDoc.CreateElement("AufnahmeDetails");

            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            if (entity.IdMaxWassertiefe != null)
            {
                xmlElement.SetAttribute("IdMaxWassertiefe", ConvertToString(entity.IdMaxWassertiefe));
            }

            if (entity.Niederschlag != null)
            {
                xmlElement.SetAttribute("Niederschlag", ConvertToString(entity.Niederschlag));
            }

            if (entity.Windstaerke != null)
            {
                xmlElement.SetAttribute("Windstaerke", ConvertToString(entity.Windstaerke));
            }

            // BerichtGesendet is always written, so the element always carries the value the
            // reader insists on.
            xmlElement.SetAttribute("BerichtGesendet", ConvertToString(entity.BerichtGesendet));

            if (entity.Bewoelkung != null)
            {
                xmlElement.SetAttribute("Bewoelkung", ConvertToString(entity.Bewoelkung));
            }

            if (entity.FRevier != null)
            {
                xmlElement.SetAttribute("FRevier", ConvertToString(entity.FRevier));
            }

            if (entity.ShannonWiener != null)
            {
                xmlElement.SetAttribute("ShannonWiener", ConvertToString(entity.ShannonWiener));
            }

            if (entity.Verein != null)
            {
                xmlElement.SetAttribute("Verein", ConvertToString(entity.Verein));
            }

            if (entity.IdMittlWassertiefe != null)
            {
                xmlElement.SetAttribute("IdMittlWassertiefe", ConvertToString(entity.IdMittlWassertiefe));
            }

            if (entity.IdTruebung != null)
            {
                xmlElement.SetAttribute("IdTruebung", ConvertToString(entity.IdTruebung));
            }

            if (entity.JahrNeuVerpachtung != null)
            {
                xmlElement.SetAttribute("JahrNeuVerpachtung", ConvertToString(entity.JahrNeuVerpachtung));
            }

            if (entity.IdAktFischRegion != null)
            {
                xmlElement.SetAttribute("IdAktFischRegion", ConvertToString(entity.IdAktFischRegion));
            }

            if (entity.AktBreite != null)
            {
                xmlElement.SetAttribute("AktBreite", ConvertToString(entity.AktBreite));
            }

            if (entity.AktFischRegBem != null)
            {
                xmlElement.SetAttribute("AktFischRegBem", ConvertToString(entity.AktFischRegBem));
            }

            // WeitergabeFDB, and Freigegeben further down, are written only when non-null,
            // matching their optional reads.
            if (entity.WeitergabeFDB != null)
            {
                xmlElement.SetAttribute("WeitergabeFDB", ConvertToString(entity.WeitergabeFDB));
            }

            if (entity.BenetzteBreite != null)
            {
                xmlElement.SetAttribute("BenetzteBreite", ConvertToString(entity.BenetzteBreite));
            }

            if (entity.Sichttiefe != null)
            {
                xmlElement.SetAttribute("Sichttiefe", ConvertToString(entity.Sichttiefe));
            }

            if (entity.IdWasserFuehrung != null)
            {
                xmlElement.SetAttribute("IdWasserFuehrung", ConvertToString(entity.IdWasserFuehrung));
            }

            if (entity.Aequitaet != null)
            {
                xmlElement.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
            }

            if (entity.HyAkBioAbweichung != null)
            {
                xmlElement.SetAttribute("HyAkBioAbweichung", ConvertToString(entity.HyAkBioAbweichung));
            }

            if (entity.IdBefischbarkeit != null)
            {
                xmlElement.SetAttribute("IdBefischbarkeit", ConvertToString(entity.IdBefischbarkeit));
            }

            if (entity.FRIgesamt != null)
            {
                xmlElement.SetAttribute("FRIgesamt", ConvertToString(entity.FRIgesamt));
            }

            if (entity.IdDatenquelle != null)
            {
                xmlElement.SetAttribute("IdDatenquelle", ConvertToString(entity.IdDatenquelle));
            }

            if (entity.HyAkBiomasse != null)
            {
                xmlElement.SetAttribute("HyAkBiomasse", ConvertToString(entity.HyAkBiomasse));
            }

            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            // Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz are always written,
            // in step with the required reads in DeserializeAufnahmeDetails.
            xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));

            if (entity.DiskussionBAWIGF != null)
            {
                xmlElement.SetAttribute("DiskussionBAWIGF", ConvertToString(entity.DiskussionBAWIGF));
            }

            xmlElement.SetAttribute("Bewertet", ConvertToString(entity.Bewertet));

            if (entity.IdFDAFDBAuftraggeber != null)
            {
                xmlElement.SetAttribute("IdFDAFDBAuftraggeber", ConvertToString(entity.IdFDAFDBAuftraggeber));
            }

            xmlElement.SetAttribute("BewertetEFI", ConvertToString(entity.BewertetEFI));

            if (entity.Freigegeben != null)
            {
                xmlElement.SetAttribute("Freigegeben", ConvertToString(entity.Freigegeben));
            }

            if (entity.DiskussionBearbeiter != null)
            {
                xmlElement.SetAttribute("DiskussionBearbeiter", ConvertToString(entity.DiskussionBearbeiter));
            }

            xmlElement.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));

            if (entity.HyAkAbuAbweichung != null)
            {
                xmlElement.SetAttribute("HyAkAbuAbweichung", ConvertToString(entity.HyAkAbuAbweichung));
            }

            if (entity.KommentarSchaetzung != null)
            {
                xmlElement.SetAttribute("KommentarSchaetzung", ConvertToString(entity.KommentarSchaetzung));
            }

            xmlElement.SetAttribute("Datenschutz", ConvertToString(entity.Datenschutz));

            if (entity.WRRLGesamt != null)
            {
                xmlElement.SetAttribute("WRRLGesamt", ConvertToString(entity.WRRLGesamt));
            }

            if (entity.HyAkAbundanz != null)
            {
                xmlElement.SetAttribute("HyAkAbundanz", ConvertToString(entity.HyAkAbundanz));
            }

            if (entity.WRRLPhytoBenthos != null)
            {
                xmlElement.SetAttribute("WRRLPhytoBenthos", ConvertToString(entity.WRRLPhytoBenthos));
            }

            if (entity.SchaetzungZustand != null)
            {
                xmlElement.SetAttribute("SchaetzungZustand", ConvertToString(entity.SchaetzungZustand));
            }

            if (entity.WRRLMakroZooBenthos != null)
            {
                xmlElement.SetAttribute("WRRLMakroZooBenthos", ConvertToString(entity.WRRLMakroZooBenthos));
            }

            if (entity.WRRLChemie != null)
            {
                xmlElement.SetAttribute("WRRLChemie", ConvertToString(entity.WRRLChemie));
            }

            if (entity.IdErhebungsGrund != null)
            {
                xmlElement.SetAttribute("IdErhebungsGrund", ConvertToString(entity.IdErhebungsGrund));
            }

            if (entity.WRRLMakroPhyten != null)
            {
                xmlElement.SetAttribute("WRRLMakroPhyten", ConvertToString(entity.WRRLMakroPhyten));
            }

            if (entity.BemerkungIntern != null)
            {
                xmlElement.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }


            // Appended last, so only a fully filled element is added under xmlNode; the method
            // returns nothing, and the caller keeps working with xmlNode.
            xmlNode.AppendChild(xmlElement);
        }



    }
}
