/*
 * Converts the route entities StreckeDetail, StreckeInfo, StreckePosition and StreckeSee between
 * objects and XML elements, with one attribute for each scalar property. The readers fill a new
 * entity from attributes, attach it through m_provider, and then walk its child elements to set
 * navigation properties by calling the other Deserialize methods. The writers build an element,
 * append it to the parent they are given, and then nest related entities under wrapper elements
 * named after each property. A nullable property maps to an optional attribute, written only when
 * non-null and read only when present, while non-nullable properties are always written and always
 * read. StreckeInfo sits at the top of this graph: it nests position, lake, detail, survey and
 * hydrography data, and StreckeDetail in turn nests a Leitbild catalog entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataExchangeSerializer
    {
        #region StreckeDetail
        /// <summary>
        /// Builds a StreckeDetail from an element that SerializeStreckeDetail wrote. Attributes are
        /// looked up by name, so their order in the XML does not matter. blobReader is only passed
        /// on to the Leitbild child. DeserializeStreckeInfo calls this with the first child of its
        /// StreckeDetail wrapper element.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeDetail entity = new StreckeDetail();

            // IdStrecke is read without a HasAttribute check. XmlElement.GetAttribute returns an
            // empty string for a missing attribute, so an absent key reaches ConvertTo as "" and
            // the result depends on how ConvertTo treats that input.
            entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            
            // This is the optional-attribute pattern used throughout the file. If the attribute is
            // absent, the property is left with whatever value the new instance had. If it is
            // present, even as an empty string, its text goes through ConvertTo. The writer emits
            // IdStaat only when it is non-null, so a null comes back as a missing attribute and an
            // untouched property.
            if (xmlElement.HasAttribute("IdStaat"))
            {
                entity.IdStaat = (System.String?)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdBundesland"))
            {
                entity.IdBundesland = (System.String?)ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("Bezirk"))
            {
                entity.Bezirk = (System.String?)ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("Gemeinde"))
            {
                entity.Gemeinde = (System.String?)ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(System.String));
            }
            // The four Ehem flags are non-nullable booleans, so they are read unconditionally;
            // SerializeStreckeDetail always writes them, which keeps the two sides matched.
            entity.EhemReferenzStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(System.Boolean));
            entity.EhemEichStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(System.Boolean));
            entity.EhemInterkalibStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(System.Boolean));
            entity.EhemWGEVStelle = (System.Boolean)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(System.Boolean));
            
            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                // ConvertTo is asked for plain Single, and its boxed result is unboxed through a
                // cast to Single?, which accepts either a boxed Single or null.
                entity.EZGGroesse = (System.Single?)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                entity.IdEZGKlasse = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdBioregion"))
            {
                entity.IdBioregion = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdOekoRegion"))
            {
                entity.IdOekoRegion = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdGeolTypologie"))
            {
                entity.IdGeolTypologie = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdAbflussregime"))
            {
                entity.IdAbflussregime = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(System.Byte));
            }
            // Intermittierend is required like the Ehem flags, unlike the optional byte ids around
            // it.
            entity.Intermittierend = (System.Boolean)ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(System.Boolean));
            
            if (xmlElement.HasAttribute("IdFischRegionHuet"))
            {
                entity.IdFischRegionHuet = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdFischBioregion"))
            {
                entity.IdFischBioregion = (System.String?)ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdLeitbildStatus"))
            {
                entity.IdLeitbildStatus = (System.String?)ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                entity.IdLeitbild = (System.Int32?)ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(System.Int32));
            }
            
            if (xmlElement.HasAttribute("DistMuendung"))
            {
                entity.DistMuendung = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("DistQuelle"))
            {
                entity.DistQuelle = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                // KeinPegel is the only nullable flag in this entity, so it has three states:
                // absent (left untouched), true and false. A false value is still written and read
                // back, because only null suppresses the attribute.
                entity.KeinPegel = (System.Boolean?)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(System.Boolean));
            }
            // Fischleer is read unconditionally, so an element without it sends "" to ConvertTo.
            entity.Fischleer = (System.Boolean)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(System.Boolean));
            
            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (System.String?)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(System.String));
            }
            // FIDES, ExportXML, DatenKorrigiert and DSKontrolliert form another run of required
            // booleans that the writer always emits.
            entity.FIDES = (System.Boolean)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(System.Boolean));
            entity.ExportXML = (System.Boolean)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(System.Boolean));
            entity.DatenKorrigiert = (System.Boolean)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(System.Boolean));
            entity.DSKontrolliert = (System.Boolean)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(System.Boolean));
            
            if (xmlElement.HasAttribute("Basiswasserkoerper"))
            {
                entity.Basiswasserkoerper = (System.Int32?)ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(System.Int32));
            }
            
            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
            {
                entity.IdFlussOrdZahl = (System.String?)ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
            {
                entity.IdAktStreckencharakter = (System.String?)ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
            {
                entity.IdAktBelastungscharakter = (System.String?)ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("Seehoehe"))
            {
                entity.Seehoehe = (System.Int16?)ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(System.Int16));
            }
            
            if (xmlElement.HasAttribute("Gefaelle"))
            {
                entity.Gefaelle = (System.Single?)ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("MessStelleNummer"))
            {
                entity.MessStelleNummer = (System.String?)ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("IdMessStelleArt"))
            {
                entity.IdMessStelleArt = (System.String?)ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("MessStelleStation"))
            {
                entity.MessStelleStation = (System.Single?)ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("Planungsraum"))
            {
                entity.Planungsraum = (System.String?)ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (System.String?)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(System.String));
            }

            // The entity is attached only after every scalar attribute, including the IdStrecke
            // key, has been set, and before the Leitbild child is read and assigned. Every entity
            // in this file passes false here.
            m_provider.AttachEntity(entity, false);

            // Because the loop variable is typed XmlElement, foreach casts each child node. The
            // element must therefore contain only element children; a text or comment node would
            // raise InvalidCastException.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                // Names are compared case-insensitively. Leitbild is only a wrapper, and the
                // catalog element sits inside it as its first child. If several Leitbild wrappers
                // appear, the last one assigned wins.
                if (string.Compare(xmlChild.Name, "Leitbild", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // An empty wrapper has no first child, so the cast yields null, and that null
                    // is handed to DeserializeLeitbildKatalog.
                    var leitbild = DeserializeLeitbildKatalog((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.Leitbild = leitbild;
                }
            }
            return entity;
        }

        /// <summary>
        /// Writes the entity as a StreckeDetail element appended to xmlNode. Callers pass a wrapper
        /// they created; for example, SerializeStreckeInfo passes its own StreckeDetail wrapper,
        /// which gives the nested StreckeDetail inside StreckeDetail shape that the reader expects.
        /// Each attribute name must match the one DeserializeStreckeDetail looks up, or that value
        /// is lost on reading.
        /// </summary>
        private void SerializeStreckeDetail(XmlDocument xmlDoc, XmlNode xmlNode, StreckeDetail entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckeDetail");
            
            // Non-nullable properties such as IdStrecke are written unconditionally. Nullable ones
            // are guarded: an entity with IdStaat null and Bezirk "X" gets a Bezirk attribute but
            // none named IdStaat, and reading it back leaves IdStaat untouched.
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.IdStaat != null)
            {
                xmlElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }
            
            if (entity.IdBundesland != null)
            {
                xmlElement.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            }
            
            if (entity.Bezirk != null)
            {
                xmlElement.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            }
            
            if (entity.Gemeinde != null)
            {
                xmlElement.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            }
            // Booleans always go out through ConvertToString, so the text form of true and false
            // is whatever ConvertTo accepts on the way back in.
            xmlElement.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            xmlElement.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            xmlElement.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            xmlElement.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            
            if (entity.EZGGroesse != null)
            {
                xmlElement.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            }
            
            if (entity.IdEZGKlasse != null)
            {
                xmlElement.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            }
            
            if (entity.IdBioregion != null)
            {
                xmlElement.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            }
            
            if (entity.IdOekoRegion != null)
            {
                xmlElement.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            }
            
            if (entity.IdGeolTypologie != null)
            {
                xmlElement.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            }
            
            if (entity.IdAbflussregime != null)
            {
                xmlElement.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            }
            xmlElement.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            
            if (entity.IdFischRegionHuet != null)
            {
                xmlElement.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            }
            
            if (entity.IdFischBioregion != null)
            {
                xmlElement.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            }
            
            if (entity.IdLeitbildStatus != null)
            {
                xmlElement.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            }
            
            if (entity.IdLeitbild != null)
            {
                xmlElement.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            }
            
            if (entity.DistMuendung != null)
            {
                xmlElement.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            }
            
            if (entity.DistQuelle != null)
            {
                xmlElement.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            }
            
            // KeinPegel is skipped only when null; false is written as an attribute, so the reader
            // can tell false apart from unknown.
            if (entity.KeinPegel != null)
            {
                xmlElement.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            }
            xmlElement.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            
            if (entity.Kategorie != null)
            {
                xmlElement.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            }
            xmlElement.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            xmlElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            xmlElement.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            xmlElement.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            
            if (entity.Basiswasserkoerper != null)
            {
                xmlElement.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            }
            
            if (entity.IdFlussOrdZahl != null)
            {
                xmlElement.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            }
            
            if (entity.IdAktStreckencharakter != null)
            {
                xmlElement.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            }
            
            if (entity.IdAktBelastungscharakter != null)
            {
                xmlElement.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            }
            
            if (entity.Seehoehe != null)
            {
                xmlElement.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            }
            
            if (entity.Gefaelle != null)
            {
                xmlElement.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            }
            
            if (entity.MessStelleNummer != null)
            {
                xmlElement.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            }
            
            if (entity.IdMessStelleArt != null)
            {
                xmlElement.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            }
            
            if (entity.MessStelleStation != null)
            {
                xmlElement.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            }
            
            if (entity.Planungsraum != null)
            {
                xmlElement.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            }
            
            if (entity.BemerkungIntern != null)
            {
                xmlElement.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }

            // The element is attached to its parent before the Leitbild wrapper is added beneath
            // it. XmlNode children are live references, so content added later still ends up
            // inside the tree.
            xmlNode.AppendChild(xmlElement);

            // The null! only silences nullable-analysis warnings; the comparison itself is an
            // ordinary null test. With Leitbild null, no wrapper is written and the reader never
            // assigns the property.
            if (entity.Leitbild != null!)
            {
                // The wrapper is appended first and then passed to SerializeLeitbildKatalog as the
                // parent for the catalog element. The reader relies on this layout by taking the
                // wrapper's FirstChild.
                var xmlChild = xmlDoc.CreateElement("Leitbild");
                xmlElement.AppendChild(xmlChild);
                SerializeLeitbildKatalog(xmlDoc, xmlChild, entity.Leitbild, blobWriter);
            }
        }
        #endregion

        #region StreckeInfo
        /// <summary>
        /// Rebuilds a StreckeInfo together with the graph SerializeStreckeInfo writes under it: the
        /// watercourse association, position, lake data, detail (with its Leitbild), survey records
        /// and hydrography records. Each nested entity comes from its own Deserialize method, and
        /// blobReader is passed on to each of them.
        /// </summary>
        private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeInfo entity = new StreckeInfo();

            entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            
            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                entity.Detailwasserkoerper = (System.Int32?)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(System.Int32));
            }
            // StreckenName is a required string read without a presence check, unlike the optional
            // Bemerkung further down.
            entity.StreckenName = (System.String)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(System.String));
            
            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                entity.FlusskmAnfang = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                entity.FlusskmEnde = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(System.Single));
            }
            // Laenge and Breite are required singles, while the three Flusskm values around them
            // are optional.
            entity.Laenge = (System.Single)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(System.Single));
            entity.Breite = (System.Single)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(System.Single));
            
            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                entity.IdGewCharakter = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                entity.IdGeschiebefuehrung = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                entity.IdFischRegion = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(System.Byte));
            }
            
            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                entity.IdAnzeigebild = (System.Int32?)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(System.Int32));
            }
            // Timestamp is a byte array that is always read and always written. Its text form is
            // whatever ConvertToString produces and ConvertTo parses, so the two must stay in step
            // for the value to survive a round trip.
            entity.Timestamp = (System.Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
            
            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                entity.FlusskmMitte = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (System.String?)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(System.String));
            }

            // As in the other readers, the entity is attached with its key and scalars already
            // set, and before any navigation property or collection is filled.
            m_provider.AttachEntity(entity, false);

            // The checks below are separate if statements, not an else-if chain. The wrapper names
            // are all distinct, so each child matches at most one branch, and unknown child names
            // are skipped.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                if (string.Compare(xmlChild.Name, "FliessGewaesser", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // FliessGewaesser goes through the association helper instead of a full entity
                    // reader. The wrapper's FirstChild is passed as an XmlNode with no cast, and
                    // SerializeStreckeInfo writes it with SerializeAssociation to match.
                    var fliessGewaesser = DeserializeAssociation<FliessGewaesser>(xmlChild.FirstChild);
                    entity.FliessGewaesser = fliessGewaesser;
                }
                if (string.Compare(xmlChild.Name, "StreckePosition", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var streckePosition = DeserializeStreckePosition((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckePosition = streckePosition;
                }
                if (string.Compare(xmlChild.Name, "StreckeSee", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var streckeSee = DeserializeStreckeSee((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckeSee = streckeSee;
                }
                if (string.Compare(xmlChild.Name, "StreckeDetail", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var streckeDetail = DeserializeStreckeDetail((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckeDetail = streckeDetail;
                }
                // A set wrapper holds one element per item rather than a single first child, and
                // each item is added to the collection. Repeated AufnahmeInfoSet wrappers
                // therefore add to the same collection instead of replacing it.
                if (string.Compare(xmlChild.Name, "AufnahmeInfoSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlItem in xmlChild.ChildNodes)
                    {
                        var item = DeserializeAufnahmeInfo(xmlItem, blobReader);
                        entity.AufnahmeInfoSet.Add(item);
                    }

                    // The collection is flagged as loaded only when its wrapper was present.
                    // SerializeStreckeInfo omits the wrapper for an empty set, so an empty
                    // AufnahmeInfoSet leaves IsLoaded as the new instance had it.
                    entity.GetNavigationProperty(nameof(entity.AufnahmeInfoSet)).IsLoaded = true;
                }
                if (string.Compare(xmlChild.Name, "HydrografieSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlItem in xmlChild.ChildNodes)
                    {
                        var item = DeserializeHydrografie(xmlItem, blobReader);
                        entity.HydrografieSet.Add(item);
                    }

                    // The same rule applies here: no HydrografieSet wrapper means IsLoaded is not
                    // set for this collection.
                    entity.GetNavigationProperty(nameof(entity.HydrografieSet)).IsLoaded = true;
                }
                // HydrografieAktuell is parsed by its own DeserializeHydrografie call, separately
                // from the HydrografieSet items. A record the writer put in both places is
                // therefore read twice, once for each position.
                if (string.Compare(xmlChild.Name, "HydrografieAktuell", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var hydrografieAktuell = DeserializeHydrografie((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.HydrografieAktuell = hydrografieAktuell;
                }
            }
            return entity;
        }

        /// <summary>
        /// Writes the StreckeInfo element and then nests each related entity under a wrapper named
        /// after its property. Empty or null relations produce no wrapper at all, which is what
        /// lets the reader leave them unassigned.
        /// </summary>
        private void SerializeStreckeInfo(XmlDocument xmlDoc, XmlNode xmlNode, StreckeInfo entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckeInfo");
            
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.Detailwasserkoerper != null)
            {
                xmlElement.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
            }
            xmlElement.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));
            
            if (entity.FlusskmAnfang != null)
            {
                xmlElement.SetAttribute("FlusskmAnfang", ConvertToString(entity.FlusskmAnfang));
            }
            
            if (entity.FlusskmEnde != null)
            {
                xmlElement.SetAttribute("FlusskmEnde", ConvertToString(entity.FlusskmEnde));
            }
            xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            xmlElement.SetAttribute("Breite", ConvertToString(entity.Breite));
            
            if (entity.IdGewCharakter != null)
            {
                xmlElement.SetAttribute("IdGewCharakter", ConvertToString(entity.IdGewCharakter));
            }
            
            if (entity.IdGeschiebefuehrung != null)
            {
                xmlElement.SetAttribute("IdGeschiebefuehrung", ConvertToString(entity.IdGeschiebefuehrung));
            }
            
            if (entity.IdFischRegion != null)
            {
                xmlElement.SetAttribute("IdFischRegion", ConvertToString(entity.IdFischRegion));
            }
            
            if (entity.IdAnzeigebild != null)
            {
                xmlElement.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
            }
            // Timestamp has no null guard, so it is always emitted, matching the unconditional
            // read in DeserializeStreckeInfo.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            
            if (entity.FlusskmMitte != null)
            {
                xmlElement.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
            }
            
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            // The element is appended before its wrappers are added. All the wrappers below are
            // added to xmlElement, not to xmlNode, so they end up nested inside StreckeInfo.
            xmlNode.AppendChild(xmlElement);

            // Wrappers are emitted in a fixed order. The reader matches them by name, though, so
            // reordering them here does not affect deserialization.
            if (entity.FliessGewaesser != null!)
            {
                var association = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(association);
                SerializeAssociation(xmlDoc, association, entity.FliessGewaesser);
            }
            if (entity.StreckePosition != null!)
            {
                var association = xmlDoc.CreateElement("StreckePosition");
                xmlElement.AppendChild(association);
                SerializeStreckePosition(xmlDoc, association, entity.StreckePosition, blobWriter);
            }
            if (entity.StreckeSee != null!)
            {
                var association = xmlDoc.CreateElement("StreckeSee");
                xmlElement.AppendChild(association);
                SerializeStreckeSee(xmlDoc, association, entity.StreckeSee, blobWriter);
            }
            if (entity.StreckeDetail != null!)
            {
                var association = xmlDoc.CreateElement("StreckeDetail");
                xmlElement.AppendChild(association);
                SerializeStreckeDetail(xmlDoc, association, entity.StreckeDetail, blobWriter);
            }
            // Reading Count requires AufnahmeInfoSet to be non-null. A set with zero items writes
            // no wrapper, so the set and its IsLoaded flag are left alone on reading.
            if (entity.AufnahmeInfoSet.Count > 0)
            {
                var set = xmlDoc.CreateElement("AufnahmeInfoSet");
                xmlElement.AppendChild(set);

                foreach (var item in entity.AufnahmeInfoSet)
                {
                    // Each item is handed the shared wrapper as its parent, so every AufnahmeInfo
                    // element becomes a direct child of the wrapper, which is the layout the
                    // reader loops over.
                    SerializeAufnahmeInfo(xmlDoc, set, item, blobWriter);
                }
            }
            if (entity.HydrografieSet.Count > 0)
            {
                var set = xmlDoc.CreateElement("HydrografieSet");
                xmlElement.AppendChild(set);

                foreach (var item in entity.HydrografieSet)
                {
                    SerializeHydrografie(xmlDoc, set, item, blobWriter);
                }
            }
            // HydrografieAktuell uses the same SerializeHydrografie as the set items but gets its
            // own wrapper. An object that is both the current entry and a set member is written
            // once in each place.
            if (entity.HydrografieAktuell != null!)
            {
                var association = xmlDoc.CreateElement("HydrografieAktuell");
                xmlElement.AppendChild(association);
                SerializeHydrografie(xmlDoc, association, entity.HydrografieAktuell, blobWriter);
            }
        }
        #endregion

        #region StreckePosition
        /// <summary>
        /// Reads the start, middle and end coordinates as doubles. Only IdStrecke is required, and
        /// the entity has no child elements, so it is attached and returned straight away.
        /// </summary>
        private StreckePosition DeserializeStreckePosition(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckePosition entity = new StreckePosition();

            entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            
            // Each coordinate is checked on its own. An element that carries XAnfang but not
            // YAnfang sets only the first and leaves the second as it was, so half-filled pairs
            // can occur.
            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (System.Double?)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(System.Double));
            }
            
            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (System.Double?)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(System.Double));
            }
            
            if (xmlElement.HasAttribute("XMitte"))
            {
                entity.XMitte = (System.Double?)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(System.Double));
            }
            
            if (xmlElement.HasAttribute("YMitte"))
            {
                entity.YMitte = (System.Double?)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(System.Double));
            }
            
            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (System.Double?)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(System.Double));
            }
            
            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (System.Double?)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(System.Double));
            }

            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeStreckePosition: IdStrecke is always written, each coordinate only
        /// when non-null, and no child elements are produced.
        /// </summary>
        private void SerializeStreckePosition(XmlDocument xmlDoc, XmlNode xmlNode, StreckePosition entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckePosition");
            
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.XAnfang != null)
            {
                xmlElement.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
            }
            
            if (entity.YAnfang != null)
            {
                xmlElement.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
            }
            
            if (entity.XMitte != null)
            {
                xmlElement.SetAttribute("XMitte", ConvertToString(entity.XMitte));
            }
            
            if (entity.YMitte != null)
            {
                xmlElement.SetAttribute("YMitte", ConvertToString(entity.YMitte));
            }
            
            if (entity.XEnde != null)
            {
                xmlElement.SetAttribute("XEnde", ConvertToString(entity.XEnde));
            }
            
            if (entity.YEnde != null)
            {
                xmlElement.SetAttribute("YEnde", ConvertToString(entity.YEnde));
            }

            // Nothing is nested under this element, so appending it to the parent is the final
            // step.
            xmlNode.AppendChild(xmlElement);
        }
        #endregion

        #region StreckeSee
        /// <summary>
        /// Reads the upstream and downstream lake information: presence flags, names and distances.
        /// Every attribute except IdStrecke is optional.
        /// </summary>
        private StreckeSee DeserializeStreckeSee(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeSee entity = new StreckeSee();

            entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            
            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                // SeeFlussauf and SeeFlussab are nullable booleans, so an absent attribute keeps
                // them untouched rather than setting them to false.
                entity.SeeFlussauf = (System.Boolean?)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(System.Boolean));
            }
            
            if (xmlElement.HasAttribute("SeeName"))
            {
                entity.SeeName = (System.String?)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("DistSee"))
            {
                entity.DistSee = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(System.Single));
            }
            
            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                entity.SeeFlussab = (System.Boolean?)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(System.Boolean));
            }
            
            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                entity.SeeFlussabName = (System.String?)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(System.String));
            }
            
            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                entity.DistSeeFlussab = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(System.Single));
            }

            // Child nodes are never examined here, so any elements nested under StreckeSee are
            // ignored and the entity is returned right after it is attached.
            m_provider.AttachEntity(entity, false);

            return entity;
        }

        #endregion
    }
}
