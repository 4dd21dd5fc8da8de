/*
 * Converts a version 4 DataExchange XML project to and from the object model. Deserialize loads
 * the stream with schema-validating settings and checks the root's Version attribute. It then
 * branches on ProjectType: 1 reads a StreckeInfo with its contacts, and 2 reads a Fischereirevier.
 * Serialize runs the other way: it gathers and renumbers the contacts used by the survey entries,
 * writes the entity tree under a new root, saves the document and then accepts the provider's
 * changes. ConvertToString and ConvertTo are the shared value conversions behind every per-entity
 * method, and the two association methods write and resolve key-based references to entities the
 * provider already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Writes one StreckeSee element under xmlNode. IdStrecke is always written; each other
        /// property becomes an attribute only when it is not null.
        /// </summary>
        private void SerializeStreckeSee(XmlDocument xmlDoc, XmlNode xmlNode, StreckeSee entity, IBlobWriter blobWriter) 
        {
            XmlElement newNode = xmlDoc.CreateElement("StreckeSee");
            newNode.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // A null property produces no attribute at all, which matches the HasAttribute checks
            // the deserializers use to tell optional values apart.
            if(entity.SeeFlussauf != null)
                newNode.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
            if (entity.SeeName != null)
                newNode.SetAttribute("SeeName", ConvertToString(entity.SeeName));
            if (entity.DistSee != null)
                newNode.SetAttribute("DistSee", ConvertToString(entity.DistSee));
            if (entity.SeeFlussab != null)
                newNode.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
            if (entity.SeeFlussabName != null)
                newNode.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
            if (entity.DistSeeFlussab != null)
                newNode.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
            
            xmlNode.AppendChild(newNode);
        }

        /// <summary>
        /// Builds the schema-validating reader settings once, so every Deserialize call on this
        /// instance reuses the same compiled schema set.
        /// </summary>
        internal XmlDataExchangeSerializer(XmlDataProvider provider)
        {
            m_provider = provider;
            m_xmlSettings = CreateSettings();
        }

        /// <summary>
        /// Loads the whole stream into a DOM, validates the root, and dispatches on ProjectType.
        /// Schema validation errors surface from Load, before any entity is built.
        /// </summary>
        internal ProjectInfo Deserialize(Stream inStream, IBlobReader blobReader)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // CreateSettings does not set CloseInput, so disposing the reader leaves inStream open
            // for the caller.
            using (XmlReader reader = XmlReader.Create(inStream, m_xmlSettings))
            {
                xmlDoc.Load(reader);
            }

            // GetElementsByTagName searches the whole document, and only the first match is used
            // as the root.
            XmlNodeList xmlList = xmlDoc.GetElementsByTagName("DataExchange");
            if (xmlList.Count == 0)
            {
                throw new XmlParserException("No DataExchange element found!");
            }
            // The check is an exact string comparison, so a value such as "4.0" or a missing
            // attribute (read as an empty string) is rejected.
            if(((XmlElement)xmlList[0]).GetAttribute("Version") != "4")
            {
                throw new XmlParserException("Version of the XML file is not supported!");
            }
            // A missing ProjectType attribute gives an empty string, which Convert.ToInt32 rejects
            // with a FormatException rather than an XmlParserException.
            int projectType = Convert.ToInt32(((XmlElement)xmlList[0]).GetAttribute("ProjectType"));
            if (projectType == 1)
            {
                // Stays null if no StreckeInfo child exists, and ProjectInfo is then built with
                // null. If there are several StreckeInfo children, the last one wins.
                StreckeInfo strecke = null;
                foreach (XmlElement element in ((XmlElement)xmlList[0]).ChildNodes.OfType<XmlElement>())
                {
                    if (element.Name == typeof(StreckeInfo).Name)
                    {
                        strecke = DeserializeStreckeInfo(element, blobReader);
                        // After this chain, HydrografieAktuell is never null and always points to
                        // an instance inside HydrografieSet. A stored current entry is swapped for
                        // the set member with the same IdHydrografie, and First throws if none
                        // matches. Otherwise the first member is used, or an empty Hydrografie is
                        // created and added.
                        if (strecke.HydrografieAktuell != null)
                        {
                            strecke.HydrografieAktuell = strecke.HydrografieSet.First(x => x.IdHydrografie == strecke.HydrografieAktuell.IdHydrografie);
                        }
                        else if (strecke.HydrografieSet.Count > 0)
                        {
                            strecke.HydrografieAktuell = strecke.HydrografieSet.First();
                        }
                        else
                        {
                            strecke.HydrografieAktuell = new Hydrografie();
                            strecke.HydrografieSet.Add(strecke.HydrografieAktuell);
                        }

                        //cosume not as assoctiation loaded entities, as this is not supported yet.
                        foreach (AufnahmeInfo abschnitt in strecke.AufnahmeInfoSet)
                        {
                            // Every fish of every Durchgang is also added to its Befischung's own
                            // FischSet. With two passes holding 3 and 4 fish, the Befischung ends
                            // with 7 more entries.
                            foreach (Habitat habitat in abschnitt.HabitatSet)
                            {
                                foreach (Befischung bef in habitat.BefischungSet)
                                {
                                    foreach (Durchgang durch in bef.DurchgangSet)
                                    {
                                        foreach (Fisch fisch in durch.FischSet)
                                        {
                                            bef.FischSet.Add(fisch);
                                        }
                                    }
                                    // Marks the navigation property as loaded once its set has
                                    // been filled by hand, so it counts as complete.
                                    bef.GetNavigationProperty("FischSet").IsLoaded = true;
                                }
                            }
                        }
                    }
                    else if(element.Name == typeof(Kontakt).Name)
                    {
                        DeserializeKontakt(element, blobReader);
                    }
                }

                return new ProjectInfo(strecke);
            }
            else if (projectType == 2)
            {
                // Uses the last element child of the root. With no element children, LastOrDefault
                // passes null on.
                return new ProjectInfo(DeserializeFischereirevier(xmlList[0].ChildNodes.OfType<XmlElement>().LastOrDefault(), blobReader));
            }

            // Reached for any ProjectType other than 1 or 2, including 0.
            throw new XmlParserException("The project type is not supported the this application.");
        }

        internal void Serialize(ProjectInfo projectInfo, Stream outStream, IBlobWriter blobWriter)
        {
            XmlDocument xmlDoc = null;
            if (projectInfo.Entity is StreckeInfo)
            {
                xmlDoc = CreateXmlDoc(1); //Strecke
                // Collects each distinct contact once, in first-seen order, from the author and
                // the four person roles of every AufnahmeInfo. AufnahmePersonen is dereferenced
                // without a null check, so each entry must have one.
                List<Kontakt> list = new List<Kontakt>();
                foreach (AufnahmeInfo abschnitt in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
                {
                    if (abschnitt.Urheber != null && !list.Contains(abschnitt.Urheber))
                    {
                        list.Add(abschnitt.Urheber);
                    }
                    if (abschnitt.AufnahmePersonen.Auftraggeber != null && !list.Contains(abschnitt.AufnahmePersonen.Auftraggeber))
                    {
                        list.Add(abschnitt.AufnahmePersonen.Auftraggeber);
                    }
                    if (abschnitt.AufnahmePersonen.FAusuebungsBerechtigter != null && !list.Contains(abschnitt.AufnahmePersonen.FAusuebungsBerechtigter))
                    {
                        list.Add(abschnitt.AufnahmePersonen.FAusuebungsBerechtigter);
                    }
                    if (abschnitt.AufnahmePersonen.FBerechtigter != null && !list.Contains(abschnitt.AufnahmePersonen.FBerechtigter))
                    {
                        list.Add(abschnitt.AufnahmePersonen.FBerechtigter);
                    }
                    if (abschnitt.AufnahmePersonen.ProjektBearbeiter != null && !list.Contains(abschnitt.AufnahmePersonen.ProjektBearbeiter))
                    {
                        list.Add(abschnitt.AufnahmePersonen.ProjektBearbeiter);
                    }
                }
                // Contacts are renumbered from 0 in list order, so three distinct contacts get ids
                // 0, 1 and 2. This must happen before SerializeStreckeInfo, because the entry
                // foreign keys written there have to match the Kontakt elements written
                // afterwards.
                int idKontakt = 0;
                foreach (Kontakt kontakt in list)
                {
                    kontakt.IdKontakt = idKontakt++;
                    kontakt.UniqueID = null;
                    // Rewrites every foreign-key id on each entry whose role holds this contact,
                    // compared with ==. The entities in the provider are changed here, which is
                    // why AcceptChanges runs after saving.
                    foreach (AufnahmeInfo aufnahmeInfo in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
                    {
                        if (kontakt == aufnahmeInfo.Urheber)
                            aufnahmeInfo.IdUrheber = kontakt.IdKontakt;
                        if (kontakt == aufnahmeInfo.AufnahmePersonen.Auftraggeber)
                            aufnahmeInfo.AufnahmePersonen.IdAuftraggeber = kontakt.IdKontakt;
                        if (kontakt == aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter)
                            aufnahmeInfo.AufnahmePersonen.IdFAusuebungsBer = kontakt.IdKontakt;
                        if (kontakt == aufnahmeInfo.AufnahmePersonen.FBerechtigter)
                            aufnahmeInfo.AufnahmePersonen.IdFBerechtigter = kontakt.IdKontakt;
                        if (kontakt == aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter)
                            aufnahmeInfo.AufnahmePersonen.IdProjektBearbeiter = kontakt.IdKontakt;
                    }
                }
                //write information used for export, as write and read will also be used later.
                SerializeStreckeInfo(xmlDoc, xmlDoc.LastChild, (StreckeInfo)projectInfo.Entity, blobWriter);
                // xmlDoc.LastChild is the DataExchange root, because CreateXmlDoc puts the
                // declaration first. The contacts follow the StreckeInfo as siblings, and
                // Deserialize finds them by element name.
                foreach (Kontakt kontakt in list)
                {
                    SerializeKontakt(xmlDoc, xmlDoc.LastChild, kontakt, blobWriter);
                }

            }
            else if (projectInfo.Entity is Fischereirevier)
            {
                // A Fischereirevier project has no contact collection step; its entity tree is
                // written as it is.
                xmlDoc = CreateXmlDoc(2); //Revier
                SerializeFischereirevier(xmlDoc, xmlDoc.LastChild, (Fischereirevier)projectInfo.Entity, blobWriter);
            }
            else
            {
                throw new NotImplementedException();
            }
            
            xmlDoc.Save(outStream);

            //accept the changes made in the provider. prepare for further serialisation.
            m_provider.AcceptChanges();
        }

        /// <summary>
        /// Turns a property value into attribute text, and null into null. A boxed nullable with a
        /// value unboxes to its underlying type, so a float? holding 3.5 takes the float branch and
        /// yields "3.5" in any culture. byte[] becomes Base64, bool becomes lowercase "true" or
        /// "false", and DateTime uses the "s" pattern with no offset or fractional seconds. All
        /// other types go through Convert.ToString with the current culture.
        /// </summary>
        internal static string ConvertToString(object value)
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
                return (bool)value ? "true" : "false";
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
        /// The inverse of ConvertToString for a requested target type, with null mapped to null.
        /// DateTime is read with Unspecified kind, and types not handled here fall to
        /// Convert.ChangeType. For example, "300" as byte throws OverflowException, and an empty
        /// string as int throws FormatException.
        /// </summary>
        internal static object ConvertTo(string value, Type type)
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
                //Load in unspecified kind, as the api is compliant to ISO such provide all needed information
                return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
            }

            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Each listed schema is loaded from an embedded resource named after this type's namespace
        /// plus the file name. If the resource is missing, the stream is null and XmlReader.Create
        /// throws.
        /// </summary>
        private XmlReaderSettings CreateSettings()
        {
            var resourceNames = new List<string>
            {
                "FDADataExchange.xsd"
            };

            XmlReaderSettings settings = new XmlReaderSettings();
            // This handler receives events from the schema set only. No handler is attached to the
            // settings themselves, so document validation errors are thrown from XmlDocument.Load.
            settings.Schemas.ValidationEventHandler += settings_ValidationEventHandler;
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation;

            foreach (string resource in resourceNames)
            {
                using (Stream xsdStream = GetType().Assembly.GetManifestResourceStream(GetType().Namespace + "." + resource))
                {
                    settings.Schemas.Add(null, XmlReader.Create(xsdStream));
                }
            }

            return settings;
        }

        private void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
        }

        /// <summary>
        /// Builds an empty document with the declaration and a DataExchange root carrying Version,
        /// ProjectType and xmlns. The declaration goes in while DocumentElement is still null, so
        /// InsertBefore adds it at the end of the empty document, and the root is then appended
        /// after it, which makes the root LastChild.
        /// </summary>
        private XmlDocument CreateXmlDoc(int projectTypeId)
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);

            XmlElement newNode = doc.CreateElement("DataExchange");
            newNode.SetAttribute("Version","4");
            newNode.SetAttribute("ProjectType", projectTypeId.ToString());
            doc.InsertBefore(dec, doc.DocumentElement);
            doc.AppendChild(newNode);
            
            newNode.SetAttribute("xmlns", XML_NAMESPACE);

            return doc;
        }

        /// <summary>
        /// Writes a Reference element naming the runtime type, with one Key child per key property.
        /// An entity keyed by IdKontakt 5 becomes Type="Kontakt" with a Key Name="IdKontakt"
        /// Value="5". Values use ToString, so their text follows the current culture.
        /// </summary>
        internal static void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
        {
            XmlElement newNode = xmlDoc.CreateElement("Reference");
            newNode.SetAttribute("Type", entity.GetType().Name);
            xmlNode.AppendChild(newNode);

            foreach (PropertyItem item in entity.Keys)
            {
                XmlElement keyNode = xmlDoc.CreateElement("Key");
                newNode.AppendChild(keyNode);
                keyNode.SetAttribute("Name", item.PropertyName);
                keyNode.SetAttribute("Value", item.Value.ToString());
            }
        }

        /// <summary>
        /// Resolves a Reference element to an entity the provider already holds. The target must
        /// therefore be loaded before the reference is read. The type is looked up by simple name
        /// in the namespace and assembly of EntityBase. GetData is then called for that type
        /// through reflection to list its candidates.
        /// </summary>
        private T DeserializeAssociation<T>(XmlNode xmlNode)
            where T : EntityBase
        {
            XmlElement newNode = xmlNode as XmlElement;
            if (newNode.Name != "Reference")
            {
                throw new XmlParserException(xmlNode.Name + " is not valid.");
            }

            string typeStr = newNode.GetAttribute("Type");
            Type type = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + typeStr);
            if (type == null)
            {
                throw new XmlParserException(newNode.Name + " references the unknown type " + typeStr + ".");
            }
            List<EntityBase> list = ((IEnumerable)(m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type).Invoke(m_provider, null) as ICollection)).Cast<EntityBase>().ToList();
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (XmlElement node in newNode.ChildNodes.OfType<XmlElement>())
            {
                if (node.Name != "Key")
                {
                    throw new XmlParserException(newNode.Name + " contains an Element " + node.Name + ", that is not valid.");
                }

                // Dictionary.Add throws if the same key Name appears twice in one Reference.
                keys.Add(node.GetAttribute("Name"), node.GetAttribute("Value"));
            }
            
            // An entity matches when every key property appears among the Keys and equals the text
            // converted with Convert.ChangeType to the property's type. Extra Key elements are
            // ignored. An entity with no key properties matches at once, because All over an empty
            // set is true.
            EntityBase entity = list.Where(property => property.Keys.All(y => keys.ContainsKey(y.PropertyName) && object.Equals(y.Value, Convert.ChangeType(keys[y.PropertyName], y.ValueType)))).FirstOrDefault();
            if (entity == null)
            {
                throw new XmlParserException(newNode.Name + " of type " + typeStr + " does not match a known entity.");
            }

            // The cast throws if the Type attribute names a type that is not T.
            return (T)entity;
        }
    }
}
