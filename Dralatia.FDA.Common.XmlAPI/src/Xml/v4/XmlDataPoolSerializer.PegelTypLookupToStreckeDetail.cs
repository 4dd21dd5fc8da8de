/*
 * Converts lookup-table entities and StreckeDetail records to and from XML elements as part of the
 * shared XmlDataPoolSerializer. Each Serialize method builds one element named after the entity
 * type and writes scalar properties as attributes through ConvertToString. It leaves out any
 * attribute whose value is null or has no value, then appends the element to the document's
 * current last child. Each Deserialize method reads those attributes back through ConvertTo. When
 * the element has child nodes, it queues the entity with those nodes in m_associcationList for a
 * later pass, which DeserializeStreckeDetailAssociations handles for the Leitbild reference.
 * Attribute names written by a serializer must match the names its deserializer reads, or values
 * are lost on a round trip.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    using System.Collections.Generic;
    using Dralatia.FDA.Common.ObjectModel;
    using System.Xml;

    internal partial class XmlDataPoolSerializer
    {
        
        /// <summary>
        /// Writes Code and TextDE unconditionally and TextEN only when non-null, so a
        /// PegelTypLookup whose TextEN is null yields an element that carries just the Code and
        /// TextDE attributes.
        /// </summary>
        private void SerializePegelTypLookup(XmlDocument xmlDoc, PegelTypLookup entity)
        {
            // The element name is the entity type name, the same pattern every serializer in this
            // file follows.
            var xmlItem = xmlDoc.CreateElement("PegelTypLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            // The null check means an absent TextEN and a null TextEN look the same in the output,
            // which lets the reading side use HasAttribute to tell whether to set the property.
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            // Appends to whatever node is the document's last child at call time, so the caller
            // must have made the intended container the last child before calling. The element is
            // appended only after all attributes are set.
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Reverses SerializeReifegradLookup. Code is parsed as a byte and TextDE as a string
        /// through ConvertTo, while TextEN is set only when its attribute exists.
        /// </summary>
        private ReifegradLookup DeserializeReifegradLookup(XmlElement xmlElement)
        {
            // Code and TextDE are read without a presence check; XmlElement.GetAttribute returns
            // an empty string for a missing attribute, so ConvertTo receives that empty string and
            // its own handling decides the outcome.
            var entity = new ReifegradLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            // HasAttribute separates an absent TextEN from one written as an empty string, which
            // GetAttribute alone cannot do. An element without TextEN leaves the property unset
            // rather than assigning an empty string.
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            // Child nodes carry association references. Instead of resolving them here, the entity
            // and its node list are queued in m_associcationList so a separate pass, such as
            // DeserializeStreckeDetailAssociations, can process them once entities exist.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Mirror of DeserializeReifegradLookup: the attribute names and the optional TextEN must
        /// stay in step with it for values to survive a save and load.
        /// </summary>
        private void SerializeReifegradLookup(XmlDocument xmlDoc, ReifegradLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("ReifegradLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Same shape as the Reifegrad reader: a byte Code and a string TextDE are required, TextEN
        /// is optional, and child nodes are queued for the association pass.
        /// </summary>
        private ReuseAusrichtungLookup DeserializeReuseAusrichtungLookup(XmlElement xmlElement)
        {
            var entity = new ReuseAusrichtungLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            // Reading back an element written when TextEN was null skips this branch, so TextEN
            // stays unset on the new entity.
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the counterpart of DeserializeReuseAusrichtungLookup; only TextEN is conditional.
        /// </summary>
        private void SerializeReuseAusrichtungLookup(XmlDocument xmlDoc, ReuseAusrichtungLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("ReuseAusrichtungLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Unlike most lookups in this file, only Code is mandatory for ReusenTypLookup. TextDE and
        /// TextEN are both optional, matching SerializeReusenTypLookup, which omits either one when
        /// it is null.
        /// </summary>
        private ReusenTypLookup DeserializeReusenTypLookup(XmlElement xmlElement)
        {
            var entity = new ReusenTypLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte))
            };
            // For example, an element holding only a Code attribute produces an entity with both
            // TextDE and TextEN left unset.
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Here TextDE is optional as well, so both text attributes are guarded by null checks.
        /// </summary>
        private void SerializeReusenTypLookup(XmlDocument xmlDoc, ReusenTypLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("ReusenTypLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            // A null TextDE produces no attribute at all instead of being passed to
            // ConvertToString.
            if (entity.TextDE != null)
            {
                xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Byte Code plus required TextDE, with TextEN optional; the structure is the same as the
        /// other byte-coded lookups.
        /// </summary>
        private RichtungLookup DeserializeRichtungLookup(XmlElement xmlElement)
        {
            var entity = new RichtungLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Counterpart of DeserializeRichtungLookup, writing Code and TextDE always and TextEN only
        /// when set.
        /// </summary>
        private void SerializeRichtungLookup(XmlDocument xmlDoc, RichtungLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("RichtungLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Reads a RisikoLookup with the same required and optional split as SerializeRisikoLookup
        /// writes.
        /// </summary>
        private RisikoLookup DeserializeRisikoLookup(XmlElement xmlElement)
        {
            var entity = new RisikoLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// TextDE is written unconditionally, so the reader treats it as required and reads it
        /// without a presence check.
        /// </summary>
        private void SerializeRisikoLookup(XmlDocument xmlDoc, RisikoLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("RisikoLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// For SeiteLookup the Code is a string rather than a byte, so ConvertTo is asked for
        /// typeof(string). The requested type and the cast must name the same type if the property
        /// type changes.
        /// </summary>
        private SeiteLookup DeserializeSeiteLookup(XmlElement xmlElement)
        {
            var entity = new SeiteLookup
            {
                Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Code and TextDE are written unconditionally for this type; only TextEN depends on a null
        /// check.
        /// </summary>
        private void SerializeSeiteLookup(XmlDocument xmlDoc, SeiteLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("SeiteLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Byte-coded lookup with required TextDE and optional TextEN, queued for the association
        /// pass when it has children.
        /// </summary>
        private SohlenverbauLookup DeserializeSohlenverbauLookup(XmlElement xmlElement)
        {
            var entity = new SohlenverbauLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the three text-bearing attributes in the same order as the other lookups.
        /// Attribute order does not matter to the reader, which looks each attribute up by name.
        /// </summary>
        private void SerializeSohlenverbauLookup(XmlDocument xmlDoc, SohlenverbauLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("SohlenverbauLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// StaatLookup, like SeiteLookup, uses a string Code. The StreckeDetail.IdStaat attribute
        /// read further down is likewise a string.
        /// </summary>
        private StaatLookup DeserializeStaatLookup(XmlElement xmlElement)
        {
            var entity = new StaatLookup
            {
                Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Counterpart of DeserializeStaatLookup; Code goes through ConvertToString even though it
        /// is already a string, keeping one conversion path for every attribute.
        /// </summary>
        private void SerializeStaatLookup(XmlDocument xmlDoc, StaatLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("StaatLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// StatusLookup follows the ReusenTypLookup pattern: only the byte Code is required, and
        /// both text attributes are optional.
        /// </summary>
        private StatusLookup DeserializeStatusLookup(XmlElement xmlElement)
        {
            var entity = new StatusLookup
            {
                Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte))
            };
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeStatusLookup by guarding both TextDE and TextEN with null checks.
        /// </summary>
        private void SerializeStatusLookup(XmlDocument xmlDoc, StatusLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("StatusLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            if (entity.TextDE != null)
            {
                xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// StelleArtLookup again uses a string Code, with required TextDE and optional TextEN.
        /// </summary>
        private StelleArtLookup DeserializeStelleArtLookup(XmlElement xmlElement)
        {
            var entity = new StelleArtLookup
            {
                Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)),
                TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string))
            };
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes the StelleArtLookup attributes read back by DeserializeStelleArtLookup.
        /// </summary>
        private void SerializeStelleArtLookup(XmlDocument xmlDoc, StelleArtLookup entity)
        {
            var xmlItem = xmlDoc.CreateElement("StelleArtLookup");
            xmlItem.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlItem.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlItem.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(xmlItem);
        }

        /// <summary>
        /// Builds a StreckeDetail from one element. IdStrecke and the plain bool flags are always
        /// read, while every other property is assigned only when its attribute exists. This
        /// mirrors SerializeStreckeDetail, which omits null strings and nullables without a value.
        /// </summary>
        private StreckeDetail DeserializeStreckeDetail(XmlElement xmlElement)
        {
            var entity = new StreckeDetail
            {
                IdStrecke = (int)this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int))
            };
            // Each presence check here pairs with a null or HasValue check in
            // SerializeStreckeDetail. An attribute that is absent in the XML leaves the property
            // at its default.
            if (xmlElement.HasAttribute("IdStaat"))
            {
                entity.IdStaat = (string)this.ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdBundesland"))
            {
                entity.IdBundesland = (string)this.ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(string));
            }
            if (xmlElement.HasAttribute("Bezirk"))
            {
                entity.Bezirk = (string)this.ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(string));
            }
            if (xmlElement.HasAttribute("Gemeinde"))
            {
                entity.Gemeinde = (string)this.ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(string));
            }
            // The four Ehem flags are always serialized, so they are read without presence checks.
            // A missing attribute hands ConvertTo an empty string.
            entity.EhemReferenzStelle = (bool)this.ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
            entity.EhemEichStelle = (bool)this.ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
            entity.EhemInterkalibStelle = (bool)this.ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
            entity.EhemWGEVStelle = (bool)this.ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));
            // EZGGroesse is parsed as a float from the text ConvertToString produced on write.
            // Both converters must agree on number formatting, for example on the decimal
            // separator, for a value like 12.5 to come back unchanged.
            if (xmlElement.HasAttribute("EZGGroesse"))
            {
                entity.EZGGroesse = (float)this.ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(float));
            }
            // Lookup ids such as IdEZGKlasse are bytes, so typeof(byte) is requested and the
            // result is cast to byte. The requested type and the cast must stay the same.
            if (xmlElement.HasAttribute("IdEZGKlasse"))
            {
                entity.IdEZGKlasse = (byte)this.ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdBioregion"))
            {
                entity.IdBioregion = (byte)this.ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdOekoRegion"))
            {
                entity.IdOekoRegion = (byte)this.ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGeolTypologie"))
            {
                entity.IdGeolTypologie = (byte)this.ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdAbflussregime"))
            {
                entity.IdAbflussregime = (byte)this.ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(byte));
            }
            // Intermittierend is a required flag, read unconditionally like the Ehem flags.
            entity.Intermittierend = (bool)this.ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(bool));
            if (xmlElement.HasAttribute("IdFischRegionHuet"))
            {
                entity.IdFischRegionHuet = (byte)this.ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(byte));
            }
            // IdFischBioregion is a string id, not a byte like the other region ids above, so it
            // is converted with typeof(string).
            if (xmlElement.HasAttribute("IdFischBioregion"))
            {
                entity.IdFischBioregion = (string)this.ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdLeitbildStatus"))
            {
                entity.IdLeitbildStatus = (string)this.ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(string));
            }
            // IdLeitbild is only the stored id. The Leitbild object itself is restored separately
            // from child nodes by DeserializeStreckeDetailAssociations.
            if (xmlElement.HasAttribute("IdLeitbild"))
            {
                entity.IdLeitbild = (int)this.ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(int));
            }
            if (xmlElement.HasAttribute("DistMuendung"))
            {
                entity.DistMuendung = (float)this.ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(float));
            }
            if (xmlElement.HasAttribute("DistQuelle"))
            {
                entity.DistQuelle = (float)this.ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(float));
            }
            // Unlike the surrounding flags, KeinPegel is optional. The write side checks HasValue
            // on it, and this side sets it only when the attribute exists.
            if (xmlElement.HasAttribute("KeinPegel"))
            {
                entity.KeinPegel = (bool)this.ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
            }
            // Fischleer is written unconditionally, so it is read without a presence check.
            entity.Fischleer = (bool)this.ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));
            if (xmlElement.HasAttribute("Kategorie"))
            {
                entity.Kategorie = (string)this.ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
            }
            // FIDES, ExportXML, DatenKorrigiert and DSKontrolliert are all unconditional flags,
            // matching the four unguarded SetAttribute calls in SerializeStreckeDetail.
            entity.FIDES = (bool)this.ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(bool));
            entity.ExportXML = (bool)this.ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
            entity.DatenKorrigiert = (bool)this.ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(bool));
            entity.DSKontrolliert = (bool)this.ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));
            // Basiswasserkoerper is an optional int, written only when HasValue is true.
            if (xmlElement.HasAttribute("Basiswasserkoerper"))
            {
                entity.Basiswasserkoerper = (int)this.ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(int));
            }
            if (xmlElement.HasAttribute("IdFlussOrdZahl"))
            {
                entity.IdFlussOrdZahl = (string)this.ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdAktStreckencharakter"))
            {
                entity.IdAktStreckencharakter = (string)this.ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
            {
                entity.IdAktBelastungscharakter = (string)this.ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(string));
            }
            // Seehoehe is converted as a short. Any value that SerializeStreckeDetail wrote from
            // this property already fits in a short's range.
            if (xmlElement.HasAttribute("Seehoehe"))
            {
                entity.Seehoehe = (short)this.ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(short));
            }
            if (xmlElement.HasAttribute("Gefaelle"))
            {
                entity.Gefaelle = (float)this.ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(float));
            }
            // MessStelleNummer is kept as a string, so any leading zeros in its text are kept as
            // written.
            if (xmlElement.HasAttribute("MessStelleNummer"))
            {
                entity.MessStelleNummer = (string)this.ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdMessStelleArt"))
            {
                entity.IdMessStelleArt = (string)this.ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(string));
            }
            // MessStelleStation is a float and follows the same formatting agreement as EZGGroesse
            // and the Dist values.
            if (xmlElement.HasAttribute("MessStelleStation"))
            {
                entity.MessStelleStation = (float)this.ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(float));
            }
            if (xmlElement.HasAttribute("Planungsraum"))
            {
                entity.Planungsraum = (string)this.ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(string));
            }
            if (xmlElement.HasAttribute("BemerkungIntern"))
            {
                entity.BemerkungIntern = (string)this.ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
            }
            // In the code here, the only child SerializeStreckeDetail writes is the Leitbild
            // wrapper. A non-empty child list therefore queues this entity for
            // DeserializeStreckeDetailAssociations.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Second-pass handler for a StreckeDetail queued by DeserializeStreckeDetail. It walks the
        /// stored child nodes and, for each Leitbild element, resolves the reference inside it into
        /// a LeitbildKatalog.
        /// </summary>
        private void DeserializeStreckeDetailAssociations(StreckeDetail entity, XmlNodeList xmlNodeList)
        {
            foreach (XmlElement itemElement in xmlNodeList)
            {
                // Passing true to string.Compare makes the match case-insensitive, so names like
                // "leitbild" also return 0; children with any other name are ignored.
                if (string.Compare(itemElement.Name, "Leitbild", true) == 0)
                {
                    // The wrapper's first child holds what SerializeAssociation wrote, and
                    // DeserializeAssociation turns it back into a LeitbildKatalog.
                    var association = this.DeserializeAssociation<LeitbildKatalog>(itemElement.FirstChild);
                    // A null result leaves entity.Leitbild as it was instead of clearing it. With
                    // several Leitbild children, the last one that resolves wins.
                    if (association != null)
                    {
                        entity.Leitbild = association;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one StreckeDetail element. IdStrecke and the non-nullable flags are always
        /// written, reference-type properties only when non-null, and nullable values only when
        /// HasValue. A Leitbild child wrapper is added last when the association is set.
        /// </summary>
        private void SerializeStreckeDetail(XmlDocument xmlDoc, StreckeDetail entity)
        {
            var xmlItem = xmlDoc.CreateElement("StreckeDetail");
            // IdStrecke is always written, because the reader converts it to int without a
            // presence check.
            xmlItem.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            if (entity.IdStaat != null)
            {
                xmlItem.SetAttribute("IdStaat", this.ConvertToString(entity.IdStaat));
            }
            if (entity.IdBundesland != null)
            {
                xmlItem.SetAttribute("IdBundesland", this.ConvertToString(entity.IdBundesland));
            }
            if (entity.Bezirk != null)
            {
                xmlItem.SetAttribute("Bezirk", this.ConvertToString(entity.Bezirk));
            }
            if (entity.Gemeinde != null)
            {
                xmlItem.SetAttribute("Gemeinde", this.ConvertToString(entity.Gemeinde));
            }
            // The Ehem flags are plain bools with no null state, so they are always emitted.
            xmlItem.SetAttribute("EhemReferenzStelle", this.ConvertToString(entity.EhemReferenzStelle));
            xmlItem.SetAttribute("EhemEichStelle", this.ConvertToString(entity.EhemEichStelle));
            xmlItem.SetAttribute("EhemInterkalibStelle", this.ConvertToString(entity.EhemInterkalibStelle));
            xmlItem.SetAttribute("EhemWGEVStelle", this.ConvertToString(entity.EhemWGEVStelle));
            // A null EZGGroesse produces no attribute and is left unset when read back, because
            // the reader checks HasAttribute first.
            if (entity.EZGGroesse.HasValue)
            {
                xmlItem.SetAttribute("EZGGroesse", this.ConvertToString(entity.EZGGroesse));
            }
            if (entity.IdEZGKlasse.HasValue)
            {
                xmlItem.SetAttribute("IdEZGKlasse", this.ConvertToString(entity.IdEZGKlasse));
            }
            if (entity.IdBioregion.HasValue)
            {
                xmlItem.SetAttribute("IdBioregion", this.ConvertToString(entity.IdBioregion));
            }
            if (entity.IdOekoRegion.HasValue)
            {
                xmlItem.SetAttribute("IdOekoRegion", this.ConvertToString(entity.IdOekoRegion));
            }
            if (entity.IdGeolTypologie.HasValue)
            {
                xmlItem.SetAttribute("IdGeolTypologie", this.ConvertToString(entity.IdGeolTypologie));
            }
            if (entity.IdAbflussregime.HasValue)
            {
                xmlItem.SetAttribute("IdAbflussregime", this.ConvertToString(entity.IdAbflussregime));
            }
            // Intermittierend is always written to match its unconditional read.
            xmlItem.SetAttribute("Intermittierend", this.ConvertToString(entity.Intermittierend));
            if (entity.IdFischRegionHuet.HasValue)
            {
                xmlItem.SetAttribute("IdFischRegionHuet", this.ConvertToString(entity.IdFischRegionHuet));
            }
            if (entity.IdFischBioregion != null)
            {
                xmlItem.SetAttribute("IdFischBioregion", this.ConvertToString(entity.IdFischBioregion));
            }
            if (entity.IdLeitbildStatus != null)
            {
                xmlItem.SetAttribute("IdLeitbildStatus", this.ConvertToString(entity.IdLeitbildStatus));
            }
            if (entity.IdLeitbild.HasValue)
            {
                xmlItem.SetAttribute("IdLeitbild", this.ConvertToString(entity.IdLeitbild));
            }
            if (entity.DistMuendung.HasValue)
            {
                xmlItem.SetAttribute("DistMuendung", this.ConvertToString(entity.DistMuendung));
            }
            if (entity.DistQuelle.HasValue)
            {
                xmlItem.SetAttribute("DistQuelle", this.ConvertToString(entity.DistQuelle));
            }
            // KeinPegel is the one optional flag: it is skipped when it has no value, and the
            // reader then leaves it unset.
            if (entity.KeinPegel.HasValue)
            {
                xmlItem.SetAttribute("KeinPegel", this.ConvertToString(entity.KeinPegel));
            }
            // Fischleer and the four flags below are unguarded to match the unguarded reads in
            // DeserializeStreckeDetail.
            xmlItem.SetAttribute("Fischleer", this.ConvertToString(entity.Fischleer));
            if (entity.Kategorie != null)
            {
                xmlItem.SetAttribute("Kategorie", this.ConvertToString(entity.Kategorie));
            }
            xmlItem.SetAttribute("FIDES", this.ConvertToString(entity.FIDES));
            xmlItem.SetAttribute("ExportXML", this.ConvertToString(entity.ExportXML));
            xmlItem.SetAttribute("DatenKorrigiert", this.ConvertToString(entity.DatenKorrigiert));
            xmlItem.SetAttribute("DSKontrolliert", this.ConvertToString(entity.DSKontrolliert));
            if (entity.Basiswasserkoerper.HasValue)
            {
                xmlItem.SetAttribute("Basiswasserkoerper", this.ConvertToString(entity.Basiswasserkoerper));
            }
            if (entity.IdFlussOrdZahl != null)
            {
                xmlItem.SetAttribute("IdFlussOrdZahl", this.ConvertToString(entity.IdFlussOrdZahl));
            }
            if (entity.IdAktStreckencharakter != null)
            {
                xmlItem.SetAttribute("IdAktStreckencharakter", this.ConvertToString(entity.IdAktStreckencharakter));
            }
            if (entity.IdAktBelastungscharakter != null)
            {
                xmlItem.SetAttribute("IdAktBelastungscharakter", this.ConvertToString(entity.IdAktBelastungscharakter));
            }
            // Seehoehe is written only when present and is read back as a short.
            if (entity.Seehoehe.HasValue)
            {
                xmlItem.SetAttribute("Seehoehe", this.ConvertToString(entity.Seehoehe));
            }
            if (entity.Gefaelle.HasValue)
            {
                xmlItem.SetAttribute("Gefaelle", this.ConvertToString(entity.Gefaelle));
            }
            if (entity.MessStelleNummer != null)
            {
                xmlItem.SetAttribute("MessStelleNummer", this.ConvertToString(entity.MessStelleNummer));
            }
            if (entity.IdMessStelleArt != null)
            {
                xmlItem.SetAttribute("IdMessStelleArt", this.ConvertToString(entity.IdMessStelleArt));
            }
            if (entity.MessStelleStation.HasValue)
            {
                xmlItem.SetAttribute("MessStelleStation", this.ConvertToString(entity.MessStelleStation));
            }
            if (entity.Planungsraum != null)
            {
                xmlItem.SetAttribute("Planungsraum", this.ConvertToString(entity.Planungsraum));
            }
            if (entity.BemerkungIntern != null)
            {
                xmlItem.SetAttribute("BemerkungIntern", this.ConvertToString(entity.BemerkungIntern));
            }
            // The element is attached before the Leitbild child is built. The child is appended to
            // xmlItem, not to the document, so it still ends up inside this StreckeDetail element.
            xmlDoc.LastChild.AppendChild(xmlItem);
            // Leitbild is written as a named wrapper element so that
            // DeserializeStreckeDetailAssociations can find it by name and read the reference from
            // its first child.
            if (entity.Leitbild != null)
            {
                var xmlLeitbildRef = xmlDoc.CreateElement("Leitbild");
                xmlItem.AppendChild(xmlLeitbildRef);
                // SerializeAssociation fills the wrapper. The first node it writes there must be
                // something DeserializeAssociation<LeitbildKatalog> can read back.
                this.SerializeAssociation(xmlDoc, xmlLeitbildRef, entity.Leitbild);
            }
        }
    }
}
