/*
 * Reads and writes a version 3 "DataExchange" XML document that holds a single project: a
 * StreckeInfo graph plus its contacts (ProjectType 1) or a Fischereirevier (ProjectType 2).
 * Deserialize loads the stream through schema-validating reader settings built once in the
 * constructor, checks the root attributes, then hands each element to a per-entity Deserialize
 * method. Serialize builds the root with CreateXmlDoc, renumbers the contacts, writes the
 * per-entity elements, saves, and only then calls AcceptChanges on the shared m_provider.
 * ConvertToString and ConvertTo are the matching text formats used on both paths, so a change to
 * one must be mirrored in the other.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Collections.Generic;
using System.IO.Compression;
using Dralatia.FDA.Common.ObjectModel;
using System.Globalization;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {
        #region FileFormat handling
        /// <summary>
        /// Attributes without a HasAttribute guard (IdStrecke, StreckenName, Laenge, Breite,
        /// Timestamp) are treated as required and go straight through ConvertTo, so for the numeric
        /// ones a missing attribute makes the conversion throw instead of leaving the property
        /// unset. Guarded attributes stay at their default when absent, which matches
        /// SerializeStreckeInfo leaving them out when null.
        /// </summary>
        StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
        {
            var streckeInfo = new StreckeInfo();
            streckeInfo.IdStrecke = (Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(Int32));
            if (xmlElement.HasAttribute("Detailwasserkoerper"))
                streckeInfo.Detailwasserkoerper = (Int32)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(Int32));
            streckeInfo.StreckenName = (String)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(String));
            if (xmlElement.HasAttribute("FlusskmAnfang"))
                streckeInfo.FlusskmAnfang = (float)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(float));
            if (xmlElement.HasAttribute("FlusskmEnde"))
                streckeInfo.FlusskmEnde = (float)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(float));
            streckeInfo.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            streckeInfo.Breite = (float)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(float));
            if (xmlElement.HasAttribute("IdGewCharakter"))
                streckeInfo.IdGewCharakter = (Byte)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(Byte));
            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
                streckeInfo.IdGeschiebefuehrung = (Byte)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(Byte));
            if (xmlElement.HasAttribute("IdFischRegion"))
                streckeInfo.IdFischRegion = (Byte)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(Byte));
            if (xmlElement.HasAttribute("IdAnzeigebild"))
                streckeInfo.IdAnzeigebild = (Int32)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(Int32));
            streckeInfo.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
            if (xmlElement.HasAttribute("FlusskmMitte"))
                streckeInfo.FlusskmMitte = (float)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(float));
            if (xmlElement.HasAttribute("Bemerkung"))
                streckeInfo.Bemerkung = (String)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
            // The entity is attached to the provider before its child elements are read, so every
            // nested entity below is added to an instance the provider already holds.
            m_provider.AttachEntity<StreckeInfo>(streckeInfo, false);
            // Child names are compared case-insensitively, and elements that match none of the
            // branches are skipped without error.
            foreach (XmlElement line in xmlElement.ChildNodes)
            {
                if (String.Compare(line.Name, "FliessGewaesser", ignoreCase: true) == 0)
                {
                    // Single-valued navigation properties are wrapped in a container element, and
                    // the entity sits in its FirstChild. For FliessGewaesser that child is the
                    // Reference element written by SerializeAssociation, so only a key reference
                    // is resolved here, not a full entity.
                    var FliessGewaesser = (FliessGewaesser)DeserializeAssociation<FliessGewaesser>(line.FirstChild);
                    streckeInfo.FliessGewaesser = FliessGewaesser;
                }
                else if (String.Compare(line.Name, "StreckePosition", ignoreCase: true) == 0)
                {
                    var StreckePosition = (StreckePosition)DeserializeStreckePosition((XmlElement)line.FirstChild);
                    streckeInfo.StreckePosition = StreckePosition;
                }
                else if (String.Compare(line.Name, "StreckeSee", ignoreCase: true) == 0)
                {
                    var StreckeSee = (StreckeSee)DeserializeStreckeSee((XmlElement)line.FirstChild);
                    streckeInfo.StreckeSee = StreckeSee;
                }
                else if (String.Compare(line.Name, "StreckeDetail", ignoreCase: true) == 0)
                {
                    var StreckeDetail = (StreckeDetail)DeserializeStreckeDetail((XmlElement)line.FirstChild);
                    streckeInfo.StreckeDetail = StreckeDetail;
                }
                else if (String.Compare(line.Name, "AufnahmeInfoSet", ignoreCase: true) == 0)
                {
                    // Each child of a collection container is one entity, in document order.
                    foreach (XmlElement childLine in line.ChildNodes)
                    {
                        var childEntity = DeserializeAufnahmeInfo(childLine);
                        streckeInfo.AufnahmeInfoSet.Add(childEntity);
                    }
                    // The collection is marked as loaded once all children are added. Because
                    // SerializeStreckeInfo omits empty collections, an empty set produces no
                    // container and this line is not reached for it.
                    streckeInfo.GetNavigationProperty("AufnahmeInfoSet").IsLoaded = true;
                }
                else if (String.Compare(line.Name, "HydrografieSet", ignoreCase: true) == 0)
                {
                    foreach (XmlElement childLine in line.ChildNodes)
                    {
                        var childEntity = DeserializeHydrografie(childLine);
                        streckeInfo.HydrografieSet.Add(childEntity);
                    }
                    streckeInfo.GetNavigationProperty("HydrografieSet").IsLoaded = true;
                }
                else if (String.Compare(line.Name, "HydrografieAktuell", ignoreCase: true) == 0)
                {
                    // This yields a separate Hydrografie instance even when the same record also
                    // appears in HydrografieSet; Deserialize later swaps it for the matching set
                    // member.
                    var HydrografieAktuell = (Hydrografie)DeserializeHydrografie((XmlElement)line.FirstChild);
                    streckeInfo.HydrografieAktuell = HydrografieAktuell;
                }
            }
            return streckeInfo;
        }

        /// <summary>
        /// Mirrors DeserializeStreckeInfo: the element and container names written here are the
        /// names that method matches. The entity element is appended to the parent before its
        /// navigation children are added beneath it.
        /// </summary>
        void SerializeStreckeInfo(XmlDocument xmlDoc, XmlNode xmlNode, StreckeInfo entity)
        {
            XmlElement xmlNodeEntity = xmlDoc.CreateElement("StreckeInfo");
            xmlNodeEntity.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // Nullable values are written only when they hold a value, so an absent attribute
            // means null on reading.
            if (entity.Detailwasserkoerper != null)
                xmlNodeEntity.SetAttribute("Detailwasserkoerper", ConvertToString((Int32)entity.Detailwasserkoerper));
            xmlNodeEntity.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));
            if (entity.FlusskmAnfang.HasValue)
                xmlNodeEntity.SetAttribute("FlusskmAnfang", ConvertToString((float)entity.FlusskmAnfang));
            if (entity.FlusskmEnde.HasValue)
                xmlNodeEntity.SetAttribute("FlusskmEnde", ConvertToString((float)entity.FlusskmEnde));
            xmlNodeEntity.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            xmlNodeEntity.SetAttribute("Breite", ConvertToString(entity.Breite));
            if (entity.IdGewCharakter != null)
                xmlNodeEntity.SetAttribute("IdGewCharakter", ConvertToString((Byte)entity.IdGewCharakter));
            if (entity.IdGeschiebefuehrung != null)
                xmlNodeEntity.SetAttribute("IdGeschiebefuehrung", ConvertToString((Byte)entity.IdGeschiebefuehrung));
            if (entity.IdFischRegion != null)
                xmlNodeEntity.SetAttribute("IdFischRegion", ConvertToString((Byte)entity.IdFischRegion));
            if (entity.IdAnzeigebild.HasValue)
                xmlNodeEntity.SetAttribute("IdAnzeigebild", ConvertToString((Int32)entity.IdAnzeigebild));
            // Timestamp is written as Base64 by ConvertToString and read back by ConvertTo with
            // typeof(Byte[]).
            xmlNodeEntity.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.FlusskmMitte.HasValue)
                xmlNodeEntity.SetAttribute("FlusskmMitte", ConvertToString((float)entity.FlusskmMitte));
            if (entity.Bemerkung != null)
                xmlNodeEntity.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            xmlNode.AppendChild(xmlNodeEntity);
            if (entity.FliessGewaesser != null)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("FliessGewaesser");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                // The related FliessGewaesser is written only as a typed key reference, not as a
                // full entity.
                SerializeAssociation(xmlDoc, xmlNodeNavProperty, entity.FliessGewaesser);
            }
            if (entity.StreckePosition != null)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("StreckePosition");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                SerializeStreckePosition(xmlDoc, xmlNodeNavProperty, entity.StreckePosition);
            }
            if (entity.StreckeSee != null)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("StreckeSee");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                SerializeStreckeSee(xmlDoc, xmlNodeNavProperty, entity.StreckeSee);
            }
            if (entity.StreckeDetail != null)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("StreckeDetail");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                SerializeStreckeDetail(xmlDoc, xmlNodeNavProperty, entity.StreckeDetail);
            }
            // Empty collections produce no container element at all.
            if (entity.AufnahmeInfoSet.Count > 0)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("AufnahmeInfoSet");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                foreach (var item in entity.AufnahmeInfoSet)
                    SerializeAufnahmeInfo(xmlDoc, xmlNodeNavProperty, item);
            }
            if (entity.HydrografieSet.Count > 0)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("HydrografieSet");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                foreach (var item in entity.HydrografieSet)
                    SerializeHydrografie(xmlDoc, xmlNodeNavProperty, item);
            }
            if (entity.HydrografieAktuell != null)
            {
                var xmlNodeNavProperty = xmlDoc.CreateElement("HydrografieAktuell");
                xmlNodeEntity.AppendChild(xmlNodeNavProperty);
                // The current Hydrografie is written in full a second time, so the same record can
                // appear both inside HydrografieSet and here; Deserialize reconciles the two by
                // IdHydrografie.
                SerializeHydrografie(xmlDoc, xmlNodeNavProperty, entity.HydrografieAktuell);
            }
        }

        /// <summary>
        /// Only IdStrecke is required; each of the six coordinates is read as a Double when present
        /// and otherwise left unset.
        /// </summary>
        StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
        {
            var streckePosition = new StreckePosition();
            streckePosition.IdStrecke = (Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(Int32));
            if (xmlElement.HasAttribute("XAnfang"))
                streckePosition.XAnfang = (Double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(Double));
            if (xmlElement.HasAttribute("YAnfang"))
                streckePosition.YAnfang = (Double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(Double));
            if (xmlElement.HasAttribute("XMitte"))
                streckePosition.XMitte = (Double)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(Double));
            if (xmlElement.HasAttribute("YMitte"))
                streckePosition.YMitte = (Double)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(Double));
            if (xmlElement.HasAttribute("XEnde"))
                streckePosition.XEnde = (Double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(Double));
            if (xmlElement.HasAttribute("YEnde"))
                streckePosition.YEnde = (Double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(Double));
            m_provider.AttachEntity<StreckePosition>(streckePosition, false);
            return streckePosition;
        }

        /// <summary>
        /// Writes the counterpart of DeserializeStreckePosition, leaving out coordinates without a
        /// value.
        /// </summary>
        void SerializeStreckePosition(XmlDocument xmlDoc, XmlNode xmlNode, StreckePosition entity)
        {
            XmlElement xmlNodeEntity = xmlDoc.CreateElement("StreckePosition");
            xmlNodeEntity.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.XAnfang.HasValue)
                xmlNodeEntity.SetAttribute("XAnfang", ConvertToString((Double)entity.XAnfang));
            if (entity.YAnfang.HasValue)
                xmlNodeEntity.SetAttribute("YAnfang", ConvertToString((Double)entity.YAnfang));
            if (entity.XMitte.HasValue)
                xmlNodeEntity.SetAttribute("XMitte", ConvertToString((Double)entity.XMitte));
            if (entity.YMitte.HasValue)
                xmlNodeEntity.SetAttribute("YMitte", ConvertToString((Double)entity.YMitte));
            if (entity.XEnde.HasValue)
                xmlNodeEntity.SetAttribute("XEnde", ConvertToString((Double)entity.XEnde));
            if (entity.YEnde.HasValue)
                xmlNodeEntity.SetAttribute("YEnde", ConvertToString((Double)entity.YEnde));
            xmlNode.AppendChild(xmlNodeEntity);
        }

        /// <summary>
        /// Only IdStrecke is required; the upstream and downstream lake flags, names and distances
        /// are optional.
        /// </summary>
        StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
        {
            var streckeSee = new StreckeSee();
            streckeSee.IdStrecke = (Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(Int32));
            if (xmlElement.HasAttribute("SeeFlussauf"))
                streckeSee.SeeFlussauf = (Boolean)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(Boolean));
            if (xmlElement.HasAttribute("SeeName"))
                streckeSee.SeeName = (String)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(String));
            if (xmlElement.HasAttribute("DistSee"))
                streckeSee.DistSee = (float)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(float));
            if (xmlElement.HasAttribute("SeeFlussab"))
                streckeSee.SeeFlussab = (Boolean)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(Boolean));
            if (xmlElement.HasAttribute("SeeFlussabName"))
                streckeSee.SeeFlussabName = (String)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(String));
            if (xmlElement.HasAttribute("DistSeeFlussab"))
                streckeSee.DistSeeFlussab = (float)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(float));
            m_provider.AttachEntity<StreckeSee>(streckeSee, false);
            return streckeSee;
        }

        /// <summary>
        /// Writes the counterpart of DeserializeStreckeSee; flags are written through
        /// ConvertToString, so they appear as lower-case "true" or "false".
        /// </summary>
        void SerializeStreckeSee(XmlDocument xmlDoc, XmlNode xmlNode, StreckeSee entity)
        {
            XmlElement xmlNodeEntity = xmlDoc.CreateElement("StreckeSee");
            xmlNodeEntity.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.SeeFlussauf != null)
                xmlNodeEntity.SetAttribute("SeeFlussauf", ConvertToString((Boolean)entity.SeeFlussauf));
            if (entity.SeeName != null)
                xmlNodeEntity.SetAttribute("SeeName", ConvertToString(entity.SeeName));
            if (entity.DistSee.HasValue)
                xmlNodeEntity.SetAttribute("DistSee", ConvertToString((float)entity.DistSee));
            if (entity.SeeFlussab != null)
                xmlNodeEntity.SetAttribute("SeeFlussab", ConvertToString((Boolean)entity.SeeFlussab));
            if (entity.SeeFlussabName != null)
                xmlNodeEntity.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
            if (entity.DistSeeFlussab.HasValue)
                xmlNodeEntity.SetAttribute("DistSeeFlussab", ConvertToString((float)entity.DistSeeFlussab));
            xmlNode.AppendChild(xmlNodeEntity);
        }

        #endregion

        /// <summary>
        /// The reader settings, including the compiled schema, are built once here and reused by
        /// every Deserialize call on this instance.
        /// </summary>
        internal XmlDataExchangeSerializer(XmlDataProvider provider)
        {
            m_provider = provider;
            m_xmlSettings = CreateSettings();
        }

        /// <summary>
        /// Validation happens while the document loads, before any entity is built, so a failing
        /// document leaves the provider untouched by this method.
        /// </summary>
        internal ProjectInfo Deserialize(Stream inStream)
        {
            XmlDocument xmlDoc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(inStream, m_xmlSettings))
            {
                xmlDoc.Load(reader);
            }
            // The element is looked up anywhere in the document, and only the first match is used.
            XmlNodeList dataExchangeNodes = xmlDoc.GetElementsByTagName("DataExchange");
            if (dataExchangeNodes.Count == 0)
                throw new XmlParserException("No DataExchange element found!");
            var dataExchangeNode= dataExchangeNodes[0] as XmlElement;
            // The version must be exactly the string "3"; any other value, or a missing attribute,
            // is rejected.
            if(dataExchangeNode.GetAttribute("Version") != "3")
                throw new XmlParserException("Version of the XML file is not supported!");
            int projectTypeId = System.Convert.ToInt32(dataExchangeNode.GetAttribute("ProjectType"));
            if(projectTypeId == 1)
            {
                StreckeInfo streckeInfo = null;
                // Only element children are considered, and names are matched exactly against the
                // class names. If several StreckeInfo elements exist, the last one wins; if none
                // exists, ProjectInfo is built with null.
                foreach (XmlElement xmlNode in dataExchangeNodes[0].ChildNodes.OfType<XmlElement>())
                {
                    if (xmlNode.Name == typeof(StreckeInfo).Name)
                    {
                        streckeInfo = DeserializeStreckeInfo(xmlNode);
                        if(streckeInfo.HydrografieAktuell != null)
                        {
                            // very ugly hack, but currently the inner entities are instanciated twice - one from actual streckeInfo entity
                            // and one when deserializing the  HydrograieAktuell property. Occourse the keys does not match since the newly allocated entities is not stored within the data model of the XmlDataProvider
                            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.Where(x => x.IdHydrografie == streckeInfo.HydrografieAktuell.IdHydrografie).First();
                        }
                        else if (streckeInfo.HydrografieSet.Count > 0)
                        {
                            // No current Hydrografie was written but the set has entries, so the
                            // first set member becomes current.
                            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.First();
                        }
                        else
                        {
                            // With neither a current record nor any set entries, a new empty
                            // Hydrografie is created and added to the set. After this branch chain
                            // HydrografieAktuell is never null and is always a member of
                            // HydrografieSet.
                            streckeInfo.HydrografieAktuell = new Hydrografie();
                            streckeInfo.HydrografieSet.Add(streckeInfo.HydrografieAktuell);
                        }
                        // Fish stored under each Durchgang are also collected into the owning
                        // Befischung. For example, a Befischung with two Durchgaenge holding 3 and
                        // 4 fish gains 3 + 4 = 7 entries in its FischSet, which is then marked as
                        // loaded.
                        foreach (var aufnahme in streckeInfo.AufnahmeInfoSet)
                        {
                            foreach (var hb in aufnahme.HabitatSet)
                            {
                                foreach (var befischung in hb.BefischungSet)
                                {
                                    foreach (var durchgang in befischung.DurchgangSet)
                                        foreach (var fisch in durchgang.FischSet)
                                            befischung.FischSet.Add(fisch);
                                    befischung.GetNavigationProperty("FischSet").IsLoaded = true;
                                }
                            }
                        }
                    }
                    else if (xmlNode.Name == typeof(Kontakt).Name)
                    {
                        // The returned contact is not kept by this method; contacts are read in
                        // document order alongside the StreckeInfo element.
                        DeserializeKontakt(xmlNode);
                    }
                }
                return new ProjectInfo(streckeInfo);
            }
            else if (projectTypeId == 2)
            {
                // Only the last element child of DataExchange is read as the Fischereirevier; if
                // there is none, LastOrDefault passes null on.
                return new ProjectInfo(DeserializeFischereirevier(dataExchangeNodes[0].ChildNodes.OfType<XmlElement>().LastOrDefault()));
            }
            else
            {
                throw new XmlParserException("The project type is not supported the this application.");
            }
        }

        /// <summary>
        /// Serialize changes the live entities before writing: contact ids and UniqueID are
        /// overwritten, and the referring ids on each AufnahmeInfo are updated to match.
        /// </summary>
        internal void Serialize(ProjectInfo projectInfo, Stream outStream)
        {
            XmlDocument xmlDoc = null;
            if (projectInfo.Entity is StreckeInfo)
            {
                xmlDoc = CreateXmlDoc(projectTypeId: 1);

                // Collects each distinct Kontakt referenced by any AufnahmeInfo through Urheber or
                // one of the four AufnahmePersonen roles, in order of first appearance.
                // Distinctness uses List.Contains, so it follows the type's Equals.
                // AufnahmePersonen is dereferenced without a check, so every AufnahmeInfo must
                // have one.
                List<Kontakt> uniqueKeys = new List<Kontakt>();
                foreach (var item in (projectInfo.Entity as StreckeInfo).AufnahmeInfoSet)
                {
                    if (item.Urheber != null && !uniqueKeys.Contains(item.Urheber))
                        uniqueKeys.Add(item.Urheber);
                    if (item.AufnahmePersonen.Auftraggeber != null && !uniqueKeys.Contains(item.AufnahmePersonen.Auftraggeber))
                        uniqueKeys.Add(item.AufnahmePersonen.Auftraggeber);
                    if (item.AufnahmePersonen.FAusuebungsBerechtigter != null && !uniqueKeys.Contains(item.AufnahmePersonen.FAusuebungsBerechtigter))
                        uniqueKeys.Add(item.AufnahmePersonen.FAusuebungsBerechtigter);
                    if (item.AufnahmePersonen.FBerechtigter != null && !uniqueKeys.Contains(item.AufnahmePersonen.FBerechtigter))
                        uniqueKeys.Add(item.AufnahmePersonen.FBerechtigter);
                    if (item.AufnahmePersonen.ProjektBearbeiter != null && !uniqueKeys.Contains(item.AufnahmePersonen.ProjektBearbeiter))
                        uniqueKeys.Add(item.AufnahmePersonen.ProjektBearbeiter);
                }
                // Contacts are renumbered from 0 in collection order. For example, if the first
                // AufnahmeInfo has Urheber A and Auftraggeber B and the second has Urheber A
                // again, A gets 0 and B gets 1.
                int i = 0;
                foreach (var item in uniqueKeys)
                {
                    item.IdKontakt = i++;
                    item.UniqueID = null;

                    // Each foreign-key id that points at this contact is rewritten to the new
                    // number, so the ids written by SerializeStreckeInfo agree with the ids on the
                    // Kontakt elements.
                    foreach (var item2 in (projectInfo.Entity as StreckeInfo).AufnahmeInfoSet)
                    {
                        if (item == item2.Urheber)
                            item2.IdUrheber = item.IdKontakt;
                        if (item == item2.AufnahmePersonen.Auftraggeber)
                            item2.AufnahmePersonen.IdAuftraggeber = item.IdKontakt;
                        if (item == item2.AufnahmePersonen.FAusuebungsBerechtigter)
                            item2.AufnahmePersonen.IdFAusuebungsBer = item.IdKontakt;
                        if (item == item2.AufnahmePersonen.FBerechtigter)
                            item2.AufnahmePersonen.IdFBerechtigter = item.IdKontakt;
                        if (item == item2.AufnahmePersonen.ProjektBearbeiter)
                            item2.AufnahmePersonen.IdProjektBearbeiter = item.IdKontakt;
                    }
                }
                // xmlDoc.LastChild is the DataExchange element, because CreateXmlDoc appends it
                // after the declaration. The StreckeInfo element is written first and the contacts
                // follow it.
                SerializeStreckeInfo(xmlDoc, xmlDoc.LastChild, projectInfo.Entity as StreckeInfo);
                foreach (var item in uniqueKeys)
                    SerializeKontakt(xmlDoc, xmlDoc.LastChild, item);
            }
            else if (projectInfo.Entity is Fischereirevier)
            {
                xmlDoc = CreateXmlDoc(projectTypeId: 2);
                SerializeFischereirevier(xmlDoc, xmlDoc.LastChild, projectInfo.Entity as Fischereirevier);
            }
            else
                throw new NotImplementedException();

            // AcceptChanges runs only after Save returns, so a failed write leaves the provider's
            // pending changes in place.
            xmlDoc.Save(outStream);
            m_provider.AcceptChanges();
        }

        /// <summary>
        /// Produces the text form that ConvertTo parses back. Null stays null, byte arrays become
        /// Base64, and float and double use the invariant culture, so 12.5 is always written as
        /// "12.5" regardless of the machine culture. DateTime uses the sortable "s" pattern. All
        /// other types fall back to Convert.ToString with the current culture.
        /// </summary>
        string ConvertToString(object value)
        {
            if(value == null)
                return null;
            if(value is Byte[])
                return Convert.ToBase64String(value as Byte[]);
            if(value is bool) // check for all, so that only 'true' and 'false' are contained
            {
                // bool.ToString would give "True" or "False"; the explicit literals keep the
                // lower-case form.
                if((bool)value == false)
                    return "false";
                else
                    return "true";
            }
            if(value is float)
                return Convert.ToString((float)value, CultureInfo.InvariantCulture);
            if(value is double)
                return Convert.ToString((double)value, CultureInfo.InvariantCulture);
            if(value is DateTime)
                return ((DateTime)value).ToString("s");
            return Convert.ToString(value);
        }

        /// <summary>
        /// Inverse of ConvertToString, chosen by the target type. Byte arrays are decoded from
        /// Base64, floats and doubles are parsed with the invariant culture, and DateTime goes
        /// through XmlConvert with an unspecified kind. Other types use Convert.ChangeType, so a
        /// Byte attribute of "300" throws OverflowException and non-numeric text throws
        /// FormatException.
        /// </summary>
        object ConvertTo(string value, Type type)
        {
            if(value == null)
                return null;
            if(type == typeof(Byte[]))
                return Convert.FromBase64String(value);
            else if(type == typeof(Boolean))
                return Convert.ToBoolean(value);
            else if(type == typeof(Guid))
                return Guid.Parse(value);
            else if(type == typeof(float))
                return Convert.ToSingle(value, CultureInfo.InvariantCulture);
            else if(type == typeof(double))
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            else if(type == typeof(DateTime))
                        return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
            else
                return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Each schema is loaded from a resource embedded in this assembly, named by the class's
        /// namespace plus the file name, which gives
        /// "Dralatia.FDA.Common.XmlAPI.Xml.v3.FDADataExchange.xsd". If that resource is absent,
        /// GetManifestResourceStream returns null and XmlReader.Create fails.
        /// </summary>
        XmlReaderSettings CreateSettings()
        {
            var xmlSchemaFiles = new List<string>();
            xmlSchemaFiles.Add("FDADataExchange.xsd");
            var settings = new XmlReaderSettings();
            // The handler is attached to the schema set, so it receives events raised while the
            // schemas are added and compiled, not the reader's per-document validation events.
            settings.Schemas.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);
            settings.ValidationType = ValidationType.Schema;
            // ProcessSchemaLocation also lets the reader honour schemaLocation hints inside the
            // document being read.
            settings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation;
            foreach(string xmlSchemaFile in xmlSchemaFiles)
            {
                using(var schemaStream = GetType().Assembly.GetManifestResourceStream(GetType().Namespace + "." + xmlSchemaFile))
                {
                    settings.Schemas.Add(null, XmlReader.Create(schemaStream));
                }
            }
            return settings;
        }

        void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
        }

        /// <summary>
        /// The declaration is inserted while the document is still empty, so it becomes the first
        /// node. DataExchange is appended after it and is therefore xmlDoc.LastChild, which both
        /// branches of Serialize rely on. The Version and ProjectType attributes are the ones
        /// Deserialize checks.
        /// </summary>
        XmlDocument CreateXmlDoc(int projectTypeId)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement dataExchange = xmlDoc.CreateElement("DataExchange");
            dataExchange.SetAttribute("Version", "3");
            dataExchange.SetAttribute("ProjectType", projectTypeId.ToString());
            xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
            xmlDoc.AppendChild(dataExchange);

            dataExchange.SetAttribute("xmlns", "http://schemas.dataexchange.example/FDA/2011/08/DataExchange");
            return xmlDoc;
        }

        /// <summary>
        /// Writes a Reference element carrying the entity's runtime class name and one Key child
        /// per key property. Key values use their own ToString rather than ConvertToString, so they
        /// take the value type's default formatting.
        /// </summary>
        void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
        {
            XmlElement xmlNodeEntity = xmlDoc.CreateElement("Reference");
            xmlNodeEntity.SetAttribute("Type", entity.GetType().Name);
            xmlNode.AppendChild(xmlNodeEntity);
            foreach (var item in entity.Keys)
            {
                XmlElement xmlNodeKeyProp = xmlDoc.CreateElement("Key");
                xmlNodeEntity.AppendChild(xmlNodeKeyProp);
                xmlNodeKeyProp.SetAttribute("Name", item.PropertyName);
                xmlNodeKeyProp.SetAttribute("Value", item.Value.ToString());
            }
        }
    }
}
