/*
 * Maps two entity types, Oekomporphologie and StreckeDetail, to and from XML elements whose
 * attributes carry one scalar property each. Each Deserialize method builds a new entity from an
 * element's attributes, hands it to m_provider.AttachEntity and returns it. Each Serialize method
 * builds an element from a non-null property set and appends it under a given parent node. Reading
 * and writing use the same attribute names, so an element written here can be read back with the
 * same property set. StreckeDetail also carries one nested Leitbild object, written inside a
 * "Leitbild" wrapper child element and read back from that wrapper's first child.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Builds an Oekomporphologie from the attributes of xmlElement, registers it with
        /// m_provider and returns it. Two attributes, IdAufnahme and Timestamp, are read on every
        /// call. All the others are read only when present, so a missing optional attribute leaves
        /// that property at whatever value a new Oekomporphologie starts with.
        /// </summary>
        private Oekomporphologie DeserializeOekomporphologie(XmlElement xmlElement)
        {
            
            // A new entity for every call; nothing is looked up or merged, so reading the same
            // element twice gives two separate objects, each attached to the provider.
            Oekomporphologie entity = new Oekomporphologie();
            
            // Read without a HasAttribute check, so this is treated as a required attribute; when
            // it is absent, XmlElement.GetAttribute returns an empty string and that string still
            // goes through ConvertTo.
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            // Optional pattern used for the rest of the element: convert only when the attribute
            // exists. ConvertTo is asked for the plain byte type, and the boxed result is unboxed
            // into the nullable property; for example SBSchluff="3" gives entity.SBSchluff == 3.
            if (xmlElement.HasAttribute("SBSchluff"))
                entity.SBSchluff = (byte?)ConvertTo(xmlElement.GetAttribute("SBSchluff"), typeof(byte));
            if (xmlElement.HasAttribute("SBSand"))
                entity.SBSand = (byte?)ConvertTo(xmlElement.GetAttribute("SBSand"), typeof(byte));
            if (xmlElement.HasAttribute("SBKies"))
                entity.SBKies = (byte?)ConvertTo(xmlElement.GetAttribute("SBKies"), typeof(byte));
            if (xmlElement.HasAttribute("SBSteine"))
                entity.SBSteine = (byte?)ConvertTo(xmlElement.GetAttribute("SBSteine"), typeof(byte));
            if (xmlElement.HasAttribute("SBBloecke"))
                entity.SBBloecke = (byte?)ConvertTo(xmlElement.GetAttribute("SBBloecke"), typeof(byte));
            if (xmlElement.HasAttribute("SBAnstehFels"))
                entity.SBAnstehFels = (byte?)ConvertTo(xmlElement.GetAttribute("SBAnstehFels"), typeof(byte));
            if (xmlElement.HasAttribute("IdSBDiversitaet"))
                entity.IdSBDiversitaet = (byte?)ConvertTo(xmlElement.GetAttribute("IdSBDiversitaet"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSErscheinungsBild"))
                entity.IdGSErscheinungsBild = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSErscheinungsBild"), typeof(byte));
            // Unlike most of its neighbours this property is converted to string rather than byte,
            // so its attribute text is not required to be numeric.
            if (xmlElement.HasAttribute("IdGSLinienfuehrung"))
                entity.IdGSLinienfuehrung = (string)ConvertTo(xmlElement.GetAttribute("IdGSLinienfuehrung"), typeof(string));
            if (xmlElement.HasAttribute("IdGSLaengsbaenke"))
                entity.IdGSLaengsbaenke = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSLaengsbaenke"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSKruemmungserosion"))
                entity.IdGSKruemmungserosion = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSKruemmungserosion"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSFischUnterstaende"))
                entity.IdGSFischUnterstaende = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSFischUnterstaende"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSBreitenvarianz"))
                entity.IdGSBreitenvarianz = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSBreitenvarianz"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSTiefenvarianz"))
                entity.IdGSTiefenvarianz = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSTiefenvarianz"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSStroemungsGeschw"))
                entity.IdGSStroemungsGeschw = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSStroemungsGeschw"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSStroemDiversitaet"))
                entity.IdGSStroemDiversitaet = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSStroemDiversitaet"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSSohlenstrukturen"))
                entity.IdGSSohlenstrukturen = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSSohlenstrukturen"), typeof(byte));
            // Attribute and property names here have no Id prefix, unlike the neighbouring fields;
            // the name must match the one written in SerializeOekomporphologie exactly, or the
            // value is silently skipped on read.
            if (xmlElement.HasAttribute("GSAlgenBewuchs"))
                entity.GSAlgenBewuchs = (byte?)ConvertTo(xmlElement.GetAttribute("GSAlgenBewuchs"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSSohlenverbau"))
                entity.IdGSSohlenverbau = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSSohlenverbau"), typeof(byte));
            // Another string-typed value among the byte-typed ones; keep the target type in step
            // with the property type, because the cast to string would fail on a boxed byte.
            if (xmlElement.HasAttribute("IdGSUferVerbLateral"))
                entity.IdGSUferVerbLateral = (string)ConvertTo(xmlElement.GetAttribute("IdGSUferVerbLateral"), typeof(string));
            if (xmlElement.HasAttribute("IdGSBeschattung"))
                entity.IdGSBeschattung = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSBeschattung"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSUferBestockungLi"))
                entity.IdGSUferBestockungLi = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSUferBestockungLi"), typeof(byte));
            if (xmlElement.HasAttribute("IdGSUferBestockungRe"))
                entity.IdGSUferBestockungRe = (byte?)ConvertTo(xmlElement.GetAttribute("IdGSUferBestockungRe"), typeof(byte));
            // The UN* attributes are all converted as byte and, like the fields above, are set
            // only when present.
            if (xmlElement.HasAttribute("UNWald"))
                entity.UNWald = (byte?)ConvertTo(xmlElement.GetAttribute("UNWald"), typeof(byte));
            if (xmlElement.HasAttribute("UNAcker"))
                entity.UNAcker = (byte?)ConvertTo(xmlElement.GetAttribute("UNAcker"), typeof(byte));
            if (xmlElement.HasAttribute("UNGruenland"))
                entity.UNGruenland = (byte?)ConvertTo(xmlElement.GetAttribute("UNGruenland"), typeof(byte));
            if (xmlElement.HasAttribute("UNBrache"))
                entity.UNBrache = (byte?)ConvertTo(xmlElement.GetAttribute("UNBrache"), typeof(byte));
            if (xmlElement.HasAttribute("UNPark"))
                entity.UNPark = (byte?)ConvertTo(xmlElement.GetAttribute("UNPark"), typeof(byte));
            if (xmlElement.HasAttribute("UNbebautMitFreifl"))
                entity.UNbebautMitFreifl = (byte?)ConvertTo(xmlElement.GetAttribute("UNbebautMitFreifl"), typeof(byte));
            if (xmlElement.HasAttribute("UNbebautOhneFreifl"))
                entity.UNbebautOhneFreifl = (byte?)ConvertTo(xmlElement.GetAttribute("UNbebautOhneFreifl"), typeof(byte));
            // The free-text field is converted to string and only when the attribute exists, so a
            // missing attribute and an entity without a remark read back the same way.
            if (xmlElement.HasAttribute("Bemerkung"))
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            
            
            // Second attribute read without a presence check; it is converted to a byte array, and
            // SerializeOekomporphologie always writes it, so elements produced there always supply
            // it.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
                        
            // Attached only after every attribute has been copied, so the provider receives the
            // entity with all its scalar values already set; the false argument is passed as is.
            m_provider.AttachEntity(entity, false);
            
            return entity;
        }

        
        /// <summary>
        /// Writes one Oekomporphologie as a new "Oekomporphologie" element under xmlNode. Each
        /// property becomes an attribute only when it is not null, and Timestamp is written on
        /// every call. This is the inverse of DeserializeOekomporphologie.
        /// </summary>
        private void SerializeOekomporphologie(XmlDocument xmlDoc, XmlNode xmlNode, Oekomporphologie entity)
        {
            // The element is created by xmlDoc but is not yet in the tree; it is only attached at
            // the end, after all attributes are set.
            XmlElement element = xmlDoc.CreateElement("Oekomporphologie");
                                    
            // Each null check pairs with a HasAttribute check on read: a null property writes no
            // attribute, and on read the property is then left unset, so null round-trips as null.
            // For example, SBSand = null writes nothing, while SBSand = 7 writes SBSand="7".
            if (entity.IdAufnahme != null)
                element.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            
            if (entity.SBSchluff != null)
                element.SetAttribute("SBSchluff", ConvertToString(entity.SBSchluff));
            
            if (entity.SBSand != null)
                element.SetAttribute("SBSand", ConvertToString(entity.SBSand));
            
            if (entity.SBKies != null)
                element.SetAttribute("SBKies", ConvertToString(entity.SBKies));
            
            if (entity.SBSteine != null)
                element.SetAttribute("SBSteine", ConvertToString(entity.SBSteine));
            
            if (entity.SBBloecke != null)
                element.SetAttribute("SBBloecke", ConvertToString(entity.SBBloecke));
            
            if (entity.SBAnstehFels != null)
                element.SetAttribute("SBAnstehFels", ConvertToString(entity.SBAnstehFels));
            
            if (entity.IdSBDiversitaet != null)
                element.SetAttribute("IdSBDiversitaet", ConvertToString(entity.IdSBDiversitaet));
            
            if (entity.IdGSErscheinungsBild != null)
                element.SetAttribute("IdGSErscheinungsBild", ConvertToString(entity.IdGSErscheinungsBild));
            
            // String-typed properties also go through ConvertToString, which keeps every attribute
            // value built the same way whatever the property type.
            if (entity.IdGSLinienfuehrung != null)
                element.SetAttribute("IdGSLinienfuehrung", ConvertToString(entity.IdGSLinienfuehrung));
            
            if (entity.IdGSLaengsbaenke != null)
                element.SetAttribute("IdGSLaengsbaenke", ConvertToString(entity.IdGSLaengsbaenke));
            
            if (entity.IdGSKruemmungserosion != null)
                element.SetAttribute("IdGSKruemmungserosion", ConvertToString(entity.IdGSKruemmungserosion));
            
            if (entity.IdGSFischUnterstaende != null)
                element.SetAttribute("IdGSFischUnterstaende", ConvertToString(entity.IdGSFischUnterstaende));
            
            if (entity.IdGSBreitenvarianz != null)
                element.SetAttribute("IdGSBreitenvarianz", ConvertToString(entity.IdGSBreitenvarianz));
            
            if (entity.IdGSTiefenvarianz != null)
                element.SetAttribute("IdGSTiefenvarianz", ConvertToString(entity.IdGSTiefenvarianz));
            
            if (entity.IdGSStroemungsGeschw != null)
                element.SetAttribute("IdGSStroemungsGeschw", ConvertToString(entity.IdGSStroemungsGeschw));
            
            if (entity.IdGSStroemDiversitaet != null)
                element.SetAttribute("IdGSStroemDiversitaet", ConvertToString(entity.IdGSStroemDiversitaet));
            
            if (entity.IdGSSohlenstrukturen != null)
                element.SetAttribute("IdGSSohlenstrukturen", ConvertToString(entity.IdGSSohlenstrukturen));
            
            if (entity.GSAlgenBewuchs != null)
                element.SetAttribute("GSAlgenBewuchs", ConvertToString(entity.GSAlgenBewuchs));
            
            if (entity.IdGSSohlenverbau != null)
                element.SetAttribute("IdGSSohlenverbau", ConvertToString(entity.IdGSSohlenverbau));
            
            if (entity.IdGSUferVerbLateral != null)
                element.SetAttribute("IdGSUferVerbLateral", ConvertToString(entity.IdGSUferVerbLateral));
            
            if (entity.IdGSBeschattung != null)
                element.SetAttribute("IdGSBeschattung", ConvertToString(entity.IdGSBeschattung));
            
            if (entity.IdGSUferBestockungLi != null)
                element.SetAttribute("IdGSUferBestockungLi", ConvertToString(entity.IdGSUferBestockungLi));
            
            if (entity.IdGSUferBestockungRe != null)
                element.SetAttribute("IdGSUferBestockungRe", ConvertToString(entity.IdGSUferBestockungRe));
            
            if (entity.UNWald != null)
                element.SetAttribute("UNWald", ConvertToString(entity.UNWald));
            
            if (entity.UNAcker != null)
                element.SetAttribute("UNAcker", ConvertToString(entity.UNAcker));
            
            if (entity.UNGruenland != null)
                element.SetAttribute("UNGruenland", ConvertToString(entity.UNGruenland));
            
            if (entity.UNBrache != null)
                element.SetAttribute("UNBrache", ConvertToString(entity.UNBrache));
            
            if (entity.UNPark != null)
                element.SetAttribute("UNPark", ConvertToString(entity.UNPark));
            
            if (entity.UNbebautMitFreifl != null)
                element.SetAttribute("UNbebautMitFreifl", ConvertToString(entity.UNbebautMitFreifl));
            
            if (entity.UNbebautOhneFreifl != null)
                element.SetAttribute("UNbebautOhneFreifl", ConvertToString(entity.UNbebautOhneFreifl));
            
            // A null remark writes no attribute at all, which the reader treats as absent rather
            // than as text.
            if (entity.Bemerkung != null)
                element.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
                        

            // Written without a null check, matching the unconditional read of Timestamp in
            // DeserializeOekomporphologie.
            element.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Appending last means the element enters the parent only once it is complete.
            xmlNode.AppendChild(element);
        }

        /// <summary>
        /// Builds a StreckeDetail from the attributes of xmlElement, attaches it to m_provider,
        /// then reads any "Leitbild" child element into entity.Leitbild. Eleven attributes are read
        /// on every call (IdStrecke and ten bool flags); all others are read only when present. The
        /// nested object is read through DeserializeLeitbildKatalog, the counterpart of the
        /// SerializeLeitbildKatalog call in SerializeStreckeDetail.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement)
        {
            
            StreckeDetail entity = new StreckeDetail();
            
            // Required attribute: read without a presence check, so when it is missing
            // GetAttribute's empty string is still passed to ConvertTo.
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            // The location fields are optional strings and are set only when their attribute
            // exists.
            if (xmlElement.HasAttribute("IdStaat"))
                entity.IdStaat = (string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            if (xmlElement.HasAttribute("IdBundesland"))
                entity.IdBundesland = (string)ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(string));
            if (xmlElement.HasAttribute("Bezirk"))
                entity.Bezirk = (string)ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(string));
            if (xmlElement.HasAttribute("Gemeinde"))
                entity.Gemeinde = (string)ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(string));
            
            // These four flags are read unconditionally and cast to plain bool, so they are
            // treated as required, unlike the optional KeinPegel further down.
            entity.EhemReferenzStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
            entity.EhemEichStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
            entity.EhemInterkalibStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
            entity.EhemWGEVStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));
            // Measurement values such as this one are converted as float and stored as nullable;
            // absent means the property keeps its initial value.
            if (xmlElement.HasAttribute("EZGGroesse"))
                entity.EZGGroesse = (float?)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(float));
            if (xmlElement.HasAttribute("IdEZGKlasse"))
                entity.IdEZGKlasse = (byte?)ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(byte));
            if (xmlElement.HasAttribute("IdBioregion"))
                entity.IdBioregion = (byte?)ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(byte));
            if (xmlElement.HasAttribute("IdOekoRegion"))
                entity.IdOekoRegion = (byte?)ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(byte));
            if (xmlElement.HasAttribute("IdGeolTypologie"))
                entity.IdGeolTypologie = (byte?)ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(byte));
            if (xmlElement.HasAttribute("IdAbflussregime"))
                entity.IdAbflussregime = (byte?)ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(byte));
            
            // Another required bool placed among optional fields; the order of these reads has no
            // effect, since each one only touches its own property.
            entity.Intermittierend = (bool)ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(bool));
            if (xmlElement.HasAttribute("IdFischRegionHuet"))
                entity.IdFischRegionHuet = (byte?)ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(byte));
            if (xmlElement.HasAttribute("IdFischBioregion"))
                entity.IdFischBioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(string));
            if (xmlElement.HasAttribute("IdLeitbildStatus"))
                entity.IdLeitbildStatus = (string)ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(string));
            // The scalar IdLeitbild is read here independently of the nested Leitbild object read
            // after attachment; nothing in this method checks that the two agree.
            if (xmlElement.HasAttribute("IdLeitbild"))
                entity.IdLeitbild = (int?)ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(int));
            if (xmlElement.HasAttribute("DistMuendung"))
                entity.DistMuendung = (float?)ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(float));
            if (xmlElement.HasAttribute("DistQuelle"))
                entity.DistQuelle = (float?)ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(float));
            // The only bool here read behind a presence check, into a bool? property, so an
            // element may leave it out.
            if (xmlElement.HasAttribute("KeinPegel"))
                entity.KeinPegel = (bool?)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
            
            // Required bool, read like the Ehem* flags above.
            entity.Fischleer = (bool)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));
            if (xmlElement.HasAttribute("Kategorie"))
                entity.Kategorie = (string)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
            // FIDES, ExportXML, DatenKorrigiert and DSKontrolliert are four more required bools,
            // all read without presence checks.
            entity.FIDES = (bool)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(bool));
            entity.ExportXML = (bool)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
            entity.DatenKorrigiert = (bool)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(bool));
            entity.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));
            // Converted as int and stored as int?, the same unboxing pattern as the byte fields.
            if (xmlElement.HasAttribute("Basiswasserkoerper"))
                entity.Basiswasserkoerper = (int?)ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(int));
            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
                entity.IdFlussOrdZahl = (string)ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(string));
            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
                entity.IdAktStreckencharakter = (string)ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(string));
            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
                entity.IdAktBelastungscharakter = (string)ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(string));
            // Converted as short and stored as short?.
            if (xmlElement.HasAttribute("Seehoehe"))
                entity.Seehoehe = (short?)ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(short));
            if (xmlElement.HasAttribute("Gefaelle"))
                entity.Gefaelle = (float?)ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(float));
            if (xmlElement.HasAttribute("MessStelleNummer"))
                entity.MessStelleNummer = (string)ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(string));
            if (xmlElement.HasAttribute("IdMessStelleArt"))
                entity.IdMessStelleArt = (string)ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(string));
            if (xmlElement.HasAttribute("MessStelleStation"))
                entity.MessStelleStation = (float?)ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(float));
            if (xmlElement.HasAttribute("Planungsraum"))
                entity.Planungsraum = (string)ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(string));
            if (xmlElement.HasAttribute("BemerkungIntern"))
                entity.BemerkungIntern = (string)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
                        
            
            // The entity is attached before its children are read, so DeserializeLeitbildKatalog
            // runs while this StreckeDetail is already registered with the provider.
            m_provider.AttachEntity(entity, false);
            // Walks every child node of the element. Only "Leitbild" children are acted on; the
            // attributes above are not involved here.
            foreach (XmlElement node in xmlElement.ChildNodes)
            {
                // Case-insensitive match, so "leitbild" or "LEITBILD" is also accepted; children
                // with any other name are ignored.
                if (String.Compare(node.Name, "Leitbild", true) == 0)
                {
                    // The "Leitbild" element is only a wrapper: the catalog itself is its first
                    // child, which is where SerializeStreckeDetail lets SerializeLeitbildKatalog
                    // write it.
                    var leitbild = DeserializeLeitbildKatalog((XmlElement)node.FirstChild);
                    // Assigned inside the loop, so if several "Leitbild" wrappers occur, the last
                    // one read is the one kept.
                    entity.Leitbild = leitbild;
                }
            }
            
            
            
            // Unlike Oekomporphologie, no Timestamp is read for this entity, and
            // SerializeStreckeDetail writes none either.
            return entity;
        }

        
        /// <summary>
        /// Writes one StreckeDetail as a "StreckeDetail" element under xmlNode, with an attribute
        /// for each non-null property. When Leitbild is set, it also adds a "Leitbild" wrapper
        /// child and has SerializeLeitbildKatalog write the nested object into it. This is the
        /// inverse of DeserializeStreckeDetail.
        /// </summary>
        private void SerializeStreckeDetail(XmlDocument xmlDoc, XmlNode xmlNode, StreckeDetail entity)
        {
            // Created unattached; attributes are filled in first and the element is added to
            // xmlNode only after the last one.
            XmlElement element = xmlDoc.CreateElement("StreckeDetail");
                                    
            // Same null-guard pattern as the Oekomporphologie writer, so each missing property
            // leaves its attribute out.
            if (entity.IdStrecke != null)
                element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            
            if (entity.IdStaat != null)
                element.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            
            if (entity.IdBundesland != null)
                element.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            
            if (entity.Bezirk != null)
                element.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            
            if (entity.Gemeinde != null)
                element.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            
            // The reader takes this flag and the other Ehem* flags without a presence check, so
            // elements meant to be read back need them written here.
            if (entity.EhemReferenzStelle != null)
                element.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            
            if (entity.EhemEichStelle != null)
                element.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            
            if (entity.EhemInterkalibStelle != null)
                element.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            
            if (entity.EhemWGEVStelle != null)
                element.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            
            if (entity.EZGGroesse != null)
                element.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            
            if (entity.IdEZGKlasse != null)
                element.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            
            if (entity.IdBioregion != null)
                element.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            
            if (entity.IdOekoRegion != null)
                element.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            
            if (entity.IdGeolTypologie != null)
                element.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            
            if (entity.IdAbflussregime != null)
                element.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            
            // Intermittierend is also required on read, so it needs to be present in the written
            // element.
            if (entity.Intermittierend != null)
                element.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            
            if (entity.IdFischRegionHuet != null)
                element.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            
            if (entity.IdFischBioregion != null)
                element.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            
            if (entity.IdLeitbildStatus != null)
                element.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            
            if (entity.IdLeitbild != null)
                element.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            
            if (entity.DistMuendung != null)
                element.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            
            if (entity.DistQuelle != null)
                element.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            
            // KeinPegel is the one optional flag on read, so leaving it out here is accepted when
            // the element is read back.
            if (entity.KeinPegel != null)
                element.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            
            // Fischleer, FIDES, ExportXML, DatenKorrigiert and DSKontrolliert are all read
            // unconditionally by DeserializeStreckeDetail.
            if (entity.Fischleer != null)
                element.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            
            if (entity.Kategorie != null)
                element.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            
            if (entity.FIDES != null)
                element.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            
            if (entity.ExportXML != null)
                element.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            
            if (entity.DatenKorrigiert != null)
                element.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            
            if (entity.DSKontrolliert != null)
                element.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            
            // Numeric values are turned into text by ConvertToString; the reader converts them
            // back with ConvertTo using the matching target type.
            if (entity.Basiswasserkoerper != null)
                element.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            
            if (entity.IdFlussOrdZahl != null)
                element.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            
            if (entity.IdAktStreckencharakter != null)
                element.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            
            if (entity.IdAktBelastungscharakter != null)
                element.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            
            if (entity.Seehoehe != null)
                element.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            
            if (entity.Gefaelle != null)
                element.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            
            if (entity.MessStelleNummer != null)
                element.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            
            if (entity.IdMessStelleArt != null)
                element.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            
            if (entity.MessStelleStation != null)
                element.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            
            if (entity.Planungsraum != null)
                element.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            
            // Last scalar attribute; nothing after this point adds attributes to the element.
            if (entity.BemerkungIntern != null)
                element.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
                        

            // The element joins the tree before its Leitbild child is added, so the nested
            // serialization below writes into a node already under xmlNode.
            xmlNode.AppendChild(element);
            
            // With no Leitbild object, no wrapper is written, and on read the loop finds no
            // "Leitbild" child and leaves entity.Leitbild unset.
            if (entity.Leitbild != null)
            {
                // Wrapper name matches the case-insensitive check in DeserializeStreckeDetail.
                var leitbildElement = xmlDoc.CreateElement("Leitbild");
                element.AppendChild(leitbildElement);
            
                // The wrapper is passed as the parent node. On read only the wrapper's first child
                // is handed to DeserializeLeitbildKatalog, so whatever this call writes first
                // inside the wrapper is what gets read back.
                SerializeLeitbildKatalog(xmlDoc, leitbildElement, entity.Leitbild);
            }
            
        }
    }
}
