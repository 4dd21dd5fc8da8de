/*
 * Reads and writes a version 2 DataExchange document that holds one project: either a StreckeInfo
 * with its nested records and the Kontakt entries they point to, or a Fischereirevier. Deserialize
 * loads the stream through a schema-validating reader and checks the root's Version and
 * ProjectType. It then builds the entity tree through the per-type methods and links the current
 * hydrography and fish records. Serialize renumbers contacts, writes the tree under a fresh root,
 * saves it and then calls AcceptChanges on the provider. ConvertTo and ConvertToString define the
 * text format of every attribute, and shared entities are written and read as references.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Dralatia.FDA.Common.ObjectModel;
using Fischereirevier = Dralatia.FDA.Common.ObjectModel.Fischereirevier;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// The StreckeInfo's own attributes are read and the entity is attached to the provider.
        /// Each child wrapper is then dispatched by name. FliessGewaesser is resolved as a
        /// reference to an entity the provider already holds. StreckePosition, StreckeSee,
        /// StreckeDetail, the two sets and HydrografieAktuell are deserialized as new entities. The
        /// wrappers may appear in any order.
        /// </summary>
        private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
        {
            var entity = new StreckeInfo();

            // The required attributes here are IdStrecke, StreckenName, Laenge, Breite and
            // Timestamp. Each goes through ConvertTo unguarded, so a missing numeric one throws
            // FormatException.
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("Detailwasserkoerper") == true)
            {
                entity.Detailwasserkoerper = (int)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(int));
            }
            // A missing StreckenName does not fail. GetAttribute yields an empty string, which
            // ConvertTo returns unchanged.
            entity.StreckenName = (string)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(string));
            if (xmlElement.HasAttribute("FlusskmAnfang") == true)
            {
                entity.FlusskmAnfang = (float)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(float));
            }
            if (xmlElement.HasAttribute("FlusskmEnde") == true)
            {
                entity.FlusskmEnde = (float)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(float));
            }
            entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            entity.Breite = (float)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(float));
            if (xmlElement.HasAttribute("IdGewCharakter") == true)
            {
                entity.IdGewCharakter = (byte)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGeschiebefuehrung") == true)
            {
                entity.IdGeschiebefuehrung = (byte)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdFischRegion") == true)
            {
                entity.IdFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdAnzeigebild") == true)
            {
                entity.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            if (xmlElement.HasAttribute("FlusskmMitte") == true)
            {
                entity.FlusskmMitte = (float)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(float));
            }
            if (xmlElement.HasAttribute("Bemerkung") == true)
            {
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }

            // The entity is attached before any child is read, so nested entities created below
            // are attached after their owner.
            m_provider.AttachEntity(entity, false);
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                // Child names are compared ignoring case. Each wrapper holds its content element
                // as FirstChild, except the sets, whose children are all items.
                if (string.Compare(childNode.Name, "FliessGewaesser", ignoreCase: true) == 0)
                {
                    // FliessGewaesser is never created from the file. The referenced water body
                    // must already be loaded in the provider, or DeserializeAssociation throws
                    // XmlParserException.
                    FliessGewaesser target = DeserializeAssociation<FliessGewaesser>(childNode.FirstChild);
                    entity.FliessGewaesser = target;
                }
                else if (string.Compare(childNode.Name, "StreckePosition", ignoreCase: true) == 0)
                {
                    StreckePosition target = DeserializeStreckePosition((XmlElement)childNode.FirstChild);
                    entity.StreckePosition = target;
                }
                else if (string.Compare(childNode.Name, "StreckeSee", ignoreCase: true) == 0)
                {
                    StreckeSee target = DeserializeStreckeSee((XmlElement)childNode.FirstChild);
                    entity.StreckeSee = target;
                }
                else if (string.Compare(childNode.Name, "StreckeDetail", ignoreCase: true) == 0)
                {
                    StreckeDetail target = DeserializeStreckeDetail((XmlElement)childNode.FirstChild);
                    entity.StreckeDetail = target;
                }
                else if (string.Compare(childNode.Name, "AufnahmeInfoSet", ignoreCase: true) == 0)
                {
                    foreach (XmlElement xmlElementChild2 in childNode.ChildNodes)
                    {
                        var deserializeEntity = DeserializeAufnahmeInfo(xmlElementChild2);
                        entity.AufnahmeInfoSet.Add(deserializeEntity);
                    }
                    // The navigation property is flagged as loaded only after every item has been
                    // added. When the wrapper is absent, the flag is left unchanged.
                    entity.GetNavigationProperty("AufnahmeInfoSet").IsLoaded = true;
                }
                else if (string.Compare(childNode.Name, "HydrografieSet", ignoreCase: true) == 0)
                {
                    foreach (XmlElement xmlElementChild2 in childNode.ChildNodes)
                    {
                        var deserializeEntity = DeserializeHydrografie(xmlElementChild2);
                        entity.HydrografieSet.Add(deserializeEntity);
                    }
                    entity.GetNavigationProperty("HydrografieSet").IsLoaded = true;
                }
                else if (string.Compare(childNode.Name, "HydrografieAktuell", ignoreCase: true) == 0)
                {
                    // HydrografieAktuell is read as a separate Hydrografie object here.
                    // Deserialize later swaps it for the instance in HydrografieSet with the same
                    // IdHydrografie.
                    var targetEntity = DeserializeHydrografie((XmlElement)childNode.FirstChild);
                    entity.HydrografieAktuell = targetEntity;
                }
            }
            return entity;
        }

        /// <summary>
        /// This is the mirror of DeserializeStreckeInfo. The element and its attributes are
        /// appended first, then one wrapper per related entity that is set. FliessGewaesser is
        /// written as a Reference holding only its type and key values, never as a full copy.
        /// </summary>
        private void SerializeStreckeInfo(XmlDocument xmlDoc, XmlNode xmlNode, StreckeInfo entity)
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
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.FlusskmMitte != null)
            {
                xmlElement.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
            }
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            xmlNode.AppendChild(xmlElement);
            if (entity.FliessGewaesser != null)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(xmlChild);
                SerializeAssociation(xmlDoc, xmlChild, entity.FliessGewaesser);
            }
            if (entity.StreckePosition != null)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("StreckePosition");
                xmlElement.AppendChild(xmlChild);
                SerializeStreckePosition(xmlDoc, xmlChild, entity.StreckePosition);
            }
            if (entity.StreckeSee != null)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("StreckeSee");
                xmlElement.AppendChild(xmlChild);
                SerializeStreckeSee(xmlDoc, xmlChild, entity.StreckeSee);
            }
            if (entity.StreckeDetail != null)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("StreckeDetail");
                xmlElement.AppendChild(xmlChild);
                SerializeStreckeDetail(xmlDoc, xmlChild, entity.StreckeDetail);
            }
            // Empty sets produce no wrapper at all, so a reader of this output leaves the set's
            // loaded flag untouched.
            if (entity.AufnahmeInfoSet.Count > 0)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("AufnahmeInfoSet");
                xmlElement.AppendChild(xmlChild);
                foreach (var relatedEntity in entity.AufnahmeInfoSet)
                {
                    SerializeAufnahmeInfo(xmlDoc, xmlChild, relatedEntity);
                }
            }
            if (entity.HydrografieSet.Count > 0)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("HydrografieSet");
                xmlElement.AppendChild(xmlChild);
                foreach (var relatedEntity in entity.HydrografieSet)
                {
                    SerializeHydrografie(xmlDoc, xmlChild, relatedEntity);
                }
            }
            // The current hydrography is written as a full copy even though it is normally also
            // part of HydrografieSet. On reading, the copy is matched back by IdHydrografie.
            if (entity.HydrografieAktuell != null)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("HydrografieAktuell");
                xmlElement.AppendChild(xmlChild);
                SerializeHydrografie(xmlDoc, xmlChild, entity.HydrografieAktuell);
            }
        }

        /// <summary>
        /// All six coordinates are optional doubles parsed with the invariant culture. Only
        /// IdStrecke is required.
        /// </summary>
        private StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
        {
            var entity = new StreckePosition();

            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("XAnfang") == true)
            {
                entity.XAnfang = (double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("YAnfang") == true)
            {
                entity.YAnfang = (double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("XMitte") == true)
            {
                entity.XMitte = (double)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(double));
            }
            if (xmlElement.HasAttribute("YMitte") == true)
            {
                entity.YMitte = (double)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(double));
            }
            if (xmlElement.HasAttribute("XEnde") == true)
            {
                entity.XEnde = (double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));
            }
            if (xmlElement.HasAttribute("YEnde") == true)
            {
                entity.YEnde = (double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));
            }

            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Each coordinate is written only when set, so a partially filled position keeps its gaps
        /// after a round trip.
        /// </summary>
        private void SerializeStreckePosition(XmlDocument xmlDoc, XmlNode xmlNode, StreckePosition entity)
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
        /// SeeFlussauf and SeeFlussab are nullable booleans, so unlike the required flags in
        /// StreckeDetail they may be absent.
        /// </summary>
        private StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
        {
            var entity = new StreckeSee();

            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("SeeFlussauf") == true)
            {
                entity.SeeFlussauf = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(bool));
            }
            if (xmlElement.HasAttribute("SeeName") == true)
            {
                entity.SeeName = (string)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(string));
            }
            if (xmlElement.HasAttribute("DistSee") == true)
            {
                entity.DistSee = (float)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(float));
            }
            if (xmlElement.HasAttribute("SeeFlussab") == true)
            {
                entity.SeeFlussab = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(bool));
            }
            if (xmlElement.HasAttribute("SeeFlussabName") == true)
            {
                entity.SeeFlussabName = (string)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(string));
            }
            if (xmlElement.HasAttribute("DistSeeFlussab") == true)
            {
                entity.DistSeeFlussab = (float)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(float));
            }

            m_provider.AttachEntity(entity, false);
            return entity;
        }

        /// <summary>
        /// Every value except IdStrecke is written only when set, matching the HasAttribute guards
        /// in DeserializeStreckeSee.
        /// </summary>
        private void SerializeStreckeSee(XmlDocument xmlDoc, XmlNode xmlNode, StreckeSee entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("StreckeSee");
            xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.SeeFlussauf != null)
            {
                xmlElement.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
            }
            if (entity.SeeName != null)
            {
                xmlElement.SetAttribute("SeeName", ConvertToString(entity.SeeName));
            }
            if (entity.DistSee != null)
            {
                xmlElement.SetAttribute("DistSee", ConvertToString(entity.DistSee));
            }
            if (entity.SeeFlussab != null)
            {
                xmlElement.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
            }
            if (entity.SeeFlussabName != null)
            {
                xmlElement.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
            }
            if (entity.DistSeeFlussab != null)
            {
                xmlElement.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
            }
            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// The reader settings, with the compiled schema, are built once per serializer and reused
        /// by every Deserialize call on this instance.
        /// </summary>
        internal XmlDataExchangeSerializer(XmlDataProvider provider)
        {
            m_provider = provider;
            m_xmlSettings = CreateSettings();
        }

        /// <summary>
        /// The whole stream is loaded into an XmlDocument through the validating reader before
        /// anything is interpreted. The reader is disposed as soon as loading finishes.
        /// </summary>
        internal ProjectInfo Deserialize(Stream inStream)
        {
            XmlDocument xmlDoc = new XmlDocument();
            using (var reader = XmlReader.Create(inStream, m_xmlSettings))
            {
                xmlDoc.Load(reader);
            }

            // GetElementsByTagName searches at any depth, and only the first DataExchange element
            // found is used.
            var nodes = xmlDoc.GetElementsByTagName("DataExchange");
            if (nodes.Count == 0)
            {
                throw new XmlParserException("No DataExchange element found!");
            }

            // Only Version "2" is accepted. A missing attribute reads as an empty string and is
            // rejected the same way.
            if (((XmlElement)nodes[0]).GetAttribute("Version") != "2")
            {
                throw new XmlParserException("Version of the XML file is not supported!");
            }

            // A missing or non-numeric ProjectType makes Convert.ToInt32 throw FormatException. 1
            // selects a StreckeInfo project and 2 a Fischereirevier project.
            var projectType = Convert.ToInt32(((XmlElement)nodes[0]).GetAttribute("ProjectType"));

            if (projectType == 1)
            {
                StreckeInfo toBeReturned = null;
                foreach (XmlElement xmlElement in nodes[0].ChildNodes.OfType<XmlElement>())
                {
                    // Only StreckeInfo and Kontakt children are handled, and other root children
                    // are skipped. Without a StreckeInfo element, ProjectInfo is built with null.
                    if (xmlElement.Name == typeof(StreckeInfo).Name)
                    {
                        toBeReturned = DeserializeStreckeInfo(xmlElement);
                        // There are three cases. If Aktuell was read and the set holds ids 3 and
                        // 5, an Aktuell with id 5 is replaced by the set's own instance. An id
                        // found nowhere in the set makes First throw InvalidOperationException.
                        // With no Aktuell, the first set entry is used. With an empty set, a new
                        // Hydrografie is created.
                        if (toBeReturned.HydrografieAktuell != null)
                        {
                            toBeReturned.HydrografieAktuell = toBeReturned.HydrografieSet.First(x => x.IdHydrografie == toBeReturned.HydrografieAktuell.IdHydrografie);
                        }
                        else if (toBeReturned.HydrografieSet.Count > 0)
                        {
                            toBeReturned.HydrografieAktuell = toBeReturned.HydrografieSet.First();
                        }
                        else
                        {
                            toBeReturned.HydrografieAktuell = new Hydrografie();
                            // The new Hydrografie is also added to the set, so afterwards
                            // HydrografieAktuell is non-null and part of HydrografieSet.
                            toBeReturned.HydrografieSet.Add(toBeReturned.HydrografieAktuell);
                        }


                        // Verkuepfe: Habitat -> Befischung -> Fisch
                        foreach (var aufnahmeInfo in toBeReturned.AufnahmeInfoSet)
                        {
                            // Each Befischung gathers the fish of all its Durchgang entries. Two
                            // passes with 4 and 3 fish add 7 entries to its FischSet.
                            foreach (var habitat in aufnahmeInfo.HabitatSet)
                            {
                                foreach (var befischung in habitat.BefischungSet)
                                {
                                    foreach (var durchgang in befischung.DurchgangSet)
                                    {
                                        foreach (var fisch in durchgang.FischSet)
                                        {
                                            befischung.FischSet.Add(fisch);
                                        }
                                    }

                                    // The FischSet is flagged loaded even when no Durchgang held
                                    // any fish.
                                    befischung.GetNavigationProperty("FischSet").IsLoaded = true;
                                }
                            }
                        }
                    }
                    else if (xmlElement.Name == typeof(Kontakt).Name)
                    {
                        // The returned Kontakt is not kept here.
                        DeserializeKontakt(xmlElement);
                    }
                }

                return new ProjectInfo(toBeReturned);
            }

            if (projectType == 2)
            {
                // For project type 2, the last element child of the root is taken as the
                // Fischereirevier. LastOrDefault yields null when the root has no element
                // children.
                var target = DeserializeFischereirevier(nodes[0].ChildNodes.OfType<XmlElement>().LastOrDefault());
                return new ProjectInfo(target);
            }

            // Any other ProjectType value ends the read with XmlParserException.
            throw new XmlParserException("The project type is not supported the this application.");            
        }

        internal void Serialize(ProjectInfo projectInfo, Stream outStream)
        {
            XmlDocument xmlDoc;

            // The runtime type of the project entity selects the ProjectType written to the root:
            // 1 for StreckeInfo, 2 for Fischereirevier.
            if (projectInfo.Entity is StreckeInfo)
            {
                xmlDoc = CreateXmlDoc(1);

                // Every contact referenced by any AufnahmeInfo is collected once, by
                // List.Contains. A Kontakt that is Urheber in two AufnahmeInfo entries is added a
                // single time. AufnahmePersonen is dereferenced without a null test, so it must be
                // set on every AufnahmeInfo.
                var kontaktSet = new List<Kontakt>();
                foreach (var aufnahmeInfo in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
                {
                    if (aufnahmeInfo.Urheber != null && !kontaktSet.Contains(aufnahmeInfo.Urheber))
                    {
                        kontaktSet.Add(aufnahmeInfo.Urheber);
                    }

                    if (aufnahmeInfo.AufnahmePersonen.Auftraggeber != null && !kontaktSet.Contains(aufnahmeInfo.AufnahmePersonen.Auftraggeber))
                    {
                        kontaktSet.Add(aufnahmeInfo.AufnahmePersonen.Auftraggeber);
                    }

                    if (aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter != null && !kontaktSet.Contains(aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter))
                    {
                        kontaktSet.Add(aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter);
                    }

                    if (aufnahmeInfo.AufnahmePersonen.FBerechtigter != null && !kontaktSet.Contains(aufnahmeInfo.AufnahmePersonen.FBerechtigter))
                    {
                        kontaktSet.Add(aufnahmeInfo.AufnahmePersonen.FBerechtigter);
                    }

                    if (aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter != null && !kontaktSet.Contains(aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter))
                    {
                        kontaktSet.Add(aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter);
                    }
                }

                // Contacts are renumbered from 0 in order of first appearance and their UniqueID
                // is cleared. For example, with Urheber A found first and Auftraggeber B next, A
                // gets 0 and B gets 1. The matching foreign key fields on each AufnahmeInfo and
                // AufnahmePersonen are then set so the ids in the file point at these numbers.
                // This changes the in-memory entities, not only the output.
                var kontaktIndex = 0;
                foreach (var kontakt in kontaktSet)
                {
                    kontakt.IdKontakt = kontaktIndex++;
                    kontakt.UniqueID = null;

                    foreach (var aufnahmeInfo in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
                    {
                        if (kontakt == aufnahmeInfo.Urheber)
                        {
                            aufnahmeInfo.IdUrheber = kontakt.IdKontakt;
                        }

                        if (kontakt == aufnahmeInfo.AufnahmePersonen.Auftraggeber)
                        {
                            aufnahmeInfo.AufnahmePersonen.IdAuftraggeber = kontakt.IdKontakt;
                        }

                        if (kontakt == aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter)
                        {
                            aufnahmeInfo.AufnahmePersonen.IdFAusuebungsBer = kontakt.IdKontakt;
                        }

                        if (kontakt == aufnahmeInfo.AufnahmePersonen.FBerechtigter)
                        {
                            aufnahmeInfo.AufnahmePersonen.IdFBerechtigter = kontakt.IdKontakt;
                        }

                        if (kontakt == aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter)
                        {
                            aufnahmeInfo.AufnahmePersonen.IdProjektBearbeiter = kontakt.IdKontakt;
                        }
                    }
                }

                // xmlDoc.LastChild is the DataExchange root because CreateXmlDoc adds the
                // declaration first and the root last.
                SerializeStreckeInfo(xmlDoc, xmlDoc.LastChild, (StreckeInfo)projectInfo.Entity);

                // Contacts are written after the StreckeInfo as siblings under the root.
                // Deserialize reads them from there as Kontakt elements.
                foreach (var kontakt in kontaktSet)
                {
                    SerializeKontakt(xmlDoc, xmlDoc.LastChild, kontakt);
                }
            }
            else if (projectInfo.Entity is Fischereirevier)
            {
                xmlDoc = CreateXmlDoc(2);

                SerializeFischereirevier(xmlDoc, xmlDoc.LastChild, (Fischereirevier)projectInfo.Entity);
            }
            else
            {
                throw new NotImplementedException();
            }

            // AcceptChanges runs only after Save returns. If saving throws, the provider's pending
            // changes are left as they were.
            xmlDoc.Save(outStream);

            m_provider.AcceptChanges();
        }

        /// <summary>
        /// Produces the text form for every attribute. Null gives null. Byte arrays become Base64
        /// and booleans lowercase "true" or "false". Float and double use the invariant culture, so
        /// 1.5 is "1.5" even where a comma is the decimal separator. DateTime uses the sortable
        /// pattern yyyy-MM-ddTHH:mm:ss. Everything else goes through Convert.ToString with the
        /// current culture. A nullable property holding a value arrives boxed as its underlying
        /// type, so the type tests match it.
        /// </summary>
        private string ConvertToString(object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is byte[])
            {
                return Convert.ToBase64String(value as byte[]);
            }

            if (value is bool)
            {
                return (bool)value == true ? "true" : "false";
            }

            if (value is float)
            {
                return Convert.ToString((float)value, CultureInfo.InvariantCulture);
            }

            if (value is double)
            {
                return Convert.ToString((double)value, CultureInfo.InvariantCulture);
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString("s");
            }

            return Convert.ToString(value);
        }

        /// <summary>
        /// This is the inverse of ConvertToString, keyed on the target type. GetAttribute returns
        /// an empty string for missing attributes rather than null, so the null branch is reached
        /// only when a caller passes null itself.
        /// </summary>
        private object ConvertTo(string value, Type type)
        {
            if (value == null)
            {
                return null;
            }

            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(value);
            }

            if (type == typeof(bool))
            {
                // Convert.ToBoolean accepts only "true" or "false", ignoring case and surrounding
                // white space. Any other text throws FormatException.
                return Convert.ToBoolean(value);
            }

            if (type == typeof(Guid))
            {
                return Guid.Parse(value);
            }

            if (type == typeof(float))
            {
                return Convert.ToSingle(value, CultureInfo.InvariantCulture);
            }

            if (type == typeof(double))
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }

            if (type == typeof(DateTime))
            {
                // The time is parsed with Unspecified mode, so the resulting DateTime carries no
                // local or UTC kind.
                return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
            }

            // The remaining types (int, byte, short, string) go through Convert.ChangeType with
            // the current culture. Text out of the target's range, such as "300" for byte, throws
            // OverflowException.
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// The schema is read from an embedded resource named after this class's namespace plus the
        /// file name, and the reader validates every document against it. ProcessSchemaLocation
        /// also lets schema location hints inside the document pull in schemas. The handler is
        /// attached to the schema set, not to the reader settings. With no handler on the settings,
        /// validation errors in a document are thrown as XmlSchemaValidationException.
        /// </summary>
        private XmlReaderSettings CreateSettings()
        {
            var xsdSchemas = new List<string>();
            xsdSchemas.Add("FDADataExchange.xsd");

            var settings = new XmlReaderSettings();
            settings.Schemas.ValidationEventHandler += settings_ValidationEventHandler;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation;

            foreach (var schema in xsdSchemas)
            {
                // GetManifestResourceStream returns null when no resource has that name.
                // XmlReader.Create then throws ArgumentNullException while the settings are being
                // built in the constructor.
                using (var stream = GetType().Assembly.GetManifestResourceStream(GetType().Namespace + "." + schema))
                {
                    settings.Schemas.Add(null, XmlReader.Create(stream));
                }
            }
            return settings;
        }

        private void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
        }

        /// <summary>
        /// Creates an empty document with a UTF-8 declaration and a DataExchange root carrying
        /// Version "2" and the given ProjectType. Callers append the project content to
        /// xmlDoc.LastChild, which is this root.
        /// </summary>
        private XmlDocument CreateXmlDoc(int projectTypeId)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration d = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            var dataExchange = xmlDoc.CreateElement("DataExchange");
            dataExchange.SetAttribute("Version", "2");
            dataExchange.SetAttribute("ProjectType", projectTypeId.ToString());

            // The document is still empty at this point, so DocumentElement is null and
            // InsertBefore appends the declaration. The root is appended after it.
            xmlDoc.InsertBefore(d, xmlDoc.DocumentElement);
            xmlDoc.AppendChild(dataExchange);
            dataExchange.SetAttribute("xmlns", "http://schemas.fisheries.example/FDA/2011/08/DataExchange");

            return xmlDoc;
        }

        /// <summary>
        /// This is the counterpart of DeserializeAssociation. The reference carries the entity's
        /// runtime class name and one Key element per key property, so the reader can find the
        /// entity only if that class lives in EntityBase's namespace. A key IdGewaesser of 12 is
        /// written as Name="IdGewaesser" Value="12".
        /// </summary>
        private void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
        {
            XmlElement xmlReference = xmlDoc.CreateElement("Reference");
            xmlReference.SetAttribute("Type", entity.GetType().Name);
            xmlNode.AppendChild(xmlReference);

            foreach (var item in entity.Keys)
            {
                XmlElement xmlKey = xmlDoc.CreateElement("Key");
                xmlReference.AppendChild(xmlKey);
                xmlKey.SetAttribute("Name", item.PropertyName);
                // The key value is written with ToString in the current culture. The reader
                // converts it back with Convert.ChangeType, also in the current culture.
                xmlKey.SetAttribute("Value", item.Value.ToString());
            }
        }
    }
}
