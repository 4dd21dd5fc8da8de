/*
 * Converts between XML elements and four related entities of the object model. It reads and writes
 * StreckeDetail, StreckeInfo and StreckePosition, and reads StreckeSee. Each Deserialize method
 * builds a new entity from the element's attributes and attaches it to m_provider; those with
 * navigation properties then walk the child elements and hand each one to the matching Deserialize
 * method. The Serialize methods mirror this: they write the attributes, append the element to the
 * given parent, then write referenced entities inside wrapper elements named after the property.
 * Nullable properties are written only when non-null and read only when the attribute is present,
 * so a null round-trips as a missing attribute; required values are written and read
 * unconditionally. StreckeInfo is the root of the nesting: it holds StreckePosition, StreckeSee,
 * StreckeDetail, a FliessGewaesser association and AufnahmeInfo and Hydrografie collections, and
 * StreckeDetail in turn holds a LeitbildKatalog.
 */
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;
using System;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Builds a StreckeDetail from one element: scalar attributes first, then attachment to
        /// m_provider, then the optional Leitbild child. blobReader is only forwarded to
        /// DeserializeLeitbildKatalog. The attributes read without a HasAttribute guard are
        /// IdStrecke, the four Ehem flags, Intermittierend, Fischleer, FIDES, ExportXML,
        /// DatenKorrigiert and DSKontrolliert. These are exactly the ones SerializeStreckeDetail
        /// writes unconditionally, so an element produced by that method carries all of them.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeDetail entity = new StreckeDetail();
            // The key is read with no presence check. If the attribute is missing, GetAttribute
            // returns an empty string, and that is what ConvertTo receives for the int target.
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));

            // Optional attributes follow one pattern: the property is assigned only when the
            // attribute exists; otherwise it keeps the value the new entity was constructed with.
            // For example, an element without IdStaat leaves entity.IdStaat untouched, matching
            // the serializer, which omits IdStaat when it is null. An attribute that is present
            // but empty is still passed to ConvertTo rather than skipped.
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
            // The four Ehem flags are mandatory on read. Without a HasAttribute guard, a missing
            // flag reaches ConvertTo as the empty string that GetAttribute returns for absent
            // attributes.
            entity.EhemReferenzStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
            entity.EhemEichStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
            entity.EhemInterkalibStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
            entity.EhemWGEVStelle = (bool)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));

            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                // EZGGroesse, DistMuendung, DistQuelle, Gefaelle and MessStelleStation are parsed
                // as float. How the text is parsed is decided by ConvertTo, so it must agree with
                // ConvertToString in SerializeStreckeDetail for these values to round-trip.
                entity.EZGGroesse = (float)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                // The Id classification codes converted to byte must hold values from 0 to 255; a
                // text such as 300 does not fit the byte target type.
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
            // Intermittierend is a required flag placed between optional attributes; it has no
            // guard, so it must be present like the Ehem flags.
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

            // KeinPegel is an optional flag, unlike Fischleer below, which is read
            // unconditionally. The serializer writes KeinPegel only when it is non-null, so its
            // absence leaves the property as constructed.
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                entity.KeinPegel = (bool)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
            }
            entity.Fischleer = (bool)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));

            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (string)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
            }
            entity.FIDES = (bool)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(bool));
            entity.ExportXML = (bool)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
            entity.DatenKorrigiert = (bool)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(bool));
            entity.DSKontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));

            // Basiswasserkoerper and IdLeitbild are the optional int values of this entity, while
            // IdStrecke is the required one.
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
                // Seehoehe is converted to short, so its text must fit the range of a 16-bit
                // signed integer.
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

            // The entity is attached after all scalar attributes are set but before the Leitbild
            // child is read. The nested LeitbildKatalog is therefore created and assigned to an
            // entity that m_provider already holds.
            m_provider.AttachEntity(entity, false);

            // The foreach variable type casts each child node to XmlElement, so the element must
            // contain only element children; a text or comment node among them throws
            // InvalidCastException. Children with any name other than Leitbild are ignored.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                if (String.Compare(xmlChild.Name, "Leitbild", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // SerializeStreckeDetail writes the referenced catalog inside a Leitbild
                    // wrapper, so the catalog element is the wrapper's first child, not the
                    // wrapper itself. If several Leitbild wrappers occur, the last one wins,
                    // because each assignment overwrites the previous one.
                    LeitbildKatalog leitbild = DeserializeLeitbildKatalog((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.Leitbild = leitbild;
                }
            }
            return entity;
        }

        /// <summary>
        /// Writes entity as a StreckeDetail element under xmlNode, mirroring
        /// DeserializeStreckeDetail attribute by attribute so the output can be read back by that
        /// method. blobWriter is only forwarded to SerializeLeitbildKatalog.
        /// </summary>
        private void SerializeStreckeDetail(XmlDocument xmlDoc, XmlNode xmlNode, StreckeDetail entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckeDetail");
            // IdStrecke is written for every StreckeDetail; every reader in this file requires it
            // as an attribute.
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));

            // Nullable properties are written only when they hold a value, and a null is encoded
            // by leaving the attribute out, which the reader detects with HasAttribute. For
            // example, IdStaat null produces no IdStaat attribute, and reading the element back
            // leaves IdStaat as constructed.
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
            // Non-nullable values are written unconditionally. DeserializeStreckeDetail reads
            // these same names without a presence check, so dropping one here would make the
            // reader convert an empty string.
            xmlElement.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            xmlElement.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            xmlElement.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            xmlElement.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));

            // For nullable numeric properties, the null check is what decides whether the
            // attribute exists; ConvertToString only ever sees a value that is present.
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
            // xmlNode is the caller's container. When StreckeInfo nests this entity, that
            // container is its StreckeDetail wrapper, so the result is a StreckeDetail element
            // inside a StreckeDetail wrapper.
            xmlNode.AppendChild(xmlElement);

            if (entity.Leitbild != null)
            {
                // The wrapper is named after the property, and SerializeLeitbildKatalog receives
                // it as its parent node. The reader finds the wrapper by this name and takes its
                // first child.
                XmlElement xmlChildElement = xmlDoc.CreateElement("Leitbild");
                xmlElement.AppendChild(xmlChildElement);
                SerializeLeitbildKatalog(xmlDoc, xmlChildElement, entity.Leitbild, blobWriter);
            }
        }

        /// <summary>
        /// Builds a StreckeInfo and, through its child wrappers, the whole graph below it:
        /// position, lake data, detail record, the FliessGewaesser association, and the
        /// AufnahmeInfo and Hydrografie collections. The required attributes are IdStrecke,
        /// StreckenName, Laenge, Breite and Timestamp. These match what SerializeStreckeInfo writes
        /// without a null check.
        /// </summary>
        private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeInfo entity = new StreckeInfo();
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));

            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                entity.Detailwasserkoerper = (int)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(int));
            }
            // StreckenName is read without a HasAttribute guard even though it is a string. A
            // missing attribute therefore yields whatever ConvertTo makes of an empty string,
            // instead of leaving the property unset.
            entity.StreckenName = (string)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(string));

            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                entity.FlusskmAnfang = (float)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(float));
            }

            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                entity.FlusskmEnde = (float)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(float));
            }
            // Laenge and Breite are required floats, read without a presence check, unlike the
            // optional Flusskm values around them.
            entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            entity.Breite = (float)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(float));

            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                entity.IdGewCharakter = (byte)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(byte));
            }

            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                entity.IdGeschiebefuehrung = (byte)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(byte));
            }

            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                entity.IdFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(byte));
            }

            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                entity.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
            }
            // Timestamp is converted to a byte array. Its text form is whatever ConvertToString
            // produces for byte[] in SerializeStreckeInfo, so the two conversions must stay in
            // step.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                entity.FlusskmMitte = (float)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(float));
            }

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }

            // Attached before any child wrapper is processed, so nested entities and collection
            // items are added to an entity that m_provider already holds.
            m_provider.AttachEntity(entity, false);

            // Child wrappers are matched by name, case-insensitively and ordinally, so their order
            // in the document does not matter, and unknown names are skipped. As in
            // DeserializeStreckeDetail, every child node must be an element, or the cast in the
            // loop throws.
            foreach (XmlElement xmlChild in xmlElement.ChildNodes)
            {
                if (String.Compare(xmlChild.Name, "FliessGewaesser", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The FliessGewaesser wrapper holds what SerializeAssociation wrote, not a
                    // full entity, so it is read with DeserializeAssociation. Its first child is
                    // passed as an XmlNode without a cast.
                    FliessGewaesser fliessGewaesser = DeserializeAssociation<FliessGewaesser>(xmlChild.FirstChild);
                    entity.FliessGewaesser = fliessGewaesser;
                }
                else if (String.Compare(xmlChild.Name, "StreckePosition", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // StreckePosition and StreckeSee are read from their wrappers' first children,
                    // the same as the Leitbild child in DeserializeStreckeDetail.
                    StreckePosition streckePosition = DeserializeStreckePosition((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckePosition = streckePosition;
                }
                else if (String.Compare(xmlChild.Name, "StreckeSee", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    StreckeSee streckeSee = DeserializeStreckeSee((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckeSee = streckeSee;
                }
                else if (String.Compare(xmlChild.Name, "StreckeDetail", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The outer StreckeDetail is the wrapper written by SerializeStreckeInfo. Its
                    // first child is the StreckeDetail element that SerializeStreckeDetail
                    // created, which is what DeserializeStreckeDetail expects.
                    StreckeDetail streckeDetail = DeserializeStreckeDetail((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.StreckeDetail = streckeDetail;
                }
                else if (String.Compare(xmlChild.Name, "AufnahmeInfoSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Collection wrappers hold the items directly, one element per item, so every
                    // child is deserialized and added instead of only the first one.
                    foreach (XmlElement xmlElementCollection in xmlChild.ChildNodes)
                    {
                        AufnahmeInfo aufnahmeInfo = DeserializeAufnahmeInfo(xmlElementCollection, blobReader);
                        entity.AufnahmeInfoSet.Add(aufnahmeInfo);
                    }
                    // After the items are added, the navigation property is flagged as loaded.
                    // SerializeStreckeInfo writes the AufnahmeInfoSet wrapper only when the set
                    // has at least one item, so an empty set leaves no wrapper and this flag is
                    // not set on read.
                    entity.GetNavigationProperty(nameof(StreckeInfo.AufnahmeInfoSet)).IsLoaded = true;
                }
                else if (String.Compare(xmlChild.Name, "HydrografieSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlElementCollection in xmlChild.ChildNodes)
                    {
                        Hydrografie hydrografie = DeserializeHydrografie(xmlElementCollection, blobReader);
                        entity.HydrografieSet.Add(hydrografie);
                    }
                    // HydrografieSet is handled like AufnahmeInfoSet: every child is added, then
                    // the property is flagged as loaded only when its wrapper was present.
                    entity.GetNavigationProperty(nameof(StreckeInfo.HydrografieSet)).IsLoaded = true;
                }
                else if (String.Compare(xmlChild.Name, "HydrografieAktuell", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // HydrografieAktuell holds a single Hydrografie in its own wrapper. It uses
                    // the same DeserializeHydrografie as the set items and is told apart only by
                    // the wrapper name.
                    Hydrografie hydrografieAktuell = DeserializeHydrografie((XmlElement)xmlChild.FirstChild, blobReader);
                    entity.HydrografieAktuell = hydrografieAktuell;
                }
            }
            return entity;
        }

        /// <summary>
        /// Writes entity as a StreckeInfo element, then each non-null reference and each non-empty
        /// collection as a wrapper named after its property. The wrapper names are the ones
        /// DeserializeStreckeInfo matches, so both sides must use the same names. blobWriter goes
        /// to the nested serializers but not to SerializeAssociation.
        /// </summary>
        private void SerializeStreckeInfo(XmlDocument xmlDoc, XmlNode xmlNode, StreckeInfo entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckeInfo");
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));

            if (entity.Detailwasserkoerper != null)
            {
                xmlElement.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
            }
            // StreckenName is written without a null check, unlike every other string in this
            // method; the reader likewise treats it as required.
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
            // Timestamp is always written, matching DeserializeStreckeInfo, which reads it without
            // a presence check.
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            if (entity.FlusskmMitte != null)
            {
                xmlElement.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
            }

            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            // Attributes are complete before the element is attached; the child wrappers below are
            // appended to xmlElement, so they end up inside the StreckeInfo element.
            xmlNode.AppendChild(xmlElement);

            if (entity.FliessGewaesser != null)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(xmlChildElement);
                SerializeAssociation(xmlDoc, xmlChildElement, entity.FliessGewaesser);
            }

            if (entity.StreckePosition != null)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("StreckePosition");
                xmlElement.AppendChild(xmlChildElement);
                SerializeStreckePosition(xmlDoc, xmlChildElement, entity.StreckePosition, blobWriter);
            }

            if (entity.StreckeSee != null)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("StreckeSee");
                xmlElement.AppendChild(xmlChildElement);
                SerializeStreckeSee(xmlDoc, xmlChildElement, entity.StreckeSee, blobWriter);
            }

            if (entity.StreckeDetail != null)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("StreckeDetail");
                xmlElement.AppendChild(xmlChildElement);
                SerializeStreckeDetail(xmlDoc, xmlChildElement, entity.StreckeDetail, blobWriter);
            }

            // A collection wrapper is emitted only when the set has items, and every item is
            // written into the same wrapper. For example, two AufnahmeInfo records give one
            // AufnahmeInfoSet wrapper with two child elements.
            if (entity.AufnahmeInfoSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("AufnahmeInfoSet");
                xmlElement.AppendChild(xmlChildElement);
                foreach (AufnahmeInfo aufnahmeInfo in entity.AufnahmeInfoSet)
                {
                    SerializeAufnahmeInfo(xmlDoc, xmlChildElement, aufnahmeInfo, blobWriter);
                }
            }

            if (entity.HydrografieSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("HydrografieSet");
                xmlElement.AppendChild(xmlChildElement);
                foreach (Hydrografie hydrografie in entity.HydrografieSet)
                {
                    SerializeHydrografie(xmlDoc, xmlChildElement, hydrografie, blobWriter);
                }
            }

            // HydrografieAktuell is written with the same SerializeHydrografie as the set members
            // but into its own wrapper. If the same Hydrografie is both current and in the set, it
            // is written twice, once in each wrapper.
            if (entity.HydrografieAktuell != null)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("HydrografieAktuell");
                xmlElement.AppendChild(xmlChildElement);
                SerializeHydrografie(xmlDoc, xmlChildElement, entity.HydrografieAktuell, blobWriter);
            }
        }

        /// <summary>
        /// Reads the six optional coordinates XAnfang, YAnfang, XMitte, YMitte, XEnde and YEnde as
        /// double; IdStrecke is the only required attribute. No child elements are read, so the
        /// entity is complete once it is attached.
        /// </summary>
        private StreckePosition DeserializeStreckePosition(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckePosition entity = new StreckePosition();
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));

            // Each coordinate is independent: an element may carry XAnfang without YAnfang, and
            // the missing one keeps its constructed value.
            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));
            }

            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));
            }

            if (xmlElement.HasAttribute("XMitte"))
            {
                entity.XMitte = (double)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(double));
            }

            if (xmlElement.HasAttribute("YMitte"))
            {
                entity.YMitte = (double)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(double));
            }

            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));
            }

            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));
            }

            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Writes only the coordinates that are non-null, so a position with all six null produces
        /// an element with just IdStrecke. No children are appended, which matches the reader.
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
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads the SeeFlussauf and SeeFlussab flags together with their names and distances. Only
        /// IdStrecke is required; the rest are optional and keep their constructed values when
        /// absent.
        /// </summary>
        private StreckeSee DeserializeStreckeSee(XmlElement xmlElement, IBlobReader blobReader)
        {
            StreckeSee entity = new StreckeSee();
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));

            // SeeFlussauf and SeeFlussab are optional booleans, so a missing attribute leaves the
            // property as constructed rather than setting it to false.
            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                entity.SeeFlussauf = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(bool));
            }

            if (xmlElement.HasAttribute("SeeName"))
            {
                entity.SeeName = (string)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(string));
            }

            if (xmlElement.HasAttribute("DistSee"))
            {
                entity.DistSee = (float)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(float));
            }

            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                entity.SeeFlussab = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(bool));
            }

            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                entity.SeeFlussabName = (string)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(string));
            }

            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                entity.DistSeeFlussab = (float)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(float));
            }

            // Attached with the same AttachEntity(entity, false) call as the other readers. No
            // children follow, so nothing more is added to the entity after this point.
            m_provider.AttachEntity(entity, false);
            return entity;
        }
    }
}
