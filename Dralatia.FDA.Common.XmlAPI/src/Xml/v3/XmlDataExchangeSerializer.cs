/*
 * Maps three record types, AndereMethodenDetails, AufnahmeChemie and AufnahmeDetails, to and from
 * XML elements named after the type, with one attribute per property. Each Deserialize method
 * reads attributes by name from an XmlElement, converts each text value through the class's
 * ConvertTo helper and casts it to the property type. It then hands the finished entity to
 * m_provider through AttachEntity before returning it. Each Serialize method does the reverse with
 * ConvertToString, builds a new element in the given XmlDocument and appends it under the given
 * parent node. Null properties are left out on write and absent attributes are skipped on read,
 * while a fixed set of key and flag attributes is always written and always read, so the two
 * directions must stay in step attribute for attribute.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

#pragma warning disable CS8604

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Receives each entity the Deserialize methods build, through AttachEntity, once all of
        /// its attributes have been copied in.
        /// </summary>
        private readonly XmlDataProvider m_provider;
        private readonly XmlReaderSettings m_xmlSettings;

        /// <summary>
        /// Builds an AndereMethodenDetails from one element. IdBefischung and Timestamp are read
        /// without a presence check. Every other attribute is copied only when present, so a
        /// missing one leaves the property as the freshly constructed entity had it. The nullable
        /// return type never carries a null here: the method returns the new entity or lets a
        /// conversion or cast exception propagate.
        /// </summary>
        private AndereMethodenDetails? DeserializeAndereMethodenDetails(System.Xml.XmlElement xmlElement)
        {
            // IdBefischung has no HasAttribute guard, and XmlElement.GetAttribute gives an empty
            // string for a missing attribute, so what happens then depends on ConvertTo. If it
            // returns null, the unbox to int throws NullReferenceException. The null-forgiving
            // operator does not prevent this, because it only silences the nullable warning.
            var entity = new AndereMethodenDetails
            {
                IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int))!
            };

            // Optional attributes all follow one pattern: test with HasAttribute, then convert.
            // Testing first keeps an absent attribute away from ConvertTo, which matches the
            // serializer leaving out null properties.
            if (xmlElement.HasAttribute("FlussKm"))
            {
                // The cast must name exactly the type passed to typeof, because unboxing requires
                // the boxed value's own type. If ConvertTo handed back a boxed double for
                // typeof(float), the (float) unbox would throw InvalidCastException, so change
                // both together when a property type changes.
                entity.FlussKm = (float)ConvertTo(xmlElement.GetAttribute("FlussKm"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("XKoord"))
            {
                // XKoord and YKoord are read as double while FlussKm is float; the typeof argument
                // selects the target type, so each pair must follow the entity property's
                // underlying type.
                entity.XKoord = (double)ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double))!;
            }

            if (xmlElement.HasAttribute("YKoord"))
            {
                entity.YKoord = (double)ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double))!;
            }

            if (xmlElement.HasAttribute("LeineNr"))
            {
                // String attributes are cast with (string?) and no null-forgiving operator, so a
                // null from ConvertTo passes into the property instead of throwing, unlike the
                // value-type reads around it.
                entity.LeineNr = (string?)ConvertTo(xmlElement.GetAttribute("LeineNr"), typeof(string));
            }

            if (xmlElement.HasAttribute("LeineLaenge"))
            {
                // LeineLaenge, Hakenzahl, Hakengroesse, IdKoeder and VorfAbgerissen are unboxed as
                // byte. A byte holds only 0 to 255, so text outside that range cannot yield a
                // valid value for these properties.
                entity.LeineLaenge = (byte)ConvertTo(xmlElement.GetAttribute("LeineLaenge"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Hakenzahl"))
            {
                entity.Hakenzahl = (byte)ConvertTo(xmlElement.GetAttribute("Hakenzahl"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Hakengroesse"))
            {
                entity.Hakengroesse = (byte)ConvertTo(xmlElement.GetAttribute("Hakengroesse"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("IdKoeder"))
            {
                entity.IdKoeder = (byte)ConvertTo(xmlElement.GetAttribute("IdKoeder"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Vorfachstaerke"))
            {
                entity.Vorfachstaerke = (float)ConvertTo(xmlElement.GetAttribute("Vorfachstaerke"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Faengigkeit"))
            {
                // Faengigkeit is the only bool in this type, and it is optional; when the
                // attribute is missing the property keeps its constructed value rather than being
                // set to false.
                entity.Faengigkeit = (bool)ConvertTo(xmlElement.GetAttribute("Faengigkeit"), typeof(bool))!;
            }

            if (xmlElement.HasAttribute("VorfAbgerissen"))
            {
                entity.VorfAbgerissen = (byte)ConvertTo(xmlElement.GetAttribute("VorfAbgerissen"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Beginn"))
            {
                // Beginn and Ende pass through ConvertTo as DateTime. Values written by
                // SerializeAndereMethodenDetails only read back when ConvertTo accepts the text
                // format that ConvertToString produces.
                entity.Beginn = (DateTime)ConvertTo(xmlElement.GetAttribute("Beginn"), typeof(DateTime))!;
            }

            if (xmlElement.HasAttribute("Ende"))
            {
                entity.Ende = (DateTime)ConvertTo(xmlElement.GetAttribute("Ende"), typeof(DateTime))!;
            }

            if (xmlElement.HasAttribute("Expositionstiefe"))
            {
                entity.Expositionstiefe = (float)ConvertTo(xmlElement.GetAttribute("Expositionstiefe"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("IdUferseite"))
            {
                entity.IdUferseite = (string?)ConvertTo(xmlElement.GetAttribute("IdUferseite"), typeof(string));
            }

            if (xmlElement.HasAttribute("MinAbstandUfer"))
            {
                entity.MinAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MinAbstandUfer"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("MaxAbstandUfer"))
            {
                entity.MaxAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("MaxAbstandUfer"), typeof(float))!;
            }

            // Timestamp is the second attribute read without a guard, and the serializer always
            // writes it. The byte[]? cast lets a null through at runtime; the trailing ! only
            // tells the compiler to treat the result as non-null.
            entity.Timestamp = (byte[]?)ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]))!;

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string?)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
            
            // Attaching comes after every attribute has been applied, so the provider receives the
            // entity fully populated. The same false argument is passed in all three Deserialize
            // methods.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Writes entity as one AndereMethodenDetails element under xmlNode. Reading is by name, so
        /// the attribute names here must match those DeserializeAndereMethodenDetails reads, while
        /// the order in which attributes are set does not matter. Example: an entity with
        /// IdBefischung 7, Hakenzahl 3 and every other optional property null yields an element
        /// carrying only IdBefischung, Hakenzahl and Timestamp. Reading it back sets just those
        /// three and leaves FlussKm and the rest as constructed.
        /// </summary>
        private void SerializeAndereMethodenDetails(XmlDocument xmlDoc, XmlNode xmlNode,
            AndereMethodenDetails entity)
        {
            // xmlNode must belong to xmlDoc, because AppendChild rejects a node created by a
            // different document and CreateElement makes xmlDoc the owner.
            var singleNode = xmlDoc.CreateElement("AndereMethodenDetails");
            // IdBefischung is always written, matching the unguarded read in the deserializer.
            singleNode.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));

            // A null optional property produces no attribute at all, not an empty one, so the
            // deserializer's HasAttribute test treats it as absent and skips it.
            if (entity.FlussKm != null)
            {
                singleNode.SetAttribute("FlussKm", ConvertToString(entity.FlussKm));
            }

            if (entity.XKoord != null)
            {
                singleNode.SetAttribute("XKoord", ConvertToString(entity.XKoord));
            }

            if (entity.YKoord != null)
            {
                singleNode.SetAttribute("YKoord", ConvertToString(entity.YKoord));
            }

            if (entity.LeineNr != null)
            {
                singleNode.SetAttribute("LeineNr", ConvertToString(entity.LeineNr));
            }

            if (entity.LeineLaenge != null)
            {
                singleNode.SetAttribute("LeineLaenge", ConvertToString(entity.LeineLaenge));
            }

            if (entity.Hakenzahl != null)
            {
                singleNode.SetAttribute("Hakenzahl", ConvertToString(entity.Hakenzahl));
            }

            if (entity.Hakengroesse != null)
            {
                singleNode.SetAttribute("Hakengroesse", ConvertToString(entity.Hakengroesse));
            }

            if (entity.IdKoeder != null)
            {
                singleNode.SetAttribute("IdKoeder", ConvertToString(entity.IdKoeder));
            }

            if (entity.Vorfachstaerke != null)
            {
                singleNode.SetAttribute("Vorfachstaerke", ConvertToString(entity.Vorfachstaerke));
            }

            if (entity.Faengigkeit != null)
            {
                singleNode.SetAttribute("Faengigkeit", ConvertToString(entity.Faengigkeit));
            }

            if (entity.VorfAbgerissen != null)
            {
                singleNode.SetAttribute("VorfAbgerissen", ConvertToString(entity.VorfAbgerissen));
            }

            if (entity.Beginn != null)
            {
                // Beginn and Ende are written independently, so an element may carry one without
                // the other; the reader also handles each attribute on its own.
                singleNode.SetAttribute("Beginn", ConvertToString(entity.Beginn));
            }

            if (entity.Ende != null)
            {
                singleNode.SetAttribute("Ende", ConvertToString(entity.Ende));
            }

            if (entity.Expositionstiefe != null)
            {
                singleNode.SetAttribute("Expositionstiefe", ConvertToString(entity.Expositionstiefe));
            }

            if (entity.IdUferseite != null)
            {
                singleNode.SetAttribute("IdUferseite", ConvertToString(entity.IdUferseite));
            }

            if (entity.MinAbstandUfer != null)
            {
                singleNode.SetAttribute("MinAbstandUfer", ConvertToString(entity.MinAbstandUfer));
            }

            if (entity.MaxAbstandUfer != null)
            {
                singleNode.SetAttribute("MaxAbstandUfer", ConvertToString(entity.MaxAbstandUfer));
            }

            // Timestamp is set without a null check, matching the unguarded read; what lands in
            // the attribute when the property is null depends on ConvertToString.
            singleNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            if (entity.Bemerkung != null)
            {
                singleNode.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            // The element is attached only after all attributes are set, so if a conversion throws
            // partway through, xmlNode never receives a partly built child.
            xmlNode.AppendChild(singleNode);
        }

        /// <summary>
        /// Builds an AufnahmeChemie from one element, the same way as the other Deserialize
        /// methods. Only IdAufnahme is required. The other measurements are optional, and all are
        /// float except the byte IdWasserGuete. An element carrying only IdAufnahme therefore
        /// yields an entity whose measurements all stay as constructed.
        /// </summary>
        private AufnahmeChemie? DeserializeAufnahmeChemie(System.Xml.XmlElement xmlElement)
        {
            var entity = new AufnahmeChemie
            {
                IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int))!
            };

            if (xmlElement.HasAttribute("IdWasserGuete"))
            {
                entity.IdWasserGuete = (byte)ConvertTo(xmlElement.GetAttribute("IdWasserGuete"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Lufttemperatur"))
            {
                entity.Lufttemperatur = (float)ConvertTo(xmlElement.GetAttribute("Lufttemperatur"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("LufttemperaturJan"))
            {
                entity.LufttemperaturJan = (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJan"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("LufttemperaturJuli"))
            {
                entity.LufttemperaturJuli =
                    (float)ConvertTo(xmlElement.GetAttribute("LufttemperaturJuli"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("pH"))
            {
                // HasAttribute and GetAttribute match names case-sensitively, so the lower-case p
                // in pH must stay exactly as the serializer writes it.
                entity.pH = (float)ConvertTo(xmlElement.GetAttribute("pH"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Leitfaehigkeit"))
            {
                entity.Leitfaehigkeit = (float)ConvertTo(xmlElement.GetAttribute("Leitfaehigkeit"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Phosphor"))
            {
                entity.Phosphor = (float)ConvertTo(xmlElement.GetAttribute("Phosphor"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("BSB5"))
            {
                entity.BSB5 = (float)ConvertTo(xmlElement.GetAttribute("BSB5"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("SBV"))
            {
                entity.SBV = (float)ConvertTo(xmlElement.GetAttribute("SBV"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Ammonium"))
            {
                entity.Ammonium = (float)ConvertTo(xmlElement.GetAttribute("Ammonium"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("WasserTemperatur"))
            {
                entity.WasserTemperatur = (float)ConvertTo(xmlElement.GetAttribute("WasserTemperatur"), typeof(float))!;
            }
            
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeAufnahmeChemie: IdAufnahme is always written, every other property
        /// only when it is non-null, and the element is appended to xmlNode at the end.
        /// </summary>
        private void SerializeAufnahmeChemie(XmlDocument xmlDoc, XmlNode xmlNode,
            AufnahmeChemie entity)
        {
            var singleNode = xmlDoc.CreateElement("AufnahmeChemie");
            singleNode.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            // IdWasserGuete is the only byte-typed value in this type; like the floats after it,
            // it is left out when null.
            if (entity.IdWasserGuete != null)
            {
                singleNode.SetAttribute("IdWasserGuete", ConvertToString(entity.IdWasserGuete));
            }

            if (entity.Lufttemperatur != null)
            {
                singleNode.SetAttribute("Lufttemperatur", ConvertToString(entity.Lufttemperatur));
            }

            if (entity.LufttemperaturJan != null)
            {
                singleNode.SetAttribute("LufttemperaturJan", ConvertToString(entity.LufttemperaturJan));
            }

            if (entity.LufttemperaturJuli != null)
            {
                singleNode.SetAttribute("LufttemperaturJuli", ConvertToString(entity.LufttemperaturJuli));
            }

            if (entity.pH != null)
            {
                singleNode.SetAttribute("pH", ConvertToString(entity.pH));
            }

            if (entity.Leitfaehigkeit != null)
            {
                singleNode.SetAttribute("Leitfaehigkeit", ConvertToString(entity.Leitfaehigkeit));
            }

            if (entity.Phosphor != null)
            {
                singleNode.SetAttribute("Phosphor", ConvertToString(entity.Phosphor));
            }

            if (entity.BSB5 != null)
            {
                singleNode.SetAttribute("BSB5", ConvertToString(entity.BSB5));
            }

            if (entity.SBV != null)
            {
                singleNode.SetAttribute("SBV", ConvertToString(entity.SBV));
            }

            if (entity.Ammonium != null)
            {
                singleNode.SetAttribute("Ammonium", ConvertToString(entity.Ammonium));
            }

            if (entity.WasserTemperatur != null)
            {
                singleNode.SetAttribute("WasserTemperatur", ConvertToString(entity.WasserTemperatur));
            }

            xmlNode.AppendChild(singleNode);
        }

        /// <summary>
        /// Builds an AufnahmeDetails from one element. Besides IdAufnahme, seven bool flags are
        /// read without presence checks: BerichtGesendet, Berechnet, Bewertet, BewertetEFI,
        /// DSKontrolliert, Datenschutz and BerichtNeuerstellen. They are interleaved with the
        /// optional attributes rather than grouped, and each one pairs with an unconditional write
        /// in SerializeAufnahmeDetails.
        /// </summary>
        private AufnahmeDetails? DeserializeAufnahmeDetails(System.Xml.XmlElement xmlElement)
        {
            var entity = new AufnahmeDetails
            {
                IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int))!
            };

            if (xmlElement.HasAttribute("IdMaxWassertiefe"))
            {
                entity.IdMaxWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMaxWassertiefe"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("Niederschlag"))
            {
                entity.Niederschlag = (string?)ConvertTo(xmlElement.GetAttribute("Niederschlag"), typeof(string));
            }

            if (xmlElement.HasAttribute("Windstaerke"))
            {
                entity.Windstaerke = (string?)ConvertTo(xmlElement.GetAttribute("Windstaerke"), typeof(string));
            }

            // An element missing BerichtGesendet still reaches ConvertTo, and if that returns null
            // the (bool) unbox throws NullReferenceException. Elements passed in must therefore
            // carry every required flag.
            entity.BerichtGesendet = (bool)ConvertTo(xmlElement.GetAttribute("BerichtGesendet"), typeof(bool))!;

            if (xmlElement.HasAttribute("Bewoelkung"))
            {
                entity.Bewoelkung = (string?)ConvertTo(xmlElement.GetAttribute("Bewoelkung"), typeof(string));
            }

            if (xmlElement.HasAttribute("FRevier"))
            {
                entity.FRevier = (string?)ConvertTo(xmlElement.GetAttribute("FRevier"), typeof(string));
            }

            if (xmlElement.HasAttribute("ShannonWiener"))
            {
                // ShannonWiener, Aequitaet and FRIgesamt are doubles, while most other measures
                // here are floats; each cast and typeof pair must follow the property's own type.
                entity.ShannonWiener = (double)ConvertTo(xmlElement.GetAttribute("ShannonWiener"), typeof(double))!;
            }

            if (xmlElement.HasAttribute("Verein"))
            {
                entity.Verein = (string?)ConvertTo(xmlElement.GetAttribute("Verein"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdMittlWassertiefe"))
            {
                entity.IdMittlWassertiefe = (byte)ConvertTo(xmlElement.GetAttribute("IdMittlWassertiefe"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("IdTruebung"))
            {
                entity.IdTruebung = (byte)ConvertTo(xmlElement.GetAttribute("IdTruebung"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("JahrNeuVerpachtung"))
            {
                entity.JahrNeuVerpachtung = (string?)ConvertTo(xmlElement.GetAttribute("JahrNeuVerpachtung"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdAktFischRegion"))
            {
                entity.IdAktFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdAktFischRegion"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("AktBreite"))
            {
                entity.AktBreite = (float)ConvertTo(xmlElement.GetAttribute("AktBreite"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("AktFischRegBem"))
            {
                entity.AktFischRegBem = (string?)ConvertTo(xmlElement.GetAttribute("AktFischRegBem"), typeof(string));
            }

            if (xmlElement.HasAttribute("WeitergabeFDB"))
            {
                entity.WeitergabeFDB = (bool)ConvertTo(xmlElement.GetAttribute("WeitergabeFDB"), typeof(bool))!;
            }

            if (xmlElement.HasAttribute("BenetzteBreite"))
            {
                entity.BenetzteBreite = (float)ConvertTo(xmlElement.GetAttribute("BenetzteBreite"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Sichttiefe"))
            {
                entity.Sichttiefe = (float)ConvertTo(xmlElement.GetAttribute("Sichttiefe"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("IdWasserFuehrung"))
            {
                entity.IdWasserFuehrung = (string?)ConvertTo(xmlElement.GetAttribute("IdWasserFuehrung"), typeof(string));
            }

            if (xmlElement.HasAttribute("Aequitaet"))
            {
                entity.Aequitaet = (double)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(double))!;
            }

            if (xmlElement.HasAttribute("HyAkBioAbweichung"))
            {
                entity.HyAkBioAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkBioAbweichung"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("IdBefischbarkeit"))
            {
                entity.IdBefischbarkeit = (byte)ConvertTo(xmlElement.GetAttribute("IdBefischbarkeit"), typeof(byte))!;
            }

            if (xmlElement.HasAttribute("FRIgesamt"))
            {
                entity.FRIgesamt = (double)ConvertTo(xmlElement.GetAttribute("FRIgesamt"), typeof(double))!;
            }

            if (xmlElement.HasAttribute("IdDatenquelle"))
            {
                // IdDatenquelle, IdFDAFDBAuftraggeber and IdErhebungsGrund are unboxed as short,
                // which allows -32768 to 32767, a wider range than the byte-typed Id attributes.
                entity.IdDatenquelle = (short)ConvertTo(xmlElement.GetAttribute("IdDatenquelle"), typeof(short))!;
            }

            if (xmlElement.HasAttribute("HyAkBiomasse"))
            {
                entity.HyAkBiomasse = (float)ConvertTo(xmlElement.GetAttribute("HyAkBiomasse"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string?)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }

            entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool))!;

            if (xmlElement.HasAttribute("DiskussionBAWIGF"))
            {
                entity.DiskussionBAWIGF = (string?)ConvertTo(xmlElement.GetAttribute("DiskussionBAWIGF"), typeof(string));
            }

            entity.Bewertet = (bool)ConvertTo(xmlElement.GetAttribute("Bewertet"), typeof(bool))!;

            if (xmlElement.HasAttribute("IdFDAFDBAuftraggeber"))
            {
                entity.IdFDAFDBAuftraggeber = (short)ConvertTo(xmlElement.GetAttribute("IdFDAFDBAuftraggeber"),
                    typeof(short))!;
            }

            entity.BewertetEFI = (bool)ConvertTo(xmlElement.GetAttribute("BewertetEFI"), typeof(bool))!;

            if (xmlElement.HasAttribute("Freigegeben"))
            {
                // Freigegeben and WeitergabeFDB are the optional bools in this type. An absent
                // attribute leaves them as constructed, whereas the required flags around them are
                // always converted.
                entity.Freigegeben = (bool)ConvertTo(xmlElement.GetAttribute("Freigegeben"), typeof(bool))!;
            }

            if (xmlElement.HasAttribute("DiskussionBearbeiter"))
            {
                entity.DiskussionBearbeiter = (string?)ConvertTo(xmlElement.GetAttribute("DiskussionBearbeiter"), typeof(string));
            }

            entity.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool))!;

            if (xmlElement.HasAttribute("HyAkAbuAbweichung"))
            {
                entity.HyAkAbuAbweichung = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbuAbweichung"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("KommentarSchaetzung"))
            {
                entity.KommentarSchaetzung = (string?)ConvertTo(xmlElement.GetAttribute("KommentarSchaetzung"), typeof(string));
            }

            entity.Datenschutz = (bool)ConvertTo(xmlElement.GetAttribute("Datenschutz"), typeof(bool))!;

            if (xmlElement.HasAttribute("WRRLGesamt"))
            {
                entity.WRRLGesamt = (float)ConvertTo(xmlElement.GetAttribute("WRRLGesamt"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("HyAkAbundanz"))
            {
                entity.HyAkAbundanz = (float)ConvertTo(xmlElement.GetAttribute("HyAkAbundanz"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("WRRLPhytoBenthos"))
            {
                entity.WRRLPhytoBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLPhytoBenthos"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("SchaetzungZustand"))
            {
                entity.SchaetzungZustand = (float)ConvertTo(xmlElement.GetAttribute("SchaetzungZustand"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("WRRLMakroZooBenthos"))
            {
                entity.WRRLMakroZooBenthos = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroZooBenthos"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("WRRLChemie"))
            {
                entity.WRRLChemie = (float)ConvertTo(xmlElement.GetAttribute("WRRLChemie"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("IdErhebungsGrund"))
            {
                entity.IdErhebungsGrund = (short)ConvertTo(xmlElement.GetAttribute("IdErhebungsGrund"), typeof(short))!;
            }

            if (xmlElement.HasAttribute("WRRLMakroPhyten"))
            {
                entity.WRRLMakroPhyten = (float)ConvertTo(xmlElement.GetAttribute("WRRLMakroPhyten"), typeof(float))!;
            }

            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (string?)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
            }

            if (xmlElement.HasAttribute("FIAfinalBegruendung"))
            {
                entity.FIAfinalBegruendung = (string?)ConvertTo(xmlElement.GetAttribute("FIAfinalBegruendung"), typeof(string));
            }

            // BerichtNeuerstellen is the last required flag, and it is read before AttachEntity so
            // the provider sees it already set.
            entity.BerichtNeuerstellen = (bool)ConvertTo(xmlElement.GetAttribute("BerichtNeuerstellen"), typeof(bool))!;
            
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Writes entity as one AufnahmeDetails element under xmlNode, setting attributes in the
        /// same sequence in which the deserializer reads them. IdAufnahme and the seven required
        /// bool flags are written every time; everything else is written only when non-null.
        /// </summary>
        private void SerializeAufnahmeDetails(XmlDocument xmlDoc, XmlNode xmlNode,
            AufnahmeDetails entity)
        {
            var singleNode = xmlDoc.CreateElement("AufnahmeDetails");
            singleNode.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            if (entity.IdMaxWassertiefe != null)
            {
                singleNode.SetAttribute("IdMaxWassertiefe", ConvertToString(entity.IdMaxWassertiefe));
            }

            if (entity.Niederschlag != null)
            {
                singleNode.SetAttribute("Niederschlag", ConvertToString(entity.Niederschlag));
            }

            if (entity.Windstaerke != null)
            {
                singleNode.SetAttribute("Windstaerke", ConvertToString(entity.Windstaerke));
            }

            // Written even when false, so a round trip keeps an explicit value and the unguarded
            // read always finds the attribute.
            singleNode.SetAttribute("BerichtGesendet", ConvertToString(entity.BerichtGesendet));

            if (entity.Bewoelkung != null)
            {
                singleNode.SetAttribute("Bewoelkung", ConvertToString(entity.Bewoelkung));
            }

            if (entity.FRevier != null)
            {
                singleNode.SetAttribute("FRevier", ConvertToString(entity.FRevier));
            }

            if (entity.ShannonWiener != null)
            {
                singleNode.SetAttribute("ShannonWiener", ConvertToString(entity.ShannonWiener));
            }

            if (entity.Verein != null)
            {
                singleNode.SetAttribute("Verein", ConvertToString(entity.Verein));
            }

            if (entity.IdMittlWassertiefe != null)
            {
                singleNode.SetAttribute("IdMittlWassertiefe", ConvertToString(entity.IdMittlWassertiefe));
            }

            if (entity.IdTruebung != null)
            {
                singleNode.SetAttribute("IdTruebung", ConvertToString(entity.IdTruebung));
            }

            if (entity.JahrNeuVerpachtung != null)
            {
                singleNode.SetAttribute("JahrNeuVerpachtung", ConvertToString(entity.JahrNeuVerpachtung));
            }

            if (entity.IdAktFischRegion != null)
            {
                singleNode.SetAttribute("IdAktFischRegion", ConvertToString(entity.IdAktFischRegion));
            }

            if (entity.AktBreite != null)
            {
                singleNode.SetAttribute("AktBreite", ConvertToString(entity.AktBreite));
            }

            if (entity.AktFischRegBem != null)
            {
                singleNode.SetAttribute("AktFischRegBem", ConvertToString(entity.AktFischRegBem));
            }

            // WeitergabeFDB is null-checked like any optional value, so a false value is still
            // written and only null is left out.
            if (entity.WeitergabeFDB != null)
            {
                singleNode.SetAttribute("WeitergabeFDB", ConvertToString(entity.WeitergabeFDB));
            }

            if (entity.BenetzteBreite != null)
            {
                singleNode.SetAttribute("BenetzteBreite", ConvertToString(entity.BenetzteBreite));
            }

            if (entity.Sichttiefe != null)
            {
                singleNode.SetAttribute("Sichttiefe", ConvertToString(entity.Sichttiefe));
            }

            if (entity.IdWasserFuehrung != null)
            {
                singleNode.SetAttribute("IdWasserFuehrung", ConvertToString(entity.IdWasserFuehrung));
            }

            if (entity.Aequitaet != null)
            {
                singleNode.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
            }

            if (entity.HyAkBioAbweichung != null)
            {
                singleNode.SetAttribute("HyAkBioAbweichung", ConvertToString(entity.HyAkBioAbweichung));
            }

            if (entity.IdBefischbarkeit != null)
            {
                singleNode.SetAttribute("IdBefischbarkeit", ConvertToString(entity.IdBefischbarkeit));
            }

            if (entity.FRIgesamt != null)
            {
                singleNode.SetAttribute("FRIgesamt", ConvertToString(entity.FRIgesamt));
            }

            if (entity.IdDatenquelle != null)
            {
                singleNode.SetAttribute("IdDatenquelle", ConvertToString(entity.IdDatenquelle));
            }

            if (entity.HyAkBiomasse != null)
            {
                singleNode.SetAttribute("HyAkBiomasse", ConvertToString(entity.HyAkBiomasse));
            }

            if (entity.Bemerkung != null)
            {
                singleNode.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            // Berechnet, Bewertet, BewertetEFI, DSKontrolliert and Datenschutz are written like
            // BerichtGesendet, with no check, at the same points where the reader takes them
            // unguarded.
            singleNode.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));

            if (entity.DiskussionBAWIGF != null)
            {
                singleNode.SetAttribute("DiskussionBAWIGF", ConvertToString(entity.DiskussionBAWIGF));
            }

            singleNode.SetAttribute("Bewertet", ConvertToString(entity.Bewertet));

            if (entity.IdFDAFDBAuftraggeber != null)
            {
                singleNode.SetAttribute("IdFDAFDBAuftraggeber", ConvertToString(entity.IdFDAFDBAuftraggeber));
            }

            singleNode.SetAttribute("BewertetEFI", ConvertToString(entity.BewertetEFI));

            if (entity.Freigegeben != null)
            {
                singleNode.SetAttribute("Freigegeben", ConvertToString(entity.Freigegeben));
            }

            if (entity.DiskussionBearbeiter != null)
            {
                singleNode.SetAttribute("DiskussionBearbeiter", ConvertToString(entity.DiskussionBearbeiter));
            }

            singleNode.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));

            if (entity.HyAkAbuAbweichung != null)
            {
                singleNode.SetAttribute("HyAkAbuAbweichung", ConvertToString(entity.HyAkAbuAbweichung));
            }

            if (entity.KommentarSchaetzung != null)
            {
                singleNode.SetAttribute("KommentarSchaetzung", ConvertToString(entity.KommentarSchaetzung));
            }

            singleNode.SetAttribute("Datenschutz", ConvertToString(entity.Datenschutz));

            if (entity.WRRLGesamt != null)
            {
                singleNode.SetAttribute("WRRLGesamt", ConvertToString(entity.WRRLGesamt));
            }

            if (entity.HyAkAbundanz != null)
            {
                singleNode.SetAttribute("HyAkAbundanz", ConvertToString(entity.HyAkAbundanz));
            }

            if (entity.WRRLPhytoBenthos != null)
            {
                singleNode.SetAttribute("WRRLPhytoBenthos", ConvertToString(entity.WRRLPhytoBenthos));
            }

            if (entity.SchaetzungZustand != null)
            {
                singleNode.SetAttribute("SchaetzungZustand", ConvertToString(entity.SchaetzungZustand));
            }

            if (entity.WRRLMakroZooBenthos != null)
            {
                singleNode.SetAttribute("WRRLMakroZooBenthos", ConvertToString(entity.WRRLMakroZooBenthos));
            }

            if (entity.WRRLChemie != null)
            {
                singleNode.SetAttribute("WRRLChemie", ConvertToString(entity.WRRLChemie));
            }

            if (entity.IdErhebungsGrund != null)
            {
                singleNode.SetAttribute("IdErhebungsGrund", ConvertToString(entity.IdErhebungsGrund));
            }

            if (entity.WRRLMakroPhyten != null)
            {
                singleNode.SetAttribute("WRRLMakroPhyten", ConvertToString(entity.WRRLMakroPhyten));
            }

            if (entity.BemerkungIntern != null)
            {
                singleNode.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }

            if (entity.FIAfinalBegruendung != null)
            {
                singleNode.SetAttribute("FIAfinalBegruendung", ConvertToString(entity.FIAfinalBegruendung));
            }

            // The last required flag is set before the element is appended, so the node added to
            // xmlNode is complete.
            singleNode.SetAttribute("BerichtNeuerstellen", ConvertToString(entity.BerichtNeuerstellen));

            xmlNode.AppendChild(singleNode);
        }
    }
}
