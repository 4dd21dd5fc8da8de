/*
 * Converts the StreckeInfo project graph, with its position and lake records, to and from XML
 * exchange documents, and holds the serializer's shared entry points, value converters and schema
 * setup. Deserialize loads a schema-validated stream, checks the DataExchange root and picks a
 * reader by ProjectType. Each per-entity reader reads attributes, attaches the new entity to
 * m_provider and recurses into association wrapper elements. Serialize builds a fresh document,
 * numbers the shared contacts, writes the entity tree with per-entity writers and then calls
 * AcceptChanges on the provider. ConvertToString and ConvertTo are the paired text formats that
 * both directions rely on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    partial class XmlDataExchangeSerializer
    {
        #region StreckeInfo

        /// <summary>
        /// Builds a StreckeInfo from its element. Required attributes are read unconditionally,
        /// while optional ones are read only when present, so their nullable properties stay null.
        /// GetAttribute yields an empty string for a missing attribute. A missing IdStrecke
        /// therefore reaches Convert.ChangeType as empty text and throws FormatException, while a
        /// missing StreckenName becomes an empty string.
        /// </summary>
        private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
        {
            var entity = new StreckeInfo();

            entity.IdStrecke = (System.Int32) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));

            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                // ConvertTo returns a boxed Int32, which unboxes directly into Nullable<Int32>;
                // the same holds for the other nullable casts below.
                entity.Detailwasserkoerper = (System.Int32?) ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(System.Int32));
            }

            entity.StreckenName = (System.String) ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(System.String));

            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                entity.FlusskmAnfang = (System.Single?) ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                entity.FlusskmEnde = (System.Single?) ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(System.Single));
            }

            entity.Laenge = (System.Single) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(System.Single));
            entity.Breite = (System.Single) ConvertTo(xmlElement.GetAttribute("Breite"), typeof(System.Single));

            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                entity.IdGewCharakter = (System.Byte?) ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                entity.IdGeschiebefuehrung = (System.Byte?) ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                entity.IdFischRegion = (System.Byte?) ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(System.Byte));
            }

            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                entity.IdAnzeigebild = (System.Int32?) ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(System.Int32));
            }

            // A missing Timestamp hands Convert.FromBase64String an empty string, which yields a
            // zero-length array.
            entity.Timestamp = (System.Byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));

            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                entity.FlusskmMitte = (System.Single?) ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (System.String) ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(System.String));
            }



            // The entity is attached before its children are read, so each child deserializer
            // below attaches its own entity after this parent.
            m_provider.AttachEntity(entity, false);

            // foreach casts every child node to XmlElement, so a non-element child would raise
            // InvalidCastException. Wrapper names are matched ignoring case, and unrecognised
            // wrappers are skipped.
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                if (String.Compare(childNode.Name, "FliessGewaesser", true) == 0)
                {
                    // FliessGewaesser is stored as a Reference element written by
                    // SerializeAssociation rather than as a full entity, so the wrapper's first
                    // child goes to the association reader instead of an entity reader.
                    var assocEntity = DeserializeAssociation<FliessGewaesser>(childNode.FirstChild);
                    entity.FliessGewaesser = assocEntity;
                }
                else if (String.Compare(childNode.Name, "StreckePosition", true) == 0)
                {
                    var assocEntity = DeserializeStreckePosition((XmlElement)childNode.FirstChild);
                    entity.StreckePosition = assocEntity;
                }
                else if (String.Compare(childNode.Name, "StreckeSee", true) == 0)
                {
                    var assocEntity = DeserializeStreckeSee((XmlElement)childNode.FirstChild);
                    entity.StreckeSee = assocEntity;
                }
                else if (String.Compare(childNode.Name, "StreckeDetail", true) == 0)
                {
                    var assocEntity = DeserializeStreckeDetail((XmlElement)childNode.FirstChild);
                    entity.StreckeDetail = assocEntity;
                }
                else if (String.Compare(childNode.Name, "AufnahmeInfoSet", true) == 0)
                {
                    foreach (XmlElement innerChildNode in childNode.ChildNodes)
                    {
                        var item = DeserializeAufnahmeInfo(innerChildNode);
                        entity.AufnahmeInfoSet.Add(item);
                    }

                    // Marks the collection as completely read once every item in the wrapper has
                    // been added.
                    entity.GetNavigationProperty("AufnahmeInfoSet").IsLoaded = true;
                }
                else if (String.Compare(childNode.Name, "HydrografieSet", true) == 0)
                {
                    foreach (XmlElement innerChildNode in childNode.ChildNodes)
                    {
                        var item = DeserializeHydrografie(innerChildNode);
                        entity.HydrografieSet.Add(item);
                    }

                    entity.GetNavigationProperty("HydrografieSet").IsLoaded = true;
                }
                else if (String.Compare(childNode.Name, "HydrografieAktuell", true) == 0)
                {
                    // This creates a Hydrografie object separate from the one read into
                    // HydrografieSet; Deserialize later replaces it with the matching set member.
                    var assocEntity = DeserializeHydrografie((XmlElement)childNode.FirstChild);
                    entity.HydrografieAktuell = assocEntity;
                }
            }

            return entity;
        }

        /// <summary>
        /// Writes the entity as a StreckeInfo element under xmlNode, mirroring
        /// DeserializeStreckeInfo. Optional values are written only when non-null. Each non-null
        /// association or non-empty set gets a wrapper element named after the property, which
        /// holds the child's own element.
        /// </summary>
        private void SerializeStreckeInfo(XmlDocument xmlDoc, XmlNode xmlNode, StreckeInfo entity)
        {
            var element = xmlDoc.CreateElement("StreckeInfo");

            element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));

            if (entity.Detailwasserkoerper != null)
            {
                element.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
            }

            element.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));

            if (entity.FlusskmAnfang != null)
            {
                element.SetAttribute("FlusskmAnfang", ConvertToString(entity.FlusskmAnfang));
            }

            if (entity.FlusskmEnde != null)
            {
                element.SetAttribute("FlusskmEnde", ConvertToString(entity.FlusskmEnde));
            }

            element.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            element.SetAttribute("Breite", ConvertToString(entity.Breite));

            if (entity.IdGewCharakter != null)
            {
                element.SetAttribute("IdGewCharakter", ConvertToString(entity.IdGewCharakter));
            }

            if (entity.IdGeschiebefuehrung != null)
            {
                element.SetAttribute("IdGeschiebefuehrung", ConvertToString(entity.IdGeschiebefuehrung));
            }

            if (entity.IdFischRegion != null)
            {
                element.SetAttribute("IdFischRegion", ConvertToString(entity.IdFischRegion));
            }

            if (entity.IdAnzeigebild != null)
            {
                element.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
            }

            element.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            if (entity.FlusskmMitte != null)
            {
                element.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
            }

            if (entity.Bemerkung != null)
            {
                element.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            xmlNode.AppendChild(element);

            if (entity.FliessGewaesser != null)
            {
                var assocElement = xmlDoc.CreateElement("FliessGewaesser");
                element.AppendChild(assocElement);
                SerializeAssociation(xmlDoc, assocElement, entity.FliessGewaesser);
            }
            if (entity.StreckePosition != null)
            {
                var assocElement = xmlDoc.CreateElement("StreckePosition");
                element.AppendChild(assocElement);
                SerializeStreckePosition(xmlDoc, assocElement, entity.StreckePosition);
            }
            if (entity.StreckeSee != null)
            {
                var assocElement = xmlDoc.CreateElement("StreckeSee");
                element.AppendChild(assocElement);
                SerializeStreckeSee(xmlDoc, assocElement, entity.StreckeSee);
            }
            if (entity.StreckeDetail != null)
            {
                var assocElement = xmlDoc.CreateElement("StreckeDetail");
                element.AppendChild(assocElement);
                SerializeStreckeDetail(xmlDoc, assocElement, entity.StreckeDetail);
            }
            // An empty collection produces no wrapper at all, so on reading nothing is added and
            // the navigation property is not flagged as loaded.
            if (entity.AufnahmeInfoSet.Count > 0)
            {
                var assocElement = xmlDoc.CreateElement("AufnahmeInfoSet");
                element.AppendChild(assocElement);

                foreach (var childEntity in entity.AufnahmeInfoSet)
                {
                    SerializeAufnahmeInfo(xmlDoc, assocElement, childEntity);
                }
            }
            if (entity.HydrografieSet.Count > 0)
            {
                var assocElement = xmlDoc.CreateElement("HydrografieSet");
                element.AppendChild(assocElement);

                foreach (var childEntity in entity.HydrografieSet)
                {
                    SerializeHydrografie(xmlDoc, assocElement, childEntity);
                }
            }
            // HydrografieAktuell is written in full even when it is also a member of
            // HydrografieSet, so the document holds that record twice; Deserialize reunites the
            // two copies by IdHydrografie.
            if (entity.HydrografieAktuell != null)
            {
                var assocElement = xmlDoc.CreateElement("HydrografieAktuell");
                element.AppendChild(assocElement);
                SerializeHydrografie(xmlDoc, assocElement, entity.HydrografieAktuell);
            }
        }

        #endregion

        #region StreckePosition

        /// <summary>
        /// Reads the optional start, middle and end coordinates as nullable doubles in invariant
        /// culture. IdStrecke is required, and this entity has no child associations.
        /// </summary>
        private StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
        {
            var entity = new StreckePosition();

            entity.IdStrecke = (System.Int32) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));

            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (System.Double?) ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(System.Double));
            }

            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (System.Double?) ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(System.Double));
            }

            if (xmlElement.HasAttribute("XMitte"))
            {
                entity.XMitte = (System.Double?) ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(System.Double));
            }

            if (xmlElement.HasAttribute("YMitte"))
            {
                entity.YMitte = (System.Double?) ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(System.Double));
            }

            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (System.Double?) ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(System.Double));
            }

            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (System.Double?) ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(System.Double));
            }



            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Writes each coordinate only when it has a value, so a null coordinate round-trips as an
        /// absent attribute rather than as zero.
        /// </summary>
        private void SerializeStreckePosition(XmlDocument xmlDoc, XmlNode xmlNode, StreckePosition entity)
        {
            var element = xmlDoc.CreateElement("StreckePosition");

            element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));

            if (entity.XAnfang != null)
            {
                element.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
            }

            if (entity.YAnfang != null)
            {
                element.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
            }

            if (entity.XMitte != null)
            {
                element.SetAttribute("XMitte", ConvertToString(entity.XMitte));
            }

            if (entity.YMitte != null)
            {
                element.SetAttribute("YMitte", ConvertToString(entity.YMitte));
            }

            if (entity.XEnde != null)
            {
                element.SetAttribute("XEnde", ConvertToString(entity.XEnde));
            }

            if (entity.YEnde != null)
            {
                element.SetAttribute("YEnde", ConvertToString(entity.YEnde));
            }

            xmlNode.AppendChild(element);
        }

        #endregion

        #region StreckeSee

        /// <summary>
        /// Reads the upstream and downstream lake flags, names and distances, each of them
        /// optional, plus the required IdStrecke.
        /// </summary>
        private StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
        {
            var entity = new StreckeSee();

            entity.IdStrecke = (System.Int32) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));

            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                entity.SeeFlussauf = (System.Boolean?) ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(System.Boolean));
            }

            if (xmlElement.HasAttribute("SeeName"))
            {
                entity.SeeName = (System.String) ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("DistSee"))
            {
                entity.DistSee = (System.Single?) ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(System.Single));
            }

            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                entity.SeeFlussab = (System.Boolean?) ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(System.Boolean));
            }

            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                entity.SeeFlussabName = (System.String) ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(System.String));
            }

            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                entity.DistSeeFlussab = (System.Single?) ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(System.Single));
            }



            m_provider.AttachEntity(entity, false);

            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeStreckeSee; ConvertToString writes the flags as lowercase true or
        /// false.
        /// </summary>
        private void SerializeStreckeSee(XmlDocument xmlDoc, XmlNode xmlNode, StreckeSee entity)
        {
            var element = xmlDoc.CreateElement("StreckeSee");

            element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));

            if (entity.SeeFlussauf != null)
            {
                element.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
            }

            if (entity.SeeName != null)
            {
                element.SetAttribute("SeeName", ConvertToString(entity.SeeName));
            }

            if (entity.DistSee != null)
            {
                element.SetAttribute("DistSee", ConvertToString(entity.DistSee));
            }

            if (entity.SeeFlussab != null)
            {
                element.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
            }

            if (entity.SeeFlussabName != null)
            {
                element.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
            }

            if (entity.DistSeeFlussab != null)
            {
                element.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
            }

            xmlNode.AppendChild(element);
        }

        #endregion


        /// <summary>
        /// Keeps the provider that entities are attached to and whose changes are accepted after
        /// saving. Builds the validating reader settings once for all later Deserialize calls.
        /// </summary>
        internal XmlDataExchangeSerializer(XmlDataProvider provider)
        {
            m_provider = provider;
            m_xmlSettings = this.CreateSettings();
        }

        /// <summary>
        /// Loads the stream through the schema-validating reader, then checks the first
        /// DataExchange element found anywhere in the document. The project is built from that
        /// element's children according to ProjectType.
        /// </summary>
        internal ProjectInfo Deserialize(Stream inStream)
        {
            var xmlDocument = new XmlDocument();

            using (var reader = XmlReader.Create(inStream, m_xmlSettings))
            {
                xmlDocument.Load(reader);
            }

            var nodeList = xmlDocument.GetElementsByTagName("DataExchange");
            if (nodeList.Count == 0)
            {
                throw new XmlParserException("No DataExchange element found!");
            }

            // GetAttribute returns an empty string when Version is missing, so a document without
            // it is rejected here as well.
            if ((nodeList[0] as XmlElement).GetAttribute("Version") != "1")
            {
                throw new XmlParserException("Version of the XML file is not supported!");
            }

            // An absent ProjectType hands Convert.ToInt32 an empty string, which throws
            // FormatException before the unsupported-type branch is reached.
            var projectType = Convert.ToInt32((nodeList[0] as XmlElement).GetAttribute("ProjectType"));

            if (projectType == (Int32) ProjectType.StreckeInfo)
            {
                StreckeInfo streckeInfo = null;

                foreach (XmlElement xmlElement in nodeList[0].ChildNodes.OfType<XmlElement>())
                {
                    // If several StreckeInfo elements appear, each is deserialized and the last
                    // one is returned; with none, ProjectInfo receives null.
                    if (xmlElement.Name == typeof(StreckeInfo).Name)
                    {
                        streckeInfo = DeserializeStreckeInfo(xmlElement);

                        // Makes HydrografieAktuell a member of HydrografieSet. Example: if the
                        // read copy has IdHydrografie 7 and the set holds ids 5 and 7, the set's
                        // id-7 instance replaces the copy; First throws InvalidOperationException
                        // if no id matches. With no current record the first set member is used.
                        // With an empty set a new Hydrografie is created and added, so the
                        // property is never null afterwards.
                        if (streckeInfo.HydrografieAktuell != null)
                        {
                            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.Where(x => x.IdHydrografie == streckeInfo.HydrografieAktuell.IdHydrografie).First();
                        }
                        else if (streckeInfo.HydrografieSet.Count > 0)
                        {
                            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.First();
                        }
                        else
                        {
                            streckeInfo.HydrografieAktuell = new Hydrografie();
                            streckeInfo.HydrografieSet.Add(streckeInfo.HydrografieAktuell);
                        }

                        // Fish are stored per Durchgang in the document; this also copies them
                        // into each Befischung's own FischSet. Example: a Befischung whose two
                        // Durchgang entries hold 3 and 2 fish gains 5 entries. The loaded flag is
                        // set even when there is no Durchgang.
                        foreach (var ai in streckeInfo.AufnahmeInfoSet)
                        {
                            foreach (var h in ai.HabitatSet)
                            {
                                foreach (var b in h.BefischungSet)
                                {
                                    foreach (var d in b.DurchgangSet)
                                    {
                                        foreach (var f in d.FischSet)
                                        {
                                            b.FischSet.Add(f);
                                        }
                                    }

                                    b.GetNavigationProperty("FischSet").IsLoaded = true;
                                }
                            }
                        }
                    }
                    else if (xmlElement.Name == typeof(Kontakt).Name)
                    {
                        // The returned Kontakt is not kept here; contacts are separate top-level
                        // elements because Serialize writes each one once after the StreckeInfo.
                        DeserializeKontakt(xmlElement);
                    }
                }

                return new ProjectInfo(streckeInfo);
            }
            else if (projectType == (Int32) ProjectType.Fischereirevier)
            {
                // Only the last element child of the root is read; with no element children,
                // LastOrDefault passes null.
                var entity = DeserializeFischereirevier(nodeList[0].ChildNodes.OfType<XmlElement>().LastOrDefault());

                return new ProjectInfo(entity);
            }
            else
            {
                throw new XmlParserException("The project type is not supported the this application.");
            }
        }

        /// <summary>
        /// Builds a new document for the project's entity and saves it to outStream. For a
        /// StreckeInfo it first renumbers the referenced contacts and rewrites the ids that point
        /// at them, which changes the live entities. It then writes the StreckeInfo followed by
        /// each contact once. AcceptChanges runs only after Save returns, so a failed save leaves
        /// the provider's changes unaccepted.
        /// </summary>
        internal void Serialize(ProjectInfo projectInfo, Stream outStream)
        {
            XmlDocument xmlDocument;

            if (projectInfo.Entity is StreckeInfo)
            {
                xmlDocument = CreateXmlDoc((Int32) ProjectType.StreckeInfo);

                // Collects each distinct contact once, in order of first appearance across all
                // AufnahmeInfo entries, checking Urheber and then the four AufnahmePersonen roles.
                // List.Contains compares with the Kontakt type's Equals. AufnahmePersonen is
                // dereferenced without a check, so it must be non-null on every entry.
                List<Kontakt> kontakte = new List<Kontakt>();
                foreach (var ai in (projectInfo.Entity as StreckeInfo).AufnahmeInfoSet)
                {
                    if (ai.Urheber != null && !kontakte.Contains(ai.Urheber))
                    {
                        kontakte.Add(ai.Urheber);
                    }
                    if (ai.AufnahmePersonen.Auftraggeber != null && !kontakte.Contains(ai.AufnahmePersonen.Auftraggeber))
                    {
                        kontakte.Add(ai.AufnahmePersonen.Auftraggeber);
                    }
                    if (ai.AufnahmePersonen.FAusuebungsBerechtigter != null && !kontakte.Contains(ai.AufnahmePersonen.FAusuebungsBerechtigter))
                    {
                        kontakte.Add(ai.AufnahmePersonen.FAusuebungsBerechtigter);
                    }
                    if (ai.AufnahmePersonen.FBerechtigter != null && !kontakte.Contains(ai.AufnahmePersonen.FBerechtigter))
                    {
                        kontakte.Add(ai.AufnahmePersonen.FBerechtigter);
                    }
                    if (ai.AufnahmePersonen.ProjektBearbeiter != null && !kontakte.Contains(ai.AufnahmePersonen.ProjektBearbeiter))
                    {
                        kontakte.Add(ai.AufnahmePersonen.ProjektBearbeiter);
                    }
                }

                // Numbers contacts from 0 in collection order, clears UniqueID, and sets every
                // foreign id whose navigation property refers to that same object. Example: if two
                // entries share Urheber A and the second has Auftraggeber B, A gets 0 and B gets
                // 1. Both IdUrheber values become 0, and the second entry's IdAuftraggeber becomes
                // 1.
                int i = 0;
                foreach (var kontakt in kontakte)
                {
                    kontakt.IdKontakt = i++;
                    kontakt.UniqueID = null;

                    foreach (var ai in (projectInfo.Entity as StreckeInfo).AufnahmeInfoSet)
                    {
                        if (kontakt == ai.Urheber)
                        {
                            ai.IdUrheber = kontakt.IdKontakt;
                        }
                        if (kontakt == ai.AufnahmePersonen.Auftraggeber)
                        {
                            ai.AufnahmePersonen.IdAuftraggeber = kontakt.IdKontakt;
                        }
                        if (kontakt == ai.AufnahmePersonen.FAusuebungsBerechtigter)
                        {
                            ai.AufnahmePersonen.IdFAusuebungsBer = kontakt.IdKontakt;
                        }
                        if (kontakt == ai.AufnahmePersonen.FBerechtigter)
                        {
                            ai.AufnahmePersonen.IdFBerechtigter = kontakt.IdKontakt;
                        }
                        if (kontakt == ai.AufnahmePersonen.ProjektBearbeiter)
                        {
                            ai.AufnahmePersonen.IdProjektBearbeiter = kontakt.IdKontakt;
                        }
                    }
                }

                // LastChild is the DataExchange root, because CreateXmlDoc appends the root after
                // the declaration.
                SerializeStreckeInfo(xmlDocument, xmlDocument.LastChild, projectInfo.Entity as StreckeInfo);
                foreach (var kontakt in kontakte)
                {
                    SerializeKontakt(xmlDocument, xmlDocument.LastChild, kontakt);
                }
            }
            else if (projectInfo.Entity is Fischereirevier)
            {
                xmlDocument = CreateXmlDoc((Int32) ProjectType.Fischereirevier);
                SerializeFischereirevier(xmlDocument, xmlDocument.LastChild, projectInfo.Entity as Fischereirevier);
            }
            else
            {
                throw new NotImplementedException();
            }

            xmlDocument.Save(outStream);

            m_provider.AcceptChanges();
        }

        /// <summary>
        /// Formats values as attribute text that ConvertTo can read back: Base64 for byte arrays,
        /// lowercase booleans, invariant-culture floats and doubles, and sortable
        /// yyyy-MM-ddTHH:mm:ss date-times. A nullable with a value boxes to its underlying type. A
        /// float? holding 12.5 therefore takes the float branch and becomes "12.5" in every
        /// culture. A null value returns null.
        /// </summary>
        private string ConvertToString(object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is byte[])
            {
                // convert byte[] to Base64 String
                return Convert.ToBase64String(value as byte[]);
            }
            else if (value is bool)
            {
                return (bool) value ? "true" : "false";
            }
            else if (value is float)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else if (value is double)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else if (value is DateTime)
            {
                // Convert to ISO8601 with time, but without time zone
                return ((DateTime) value).ToString("s");
            }
            else
            {
                // All other types, such as the integer ids, are formatted in the current culture.
                return Convert.ToString(value);
            }
        }

        /// <summary>
        /// Parses attribute text into a boxed value of the requested type, mirroring
        /// ConvertToString branch by branch; null text returns null.
        /// </summary>
        private object ConvertTo(string value, Type type)
        {
            if (value == null)
            {
                return null;
            }

            if (type == typeof(byte[]))
            {
                // convert Base64 String to byte[] 
                return Convert.FromBase64String(value);
            }
            else if (type == typeof(bool))
            {
                // Convert.ToBoolean accepts true or false text in any casing but throws
                // FormatException for digits such as 1.
                return Convert.ToBoolean(value);
            }
            else if (type == typeof(Guid))
            {
                return Guid.Parse(value);
            }
            else if (type == typeof(float))
            {
                return Convert.ToSingle(value, CultureInfo.InvariantCulture);
            }
            else if (type == typeof(double))
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            else if (type == typeof(DateTime))
            {
                // Convert from ISO8601 without time zone
                return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
            }
            else
            {
                // Other types, including Int32, Byte and String, go through Convert.ChangeType in
                // the current culture. Out-of-range text such as 300 for a Byte throws
                // OverflowException, and a String request returns the text itself.
                return Convert.ChangeType(value, type);
            }
        }

        /// <summary>
        /// Builds reader settings that validate every loaded document against FDADataExchange.xsd
        /// embedded in this assembly. The resource name is this class's namespace, a dot and the
        /// file name. GetManifestResourceStream returns null for a missing resource, which makes
        /// XmlReader.Create throw.
        /// </summary>
        private XmlReaderSettings CreateSettings()
        {
            List<string> mdaXsdFiles = new List<string>();
            mdaXsdFiles.Add("FDADataExchange.xsd");

            XmlReaderSettings settings = new XmlReaderSettings();
            // The handler is attached to the schema set, which then reports schema compile
            // problems to it instead of throwing. Document validation errors do not go there; with
            // no handler on the settings themselves, they surface as XmlSchemaValidationException
            // during Load.
            settings.Schemas.ValidationEventHandler += settings_ValidationEventHandler;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;

            foreach (string resourceName in mdaXsdFiles)
            {
                using (Stream resourceStream = GetType().Assembly.GetManifestResourceStream(GetType().Namespace + "." + resourceName))
                {
                    settings.Schemas.Add(null, XmlReader.Create(resourceStream));
                }
            }

            return settings;
        }

        /// <summary>
        /// The body is empty, so schema-set messages passed to it are discarded.
        /// </summary>
        void settings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
        }

        /// <summary>
        /// Creates a document holding an XML declaration and a DataExchange root tagged with
        /// Version 1 and the given project type, the same values that Deserialize checks.
        /// </summary>
        private XmlDocument CreateXmlDoc(Int32 projectTypeId)
        {
            var xmlDoc = new XmlDocument();

            var dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            var root = xmlDoc.CreateElement("DataExchange");
            root.SetAttribute("Version", "1");
            root.SetAttribute("ProjectType", projectTypeId.ToString());

            // DocumentElement is still null here, so InsertBefore appends the declaration. The
            // root added next becomes LastChild, which Serialize uses as its parent node.
            xmlDoc.InsertBefore(dec, xmlDoc.DocumentElement);
            xmlDoc.AppendChild(root);

            root.SetAttribute("xmlns", "http://schemas.fisheries.example/FDA/2011/08/DataExchange");
            return xmlDoc;
        }

        /// <summary>
        /// Writes an association as a reference instead of the full entity. The Reference element
        /// carries the entity's runtime type name, and each key property becomes one Key child with
        /// its name and ToString value.
        /// </summary>
        private void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
        {
            var keyElement = xmlDoc.CreateElement("Reference");
            keyElement.SetAttribute("Type", entity.GetType().Name);
            xmlNode.AppendChild(keyElement);

            foreach (var keyProperty in entity.Keys)
            {
                var element = xmlDoc.CreateElement("Key");
                keyElement.AppendChild(element);

                element.SetAttribute("Name", keyProperty.PropertyName);
                element.SetAttribute("Value", keyProperty.Value.ToString());
            }
        }
    }
}
