/*
 * Converts two entity types, NetzBefischungDetails and Oekomporphologie, to and from XML elements
 * in which every property is stored as an attribute of the element. Each Deserialize method builds
 * a fresh entity from attribute text through ConvertTo and then registers it with
 * m_provider.AttachEntity. Each Serialize method builds an element through ConvertToString and
 * appends it under the caller's node. Key ids and Timestamp are handled on every call, while every
 * other property is guarded: by HasAttribute when reading, and by HasValue or a null check when
 * writing. A null property and an absent attribute therefore turn into each other in both
 * directions.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Builds a NetzBefischungDetails from one element. IdBefischung, IdNetzTyp and Timestamp
        /// are read on every call; every other property is assigned only when its attribute exists,
        /// so a missing attribute leaves that property as the newly constructed entity has it. Each
        /// ConvertTo result is unboxed by a direct cast. The cast type and the typeof argument must
        /// therefore stay identical, because unboxing needs the exact type: casting a boxed byte
        /// with (int) throws InvalidCastException.
        /// </summary>
        NetzBefischungDetails DeserializeNetzBefischungDetails(XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new NetzBefischungDetails();
            // Required attribute with no HasAttribute guard. XmlElement.GetAttribute returns an
            // empty string for a missing attribute, so an element lacking IdBefischung still
            // reaches ConvertTo, as "", instead of being skipped.
            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            // IdNetzTyp is also required and is unboxed as byte, so the converted value has to fit
            // the 0 to 255 range of the property.
            entity.IdNetzTyp = (byte)ConvertTo(xmlElement.GetAttribute("IdNetzTyp"), typeof(byte));
            // Optional-attribute pattern used for the rest of the method. HasAttribute tells an
            // absent attribute from one that is present but empty, and only the present case calls
            // ConvertTo, even when the text is "".
            if (xmlElement.HasAttribute("IdReusenTyp"))
            {
                entity.IdReusenTyp = (byte)ConvertTo(xmlElement.GetAttribute("IdReusenTyp"), typeof(byte));
            }
            if (xmlElement.HasAttribute("XKoord"))
            {
                // Coordinates use double while the lengths and depths below use float. Changing a
                // property's type means changing the cast, the typeof argument and the matching
                // SerializeNetzBefischungDetails line together.
                entity.XKoord = (double)ConvertTo(xmlElement.GetAttribute("XKoord"), typeof(double));
            }
            if (xmlElement.HasAttribute("YKoord"))
            {
                entity.YKoord = (double)ConvertTo(xmlElement.GetAttribute("YKoord"), typeof(double));
            }
            if (xmlElement.HasAttribute("tmspBeginn"))
            {
                // The DateTime values round-trip only if ConvertTo parses exactly the text that
                // ConvertToString produces for tmspBeginn and tmspEnde.
                entity.tmspBeginn = (DateTime)ConvertTo(xmlElement.GetAttribute("tmspBeginn"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("tmspEnde"))
            {
                entity.tmspEnde = (DateTime)ConvertTo(xmlElement.GetAttribute("tmspEnde"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("Laenge"))
            {
                entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            }
            if (xmlElement.HasAttribute("Hoehe"))
            {
                entity.Hoehe = (float)ConvertTo(xmlElement.GetAttribute("Hoehe"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeMin"))
            {
                entity.TiefeMin = (float)ConvertTo(xmlElement.GetAttribute("TiefeMin"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeMax"))
            {
                entity.TiefeMax = (float)ConvertTo(xmlElement.GetAttribute("TiefeMax"), typeof(float));
            }
            if (xmlElement.HasAttribute("TiefeUeberGrund"))
            {
                entity.TiefeUeberGrund = (float)ConvertTo(xmlElement.GetAttribute("TiefeUeberGrund"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdAusrichtung"))
            {
                entity.IdAusrichtung = (byte)ConvertTo(xmlElement.GetAttribute("IdAusrichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Kehlweite"))
            {
                // Kehlweite is the only short-typed property in this entity, so its cast differs
                // from the byte and float casts around it.
                entity.Kehlweite = (short)ConvertTo(xmlElement.GetAttribute("Kehlweite"), typeof(short));
            }
            if (xmlElement.HasAttribute("Bekoedert"))
            {
                // Bekoedert and Grundkontakt are unboxed as bool. Their text must be whatever
                // ConvertTo accepts for bool, which is the form that ConvertToString writes for
                // them.
                entity.Bekoedert = (bool)ConvertTo(xmlElement.GetAttribute("Bekoedert"), typeof(bool));
            }
            if (xmlElement.HasAttribute("IdReuseAusrichtung"))
            {
                entity.IdReuseAusrichtung = (byte)ConvertTo(xmlElement.GetAttribute("IdReuseAusrichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdStroemungsRichtung"))
            {
                entity.IdStroemungsRichtung = (byte)ConvertTo(xmlElement.GetAttribute("IdStroemungsRichtung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Grundkontakt"))
            {
                entity.Grundkontakt = (bool)ConvertTo(xmlElement.GetAttribute("Grundkontakt"), typeof(bool));
            }
            // Timestamp sits among optional properties but has no HasAttribute check. Because
            // attributes are looked up by name, where it falls in this sequence has no effect on
            // reading. Its byte[] survives a round trip only if ConvertTo reverses the
            // ConvertToString call made in SerializeNetzBefischungDetails.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            if (xmlElement.HasAttribute("Rahmenhoehe"))
            {
                entity.Rahmenhoehe = (float)ConvertTo(xmlElement.GetAttribute("Rahmenhoehe"), typeof(float));
            }
            if (xmlElement.HasAttribute("Rahmenbreite"))
            {
                entity.Rahmenbreite = (float)ConvertTo(xmlElement.GetAttribute("Rahmenbreite"), typeof(float));
            }
            if (xmlElement.HasAttribute("Ausgangsspannung"))
            {
                entity.Ausgangsspannung = (float)ConvertTo(xmlElement.GetAttribute("Ausgangsspannung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Spannung"))
            {
                entity.Spannung = (float)ConvertTo(xmlElement.GetAttribute("Spannung"), typeof(float));
            }
            if (xmlElement.HasAttribute("Stromstaerke"))
            {
                entity.Stromstaerke = (float)ConvertTo(xmlElement.GetAttribute("Stromstaerke"), typeof(float));
            }
            if (xmlElement.HasAttribute("Leistung"))
            {
                entity.Leistung = (float)ConvertTo(xmlElement.GetAttribute("Leistung"), typeof(float));
            }
            if (xmlElement.HasAttribute("KathodeLaenge"))
            {
                entity.KathodeLaenge = (float)ConvertTo(xmlElement.GetAttribute("KathodeLaenge"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdKathodePosition"))
            {
                entity.IdKathodePosition = (byte)ConvertTo(xmlElement.GetAttribute("IdKathodePosition"), typeof(byte));
            }
            // The entity goes to m_provider only after every attribute has been assigned. If any
            // ConvertTo call or cast throws, the method exits before this point and nothing is
            // attached.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes a NetzBefischungDetails as a new element named like the type and appends it as
        /// the last child of xmlNode. Attributes are set in the order that
        /// DeserializeNetzBefischungDetails reads them. That order has no effect on reading, since
        /// the reader looks up each attribute by name.
        /// </summary>
        void SerializeNetzBefischungDetails(XmlDocument xmlDoc, XmlNode xmlNode, NetzBefischungDetails entity, IBlobWriter blobWriter)
        {
            // The element is created by xmlDoc because a node can only be appended to a tree of
            // the document that created it. AppendChild on a node from a different document throws
            // ArgumentException.
            var xmlElement = xmlDoc.CreateElement("NetzBefischungDetails");
            // IdBefischung and IdNetzTyp are written on every call, matching the unguarded reads
            // of the same attributes in DeserializeNetzBefischungDetails.
            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            xmlElement.SetAttribute("IdNetzTyp", ConvertToString(entity.IdNetzTyp));
            // Nullable properties are written only when they hold a value. For example, a null
            // IdReusenTyp produces no attribute; on reading, HasAttribute is then false and the
            // property is left unset, so null round-trips as null.
            if (entity.IdReusenTyp.HasValue)
            {
                xmlElement.SetAttribute("IdReusenTyp", ConvertToString(entity.IdReusenTyp));
            }
            if (entity.XKoord.HasValue)
            {
                xmlElement.SetAttribute("XKoord", ConvertToString(entity.XKoord));
            }
            if (entity.YKoord.HasValue)
            {
                xmlElement.SetAttribute("YKoord", ConvertToString(entity.YKoord));
            }
            // A tmspBeginn that has a value is written through ConvertToString, and
            // DeserializeNetzBefischungDetails reads that text back with ConvertTo and
            // typeof(DateTime).
            if (entity.tmspBeginn.HasValue)
            {
                xmlElement.SetAttribute("tmspBeginn", ConvertToString(entity.tmspBeginn));
            }
            if (entity.tmspEnde.HasValue)
            {
                xmlElement.SetAttribute("tmspEnde", ConvertToString(entity.tmspEnde));
            }
            if (entity.Laenge.HasValue)
            {
                xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            }
            if (entity.Hoehe.HasValue)
            {
                xmlElement.SetAttribute("Hoehe", ConvertToString(entity.Hoehe));
            }
            if (entity.TiefeMin.HasValue)
            {
                xmlElement.SetAttribute("TiefeMin", ConvertToString(entity.TiefeMin));
            }
            if (entity.TiefeMax.HasValue)
            {
                xmlElement.SetAttribute("TiefeMax", ConvertToString(entity.TiefeMax));
            }
            if (entity.TiefeUeberGrund.HasValue)
            {
                xmlElement.SetAttribute("TiefeUeberGrund", ConvertToString(entity.TiefeUeberGrund));
            }
            if (entity.IdAusrichtung.HasValue)
            {
                xmlElement.SetAttribute("IdAusrichtung", ConvertToString(entity.IdAusrichtung));
            }
            if (entity.Kehlweite.HasValue)
            {
                xmlElement.SetAttribute("Kehlweite", ConvertToString(entity.Kehlweite));
            }
            // A false Bekoedert still has a value, so it is written out. Only null omits the
            // attribute.
            if (entity.Bekoedert.HasValue)
            {
                xmlElement.SetAttribute("Bekoedert", ConvertToString(entity.Bekoedert));
            }
            if (entity.IdReuseAusrichtung.HasValue)
            {
                xmlElement.SetAttribute("IdReuseAusrichtung", ConvertToString(entity.IdReuseAusrichtung));
            }
            if (entity.IdStroemungsRichtung.HasValue)
            {
                xmlElement.SetAttribute("IdStroemungsRichtung", ConvertToString(entity.IdStroemungsRichtung));
            }
            if (entity.Grundkontakt.HasValue)
            {
                xmlElement.SetAttribute("Grundkontakt", ConvertToString(entity.Grundkontakt));
            }
            // Timestamp is written without a check, matching the unconditional read on the
            // deserializing side.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.Rahmenhoehe.HasValue)
            {
                xmlElement.SetAttribute("Rahmenhoehe", ConvertToString(entity.Rahmenhoehe));
            }
            if (entity.Rahmenbreite.HasValue)
            {
                xmlElement.SetAttribute("Rahmenbreite", ConvertToString(entity.Rahmenbreite));
            }
            if (entity.Ausgangsspannung.HasValue)
            {
                xmlElement.SetAttribute("Ausgangsspannung", ConvertToString(entity.Ausgangsspannung));
            }
            if (entity.Spannung.HasValue)
            {
                xmlElement.SetAttribute("Spannung", ConvertToString(entity.Spannung));
            }
            if (entity.Stromstaerke.HasValue)
            {
                xmlElement.SetAttribute("Stromstaerke", ConvertToString(entity.Stromstaerke));
            }
            if (entity.Leistung.HasValue)
            {
                xmlElement.SetAttribute("Leistung", ConvertToString(entity.Leistung));
            }
            if (entity.KathodeLaenge.HasValue)
            {
                xmlElement.SetAttribute("KathodeLaenge", ConvertToString(entity.KathodeLaenge));
            }
            if (entity.IdKathodePosition.HasValue)
            {
                xmlElement.SetAttribute("IdKathodePosition", ConvertToString(entity.IdKathodePosition));
            }
            // The element joins the tree only after all attributes are set, so xmlNode never holds
            // a half-filled element from this method unless a ConvertToString call throws partway
            // through.
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Builds an Oekomporphologie from one element. Only IdAufnahme and Timestamp are read on
        /// every call, and each other property needs its attribute to be present. Most properties
        /// are bytes, while IdGSLinienfuehrung, IdGSUferVerbLateral and Bemerkung are strings. The
        /// entity is attached to m_provider at the end, as in DeserializeNetzBefischungDetails.
        /// </summary>
        Oekomporphologie DeserializeOekomporphologie(XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new Oekomporphologie();
            // Required key with no HasAttribute guard. A missing IdAufnahme reaches ConvertTo as
            // the empty string that GetAttribute returns.
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            if (xmlElement.HasAttribute("SBSchluff"))
            {
                // The SB values are unboxed as byte, so each stored value lies between 0 and 255.
                entity.SBSchluff = (byte)ConvertTo(xmlElement.GetAttribute("SBSchluff"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBSand"))
            {
                entity.SBSand = (byte)ConvertTo(xmlElement.GetAttribute("SBSand"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBKies"))
            {
                entity.SBKies = (byte)ConvertTo(xmlElement.GetAttribute("SBKies"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBSteine"))
            {
                entity.SBSteine = (byte)ConvertTo(xmlElement.GetAttribute("SBSteine"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBBloecke"))
            {
                entity.SBBloecke = (byte)ConvertTo(xmlElement.GetAttribute("SBBloecke"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBAnstehFels"))
            {
                entity.SBAnstehFels = (byte)ConvertTo(xmlElement.GetAttribute("SBAnstehFels"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdSBDiversitaet"))
            {
                entity.IdSBDiversitaet = (byte)ConvertTo(xmlElement.GetAttribute("IdSBDiversitaet"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSErscheinungsBild"))
            {
                entity.IdGSErscheinungsBild = (byte)ConvertTo(xmlElement.GetAttribute("IdGSErscheinungsBild"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSLinienfuehrung"))
            {
                // IdGSLinienfuehrung is converted as string, unlike the byte-typed Id properties
                // around it. SerializeOekomporphologie therefore tests it against null instead of
                // HasValue, and the two sides must keep that type in step.
                entity.IdGSLinienfuehrung = (string)ConvertTo(xmlElement.GetAttribute("IdGSLinienfuehrung"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdGSLaengsbaenke"))
            {
                entity.IdGSLaengsbaenke = (byte)ConvertTo(xmlElement.GetAttribute("IdGSLaengsbaenke"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSKruemmungserosion"))
            {
                entity.IdGSKruemmungserosion = (byte)ConvertTo(xmlElement.GetAttribute("IdGSKruemmungserosion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSFischUnterstaende"))
            {
                entity.IdGSFischUnterstaende = (byte)ConvertTo(xmlElement.GetAttribute("IdGSFischUnterstaende"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSBreitenvarianz"))
            {
                entity.IdGSBreitenvarianz = (byte)ConvertTo(xmlElement.GetAttribute("IdGSBreitenvarianz"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSTiefenvarianz"))
            {
                entity.IdGSTiefenvarianz = (byte)ConvertTo(xmlElement.GetAttribute("IdGSTiefenvarianz"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSStroemungsGeschw"))
            {
                entity.IdGSStroemungsGeschw = (byte)ConvertTo(xmlElement.GetAttribute("IdGSStroemungsGeschw"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSStroemDiversitaet"))
            {
                entity.IdGSStroemDiversitaet = (byte)ConvertTo(xmlElement.GetAttribute("IdGSStroemDiversitaet"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSSohlenstrukturen"))
            {
                entity.IdGSSohlenstrukturen = (byte)ConvertTo(xmlElement.GetAttribute("IdGSSohlenstrukturen"), typeof(byte));
            }
            if (xmlElement.HasAttribute("GSAlgenBewuchs"))
            {
                // GSAlgenBewuchs has no Id prefix but is read the same way as the byte codes next
                // to it.
                entity.GSAlgenBewuchs = (byte)ConvertTo(xmlElement.GetAttribute("GSAlgenBewuchs"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSSohlenverbau"))
            {
                entity.IdGSSohlenverbau = (byte)ConvertTo(xmlElement.GetAttribute("IdGSSohlenverbau"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSUferVerbLateral"))
            {
                // IdGSUferVerbLateral is the second string-typed Id property, handled the same way
                // as IdGSLinienfuehrung.
                entity.IdGSUferVerbLateral = (string)ConvertTo(xmlElement.GetAttribute("IdGSUferVerbLateral"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdGSBeschattung"))
            {
                entity.IdGSBeschattung = (byte)ConvertTo(xmlElement.GetAttribute("IdGSBeschattung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSUferBestockungLi"))
            {
                entity.IdGSUferBestockungLi = (byte)ConvertTo(xmlElement.GetAttribute("IdGSUferBestockungLi"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSUferBestockungRe"))
            {
                entity.IdGSUferBestockungRe = (byte)ConvertTo(xmlElement.GetAttribute("IdGSUferBestockungRe"), typeof(byte));
            }
            // The UN properties are read as byte, like the SB values. Each one is set only when
            // its own attribute is present, so any subset of them can be filled.
            if (xmlElement.HasAttribute("UNWald"))
            {
                entity.UNWald = (byte)ConvertTo(xmlElement.GetAttribute("UNWald"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNAcker"))
            {
                entity.UNAcker = (byte)ConvertTo(xmlElement.GetAttribute("UNAcker"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNGruenland"))
            {
                entity.UNGruenland = (byte)ConvertTo(xmlElement.GetAttribute("UNGruenland"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNBrache"))
            {
                entity.UNBrache = (byte)ConvertTo(xmlElement.GetAttribute("UNBrache"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNPark"))
            {
                entity.UNPark = (byte)ConvertTo(xmlElement.GetAttribute("UNPark"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNbebautMitFreifl"))
            {
                entity.UNbebautMitFreifl = (byte)ConvertTo(xmlElement.GetAttribute("UNbebautMitFreifl"), typeof(byte));
            }
            if (xmlElement.HasAttribute("UNbebautOhneFreifl"))
            {
                entity.UNbebautOhneFreifl = (byte)ConvertTo(xmlElement.GetAttribute("UNbebautOhneFreifl"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                // Bemerkung is free-form text converted as string. A present but empty attribute
                // still reaches ConvertTo, which differs from a missing attribute: in that case
                // Bemerkung is left unset.
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
            // Timestamp is read last and without a guard, matching the unconditional write in
            // SerializeOekomporphologie.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // Attachment happens only after every assignment succeeds, so a conversion failure
            // leaves m_provider unchanged.
            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes an Oekomporphologie as a new element appended under xmlNode. Value-type
        /// properties are guarded with HasValue and string properties with a null check, so each
        /// unset property becomes an absent attribute. Attribute order follows
        /// DeserializeOekomporphologie.
        /// </summary>
        void SerializeOekomporphologie(XmlDocument xmlDoc, XmlNode xmlNode, Oekomporphologie entity, IBlobWriter blobWriter)
        {
            // The element comes from xmlDoc so that AppendChild on xmlNode, which must belong to
            // the same document, can accept it.
            var xmlElement = xmlDoc.CreateElement("Oekomporphologie");
            // IdAufnahme is written on every call, because the reader expects it without checking
            // for it.
            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            // Byte properties with a value are written. For example, an SBSchluff of 0 is still
            // written as an attribute, and only null leaves it out.
            if (entity.SBSchluff.HasValue)
            {
                xmlElement.SetAttribute("SBSchluff", ConvertToString(entity.SBSchluff));
            }
            if (entity.SBSand.HasValue)
            {
                xmlElement.SetAttribute("SBSand", ConvertToString(entity.SBSand));
            }
            if (entity.SBKies.HasValue)
            {
                xmlElement.SetAttribute("SBKies", ConvertToString(entity.SBKies));
            }
            if (entity.SBSteine.HasValue)
            {
                xmlElement.SetAttribute("SBSteine", ConvertToString(entity.SBSteine));
            }
            if (entity.SBBloecke.HasValue)
            {
                xmlElement.SetAttribute("SBBloecke", ConvertToString(entity.SBBloecke));
            }
            if (entity.SBAnstehFels.HasValue)
            {
                xmlElement.SetAttribute("SBAnstehFels", ConvertToString(entity.SBAnstehFels));
            }
            if (entity.IdSBDiversitaet.HasValue)
            {
                xmlElement.SetAttribute("IdSBDiversitaet", ConvertToString(entity.IdSBDiversitaet));
            }
            if (entity.IdGSErscheinungsBild.HasValue)
            {
                xmlElement.SetAttribute("IdGSErscheinungsBild", ConvertToString(entity.IdGSErscheinungsBild));
            }
            // The null check on a string property lets an empty string through, so "" is written
            // as an empty attribute. On reading, HasAttribute is then true and "" is passed to
            // ConvertTo, instead of the property being left unset.
            if (entity.IdGSLinienfuehrung != null)
            {
                xmlElement.SetAttribute("IdGSLinienfuehrung", ConvertToString(entity.IdGSLinienfuehrung));
            }
            if (entity.IdGSLaengsbaenke.HasValue)
            {
                xmlElement.SetAttribute("IdGSLaengsbaenke", ConvertToString(entity.IdGSLaengsbaenke));
            }
            if (entity.IdGSKruemmungserosion.HasValue)
            {
                xmlElement.SetAttribute("IdGSKruemmungserosion", ConvertToString(entity.IdGSKruemmungserosion));
            }
            if (entity.IdGSFischUnterstaende.HasValue)
            {
                xmlElement.SetAttribute("IdGSFischUnterstaende", ConvertToString(entity.IdGSFischUnterstaende));
            }
            if (entity.IdGSBreitenvarianz.HasValue)
            {
                xmlElement.SetAttribute("IdGSBreitenvarianz", ConvertToString(entity.IdGSBreitenvarianz));
            }
            if (entity.IdGSTiefenvarianz.HasValue)
            {
                xmlElement.SetAttribute("IdGSTiefenvarianz", ConvertToString(entity.IdGSTiefenvarianz));
            }
            if (entity.IdGSStroemungsGeschw.HasValue)
            {
                xmlElement.SetAttribute("IdGSStroemungsGeschw", ConvertToString(entity.IdGSStroemungsGeschw));
            }
            if (entity.IdGSStroemDiversitaet.HasValue)
            {
                xmlElement.SetAttribute("IdGSStroemDiversitaet", ConvertToString(entity.IdGSStroemDiversitaet));
            }
            if (entity.IdGSSohlenstrukturen.HasValue)
            {
                xmlElement.SetAttribute("IdGSSohlenstrukturen", ConvertToString(entity.IdGSSohlenstrukturen));
            }
            if (entity.GSAlgenBewuchs.HasValue)
            {
                xmlElement.SetAttribute("GSAlgenBewuchs", ConvertToString(entity.GSAlgenBewuchs));
            }
            if (entity.IdGSSohlenverbau.HasValue)
            {
                xmlElement.SetAttribute("IdGSSohlenverbau", ConvertToString(entity.IdGSSohlenverbau));
            }
            // Same null-based guard as IdGSLinienfuehrung, since IdGSUferVerbLateral is a string.
            if (entity.IdGSUferVerbLateral != null)
            {
                xmlElement.SetAttribute("IdGSUferVerbLateral", ConvertToString(entity.IdGSUferVerbLateral));
            }
            if (entity.IdGSBeschattung.HasValue)
            {
                xmlElement.SetAttribute("IdGSBeschattung", ConvertToString(entity.IdGSBeschattung));
            }
            if (entity.IdGSUferBestockungLi.HasValue)
            {
                xmlElement.SetAttribute("IdGSUferBestockungLi", ConvertToString(entity.IdGSUferBestockungLi));
            }
            if (entity.IdGSUferBestockungRe.HasValue)
            {
                xmlElement.SetAttribute("IdGSUferBestockungRe", ConvertToString(entity.IdGSUferBestockungRe));
            }
            if (entity.UNWald.HasValue)
            {
                xmlElement.SetAttribute("UNWald", ConvertToString(entity.UNWald));
            }
            if (entity.UNAcker.HasValue)
            {
                xmlElement.SetAttribute("UNAcker", ConvertToString(entity.UNAcker));
            }
            if (entity.UNGruenland.HasValue)
            {
                xmlElement.SetAttribute("UNGruenland", ConvertToString(entity.UNGruenland));
            }
            if (entity.UNBrache.HasValue)
            {
                xmlElement.SetAttribute("UNBrache", ConvertToString(entity.UNBrache));
            }
            if (entity.UNPark.HasValue)
            {
                xmlElement.SetAttribute("UNPark", ConvertToString(entity.UNPark));
            }
            if (entity.UNbebautMitFreifl.HasValue)
            {
                xmlElement.SetAttribute("UNbebautMitFreifl", ConvertToString(entity.UNbebautMitFreifl));
            }
            if (entity.UNbebautOhneFreifl.HasValue)
            {
                xmlElement.SetAttribute("UNbebautOhneFreifl", ConvertToString(entity.UNbebautOhneFreifl));
            }
            // A Bemerkung that is not null is written in full as one attribute value.
            // XmlElement.SetAttribute escapes any markup characters when the document is saved.
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            // Timestamp is written without a check, matching its unconditional read in
            // DeserializeOekomporphologie.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // Appending last means the element is added to xmlNode only after all its attributes
            // have been set.
            xmlNode.AppendChild(xmlElement);
        }
    }
}
