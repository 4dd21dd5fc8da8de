/*
 * Converts survey records (AufnahmeInfo with its parts AufnahmeDetails and AufnahmePersonen, and
 * Befischung) to and from XML elements, with one attribute per scalar property. Serializers always
 * write required values and write optional values only when they are non-null, and deserializers
 * mirror this with HasAttribute checks, so an absent attribute comes back as null. A one-to-one
 * child is nested as a wrapper element of the same name holding the child's own element. A
 * collection becomes a wrapper holding one element per item. Each deserialized entity is attached
 * to m_provider before its children are read, and the blob reader or writer is only passed on to
 * the nested calls.
 */
using Dralatia.FDA.Common.ObjectModel;
using System;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Builds one AufnahmeDetails element and appends it under xmlNode. Inside
        /// SerializeAufnahmeInfo, xmlNode is itself a wrapper named AufnahmeDetails, so the result
        /// is nested two levels deep, which is the shape the reader expects when it takes the
        /// wrapper's FirstChild.
        /// </summary>
        private void SerializeAufnahmeDetails(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeDetails entity, IBlobWriter blobWriter)
        {
            // The element name must match the name the matching deserializer looks for, because
            // readers locate entities by element name.
            XmlElement xmlElement = xmlDoc.CreateElement("AufnahmeDetails");
            xmlElement.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
            // Nullable values are tested with HasValue and reference values with a null check.
            // Either way a missing value leaves the attribute out entirely rather than writing an
            // empty string, which is what lets the reader's HasAttribute test restore null.
            if (entity.IdMaxWassertiefe.HasValue)
              xmlElement.SetAttribute("IdMaxWassertiefe", this.ConvertToString(entity.IdMaxWassertiefe));
            if (entity.Niederschlag != null)
              xmlElement.SetAttribute("Niederschlag", this.ConvertToString(entity.Niederschlag));
            if (entity.Windstaerke != null)
              xmlElement.SetAttribute("Windstaerke", this.ConvertToString(entity.Windstaerke));
            // BerichtGesendet is written unconditionally, like IdAufnahme, Berechnet, Bewertet,
            // BewertetEFI, DSKontrolliert, Datenschutz and BerichtNeuerstellen further down. A
            // reader must therefore find these attributes on every AufnahmeDetails element this
            // method produced.
            xmlElement.SetAttribute("BerichtGesendet", this.ConvertToString(entity.BerichtGesendet));
            if (entity.Bewoelkung != null)
              xmlElement.SetAttribute("Bewoelkung", this.ConvertToString(entity.Bewoelkung));
            if (entity.FRevier != null)
              xmlElement.SetAttribute("FRevier", this.ConvertToString(entity.FRevier));
            if (entity.ShannonWiener.HasValue)
              xmlElement.SetAttribute("ShannonWiener", this.ConvertToString(entity.ShannonWiener));
            if (entity.Verein != null)
              xmlElement.SetAttribute("Verein", this.ConvertToString(entity.Verein));
            if (entity.IdMittlWassertiefe.HasValue)
              xmlElement.SetAttribute("IdMittlWassertiefe", this.ConvertToString(entity.IdMittlWassertiefe));
            if (entity.IdTruebung.HasValue)
              xmlElement.SetAttribute("IdTruebung", this.ConvertToString(entity.IdTruebung));
            if (entity.JahrNeuVerpachtung != null)
              xmlElement.SetAttribute("JahrNeuVerpachtung", this.ConvertToString(entity.JahrNeuVerpachtung));
            if (entity.IdAktFischRegion.HasValue)
              xmlElement.SetAttribute("IdAktFischRegion", this.ConvertToString(entity.IdAktFischRegion));
            if (entity.AktBreite.HasValue)
              xmlElement.SetAttribute("AktBreite", this.ConvertToString(entity.AktBreite));
            if (entity.AktFischRegBem != null)
              xmlElement.SetAttribute("AktFischRegBem", this.ConvertToString(entity.AktFischRegBem));
            if (entity.WeitergabeFDB.HasValue)
              xmlElement.SetAttribute("WeitergabeFDB", this.ConvertToString(entity.WeitergabeFDB));
            if (entity.BenetzteBreite.HasValue)
              xmlElement.SetAttribute("BenetzteBreite", this.ConvertToString(entity.BenetzteBreite));
            if (entity.Sichttiefe.HasValue)
              xmlElement.SetAttribute("Sichttiefe", this.ConvertToString(entity.Sichttiefe));
            if (entity.IdWasserFuehrung != null)
              xmlElement.SetAttribute("IdWasserFuehrung", this.ConvertToString(entity.IdWasserFuehrung));
            if (entity.Aequitaet.HasValue)
              xmlElement.SetAttribute("Aequitaet", this.ConvertToString(entity.Aequitaet));
            if (entity.HyAkBioAbweichung.HasValue)
              xmlElement.SetAttribute("HyAkBioAbweichung", this.ConvertToString(entity.HyAkBioAbweichung));
            if (entity.IdBefischbarkeit.HasValue)
              xmlElement.SetAttribute("IdBefischbarkeit", this.ConvertToString(entity.IdBefischbarkeit));
            if (entity.FRIgesamt.HasValue)
              xmlElement.SetAttribute("FRIgesamt", this.ConvertToString(entity.FRIgesamt));
            if (entity.IdDatenquelle.HasValue)
              xmlElement.SetAttribute("IdDatenquelle", this.ConvertToString(entity.IdDatenquelle));
            if (entity.HyAkBiomasse.HasValue)
              xmlElement.SetAttribute("HyAkBiomasse", this.ConvertToString(entity.HyAkBiomasse));
            if (entity.Bemerkung != null)
              xmlElement.SetAttribute("Bemerkung", this.ConvertToString(entity.Bemerkung));
            xmlElement.SetAttribute("Berechnet", this.ConvertToString(entity.Berechnet));
            if (entity.DiskussionBAWIGF != null)
              xmlElement.SetAttribute("DiskussionBAWIGF", this.ConvertToString(entity.DiskussionBAWIGF));
            xmlElement.SetAttribute("Bewertet", this.ConvertToString(entity.Bewertet));
            if (entity.IdFDAFDBAuftraggeber.HasValue)
              xmlElement.SetAttribute("IdFDAFDBAuftraggeber", this.ConvertToString(entity.IdFDAFDBAuftraggeber));
            xmlElement.SetAttribute("BewertetEFI", this.ConvertToString(entity.BewertetEFI));
            if (entity.Freigegeben.HasValue)
              xmlElement.SetAttribute("Freigegeben", this.ConvertToString(entity.Freigegeben));
            if (entity.DiskussionBearbeiter != null)
              xmlElement.SetAttribute("DiskussionBearbeiter", this.ConvertToString(entity.DiskussionBearbeiter));
            xmlElement.SetAttribute("DSKontrolliert", this.ConvertToString(entity.DSKontrolliert));
            if (entity.HyAkAbuAbweichung.HasValue)
              xmlElement.SetAttribute("HyAkAbuAbweichung", this.ConvertToString(entity.HyAkAbuAbweichung));
            if (entity.KommentarSchaetzung != null)
              xmlElement.SetAttribute("KommentarSchaetzung", this.ConvertToString(entity.KommentarSchaetzung));
            xmlElement.SetAttribute("Datenschutz", this.ConvertToString(entity.Datenschutz));
            if (entity.WRRLGesamt.HasValue)
              xmlElement.SetAttribute("WRRLGesamt", this.ConvertToString(entity.WRRLGesamt));
            if (entity.HyAkAbundanz.HasValue)
              xmlElement.SetAttribute("HyAkAbundanz", this.ConvertToString(entity.HyAkAbundanz));
            if (entity.WRRLPhytoBenthos.HasValue)
              xmlElement.SetAttribute("WRRLPhytoBenthos", this.ConvertToString(entity.WRRLPhytoBenthos));
            if (entity.SchaetzungZustand.HasValue)
              xmlElement.SetAttribute("SchaetzungZustand", this.ConvertToString(entity.SchaetzungZustand));
            if (entity.WRRLMakroZooBenthos.HasValue)
              xmlElement.SetAttribute("WRRLMakroZooBenthos", this.ConvertToString(entity.WRRLMakroZooBenthos));
            if (entity.WRRLChemie.HasValue)
              xmlElement.SetAttribute("WRRLChemie", this.ConvertToString(entity.WRRLChemie));
            if (entity.IdErhebungsGrund.HasValue)
              xmlElement.SetAttribute("IdErhebungsGrund", this.ConvertToString(entity.IdErhebungsGrund));
            if (entity.WRRLMakroPhyten.HasValue)
              xmlElement.SetAttribute("WRRLMakroPhyten", this.ConvertToString(entity.WRRLMakroPhyten));
            if (entity.BemerkungIntern != null)
              xmlElement.SetAttribute("BemerkungIntern", this.ConvertToString(entity.BemerkungIntern));
            if (entity.FIAfinalBegruendung != null)
              xmlElement.SetAttribute("FIAfinalBegruendung", this.ConvertToString(entity.FIAfinalBegruendung));
            xmlElement.SetAttribute("BerichtNeuerstellen", this.ConvertToString(entity.BerichtNeuerstellen));
            if (entity.TransferAG.HasValue)
              xmlElement.SetAttribute("TransferAG", this.ConvertToString(entity.TransferAG));
            if (entity.TransferIGF.HasValue)
              xmlElement.SetAttribute("TransferIGF", this.ConvertToString(entity.TransferIGF));
            if (entity.GZUEV.HasValue)
              xmlElement.SetAttribute("GZUEV", this.ConvertToString(entity.GZUEV));
            // The element is appended only after all attributes are set. The attribute order
            // follows the statement order here, but readers access attributes by name, so
            // reordering these lines changes the text of the XML and not the data.
            xmlNode.AppendChild(xmlElement);
        }
        /// <summary>
        /// Rebuilds an AufnahmeInfo from an element written by SerializeAufnahmeInfo, including its
        /// nested parts and collections, and returns the attached entity.
        /// </summary>
        private AufnahmeInfo DeserializeAufnahmeInfo(XmlElement xmlElement, IBlobReader blobReader)
        {
            AufnahmeInfo entity = new AufnahmeInfo();
            // Required attributes are read with GetAttribute and no presence check. If one is
            // missing, GetAttribute returns an empty string, and that string is handed to
            // ConvertTo as is.
            entity.IdAufnahme = (int)this.ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            entity.IdStrecke = (int)this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            entity.Datum = (DateTime)this.ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
            // Optional attributes are read only when present. When one is absent, the property
            // keeps the value the new entity was constructed with. For example, an element without
            // Turnus leaves Turnus unset, matching a serializer that skipped a null Turnus.
            if (xmlElement.HasAttribute("Turnus"))
              entity.Turnus = (string)this.ConvertTo(xmlElement.GetAttribute("Turnus"), typeof(string));
            if (xmlElement.HasAttribute("Probennummer"))
              entity.Probennummer = (string)this.ConvertTo(xmlElement.GetAttribute("Probennummer"), typeof(string));
            entity.IdUrheber = (int)this.ConvertTo(xmlElement.GetAttribute("IdUrheber"), typeof(int));
            // ConvertTo returns object, so the result is unboxed to the exact type (byte here)
            // before being wrapped in the nullable. The target type passed to ConvertTo must
            // therefore match the cast.
            if (xmlElement.HasAttribute("IdErhebungsTyp"))
              entity.IdErhebungsTyp = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("IdErhebungsTyp"), typeof(byte)));
            if (xmlElement.HasAttribute("WRRLFiOekFunkt"))
              entity.WRRLFiOekFunkt = new float?((float)this.ConvertTo(xmlElement.GetAttribute("WRRLFiOekFunkt"), typeof(float)));
            if (xmlElement.HasAttribute("FIAfinal"))
              entity.FIAfinal = new float?((float)this.ConvertTo(xmlElement.GetAttribute("FIAfinal"), typeof(float)));
            if (xmlElement.HasAttribute("Qualitativ"))
              entity.Qualitativ = new bool?((bool)this.ConvertTo(xmlElement.GetAttribute("Qualitativ"), typeof(bool)));
            if (xmlElement.HasAttribute("IdAnzeigebild"))
              entity.IdAnzeigebild = new int?((int)this.ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int)));
            // Timestamp is always written by SerializeAufnahmeInfo, so it is read here without a
            // presence check.
            entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // The entity is attached with all scalar values set but before any child entity or
            // collection item is assigned. Children below are linked to an entity that the
            // provider already holds.
            this.m_provider.AttachEntity<AufnahmeInfo>(entity, false);
            // The foreach casts every child node to XmlElement, so the element's children must all
            // be elements. Child names that match none of the branches are skipped silently.
            foreach (XmlElement xmlElement1 in xmlElement.ChildNodes)
            {
              // Names are compared ordinally and ignoring case, so an AufnahmePersonen wrapper
              // spelled in any casing is accepted.
              if (string.Compare(xmlElement1.Name, "AufnahmePersonen", StringComparison.OrdinalIgnoreCase) == 0)
              {
                // The wrapper's first child is taken as the entity element, mirroring
                // SerializeAufnahmeInfo, which creates the wrapper and lets the child serializer
                // append its own element inside it. Any other children of the wrapper are ignored.
                AufnahmePersonen aufnahmePersonen = this.DeserializeAufnahmePersonen((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.AufnahmePersonen = aufnahmePersonen;
              }
              else if (string.Compare(xmlElement1.Name, "AufnahmeChemie", StringComparison.OrdinalIgnoreCase) == 0)
              {
                AufnahmeChemie aufnahmeChemie = this.DeserializeAufnahmeChemie((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.AufnahmeChemie = aufnahmeChemie;
              }
              else if (string.Compare(xmlElement1.Name, "AufnahmeDetails", StringComparison.OrdinalIgnoreCase) == 0)
              {
                AufnahmeDetails aufnahmeDetails = this.DeserializeAufnahmeDetails((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.AufnahmeDetails = aufnahmeDetails;
              }
              else if (string.Compare(xmlElement1.Name, "Oekomporphologie", StringComparison.OrdinalIgnoreCase) == 0)
              {
                Oekomporphologie oekomporphologie = this.DeserializeOekomporphologie((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.Oekomporphologie = oekomporphologie;
              }
              else if (string.Compare(xmlElement1.Name, "HabitatSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                // Each child of the HabitatSet wrapper is one Habitat element. The items are added
                // in document order, which is the order the serializer enumerated them.
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  Habitat habitat = this.DeserializeHabitat(xmlElement2, blobReader);
                  entity.HabitatSet.Add(habitat);
                }
                // After the items are added, the HabitatSet navigation property is marked as
                // loaded. The serializer omits a wrapper for an empty collection, so an empty
                // HabitatSet never reaches this branch and is not marked loaded here.
                entity.GetNavigationProperty("HabitatSet").IsLoaded = true;
              }
              else if (string.Compare(xmlElement1.Name, "BewAltersstrukturSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  BewAltersstruktur bewAltersstruktur = this.DeserializeBewAltersstruktur(xmlElement2, blobReader);
                  entity.BewAltersstrukturSet.Add(bewAltersstruktur);
                }
                entity.GetNavigationProperty("BewAltersstrukturSet").IsLoaded = true;
              }
              else if (string.Compare(xmlElement1.Name, "AufnahmeAnhangSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  AufnahmeAnhang aufnahmeAnhang = this.DeserializeAufnahmeAnhang(xmlElement2, blobReader);
                  entity.AufnahmeAnhangSet.Add(aufnahmeAnhang);
                }
                entity.GetNavigationProperty("AufnahmeAnhangSet").IsLoaded = true;
              }
              else if (string.Compare(xmlElement1.Name, "BildOrderSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  AufnahmeBildOrder aufnahmeBildOrder = this.DeserializeAufnahmeBildOrder(xmlElement2, blobReader);
                  entity.BildOrderSet.Add(aufnahmeBildOrder);
                }
                entity.GetNavigationProperty("BildOrderSet").IsLoaded = true;
              }
            }
            return entity;
        }
        /// <summary>
        /// Writes an AufnahmeInfo as one element under xmlNode, followed by nested wrappers for
        /// each non-null part and each non-empty collection.
        /// </summary>
        private void SerializeAufnahmeInfo(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeInfo entity, IBlobWriter blobWriter)
        {
            // The attribute handling mirrors DeserializeAufnahmeInfo exactly. Required values
            // (IdAufnahme, IdStrecke, Datum, IdUrheber, Timestamp) are always written, and the
            // others only when present.
            XmlElement xmlElement = xmlDoc.CreateElement("AufnahmeInfo");
            xmlElement.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
            xmlElement.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            xmlElement.SetAttribute("Datum", this.ConvertToString(entity.Datum));
            if (entity.Turnus != null)
              xmlElement.SetAttribute("Turnus", this.ConvertToString(entity.Turnus));
            if (entity.Probennummer != null)
              xmlElement.SetAttribute("Probennummer", this.ConvertToString(entity.Probennummer));
            xmlElement.SetAttribute("IdUrheber", this.ConvertToString(entity.IdUrheber));
            if (entity.IdErhebungsTyp.HasValue)
              xmlElement.SetAttribute("IdErhebungsTyp", this.ConvertToString(entity.IdErhebungsTyp));
            if (entity.WRRLFiOekFunkt.HasValue)
              xmlElement.SetAttribute("WRRLFiOekFunkt", this.ConvertToString(entity.WRRLFiOekFunkt));
            if (entity.FIAfinal.HasValue)
              xmlElement.SetAttribute("FIAfinal", this.ConvertToString(entity.FIAfinal));
            if (entity.Qualitativ.HasValue)
              xmlElement.SetAttribute("Qualitativ", this.ConvertToString(entity.Qualitativ));
            if (entity.IdAnzeigebild.HasValue)
              xmlElement.SetAttribute("IdAnzeigebild", this.ConvertToString(entity.IdAnzeigebild));
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            // The AufnahmeInfo element is attached to the tree before its children are built. The
            // child wrappers are appended to this element, so they end up inside it regardless of
            // the order.
            xmlNode.AppendChild(xmlElement);
            // A one-to-one part is written only when it is non-null. On reading, a missing wrapper
            // simply means that branch is never taken and the property stays at its default.
            if (entity.AufnahmePersonen != null)
            {
              // The wrapper gets the same name as the child element, giving AufnahmePersonen
              // inside AufnahmePersonen. The reader depends on this by skipping the outer level
              // through FirstChild.
              XmlElement xmlElement1 = xmlDoc.CreateElement("AufnahmePersonen");
              xmlElement.AppendChild(xmlElement1);
              // The child serializer receives the wrapper as its parent node and appends its own
              // element there.
              this.SerializeAufnahmePersonen(xmlDoc, xmlElement1, entity.AufnahmePersonen, blobWriter);
            }
            if (entity.AufnahmeChemie != null)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("AufnahmeChemie");
              xmlElement.AppendChild(xmlElement1);
              this.SerializeAufnahmeChemie(xmlDoc, xmlElement1, entity.AufnahmeChemie, blobWriter);
            }
            if (entity.AufnahmeDetails != null)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("AufnahmeDetails");
              xmlElement.AppendChild(xmlElement1);
              this.SerializeAufnahmeDetails(xmlDoc, xmlElement1, entity.AufnahmeDetails, blobWriter);
            }
            if (entity.Oekomporphologie != null)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("Oekomporphologie");
              xmlElement.AppendChild(xmlElement1);
              this.SerializeOekomporphologie(xmlDoc, xmlElement1, entity.Oekomporphologie, blobWriter);
            }
            // A collection wrapper is created only when the collection has at least one item. For
            // example, zero Habitat items produce no HabitatSet element at all, while two items
            // produce one HabitatSet holding two Habitat elements.
            if (entity.HabitatSet.Count > 0)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("HabitatSet");
              xmlElement.AppendChild(xmlElement1);
              foreach (Habitat habitat in entity.HabitatSet)
                this.SerializeHabitat(xmlDoc, xmlElement1, habitat, blobWriter);
            }
            if (entity.BewAltersstrukturSet.Count > 0)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("BewAltersstrukturSet");
              xmlElement.AppendChild(xmlElement1);
              foreach (BewAltersstruktur bewAltersstruktur in entity.BewAltersstrukturSet)
                this.SerializeBewAltersstruktur(xmlDoc, xmlElement1, bewAltersstruktur, blobWriter);
            }
            if (entity.AufnahmeAnhangSet.Count > 0)
            {
              XmlElement xmlElement1 = xmlDoc.CreateElement("AufnahmeAnhangSet");
              xmlElement.AppendChild(xmlElement1);
              foreach (AufnahmeAnhang aufnahmeAnhang in entity.AufnahmeAnhangSet)
                this.SerializeAufnahmeAnhang(xmlDoc, xmlElement1, aufnahmeAnhang, blobWriter);
            }
            // This is the same rule as for the other collections, written as an early return. With
            // BildOrderSet.Count equal to 0, the method ends here and nothing follows the
            // AufnahmeAnhangSet wrapper.
            if (entity.BildOrderSet.Count <= 0)
              return;
            XmlElement xmlElement2 = xmlDoc.CreateElement("BildOrderSet");
            xmlElement.AppendChild(xmlElement2);
            foreach (AufnahmeBildOrder aufnahmeBildOrder in entity.BildOrderSet)
              this.SerializeAufnahmeBildOrder(xmlDoc, xmlElement2, aufnahmeBildOrder, blobWriter);
        }
        /// <summary>
        /// Reads the element that SerializeAufnahmePersonen creates. Inside an AufnahmeInfo, this
        /// is the first child of the AufnahmePersonen wrapper.
        /// </summary>
        private AufnahmePersonen DeserializeAufnahmePersonen(XmlElement xmlElement, IBlobReader blobReader)
        {
            AufnahmePersonen entity = new AufnahmePersonen();
            entity.IdAufnahme = (int)this.ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            if (xmlElement.HasAttribute("IdAuftraggeber"))
              entity.IdAuftraggeber = new int?((int)this.ConvertTo(xmlElement.GetAttribute("IdAuftraggeber"), typeof(int)));
            if (xmlElement.HasAttribute("IdProjektBearbeiter"))
              entity.IdProjektBearbeiter = new int?((int)this.ConvertTo(xmlElement.GetAttribute("IdProjektBearbeiter"), typeof(int)));
            if (xmlElement.HasAttribute("IdFBerechtigter"))
              entity.IdFBerechtigter = new int?((int)this.ConvertTo(xmlElement.GetAttribute("IdFBerechtigter"), typeof(int)));
            if (xmlElement.HasAttribute("IdFAusuebungsBer"))
              entity.IdFAusuebungsBer = new int?((int)this.ConvertTo(xmlElement.GetAttribute("IdFAusuebungsBer"), typeof(int)));
            // This entity has no children in the XML, so attaching it is the last step before it
            // is returned to the caller, which assigns it to the parent.
            this.m_provider.AttachEntity<AufnahmePersonen>(entity, false);
            return entity;
        }
        /// <summary>
        /// IdAufnahme is always written, and the four optional person IDs only when they have
        /// values. This matches the HasAttribute checks in DeserializeAufnahmePersonen.
        /// </summary>
        private void SerializeAufnahmePersonen(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmePersonen entity, IBlobWriter blobWriter)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("AufnahmePersonen");
            xmlElement.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
            if (entity.IdAuftraggeber.HasValue)
              xmlElement.SetAttribute("IdAuftraggeber", this.ConvertToString(entity.IdAuftraggeber));
            if (entity.IdProjektBearbeiter.HasValue)
              xmlElement.SetAttribute("IdProjektBearbeiter", this.ConvertToString(entity.IdProjektBearbeiter));
            if (entity.IdFBerechtigter.HasValue)
              xmlElement.SetAttribute("IdFBerechtigter", this.ConvertToString(entity.IdFBerechtigter));
            if (entity.IdFAusuebungsBer.HasValue)
              xmlElement.SetAttribute("IdFAusuebungsBer", this.ConvertToString(entity.IdFAusuebungsBer));
            xmlNode.AppendChild(xmlElement);
        }
        /// <summary>
        /// Rebuilds a Befischung from its element. The method reads scalars first, attaches the
        /// entity, and then reads its three optional detail parts and two collections from the
        /// wrapper children.
        /// </summary>
        private Befischung DeserializeBefischung(XmlElement xmlElement, IBlobReader blobReader)
        {
            Befischung entity = new Befischung();
            entity.IdBefischung = (int)this.ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
            entity.IdHabitattyp = (int)this.ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(int));
            entity.IdAufnahme = (int)this.ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            // IdMethode and Durchgaenge are required byte values. ConvertTo must produce a boxed
            // byte, because the unboxing cast fails on any other boxed numeric type.
            entity.IdMethode = (byte)this.ConvertTo(xmlElement.GetAttribute("IdMethode"), typeof(byte));
            entity.Durchgaenge = (byte)this.ConvertTo(xmlElement.GetAttribute("Durchgaenge"), typeof(byte));
            if (xmlElement.HasAttribute("Streifen"))
              entity.Streifen = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("Streifen"), typeof(byte)));
            if (xmlElement.HasAttribute("StrLaenge"))
              entity.StrLaenge = new float?((float)this.ConvertTo(xmlElement.GetAttribute("StrLaenge"), typeof(float)));
            if (xmlElement.HasAttribute("StrBreite"))
              entity.StrBreite = new float?((float)this.ConvertTo(xmlElement.GetAttribute("StrBreite"), typeof(float)));
            if (xmlElement.HasAttribute("StrBenetzteBreite"))
              entity.StrBenetzteBreite = new float?((float)this.ConvertTo(xmlElement.GetAttribute("StrBenetzteBreite"), typeof(float)));
            if (xmlElement.HasAttribute("StrAbstandUfer"))
              entity.StrAbstandUfer = new float?((float)this.ConvertTo(xmlElement.GetAttribute("StrAbstandUfer"), typeof(float)));
            // The flags Berechnet, FangNull, Nachtbefischung and FDkontrolliert are required, so
            // they are read without a presence check. Unlike the nullable optional fields, they
            // cannot be left unset.
            entity.Berechnet = (bool)this.ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
            entity.FangNull = (bool)this.ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));
            entity.Nachtbefischung = (bool)this.ConvertTo(xmlElement.GetAttribute("Nachtbefischung"), typeof(bool));
            if (xmlElement.HasAttribute("Diversitaet"))
              entity.Diversitaet = new float?((float)this.ConvertTo(xmlElement.GetAttribute("Diversitaet"), typeof(float)));
            if (xmlElement.HasAttribute("Aequitaet"))
              entity.Aequitaet = new float?((float)this.ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(float)));
            if (xmlElement.HasAttribute("UnitEffort"))
              entity.UnitEffort = new float?((float)this.ConvertTo(xmlElement.GetAttribute("UnitEffort"), typeof(float)));
            if (xmlElement.HasAttribute("IdStrukturguete"))
              entity.IdStrukturguete = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("IdStrukturguete"), typeof(byte)));
            if (xmlElement.HasAttribute("HabitatKolk"))
              entity.HabitatKolk = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("HabitatKolk"), typeof(byte)));
            if (xmlElement.HasAttribute("HabitatFurt"))
              entity.HabitatFurt = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("HabitatFurt"), typeof(byte)));
            if (xmlElement.HasAttribute("HabitatRinner"))
              entity.HabitatRinner = new byte?((byte)this.ConvertTo(xmlElement.GetAttribute("HabitatRinner"), typeof(byte)));
            if (xmlElement.HasAttribute("Bemerkung"))
              entity.Bemerkung = (string)this.ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            entity.FDkontrolliert = (bool)this.ConvertTo(xmlElement.GetAttribute("FDkontrolliert"), typeof(bool));
            if (xmlElement.HasAttribute("FDFehler"))
              entity.FDFehler = (string)this.ConvertTo(xmlElement.GetAttribute("FDFehler"), typeof(string));
            entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // As in DeserializeAufnahmeInfo, the entity is attached before its detail parts and
            // collection items are deserialized and linked to it.
            this.m_provider.AttachEntity<Befischung>(entity, false);
            // Every child node must be an element for the cast in this foreach to succeed.
            // Unrecognised names fall through all branches and are ignored.
            foreach (XmlElement xmlElement1 in xmlElement.ChildNodes)
            {
              if (string.Compare(xmlElement1.Name, "AndereMethodenDetails", StringComparison.OrdinalIgnoreCase) == 0)
              {
                // Only the wrapper's first child is read. The AndereMethodenDetails wrapper is
                // expected to hold exactly the element its serializer appended.
                AndereMethodenDetails methodenDetails = this.DeserializeAndereMethodenDetails((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.AndereMethodenDetails = methodenDetails;
              }
              else if (string.Compare(xmlElement1.Name, "EBefischungDetails", StringComparison.OrdinalIgnoreCase) == 0)
              {
                EBefischungDetails befischungDetails = this.DeserializeEBefischungDetails((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.EBefischungDetails = befischungDetails;
              }
              else if (string.Compare(xmlElement1.Name, "NetzBefischungDetails", StringComparison.OrdinalIgnoreCase) == 0)
              {
                NetzBefischungDetails befischungDetails = this.DeserializeNetzBefischungDetails((XmlElement) xmlElement1.FirstChild, blobReader);
                entity.NetzBefischungDetails = befischungDetails;
              }
              else if (string.Compare(xmlElement1.Name, "DurchgangSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                // The collection name BeifaengSet differs in spelling from the item type Beifang.
                // Each branch matches on the wrapper name as spelled here, so the writer must use
                // the same spelling.
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  Durchgang durchgang = this.DeserializeDurchgang(xmlElement2, blobReader);
                  entity.DurchgangSet.Add(durchgang);
                }
                // The DurchgangSet navigation property is flagged as loaded only when a
                // DurchgangSet wrapper was present in the input.
                entity.GetNavigationProperty("DurchgangSet").IsLoaded = true;
              }
              else if (string.Compare(xmlElement1.Name, "BeifaengSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes)
                {
                  Beifang beifang = this.DeserializeBeifang(xmlElement2, blobReader);
                  entity.BeifaengSet.Add(beifang);
                }
                entity.GetNavigationProperty("BeifaengSet").IsLoaded = true;
              }
            }
            // The returned entity is already attached, and its children were linked to it during
            // the loop above.
            return entity;
        }
    }
}
