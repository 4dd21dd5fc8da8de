/*
 * Converts six entity types (Fischereirevier, Habitat, Hydrografie, Kontakt, LeitbildArt and
 * LeitbildKatalog) between XmlElement trees and ObjectModel objects, with one Deserialize and one
 * Serialize method per type. Each Deserialize method reads scalar attributes through ConvertTo,
 * hands the new entity to m_provider.AttachEntity, then walks wrapper elements named after child
 * collections and fills them through the matching child Deserialize method. Each Serialize method
 * builds one element named after the type, writes the same attributes in the same order, appends
 * it under the given parent node, and nests one wrapper element per non-empty child collection.
 * The blob reader and writer are never used directly here; they are only passed down to child
 * calls.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Fischereirevier
        /// </summary>
        private Fischereirevier DeserializeFischereirevier(XmlElement xmlElement, IBlobReader blobReader)
        {
            // A fresh entity is built, then filled attribute by attribute; nothing is read from
            // m_provider before the attach call further down.
            var entity = new Fischereirevier();
            // Required attributes are read with no HasAttribute check; XmlElement.GetAttribute
            // returns an empty string for a missing attribute, so what a missing IdRevier becomes
            // depends entirely on ConvertTo.
            entity.IdRevier = (int) ConvertTo(xmlElement.GetAttribute(@"IdRevier"), typeof(int));
            entity.IdGewaesser = (int) ConvertTo(xmlElement.GetAttribute(@"IdGewaesser"), typeof(int));
            entity.FlussKmVon = (float) ConvertTo(xmlElement.GetAttribute(@"FlussKmVon"), typeof(float));
            entity.FlussKmBis = (float) ConvertTo(xmlElement.GetAttribute(@"FlussKmBis"), typeof(float));
            entity.einufrigLi = (bool) ConvertTo(xmlElement.GetAttribute(@"einufrigLi"), typeof(bool));
            entity.einufrigRe = (bool) ConvertTo(xmlElement.GetAttribute(@"einufrigRe"), typeof(bool));
            // Optional attribute: when absent, Bemerkung keeps whatever value the Fischereirevier
            // constructor gives it. This pairs with the null check in SerializeFischereirevier, so
            // a null Bemerkung is written as no attribute and read back as untouched.
            if (xmlElement.HasAttribute(@"Bemerkung"))
            {
                entity.Bemerkung = (string) ConvertTo(xmlElement.GetAttribute(@"Bemerkung"), typeof(string));
            }
            
            // Timestamp is the last scalar read, and the serializer always writes it, so a
            // document produced by SerializeFischereirevier always carries it.
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            // The entity is attached once every scalar, including Timestamp, has been set, and
            // before any child entity is added to its sets. Moving this call below the child loop
            // would change the order in which the provider sees parent and children.
            m_provider.AttachEntity(entity, false);
            

            // Each child node is cast to XmlElement by the foreach, so the element is expected to
            // contain only element children. Children whose names match none of the three sets
            // below are skipped without effect.
            foreach (XmlElement childElement in xmlElement.ChildNodes)
            {
                // OrdinalIgnoreCase means a wrapper named "besatzdatenset" or "BESATZDATENSET" is
                // accepted as well. The three checks are independent ifs, not else-ifs, so each
                // child name is tested against all three set names.
                if (string.Compare(childElement.Name, @"BesatzdatenSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The inner variable ChildElement differs from the outer childElement only by
                    // case. Every element inside the wrapper goes to DeserializeBesatzdaten
                    // whatever its own name is.
                    foreach (XmlElement ChildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeBesatzdaten(ChildElement, blobReader);
                        entity.BesatzdatenSet.Add(childEntity);
                    }
                    // IsLoaded is set after the loop, so it becomes true even for a wrapper with
                    // no children. If the document holds two BesatzdatenSet wrappers, both are
                    // read and their children end up in the same set.
                    entity.GetNavigationProperty(@"BesatzdatenSet").IsLoaded = true;
                }

                if (string.Compare(childElement.Name, @"ErtragSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement ChildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeErtrag(ChildElement, blobReader);
                        entity.ErtragSet.Add(childEntity);
                    }
                    entity.GetNavigationProperty(@"ErtragSet").IsLoaded = true;
                }

                // Same wrapper pattern as above. A child element named differently from all three
                // set names, or placed outside a wrapper, is never deserialized.
                if (string.Compare(childElement.Name, @"FischereierlaubnisSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement ChildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeFischereierlaubnis(ChildElement, blobReader);
                        entity.FischereierlaubnisSet.Add(childEntity);
                    }
                    entity.GetNavigationProperty(@"FischereierlaubnisSet").IsLoaded = true;
                }

            }

            return entity;
        }


		/// <summary>
        /// Fischereirevier
        /// </summary>
        private void SerializeFischereirevier(XmlDocument xmlDoc, XmlNode xmlNode, Fischereirevier entity, IBlobWriter blobWriter)
        {
            // The element name is the literal type name; DeserializeFischereirevier does not check
            // it, so the caller is the one matching element names to methods.
            var xmlEntity = xmlDoc.CreateElement("Fischereirevier");
            // Attributes are written in the same order DeserializeFischereirevier reads them. The
            // six values before Bemerkung are written unconditionally, matching the unguarded
            // reads there.
            xmlEntity.SetAttribute(@"IdRevier", ConvertToString(entity.IdRevier));
            xmlEntity.SetAttribute(@"IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlEntity.SetAttribute(@"FlussKmVon", ConvertToString(entity.FlussKmVon));
            xmlEntity.SetAttribute(@"FlussKmBis", ConvertToString(entity.FlussKmBis));
            xmlEntity.SetAttribute(@"einufrigLi", ConvertToString(entity.einufrigLi));
            xmlEntity.SetAttribute(@"einufrigRe", ConvertToString(entity.einufrigRe));
            // A null Bemerkung produces no attribute at all, which the deserializer's HasAttribute
            // check turns back into an untouched property.
            if (entity.Bemerkung != null)
            {
                xmlEntity.SetAttribute(@"Bemerkung", ConvertToString(entity.Bemerkung));
            }
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // The entity element is attached to the caller's node before its child wrappers are
            // built; the wrappers are then appended to xmlEntity, so they nest inside it.
            xmlNode.AppendChild(xmlEntity);

            // A wrapper is written only for a non-empty set. For example, a Fischereirevier with
            // two Besatzdaten and no Ertrag or Fischereierlaubnis yields one BesatzdatenSet
            // wrapper holding two child elements and no other wrappers. Reading it back never
            // reaches the IsLoaded lines for ErtragSet or FischereierlaubnisSet.
            if (entity.BesatzdatenSet.Count > 0)
            {
                var childNode = xmlDoc.CreateElement(@"BesatzdatenSet");
                xmlEntity.AppendChild(childNode);

                foreach (var s in entity.BesatzdatenSet)
                {
                    // Each child serializer receives childNode as its parent, so every child lands
                    // inside the wrapper in the set's enumeration order.
                    SerializeBesatzdaten(xmlDoc, childNode, s, blobWriter);
                }
			}

            if (entity.ErtragSet.Count > 0)
            {
                var childNode = xmlDoc.CreateElement(@"ErtragSet");
                xmlEntity.AppendChild(childNode);

                foreach (var s in entity.ErtragSet)
                {
                    SerializeErtrag(xmlDoc, childNode, s, blobWriter);
                }
			}

            if (entity.FischereierlaubnisSet.Count > 0)
            {
                var childNode = xmlDoc.CreateElement(@"FischereierlaubnisSet");
                xmlEntity.AppendChild(childNode);

                foreach (var s in entity.FischereierlaubnisSet)
                {
                    SerializeFischereierlaubnis(xmlDoc, childNode, s, blobWriter);
                }
			}
        }



        /// <summary>
        /// Habitat
        /// </summary>
        private Habitat DeserializeHabitat(XmlElement xmlElement, IBlobReader blobReader)
        {
            // Same read, attach and then children pattern as Fischereirevier, with a single child
            // collection, BefischungSet.
            var entity = new Habitat();
            entity.IdHabitat = (int) ConvertTo(xmlElement.GetAttribute(@"IdHabitat"), typeof(int));
            entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute(@"IdAufnahme"), typeof(int));
            entity.IdHabitattyp = (byte) ConvertTo(xmlElement.GetAttribute(@"IdHabitattyp"), typeof(byte));
            entity.Gewichtung = (float) ConvertTo(xmlElement.GetAttribute(@"Gewichtung"), typeof(float));
            // ErgaenzendeBez is the only optional scalar of Habitat; the other five scalars and
            // Timestamp are required.
            if (xmlElement.HasAttribute(@"ErgaenzendeBez"))
            {
                entity.ErgaenzendeBez = (string) ConvertTo(xmlElement.GetAttribute(@"ErgaenzendeBez"), typeof(string));
            }
            
            // Berechnet is read unconditionally even though it follows an optional attribute, so a
            // Habitat element without it hands ConvertTo an empty string.
            entity.Berechnet = (bool) ConvertTo(xmlElement.GetAttribute(@"Berechnet"), typeof(bool));
            
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            // The attach again happens after all scalars are set and before BefischungSet receives
            // any entries.
            m_provider.AttachEntity(entity, false);
            

            foreach (XmlElement childElement in xmlElement.ChildNodes)
            {
                // BefischungSet is the only wrapper name recognized here. Any other child element
                // of a Habitat is ignored.
                if (string.Compare(childElement.Name, @"BefischungSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement ChildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeBefischung(ChildElement, blobReader);
                        entity.BefischungSet.Add(childEntity);
                    }
                    // Marked loaded after the loop, so an empty BefischungSet wrapper still counts
                    // as loaded.
                    entity.GetNavigationProperty(@"BefischungSet").IsLoaded = true;
                }

            }

            return entity;
        }


		/// <summary>
        /// Habitat
        /// </summary>
        private void SerializeHabitat(XmlDocument xmlDoc, XmlNode xmlNode, Habitat entity, IBlobWriter blobWriter)
        {
            // Writes the Habitat attributes in read order, with ErgaenzendeBez omitted when null.
            var xmlEntity = xmlDoc.CreateElement("Habitat");
            xmlEntity.SetAttribute(@"IdHabitat", ConvertToString(entity.IdHabitat));
            xmlEntity.SetAttribute(@"IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlEntity.SetAttribute(@"IdHabitattyp", ConvertToString(entity.IdHabitattyp));
            xmlEntity.SetAttribute(@"Gewichtung", ConvertToString(entity.Gewichtung));
            if (entity.ErgaenzendeBez != null)
            {
                xmlEntity.SetAttribute(@"ErgaenzendeBez", ConvertToString(entity.ErgaenzendeBez));
            }
            
            xmlEntity.SetAttribute(@"Berechnet", ConvertToString(entity.Berechnet));
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // Appended to the parent before the BefischungSet wrapper, which is then nested inside
            // xmlEntity.
            xmlNode.AppendChild(xmlEntity);

            // No wrapper for an empty BefischungSet, so its read-back IsLoaded is never set by
            // DeserializeHabitat.
            if (entity.BefischungSet.Count > 0)
            {
                var childNode = xmlDoc.CreateElement(@"BefischungSet");
                xmlEntity.AppendChild(childNode);

                foreach (var s in entity.BefischungSet)
                {
                    SerializeBefischung(xmlDoc, childNode, s, blobWriter);
                }
			}
        }


        /// <summary>
        /// Hydrografie
        /// </summary>
        private Hydrografie DeserializeHydrografie(XmlElement xmlElement, IBlobReader blobReader)
        {
            // Hydrografie has no child collections, so the method ends right after the attach.
            // Only IdHydrografie, IdStrecke and Timestamp are required; the six gauge attributes
            // are each read only if present.
            var entity = new Hydrografie();
            entity.IdHydrografie = (int) ConvertTo(xmlElement.GetAttribute(@"IdHydrografie"), typeof(int));
            entity.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute(@"IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute(@"PegelNr"))
            {
                // PegelNr and the other optional values below are each read independently, so any
                // subset of them may be present in a given element.
                entity.PegelNr = (int) ConvertTo(xmlElement.GetAttribute(@"PegelNr"), typeof(int));
            }
            if (xmlElement.HasAttribute(@"IdPegelTyp"))
            {
                entity.IdPegelTyp = (string) ConvertTo(xmlElement.GetAttribute(@"IdPegelTyp"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"PegelAbstandStrecke"))
            {
                entity.PegelAbstandStrecke = (float) ConvertTo(xmlElement.GetAttribute(@"PegelAbstandStrecke"), typeof(float));
            }
            if (xmlElement.HasAttribute(@"IdPegelFlussposition"))
            {
                entity.IdPegelFlussposition = (byte) ConvertTo(xmlElement.GetAttribute(@"IdPegelFlussposition"), typeof(byte));
            }
            if (xmlElement.HasAttribute(@"Pegelname"))
            {
                entity.Pegelname = (string) ConvertTo(xmlElement.GetAttribute(@"Pegelname"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"PegelBis"))
            {
                // PegelBis goes through ConvertTo as DateTime; its text form is whatever
                // ConvertToString wrote for it in SerializeHydrografie.
                entity.PegelBis = (DateTime) ConvertTo(xmlElement.GetAttribute(@"PegelBis"), typeof(DateTime));
            }
            
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            // Attaching is the last step here because there are no child sets to fill afterwards.
            m_provider.AttachEntity(entity, false);
            
            return entity;
        }


		/// <summary>
        /// Hydrografie
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, XmlNode xmlNode, Hydrografie entity, IBlobWriter blobWriter)
        {
            // Mirrors DeserializeHydrografie: two required ids, six attributes written only when
            // their property is non-null, then Timestamp.
            var xmlEntity = xmlDoc.CreateElement("Hydrografie");
            xmlEntity.SetAttribute(@"IdHydrografie", ConvertToString(entity.IdHydrografie));
            xmlEntity.SetAttribute(@"IdStrecke", ConvertToString(entity.IdStrecke));
            // Each optional property is tested against null one by one, so a Hydrografie with only
            // Pegelname set writes just IdHydrografie, IdStrecke, Pegelname and Timestamp.
            if (entity.PegelNr != null)
            {
                xmlEntity.SetAttribute(@"PegelNr", ConvertToString(entity.PegelNr));
            }
            if (entity.IdPegelTyp != null)
            {
                xmlEntity.SetAttribute(@"IdPegelTyp", ConvertToString(entity.IdPegelTyp));
            }
            if (entity.PegelAbstandStrecke != null)
            {
                xmlEntity.SetAttribute(@"PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
            }
            if (entity.IdPegelFlussposition != null)
            {
                xmlEntity.SetAttribute(@"IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
            }
            if (entity.Pegelname != null)
            {
                xmlEntity.SetAttribute(@"Pegelname", ConvertToString(entity.Pegelname));
            }
            if (entity.PegelBis != null)
            {
                xmlEntity.SetAttribute(@"PegelBis", ConvertToString(entity.PegelBis));
            }
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // No child wrappers follow, so the element is complete once appended.
            xmlNode.AppendChild(xmlEntity);

        }


        /// <summary>
        /// Kontakt
        /// </summary>
        private Kontakt DeserializeKontakt(XmlElement xmlElement, IBlobReader blobReader)
        {
            // Kontakt has only IdKontakt, five Ist flags and Timestamp as required attributes;
            // every contact field in between is optional. There are no child collections.
            var entity = new Kontakt();
            entity.IdKontakt = (int) ConvertTo(xmlElement.GetAttribute(@"IdKontakt"), typeof(int));
            if (xmlElement.HasAttribute(@"UniqueID"))
            {
                // UniqueID is converted as a Guid and, like the other optional fields, is left
                // untouched when the attribute is missing.
                entity.UniqueID = (Guid) ConvertTo(xmlElement.GetAttribute(@"UniqueID"), typeof(Guid));
            }
            if (xmlElement.HasAttribute(@"Institution"))
            {
                entity.Institution = (string) ConvertTo(xmlElement.GetAttribute(@"Institution"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Anrede"))
            {
                entity.Anrede = (string) ConvertTo(xmlElement.GetAttribute(@"Anrede"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Titel"))
            {
                entity.Titel = (string) ConvertTo(xmlElement.GetAttribute(@"Titel"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Vorname"))
            {
                entity.Vorname = (string) ConvertTo(xmlElement.GetAttribute(@"Vorname"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Nachname"))
            {
                entity.Nachname = (string) ConvertTo(xmlElement.GetAttribute(@"Nachname"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"IdStaat"))
            {
                entity.IdStaat = (string) ConvertTo(xmlElement.GetAttribute(@"IdStaat"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"PLZ"))
            {
                entity.PLZ = (string) ConvertTo(xmlElement.GetAttribute(@"PLZ"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Ort"))
            {
                entity.Ort = (string) ConvertTo(xmlElement.GetAttribute(@"Ort"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Strasse"))
            {
                entity.Strasse = (string) ConvertTo(xmlElement.GetAttribute(@"Strasse"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Email1"))
            {
                entity.Email1 = (string) ConvertTo(xmlElement.GetAttribute(@"Email1"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Email2"))
            {
                entity.Email2 = (string) ConvertTo(xmlElement.GetAttribute(@"Email2"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Mobil"))
            {
                entity.Mobil = (string) ConvertTo(xmlElement.GetAttribute(@"Mobil"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Tel1"))
            {
                entity.Tel1 = (string) ConvertTo(xmlElement.GetAttribute(@"Tel1"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Tel2"))
            {
                entity.Tel2 = (string) ConvertTo(xmlElement.GetAttribute(@"Tel2"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Fax"))
            {
                entity.Fax = (string) ConvertTo(xmlElement.GetAttribute(@"Fax"), typeof(string));
            }
            
            // The five Ist flags are read without HasAttribute guards, so each one must be present
            // for ConvertTo to see a real value rather than an empty string.
            entity.IstFBerechtigter = (bool) ConvertTo(xmlElement.GetAttribute(@"IstFBerechtigter"), typeof(bool));
            
            entity.IstFAusuebungsBer = (bool) ConvertTo(xmlElement.GetAttribute(@"IstFAusuebungsBer"), typeof(bool));
            
            entity.IstUrheber = (bool) ConvertTo(xmlElement.GetAttribute(@"IstUrheber"), typeof(bool));
            
            entity.IstAuftraggeber = (bool) ConvertTo(xmlElement.GetAttribute(@"IstAuftraggeber"), typeof(bool));
            
            entity.IstProjektBearbeiter = (bool) ConvertTo(xmlElement.GetAttribute(@"IstProjektBearbeiter"), typeof(bool));
            
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            // As with Hydrografie, the attach is the final step before returning.
            m_provider.AttachEntity(entity, false);
            
            return entity;
        }


		/// <summary>
        /// Kontakt
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, XmlNode xmlNode, Kontakt entity, IBlobWriter blobWriter)
        {
            // Writes Kontakt attributes in the same order the deserializer reads them, so the two
            // methods can be compared line by line when a field is added.
            var xmlEntity = xmlDoc.CreateElement("Kontakt");
            xmlEntity.SetAttribute(@"IdKontakt", ConvertToString(entity.IdKontakt));
            // Every optional field from UniqueID to Fax is skipped when null, which keeps the
            // HasAttribute guards in DeserializeKontakt in step with what is written.
            if (entity.UniqueID != null)
            {
                xmlEntity.SetAttribute(@"UniqueID", ConvertToString(entity.UniqueID));
            }
            if (entity.Institution != null)
            {
                xmlEntity.SetAttribute(@"Institution", ConvertToString(entity.Institution));
            }
            if (entity.Anrede != null)
            {
                xmlEntity.SetAttribute(@"Anrede", ConvertToString(entity.Anrede));
            }
            if (entity.Titel != null)
            {
                xmlEntity.SetAttribute(@"Titel", ConvertToString(entity.Titel));
            }
            if (entity.Vorname != null)
            {
                xmlEntity.SetAttribute(@"Vorname", ConvertToString(entity.Vorname));
            }
            if (entity.Nachname != null)
            {
                xmlEntity.SetAttribute(@"Nachname", ConvertToString(entity.Nachname));
            }
            if (entity.IdStaat != null)
            {
                xmlEntity.SetAttribute(@"IdStaat", ConvertToString(entity.IdStaat));
            }
            if (entity.PLZ != null)
            {
                xmlEntity.SetAttribute(@"PLZ", ConvertToString(entity.PLZ));
            }
            if (entity.Ort != null)
            {
                xmlEntity.SetAttribute(@"Ort", ConvertToString(entity.Ort));
            }
            if (entity.Strasse != null)
            {
                xmlEntity.SetAttribute(@"Strasse", ConvertToString(entity.Strasse));
            }
            if (entity.Email1 != null)
            {
                xmlEntity.SetAttribute(@"Email1", ConvertToString(entity.Email1));
            }
            if (entity.Email2 != null)
            {
                xmlEntity.SetAttribute(@"Email2", ConvertToString(entity.Email2));
            }
            if (entity.Mobil != null)
            {
                xmlEntity.SetAttribute(@"Mobil", ConvertToString(entity.Mobil));
            }
            if (entity.Tel1 != null)
            {
                xmlEntity.SetAttribute(@"Tel1", ConvertToString(entity.Tel1));
            }
            if (entity.Tel2 != null)
            {
                xmlEntity.SetAttribute(@"Tel2", ConvertToString(entity.Tel2));
            }
            if (entity.Fax != null)
            {
                xmlEntity.SetAttribute(@"Fax", ConvertToString(entity.Fax));
            }
            
            // The five flags and Timestamp are written unconditionally, matching their unguarded
            // reads.
            xmlEntity.SetAttribute(@"IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
            
            xmlEntity.SetAttribute(@"IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
            
            xmlEntity.SetAttribute(@"IstUrheber", ConvertToString(entity.IstUrheber));
            
            xmlEntity.SetAttribute(@"IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
            
            xmlEntity.SetAttribute(@"IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            xmlNode.AppendChild(xmlEntity);

        }


        /// <summary>
        /// LeitbildArt
        /// </summary>
        private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement, IBlobReader blobReader)
        {
            // LeitbildArt has no optional attributes and no child sets. IdLeitbildkatalog comes
            // from this element's own attribute; nothing here copies the parent LeitbildKatalog's
            // key into it.
            var entity = new LeitbildArt();
            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute(@"IdLeitbildkatalog"), typeof(int));
            // ArtCode and IdStatus are strings read without a HasAttribute check, unlike most
            // string attributes in this class, so an absent one still goes through ConvertTo as an
            // empty string.
            entity.ArtCode = (string) ConvertTo(xmlElement.GetAttribute(@"ArtCode"), typeof(string));
            entity.IdStatus = (string) ConvertTo(xmlElement.GetAttribute(@"IdStatus"), typeof(string));
            
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            m_provider.AttachEntity(entity, false);
            
            return entity;
        }


		/// <summary>
        /// LeitbildArt
        /// </summary>
        private void SerializeLeitbildArt(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildArt entity, IBlobWriter blobWriter)
        {
            // All three scalars and Timestamp are written with no null checks, matching the
            // unguarded reads in DeserializeLeitbildArt.
            var xmlEntity = xmlDoc.CreateElement("LeitbildArt");
            xmlEntity.SetAttribute(@"IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            xmlEntity.SetAttribute(@"ArtCode", ConvertToString(entity.ArtCode));
            xmlEntity.SetAttribute(@"IdStatus", ConvertToString(entity.IdStatus));
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            xmlNode.AppendChild(xmlEntity);

        }


        /// <summary>
        /// LeitbildKatalog
        /// </summary>
        private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement, IBlobReader blobReader)
        {
            // Only IdLeitbildkatalog and Timestamp are required here; the ten attributes from
            // IdFischregion to DatumAenderung are each read only when present.
            var entity = new LeitbildKatalog();
            entity.IdLeitbildkatalog = (int) ConvertTo(xmlElement.GetAttribute(@"IdLeitbildkatalog"), typeof(int));
            if (xmlElement.HasAttribute(@"IdFischregion"))
            {
                entity.IdFischregion = (byte) ConvertTo(xmlElement.GetAttribute(@"IdFischregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute(@"IdFischbioregion"))
            {
                entity.IdFischbioregion = (string) ConvertTo(xmlElement.GetAttribute(@"IdFischbioregion"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"IdGewaesser"))
            {
                entity.IdGewaesser = (int) ConvertTo(xmlElement.GetAttribute(@"IdGewaesser"), typeof(int));
            }
            if (xmlElement.HasAttribute(@"Abschnitt"))
            {
                entity.Abschnitt = (string) ConvertTo(xmlElement.GetAttribute(@"Abschnitt"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"FlussKmVon"))
            {
                entity.FlussKmVon = (float) ConvertTo(xmlElement.GetAttribute(@"FlussKmVon"), typeof(float));
            }
            if (xmlElement.HasAttribute(@"FlussKmBis"))
            {
                entity.FlussKmBis = (float) ConvertTo(xmlElement.GetAttribute(@"FlussKmBis"), typeof(float));
            }
            if (xmlElement.HasAttribute(@"Beleg"))
            {
                entity.Beleg = (string) ConvertTo(xmlElement.GetAttribute(@"Beleg"), typeof(string));
            }
            if (xmlElement.HasAttribute(@"Datum"))
            {
                entity.Datum = (DateTime) ConvertTo(xmlElement.GetAttribute(@"Datum"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute(@"Adaptiert"))
            {
                // Adaptiert is an optional bool, unlike the required bool flags elsewhere in this
                // class, so its absence leaves the property untouched.
                entity.Adaptiert = (bool) ConvertTo(xmlElement.GetAttribute(@"Adaptiert"), typeof(bool));
            }
            if (xmlElement.HasAttribute(@"DatumAenderung"))
            {
                entity.DatumAenderung = (DateTime) ConvertTo(xmlElement.GetAttribute(@"DatumAenderung"), typeof(DateTime));
            }
            
            entity.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute(@"Timestamp"), typeof(byte[]));
            // The attach happens before LeitbildArtSet is filled, so each LeitbildArt deserialized
            // below is attached by its own method after this parent.
            m_provider.AttachEntity(entity, false);
            

            foreach (XmlElement childElement in xmlElement.ChildNodes)
            {
                // LeitbildArtSet is the only recognized wrapper. Names are compared ignoring case,
                // and any other child element is skipped.
                if (string.Compare(childElement.Name, @"LeitbildArtSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement ChildElement in childElement.ChildNodes)
                    {
                        // Each LeitbildArt element under the wrapper becomes one entry;
                        // DeserializeLeitbildArt reads no children of its own.
                        var childEntity = DeserializeLeitbildArt(ChildElement, blobReader);
                        entity.LeitbildArtSet.Add(childEntity);
                    }
                    // Set after the loop, so an empty LeitbildArtSet wrapper still marks the set
                    // as loaded.
                    entity.GetNavigationProperty(@"LeitbildArtSet").IsLoaded = true;
                }

            }

            return entity;
        }


		/// <summary>
        /// LeitbildKatalog
        /// </summary>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildKatalog entity, IBlobWriter blobWriter)
        {
            // Writes IdLeitbildkatalog always, each optional attribute only when non-null, then
            // Timestamp, in the order DeserializeLeitbildKatalog reads them.
            var xmlEntity = xmlDoc.CreateElement("LeitbildKatalog");
            xmlEntity.SetAttribute(@"IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            if (entity.IdFischregion != null)
            {
                xmlEntity.SetAttribute(@"IdFischregion", ConvertToString(entity.IdFischregion));
            }
            if (entity.IdFischbioregion != null)
            {
                xmlEntity.SetAttribute(@"IdFischbioregion", ConvertToString(entity.IdFischbioregion));
            }
            if (entity.IdGewaesser != null)
            {
                xmlEntity.SetAttribute(@"IdGewaesser", ConvertToString(entity.IdGewaesser));
            }
            if (entity.Abschnitt != null)
            {
                xmlEntity.SetAttribute(@"Abschnitt", ConvertToString(entity.Abschnitt));
            }
            // FlussKmVon and FlussKmBis are tested separately, so a catalog may be written with
            // only one end of the river-kilometre range.
            if (entity.FlussKmVon != null)
            {
                xmlEntity.SetAttribute(@"FlussKmVon", ConvertToString(entity.FlussKmVon));
            }
            if (entity.FlussKmBis != null)
            {
                xmlEntity.SetAttribute(@"FlussKmBis", ConvertToString(entity.FlussKmBis));
            }
            if (entity.Beleg != null)
            {
                xmlEntity.SetAttribute(@"Beleg", ConvertToString(entity.Beleg));
            }
            if (entity.Datum != null)
            {
                xmlEntity.SetAttribute(@"Datum", ConvertToString(entity.Datum));
            }
            if (entity.Adaptiert != null)
            {
                xmlEntity.SetAttribute(@"Adaptiert", ConvertToString(entity.Adaptiert));
            }
            if (entity.DatumAenderung != null)
            {
                xmlEntity.SetAttribute(@"DatumAenderung", ConvertToString(entity.DatumAenderung));
            }
            
            xmlEntity.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // Appended to the parent first; the LeitbildArtSet wrapper is then nested inside
            // xmlEntity.
            xmlNode.AppendChild(xmlEntity);

            // An empty LeitbildArtSet writes no wrapper. A catalog with three LeitbildArt entries
            // yields one wrapper holding three LeitbildArt elements, each carrying its own
            // IdLeitbildkatalog attribute.
            if (entity.LeitbildArtSet.Count > 0)
            {
                var childNode = xmlDoc.CreateElement(@"LeitbildArtSet");
                xmlEntity.AppendChild(childNode);

                foreach (var s in entity.LeitbildArtSet)
                {
                    SerializeLeitbildArt(xmlDoc, childNode, s, blobWriter);
                }
			}
        }
    }
}
