/*
 * Converts two object-model entities to and from XML elements, storing one attribute per property.
 * Each Deserialize method builds a new entity, reads its required attributes unconditionally and
 * its optional ones only when present, then passes the finished entity to m_provider.AttachEntity.
 * Each Serialize method builds one element, always writes the required properties, writes the
 * optional ones only when they are not null, and appends the element to the given parent. Both
 * sides of a pair must use the same attribute and element names, because reading depends on what
 * writing produced. StreckeDetail also carries its Leitbild as a nested element handled by the
 * LeitbildKatalog methods.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using LeitbildKatalog=Dralatia.FDA.Common.ObjectModel.LeitbildKatalog;
using Oekomorphologie=Dralatia.FDA.Common.ObjectModel.Oekomporphologie;
using StreckeDetail=Dralatia.FDA.Common.ObjectModel.StreckeDetail;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Reads an Oekomporphologie element into a new entity without checking the element's name.
        /// Only IdAufnahme and Timestamp are required. A missing optional attribute is simply not
        /// assigned, so the property keeps whatever value the newly constructed entity holds.
        /// </summary>
        private Oekomorphologie DeserializeOekomporphologie(XmlElement xmlElement)
        {
            var entity = new Oekomorphologie();
            // Each value passes through ConvertTo with a target type and is then unboxed. In C# an
            // unbox succeeds only if the box holds exactly that type, so for IdAufnahme="17"
            // ConvertTo must return a boxed int 17, not a long or a string.
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            // Presence is tested with HasAttribute because GetAttribute returns the same result
            // for a missing attribute as for one with an empty value.
            if (xmlElement.HasAttribute("SBSchluff"))
            {
                entity.SBSchluff = (byte)ConvertTo(xmlElement.GetAttribute("SBSchluff"), typeof(byte));
            }
            if (xmlElement.HasAttribute("SBSand"))
            {
                // Example: with SBSand="12" the guard passes and ConvertTo must return the byte
                // 12; without the attribute the assignment is skipped entirely.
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
                // IdGSLinienfuehrung and IdGSUferVerbLateral are the two Id attributes here typed
                // as string rather than byte; they still pass through ConvertTo, with
                // typeof(string).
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
                entity.GSAlgenBewuchs = (byte)ConvertTo(xmlElement.GetAttribute("GSAlgenBewuchs"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSSohlenverbau"))
            {
                entity.IdGSSohlenverbau = (byte)ConvertTo(xmlElement.GetAttribute("IdGSSohlenverbau"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGSUferVerbLateral"))
            {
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
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
            // Timestamp is read without a presence check, so the element must carry it. Its text
            // becomes a byte array through ConvertTo, and the writer produces it through
            // ConvertToString, so these two conversions have to stay paired.
            entity.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
            // The entity is attached only after every attribute has been applied, so the provider
            // receives it fully populated.
            m_provider.AttachEntity(entity, false);
            return entity;
        }
        /// <summary>
        /// Writes entity as a new child element of xmlNode. xmlDoc must be the document that owns
        /// xmlNode, because XmlNode.AppendChild rejects a node created by a different document.
        /// </summary>
        private void SerializeOekomporphologie(XmlDocument xmlDoc, XmlNode xmlNode, Oekomorphologie entity)
        {
            // The element name keeps the object model's spelling, Oekomporphologie; the name
            // Oekomorphologie used in this file is only a using alias for that same type.
            var xmlChildElement = xmlDoc.CreateElement("Oekomporphologie");
            // IdAufnahme is written unconditionally, mirroring its unconditional read, so every
            // element written here carries the attribute the reader requires.
            xmlChildElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            // A null property emits no attribute. On reading, the HasAttribute guard then skips
            // that property, so null survives a round trip as long as a new entity starts with
            // null there. A non-null value such as SBSand 12 is written as text that ConvertTo
            // must turn back into a byte.
            if (entity.SBSchluff != null)
            {
                xmlChildElement.SetAttribute("SBSchluff", ConvertToString(entity.SBSchluff));
            }
            if (entity.SBSand != null)
            {
                xmlChildElement.SetAttribute("SBSand", ConvertToString(entity.SBSand));
            }
            if (entity.SBKies != null)
            {
                xmlChildElement.SetAttribute("SBKies", ConvertToString(entity.SBKies));
            }
            if (entity.SBSteine != null)
            {
                xmlChildElement.SetAttribute("SBSteine", ConvertToString(entity.SBSteine));
            }
            if (entity.SBBloecke != null)
            {
                xmlChildElement.SetAttribute("SBBloecke", ConvertToString(entity.SBBloecke));
            }
            if (entity.SBAnstehFels != null)
            {
                xmlChildElement.SetAttribute("SBAnstehFels", ConvertToString(entity.SBAnstehFels));
            }
            if (entity.IdSBDiversitaet != null)
            {
                xmlChildElement.SetAttribute("IdSBDiversitaet", ConvertToString(entity.IdSBDiversitaet));
            }
            if (entity.IdGSErscheinungsBild != null)
            {
                xmlChildElement.SetAttribute("IdGSErscheinungsBild", ConvertToString(entity.IdGSErscheinungsBild));
            }
            if (entity.IdGSLinienfuehrung != null)
            {
                xmlChildElement.SetAttribute("IdGSLinienfuehrung", ConvertToString(entity.IdGSLinienfuehrung));
            }
            if (entity.IdGSLaengsbaenke != null)
            {
                xmlChildElement.SetAttribute("IdGSLaengsbaenke", ConvertToString(entity.IdGSLaengsbaenke));
            }
            if (entity.IdGSKruemmungserosion != null)
            {
                xmlChildElement.SetAttribute("IdGSKruemmungserosion", ConvertToString(entity.IdGSKruemmungserosion));
            }
            if (entity.IdGSFischUnterstaende != null)
            {
                xmlChildElement.SetAttribute("IdGSFischUnterstaende", ConvertToString(entity.IdGSFischUnterstaende));
            }
            if (entity.IdGSBreitenvarianz != null)
            {
                xmlChildElement.SetAttribute("IdGSBreitenvarianz", ConvertToString(entity.IdGSBreitenvarianz));
            }
            if (entity.IdGSTiefenvarianz != null)
            {
                xmlChildElement.SetAttribute("IdGSTiefenvarianz", ConvertToString(entity.IdGSTiefenvarianz));
            }
            if (entity.IdGSStroemungsGeschw != null)
            {
                xmlChildElement.SetAttribute("IdGSStroemungsGeschw", ConvertToString(entity.IdGSStroemungsGeschw));
            }
            if (entity.IdGSStroemDiversitaet != null)
            {
                xmlChildElement.SetAttribute("IdGSStroemDiversitaet", ConvertToString(entity.IdGSStroemDiversitaet));
            }
            if (entity.IdGSSohlenstrukturen != null)
            {
                xmlChildElement.SetAttribute("IdGSSohlenstrukturen", ConvertToString(entity.IdGSSohlenstrukturen));
            }
            if (entity.GSAlgenBewuchs != null)
            {
                xmlChildElement.SetAttribute("GSAlgenBewuchs", ConvertToString(entity.GSAlgenBewuchs));
            }
            if (entity.IdGSSohlenverbau != null)
            {
                xmlChildElement.SetAttribute("IdGSSohlenverbau", ConvertToString(entity.IdGSSohlenverbau));
            }
            if (entity.IdGSUferVerbLateral != null)
            {
                xmlChildElement.SetAttribute("IdGSUferVerbLateral", ConvertToString(entity.IdGSUferVerbLateral));
            }
            if (entity.IdGSBeschattung != null)
            {
                xmlChildElement.SetAttribute("IdGSBeschattung", ConvertToString(entity.IdGSBeschattung));
            }
            if (entity.IdGSUferBestockungLi != null)
            {
                xmlChildElement.SetAttribute("IdGSUferBestockungLi", ConvertToString(entity.IdGSUferBestockungLi));
            }
            if (entity.IdGSUferBestockungRe != null)
            {
                xmlChildElement.SetAttribute("IdGSUferBestockungRe", ConvertToString(entity.IdGSUferBestockungRe));
            }
            if (entity.UNWald != null)
            {
                xmlChildElement.SetAttribute("UNWald", ConvertToString(entity.UNWald));
            }
            if (entity.UNAcker != null)
            {
                xmlChildElement.SetAttribute("UNAcker", ConvertToString(entity.UNAcker));
            }
            if (entity.UNGruenland != null)
            {
                xmlChildElement.SetAttribute("UNGruenland", ConvertToString(entity.UNGruenland));
            }
            if (entity.UNBrache != null)
            {
                xmlChildElement.SetAttribute("UNBrache", ConvertToString(entity.UNBrache));
            }
            if (entity.UNPark != null)
            {
                xmlChildElement.SetAttribute("UNPark", ConvertToString(entity.UNPark));
            }
            if (entity.UNbebautMitFreifl != null)
            {
                xmlChildElement.SetAttribute("UNbebautMitFreifl", ConvertToString(entity.UNbebautMitFreifl));
            }
            if (entity.UNbebautOhneFreifl != null)
            {
                xmlChildElement.SetAttribute("UNbebautOhneFreifl", ConvertToString(entity.UNbebautOhneFreifl));
            }
            if (entity.Bemerkung != null)
            {
                // XmlDocument escapes markup characters in attribute values when it saves, so free
                // text such as Bemerkung needs no manual escaping here.
                xmlChildElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            // Timestamp is written without a null check, mirroring its required read.
            xmlChildElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            // The element is appended only after all its attributes are set. The attribute order
            // follows the SetAttribute calls, but reading looks attributes up by name, so that
            // order carries no meaning.
            xmlNode.AppendChild(xmlChildElement);
        }
        /// <summary>
        /// Reads a StreckeDetail element into a new entity, attributes first and then the nested
        /// Leitbild. Besides IdStrecke, ten bool flags are required; every other attribute is
        /// guarded by HasAttribute.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement)
        {
            var entity = new StreckeDetail();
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
            // The four Ehem flags are read without presence checks. The writer always emits them,
            // so they are present in anything SerializeStreckeDetail produced.
            entity.EhemReferenzStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
            entity.EhemEichStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
            entity.EhemInterkalibStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
            entity.EhemWGEVStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));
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
            // Intermittierend sits among optional attributes but is required, like the Ehem flags.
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
            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                // IdLeitbild is read as a plain number and set independently of the nested
                // Leitbild element read below; nothing here compares the two.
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
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                // KeinPegel is the one optional bool: unlike the other flags it is guarded by
                // HasAttribute, and the writer omits it when it is null.
                entity.KeinPegel = (bool)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
            }
            entity.Fischleer = (bool)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));
            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (string)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
            }
            // FIDES, ExportXML, DatenKorrigiert and DSKontrolliert, like Fischleer above, are
            // required and have no presence check.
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
            if (xmlElement.HasAttribute("Seehoehe"))
            {
                // Seehoehe is the only short property, so ConvertTo must return a boxed short for
                // this unboxing cast to succeed.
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
            // The entity is attached before its child elements are read, so the provider already
            // holds it while the Leitbild is deserialized and assigned.
            m_provider.AttachEntity(entity, false);
            {
                // The foreach casts each child node to XmlElement, so this loop requires every
                // child of a StreckeDetail element to be an element node.
                foreach (XmlElement xmlChildElement in xmlElement.ChildNodes)
                {
                    // Names are compared case-insensitively, so a "leitbild" child also matches.
                    // Children with other names are skipped, and if several Leitbild children
                    // occur, the last one read sets the property.
                    if (String.Compare(xmlChildElement.Name, "Leitbild", true) == 0)
                    {
                        // The Leitbild element is only a wrapper: its first child is taken as the
                        // LeitbildKatalog element. This matches the writer, which creates the
                        // wrapper and passes it to SerializeLeitbildKatalog as the node to write
                        // into.
                        var child = DeserializeLeitbildKatalog((XmlElement)xmlChildElement.FirstChild);
                        entity.Leitbild = child;
                    }
                }
            }
            return entity;
        }
        /// <summary>
        /// Writes entity as a StreckeDetail child of xmlNode and nests any Leitbild inside a
        /// Leitbild wrapper element. Its attribute names and its split between required and
        /// optional attributes mirror DeserializeStreckeDetail, and xmlDoc must own xmlNode.
        /// </summary>
        private void SerializeStreckeDetail(XmlDocument xmlDoc, XmlNode xmlNode, StreckeDetail entity)
        {
            var xmlChildElement = xmlDoc.CreateElement("StreckeDetail");
            xmlChildElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.IdStaat != null)
            {
                xmlChildElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }
            if (entity.IdBundesland != null)
            {
                xmlChildElement.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            }
            if (entity.Bezirk != null)
            {
                xmlChildElement.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            }
            if (entity.Gemeinde != null)
            {
                xmlChildElement.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            }
            // The bool flags are written with no null check, matching their unguarded reads; only
            // KeinPegel is tested against null below.
            xmlChildElement.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            xmlChildElement.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            xmlChildElement.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            xmlChildElement.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            if (entity.EZGGroesse != null)
            {
                xmlChildElement.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            }
            if (entity.IdEZGKlasse != null)
            {
                xmlChildElement.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            }
            if (entity.IdBioregion != null)
            {
                xmlChildElement.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            }
            if (entity.IdOekoRegion != null)
            {
                xmlChildElement.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            }
            if (entity.IdGeolTypologie != null)
            {
                xmlChildElement.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            }
            if (entity.IdAbflussregime != null)
            {
                xmlChildElement.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            }
            xmlChildElement.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            if (entity.IdFischRegionHuet != null)
            {
                xmlChildElement.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            }
            if (entity.IdFischBioregion != null)
            {
                xmlChildElement.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            }
            if (entity.IdLeitbildStatus != null)
            {
                xmlChildElement.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            }
            if (entity.IdLeitbild != null)
            {
                // IdLeitbild is written whenever it is set, even when Leitbild is null, so the XML
                // can carry an id with no nested Leitbild element.
                xmlChildElement.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            }
            if (entity.DistMuendung != null)
            {
                xmlChildElement.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            }
            if (entity.DistQuelle != null)
            {
                xmlChildElement.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            }
            if (entity.KeinPegel != null)
            {
                xmlChildElement.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            }
            xmlChildElement.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            if (entity.Kategorie != null)
            {
                xmlChildElement.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            }
            xmlChildElement.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            xmlChildElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            xmlChildElement.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            xmlChildElement.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            if (entity.Basiswasserkoerper != null)
            {
                xmlChildElement.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            }
            if (entity.IdFlussOrdZahl != null)
            {
                xmlChildElement.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            }
            if (entity.IdAktStreckencharakter != null)
            {
                xmlChildElement.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            }
            if (entity.IdAktBelastungscharakter != null)
            {
                xmlChildElement.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            }
            if (entity.Seehoehe != null)
            {
                xmlChildElement.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            }
            if (entity.Gefaelle != null)
            {
                xmlChildElement.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            }
            if (entity.MessStelleNummer != null)
            {
                xmlChildElement.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            }
            if (entity.IdMessStelleArt != null)
            {
                xmlChildElement.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            }
            if (entity.MessStelleStation != null)
            {
                xmlChildElement.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            }
            if (entity.Planungsraum != null)
            {
                xmlChildElement.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            }
            if (entity.BemerkungIntern != null)
            {
                xmlChildElement.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }
            // The element joins the parent before its Leitbild child is built. Children can still
            // be added to a node that is already in the tree, so the order is free here.
            xmlNode.AppendChild(xmlChildElement);
            // A null Leitbild writes no wrapper. On reading, the loop then finds no match and
            // leaves the property as the new entity holds it.
            if (entity.Leitbild != null)
            {
                var xmlChildChildElement = xmlDoc.CreateElement("Leitbild");
                xmlChildElement.AppendChild(xmlChildChildElement);
                // The wrapper is passed in as the parent, so the catalogue content ends up one
                // level below Leitbild, which is where DeserializeStreckeDetail reads it via
                // FirstChild.
                SerializeLeitbildKatalog(xmlDoc, xmlChildChildElement, entity.Leitbild);
            }
        }
    }
}
