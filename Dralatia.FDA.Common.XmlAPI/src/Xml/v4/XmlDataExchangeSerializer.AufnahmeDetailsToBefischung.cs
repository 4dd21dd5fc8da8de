/*
 * Converts AufnahmeInfo, AufnahmeDetails, AufnahmePersonen and Befischung entities to and from
 * XmlElement trees as part of the partial XmlDataExchangeSerializer. Each Serialize method builds
 * one element named after the entity, writes its scalar properties as attributes, and appends the
 * element to the node it is given. Optional values are written only when set, so the matching
 * Deserialize methods can use HasAttribute to leave those properties unset. Deserialize methods
 * read the attributes first and then call m_provider.AttachEntity before reading any child
 * elements. Child elements are dispatched by name to the matching Deserialize methods, and
 * collection navigation properties are marked loaded. Related entities are nested in wrapper
 * elements named after the property, and single-entity wrappers hold the entity element as their
 * first child.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Writes one AufnahmeDetails element under xmlNode. Nullable value properties are tested
        /// with HasValue and reference-typed ones with != null. Either way, an unset value produces
        /// no attribute at all rather than an empty one. The properties with no check are always
        /// written: IdAufnahme, BerichtGesendet, Berechnet, Bewertet, BewertetEFI, DSKontrolliert,
        /// Datenschutz and BerichtNeuerstellen. blobWriter is accepted but not used here.
        /// </summary>
        void SerializeAufnahmeDetails(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeDetails entity, IBlobWriter blobWriter)
        {
            XmlElement xmlEntityElem = xmlDoc.CreateElement("AufnahmeDetails");
            // IdAufnahme carries no check, so every AufnahmeDetails element produced here holds
            // it.
            xmlEntityElem.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));

            // Leaving out the attribute is what signals null. The Deserialize methods here check
            // HasAttribute for optional values, and GetAttribute would otherwise hand an empty
            // string to ConvertTo.
            if (entity.IdMaxWassertiefe.HasValue)
                xmlEntityElem.SetAttribute("IdMaxWassertiefe", ConvertToString(entity.IdMaxWassertiefe));
            if (entity.Niederschlag != null)
                xmlEntityElem.SetAttribute("Niederschlag", ConvertToString(entity.Niederschlag));
            if (entity.Windstaerke != null)
                xmlEntityElem.SetAttribute("Windstaerke", ConvertToString(entity.Windstaerke));
            // BerichtGesendet is one of the unconditional attributes. It is written whatever its
            // value is, so a reader can treat it as required.
            xmlEntityElem.SetAttribute("BerichtGesendet", ConvertToString(entity.BerichtGesendet));
            if (entity.Bewoelkung != null)
                xmlEntityElem.SetAttribute("Bewoelkung", ConvertToString(entity.Bewoelkung));
            if (entity.FRevier != null)
                xmlEntityElem.SetAttribute("FRevier", ConvertToString(entity.FRevier));
            if (entity.ShannonWiener.HasValue)
                xmlEntityElem.SetAttribute("ShannonWiener", ConvertToString(entity.ShannonWiener));
            if (entity.Verein != null)
                xmlEntityElem.SetAttribute("Verein", ConvertToString(entity.Verein));
            if (entity.IdMittlWassertiefe.HasValue)
                xmlEntityElem.SetAttribute("IdMittlWassertiefe", ConvertToString(entity.IdMittlWassertiefe));
            if (entity.IdTruebung.HasValue)
                xmlEntityElem.SetAttribute("IdTruebung", ConvertToString(entity.IdTruebung));
            if (entity.JahrNeuVerpachtung != null)
                xmlEntityElem.SetAttribute("JahrNeuVerpachtung", ConvertToString(entity.JahrNeuVerpachtung));
            if (entity.IdAktFischRegion.HasValue)
                xmlEntityElem.SetAttribute("IdAktFischRegion", ConvertToString(entity.IdAktFischRegion));
            if (entity.AktBreite.HasValue)
                xmlEntityElem.SetAttribute("AktBreite", ConvertToString(entity.AktBreite));
            if (entity.AktFischRegBem != null)
                xmlEntityElem.SetAttribute("AktFischRegBem", ConvertToString(entity.AktFischRegBem));
            if (entity.WeitergabeFDB.HasValue)
                xmlEntityElem.SetAttribute("WeitergabeFDB", ConvertToString(entity.WeitergabeFDB));
            if (entity.BenetzteBreite.HasValue)
                xmlEntityElem.SetAttribute("BenetzteBreite", ConvertToString(entity.BenetzteBreite));
            if (entity.Sichttiefe.HasValue)
                xmlEntityElem.SetAttribute("Sichttiefe", ConvertToString(entity.Sichttiefe));
            if (entity.IdWasserFuehrung != null)
                xmlEntityElem.SetAttribute("IdWasserFuehrung", ConvertToString(entity.IdWasserFuehrung));
            if (entity.Aequitaet.HasValue)
                xmlEntityElem.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
            if (entity.HyAkBioAbweichung.HasValue)
                xmlEntityElem.SetAttribute("HyAkBioAbweichung", ConvertToString(entity.HyAkBioAbweichung));
            if (entity.IdBefischbarkeit.HasValue)
                xmlEntityElem.SetAttribute("IdBefischbarkeit", ConvertToString(entity.IdBefischbarkeit));
            if (entity.FRIgesamt.HasValue)
                xmlEntityElem.SetAttribute("FRIgesamt", ConvertToString(entity.FRIgesamt));
            if (entity.IdDatenquelle.HasValue)
                xmlEntityElem.SetAttribute("IdDatenquelle", ConvertToString(entity.IdDatenquelle));
            if (entity.HyAkBiomasse.HasValue)
                xmlEntityElem.SetAttribute("HyAkBiomasse", ConvertToString(entity.HyAkBiomasse));
            if (entity.Bemerkung != null)
                xmlEntityElem.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            // Berechnet, Bewertet, BewertetEFI, DSKontrolliert, Datenschutz and
            // BerichtNeuerstellen are written in between the optional attributes without checks.
            // Readers look attributes up by name, so their position among the others has no
            // effect.
            xmlEntityElem.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
            if (entity.DiskussionBAWIGF != null)
                xmlEntityElem.SetAttribute("DiskussionBAWIGF", ConvertToString(entity.DiskussionBAWIGF));
            xmlEntityElem.SetAttribute("Bewertet", ConvertToString(entity.Bewertet));
            if (entity.IdFDAFDBAuftraggeber.HasValue)
                xmlEntityElem.SetAttribute("IdFDAFDBAuftraggeber", ConvertToString(entity.IdFDAFDBAuftraggeber));
            xmlEntityElem.SetAttribute("BewertetEFI", ConvertToString(entity.BewertetEFI));
            if (entity.Freigegeben.HasValue)
                xmlEntityElem.SetAttribute("Freigegeben", ConvertToString(entity.Freigegeben));
            if (entity.DiskussionBearbeiter != null)
                xmlEntityElem.SetAttribute("DiskussionBearbeiter", ConvertToString(entity.DiskussionBearbeiter));
            xmlEntityElem.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            if (entity.HyAkAbuAbweichung.HasValue)
                xmlEntityElem.SetAttribute("HyAkAbuAbweichung", ConvertToString(entity.HyAkAbuAbweichung));
            if (entity.KommentarSchaetzung != null)
                xmlEntityElem.SetAttribute("KommentarSchaetzung", ConvertToString(entity.KommentarSchaetzung));
            xmlEntityElem.SetAttribute("Datenschutz", ConvertToString(entity.Datenschutz));
            if (entity.WRRLGesamt.HasValue)
                xmlEntityElem.SetAttribute("WRRLGesamt", ConvertToString(entity.WRRLGesamt));
            if (entity.HyAkAbundanz.HasValue)
                xmlEntityElem.SetAttribute("HyAkAbundanz", ConvertToString(entity.HyAkAbundanz));
            if (entity.WRRLPhytoBenthos.HasValue)
                xmlEntityElem.SetAttribute("WRRLPhytoBenthos", ConvertToString(entity.WRRLPhytoBenthos));
            if (entity.SchaetzungZustand.HasValue)
                xmlEntityElem.SetAttribute("SchaetzungZustand", ConvertToString(entity.SchaetzungZustand));
            if (entity.WRRLMakroZooBenthos.HasValue)
                xmlEntityElem.SetAttribute("WRRLMakroZooBenthos", ConvertToString(entity.WRRLMakroZooBenthos));
            if (entity.WRRLChemie.HasValue)
                xmlEntityElem.SetAttribute("WRRLChemie", ConvertToString(entity.WRRLChemie));
            if (entity.IdErhebungsGrund.HasValue)
                xmlEntityElem.SetAttribute("IdErhebungsGrund", ConvertToString(entity.IdErhebungsGrund));
            if (entity.WRRLMakroPhyten.HasValue)
                xmlEntityElem.SetAttribute("WRRLMakroPhyten", ConvertToString(entity.WRRLMakroPhyten));
            if (entity.BemerkungIntern != null)
                xmlEntityElem.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            if (entity.FIAfinalBegruendung != null)
                xmlEntityElem.SetAttribute("FIAfinalBegruendung", ConvertToString(entity.FIAfinalBegruendung));
            xmlEntityElem.SetAttribute("BerichtNeuerstellen", ConvertToString(entity.BerichtNeuerstellen));
            if (entity.TransferAG.HasValue)
                xmlEntityElem.SetAttribute("TransferAG", ConvertToString(entity.TransferAG));
            if (entity.TransferIGF.HasValue)
                xmlEntityElem.SetAttribute("TransferIGF", ConvertToString(entity.TransferIGF));


            // Appended only after every attribute is set. When SerializeAufnahmeInfo calls this
            // method, xmlNode is its AufnahmeDetails wrapper. The result is therefore an
            // AufnahmeDetails element nested inside an AufnahmeDetails wrapper, which is why
            // DeserializeAufnahmeInfo reads the wrapper's FirstChild.
            xmlNode.AppendChild(xmlEntityElem);
        }


        /// <summary>
        /// Rebuilds an AufnahmeInfo from the element written by SerializeAufnahmeInfo, together
        /// with whatever related entities its wrapper children hold. IdAufnahme, IdStrecke, Datum,
        /// IdUrheber and Timestamp are read without a HasAttribute check. For a missing attribute,
        /// GetAttribute returns an empty string, and that string goes to ConvertTo as is. The other
        /// scalars are read only when present; for example, an element without Turnus leaves Turnus
        /// as the constructor set it.
        /// </summary>
        AufnahmeInfo DeserializeAufnahmeInfo(XmlElement xmlElement, IBlobReader blobReader)
        {
            AufnahmeInfo result = new AufnahmeInfo();


            result.IdAufnahme = (Int32)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(Int32));
            result.IdStrecke = (Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(Int32));
            result.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
            if (xmlElement.HasAttribute("Turnus"))
                result.Turnus = (String)ConvertTo(xmlElement.GetAttribute("Turnus"), typeof(String));
            if (xmlElement.HasAttribute("Probennummer"))
                result.Probennummer = (String)ConvertTo(xmlElement.GetAttribute("Probennummer"), typeof(String));
            result.IdUrheber = (Int32)ConvertTo(xmlElement.GetAttribute("IdUrheber"), typeof(Int32));
            if (xmlElement.HasAttribute("IdErhebungsTyp"))
                result.IdErhebungsTyp = (Byte?)ConvertTo(xmlElement.GetAttribute("IdErhebungsTyp"), typeof(Byte));
            if (xmlElement.HasAttribute("WRRLFiOekFunkt"))
                result.WRRLFiOekFunkt = (Single?)ConvertTo(xmlElement.GetAttribute("WRRLFiOekFunkt"), typeof(Single));
            if (xmlElement.HasAttribute("FIAfinal"))
                result.FIAfinal = (Single?)ConvertTo(xmlElement.GetAttribute("FIAfinal"), typeof(Single));
            if (xmlElement.HasAttribute("Qualitativ"))
                result.Qualitativ = (Boolean?)ConvertTo(xmlElement.GetAttribute("Qualitativ"), typeof(Boolean));
            if (xmlElement.HasAttribute("IdAnzeigebild"))
                result.IdAnzeigebild = (Int32?)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(Int32));
            // SerializeAufnahmeInfo writes Timestamp without a check, so elements produced there
            // always carry it. The value passes through the string form that ConvertToString and
            // ConvertTo share.
            result.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));

            // Called after the scalar attributes are set and before the loop below adds anything
            // to result's collections or references. Related entities are therefore added only
            // once the entity has been handed to m_provider.
            m_provider.AttachEntity(result, false);

            // Each child node is cast to XmlElement by the foreach, so the children must all be
            // elements. Names are compared case-insensitively, and a child whose name matches no
            // branch is skipped.
            foreach (XmlElement xmlChildElement in xmlElement.ChildNodes)
            {
                // SerializeAufnahmeInfo writes only the Bild of each AufnahmeBildOrder. On
                // reading, a new AufnahmeBildOrder is built for each Bild, with result as its
                // AufnahmeInfo, and then added to BildOrderSet.
                if (String.Compare(xmlChildElement.Name, "BildSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeBild(xmlElementChild, blobReader);
                        var self = new AufnahmeBildOrder { AufnahmeInfo = result, Bild = input };
                        result.BildOrderSet.Add(self);
                    }
                    // Set only after every Bild has been added, and only when a BildSet wrapper
                    // exists. SerializeAufnahmeInfo writes no wrapper for an empty BildOrderSet,
                    // so an empty collection does not get IsLoaded set here.
                    result.GetNavigationProperty("BildOrderSet").IsLoaded = true;
                }
                else if (String.Compare(xmlChildElement.Name, "AufnahmePersonen", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Only the wrapper's first child is read. SerializeAufnahmePersonen and
                    // SerializeAufnahmeDetails each append exactly one element to the wrapper they
                    // are given, so that first child is the entity element.
                    AufnahmePersonen aufnahmePersonen = DeserializeAufnahmePersonen((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.AufnahmePersonen = aufnahmePersonen;
                }
                else if (String.Compare(xmlChildElement.Name, "AufnahmeChemie", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    AufnahmeChemie aufnahmeChemie = DeserializeAufnahmeChemie((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.AufnahmeChemie = aufnahmeChemie;
                }
                else if (String.Compare(xmlChildElement.Name, "AufnahmeDetails", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Pairs with the AufnahmeDetails wrapper in SerializeAufnahmeInfo. The wrapper
                    // and the inner element share a name, and only the outer one is matched by
                    // this loop because the loop walks direct children only.
                    AufnahmeDetails aufnahmeDetails = DeserializeAufnahmeDetails((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.AufnahmeDetails = aufnahmeDetails;
                }
                else if (String.Compare(xmlChildElement.Name, "Oekomporphologie", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Oekomporphologie oekomporphologie = DeserializeOekomporphologie((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.Oekomporphologie = oekomporphologie;
                }
                else if (String.Compare(xmlChildElement.Name, "HabitatSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Unlike BildSet, Habitat entities are added to HabitatSet directly with no
                    // link object. BewAltersstrukturSet and AufnahmeAnhangSet below follow the
                    // same pattern.
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeHabitat(xmlElementChild, blobReader);
                        result.HabitatSet.Add(input);
                    }
                    // As with BildSet, IsLoaded is set only when the wrapper is present, which
                    // means only when HabitatSet was non-empty at serialization.
                    result.GetNavigationProperty("HabitatSet").IsLoaded = true;
                }
                else if (String.Compare(xmlChildElement.Name, "BewAltersstrukturSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeBewAltersstruktur(xmlElementChild, blobReader);
                        result.BewAltersstrukturSet.Add(input);
                    }
                    result.GetNavigationProperty("BewAltersstrukturSet").IsLoaded = true;
                }
                else if (String.Compare(xmlChildElement.Name, "AufnahmeAnhangSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeAufnahmeAnhang(xmlElementChild, blobReader);
                        result.AufnahmeAnhangSet.Add(input);
                    }
                    result.GetNavigationProperty("AufnahmeAnhangSet").IsLoaded = true;
                }
            }
            // Returned with its related entities already attached through the assignments and
            // collection adds above.
            return result;
        }

        /// <summary>
        /// Writes an AufnahmeInfo element with its scalar attributes and then nests a wrapper
        /// element for each related entity or collection that has content. IdAufnahme, IdStrecke,
        /// Datum, IdUrheber and Timestamp are written unconditionally. These are exactly the
        /// attributes that DeserializeAufnahmeInfo reads without HasAttribute.
        /// </summary>
        void SerializeAufnahmeInfo(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeInfo entity, IBlobWriter blobWriter)
        {
            XmlElement xmlEntityElem = xmlDoc.CreateElement("AufnahmeInfo");
            xmlEntityElem.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlEntityElem.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            xmlEntityElem.SetAttribute("Datum", ConvertToString(entity.Datum));
            if (entity.Turnus != null)
                xmlEntityElem.SetAttribute("Turnus", ConvertToString(entity.Turnus));
            if (entity.Probennummer != null)
                xmlEntityElem.SetAttribute("Probennummer", ConvertToString(entity.Probennummer));
            xmlEntityElem.SetAttribute("IdUrheber", ConvertToString(entity.IdUrheber));
            if (entity.IdErhebungsTyp.HasValue)
                xmlEntityElem.SetAttribute("IdErhebungsTyp", ConvertToString(entity.IdErhebungsTyp));
            if (entity.WRRLFiOekFunkt.HasValue)
                xmlEntityElem.SetAttribute("WRRLFiOekFunkt", ConvertToString(entity.WRRLFiOekFunkt));
            if (entity.FIAfinal.HasValue)
                xmlEntityElem.SetAttribute("FIAfinal", ConvertToString(entity.FIAfinal));
            if (entity.Qualitativ.HasValue)
                xmlEntityElem.SetAttribute("Qualitativ", ConvertToString(entity.Qualitativ));
            if (entity.IdAnzeigebild.HasValue)
                xmlEntityElem.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
            xmlEntityElem.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Appending the element before its children are built is sound, because the wrappers
            // below are added to xmlEntityElem itself. They therefore appear in the document under
            // it either way.
            xmlNode.AppendChild(xmlEntityElem);

            // A wrapper is created only for a non-empty collection. For example, an entity with no
            // Bild items and two Habitat items produces a HabitatSet wrapper but no BildSet.
            if (entity.BildOrderSet.Count > 0)
            {
                XmlElement xmlAssociatedSetElem = xmlDoc.CreateElement("BildSet");
                xmlEntityElem.AppendChild(xmlAssociatedSetElem);

                foreach (var associated in entity.BildOrderSet)
                {
                    // Only the Bild of each AufnahmeBildOrder is written. DeserializeAufnahmeInfo
                    // rebuilds the order object from result and that Bild.
                    SerializeBild(xmlDoc, xmlAssociatedSetElem, associated.Bild, blobWriter);
                }
            }

            // A single related entity gets a wrapper only when it is not null. The Serialize call
            // then appends the entity's own element inside the wrapper, and
            // DeserializeAufnahmeInfo reads it back through FirstChild.
            if (entity.AufnahmePersonen != null)
            {
                XmlElement xmlAssociatedElem = xmlDoc.CreateElement("AufnahmePersonen");
                xmlEntityElem.AppendChild(xmlAssociatedElem);
                SerializeAufnahmePersonen(xmlDoc, xmlAssociatedElem, entity.AufnahmePersonen, blobWriter);
            }

            if (entity.AufnahmeChemie != null)
            {
                XmlElement xmlAssociatedElem = xmlDoc.CreateElement("AufnahmeChemie");
                xmlEntityElem.AppendChild(xmlAssociatedElem);
                SerializeAufnahmeChemie(xmlDoc, xmlAssociatedElem, entity.AufnahmeChemie, blobWriter);
            }

            // Produces the nested AufnahmeDetails wrapper and inner element described in
            // SerializeAufnahmeDetails.
            if (entity.AufnahmeDetails != null)
            {
                XmlElement xmlAssociatedElem = xmlDoc.CreateElement("AufnahmeDetails");
                xmlEntityElem.AppendChild(xmlAssociatedElem);
                SerializeAufnahmeDetails(xmlDoc, xmlAssociatedElem, entity.AufnahmeDetails, blobWriter);
            }

            if (entity.Oekomporphologie != null)
            {
                XmlElement xmlAssociatedElem = xmlDoc.CreateElement("Oekomporphologie");
                xmlEntityElem.AppendChild(xmlAssociatedElem);
                SerializeOekomporphologie(xmlDoc, xmlAssociatedElem, entity.Oekomporphologie, blobWriter);
            }


            // The wrappers are written in a fixed order: BildSet, AufnahmePersonen,
            // AufnahmeChemie, AufnahmeDetails, Oekomporphologie, HabitatSet, BewAltersstrukturSet
            // and AufnahmeAnhangSet. DeserializeAufnahmeInfo matches them by name, so it does not
            // depend on this order.
            if (entity.HabitatSet.Count > 0)
            {
                XmlElement xmlAssociatedSetElem = xmlDoc.CreateElement("HabitatSet");
                xmlEntityElem.AppendChild(xmlAssociatedSetElem);

                foreach (var associated in entity.HabitatSet)
                {
                    // Each Habitat is serialized directly into the set wrapper, one element per
                    // item. DeserializeAufnahmeInfo reads each child of the wrapper back as one
                    // Habitat.
                    SerializeHabitat(xmlDoc, xmlAssociatedSetElem, associated, blobWriter);
                }
            }

            if (entity.BewAltersstrukturSet.Count > 0)
            {
                XmlElement xmlAssociatedSetElem = xmlDoc.CreateElement("BewAltersstrukturSet");
                xmlEntityElem.AppendChild(xmlAssociatedSetElem);

                foreach (var associated in entity.BewAltersstrukturSet)
                {
                    SerializeBewAltersstruktur(xmlDoc, xmlAssociatedSetElem, associated, blobWriter);
                }
            }

            if (entity.AufnahmeAnhangSet.Count > 0)
            {
                XmlElement xmlAssociatedSetElem = xmlDoc.CreateElement("AufnahmeAnhangSet");
                xmlEntityElem.AppendChild(xmlAssociatedSetElem);

                foreach (var associated in entity.AufnahmeAnhangSet)
                {
                    SerializeAufnahmeAnhang(xmlDoc, xmlAssociatedSetElem, associated, blobWriter);
                }
            }

        }



        /// <summary>
        /// Reads an AufnahmePersonen element. IdAufnahme is required, and the four Id… references
        /// are set only when their attribute exists, otherwise they keep their constructor value.
        /// The element has no child elements to read, and blobReader is not used.
        /// </summary>
        AufnahmePersonen DeserializeAufnahmePersonen(XmlElement xmlElement, IBlobReader blobReader)
        {
            AufnahmePersonen result = new AufnahmePersonen();

            result.IdAufnahme = (Int32)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(Int32));
            if (xmlElement.HasAttribute("IdAuftraggeber"))
                result.IdAuftraggeber = (Int32?)ConvertTo(xmlElement.GetAttribute("IdAuftraggeber"), typeof(Int32));
            if (xmlElement.HasAttribute("IdProjektBearbeiter"))
                result.IdProjektBearbeiter = (Int32?)ConvertTo(xmlElement.GetAttribute("IdProjektBearbeiter"), typeof(Int32));
            if (xmlElement.HasAttribute("IdFBerechtigter"))
                result.IdFBerechtigter = (Int32?)ConvertTo(xmlElement.GetAttribute("IdFBerechtigter"), typeof(Int32));
            if (xmlElement.HasAttribute("IdFAusuebungsBer"))
                result.IdFAusuebungsBer = (Int32?)ConvertTo(xmlElement.GetAttribute("IdFAusuebungsBer"), typeof(Int32));

            // The entity is attached before it is returned. DeserializeAufnahmeInfo then assigns
            // it to result.AufnahmePersonen.
            m_provider.AttachEntity(result, false);

            return result;
        }

        /// <summary>
        /// Mirror of DeserializeAufnahmePersonen and uses the same attribute names. Each Id… value
        /// that HasValue does not confirm is left out, so reading the element back leaves that
        /// property unset.
        /// </summary>
        void SerializeAufnahmePersonen(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmePersonen entity, IBlobWriter blobWriter)
        {
            XmlElement xmlEntityElem = xmlDoc.CreateElement("AufnahmePersonen");
            xmlEntityElem.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            if (entity.IdAuftraggeber.HasValue)
                xmlEntityElem.SetAttribute("IdAuftraggeber", ConvertToString(entity.IdAuftraggeber));
            if (entity.IdProjektBearbeiter.HasValue)
                xmlEntityElem.SetAttribute("IdProjektBearbeiter", ConvertToString(entity.IdProjektBearbeiter));
            if (entity.IdFBerechtigter.HasValue)
                xmlEntityElem.SetAttribute("IdFBerechtigter", ConvertToString(entity.IdFBerechtigter));
            if (entity.IdFAusuebungsBer.HasValue)
                xmlEntityElem.SetAttribute("IdFAusuebungsBer", ConvertToString(entity.IdFAusuebungsBer));

            xmlNode.AppendChild(xmlEntityElem);
        }

        /// <summary>
        /// Reads a Befischung element and its related entities. IdBefischung, IdHabitattyp,
        /// IdAufnahme, IdMethode, Durchgaenge, Berechnet, FangNull, Nachtbefischung, FDkontrolliert
        /// and Timestamp are read unconditionally, so a missing one reaches ConvertTo as an empty
        /// string. All other scalars are read only when their attribute exists.
        /// </summary>
        Befischung DeserializeBefischung(XmlElement xmlElement, IBlobReader blobReader)
        {
            Befischung result = new Befischung();

            result.IdBefischung = (Int32)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(Int32));
            result.IdHabitattyp = (Int32)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(Int32));
            result.IdAufnahme = (Int32)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(Int32));
            // IdMethode and Durchgaenge are converted to Byte and cast to the non-nullable type,
            // which means ConvertTo must return a boxed Byte here.
            result.IdMethode = (Byte)ConvertTo(xmlElement.GetAttribute("IdMethode"), typeof(Byte));
            result.Durchgaenge = (Byte)ConvertTo(xmlElement.GetAttribute("Durchgaenge"), typeof(Byte));
            // Streifen is read the same way as IdMethode but cast to Byte?, so an absent attribute
            // leaves it unset rather than converted.
            if (xmlElement.HasAttribute("Streifen"))
                result.Streifen = (Byte?)ConvertTo(xmlElement.GetAttribute("Streifen"), typeof(Byte));
            if (xmlElement.HasAttribute("StrLaenge"))
                result.StrLaenge = (Single?)ConvertTo(xmlElement.GetAttribute("StrLaenge"), typeof(Single));
            if (xmlElement.HasAttribute("StrBreite"))
                result.StrBreite = (Single?)ConvertTo(xmlElement.GetAttribute("StrBreite"), typeof(Single));
            if (xmlElement.HasAttribute("StrBenetzteBreite"))
                result.StrBenetzteBreite = (Single?)ConvertTo(xmlElement.GetAttribute("StrBenetzteBreite"), typeof(Single));
            if (xmlElement.HasAttribute("StrAbstandUfer"))
                result.StrAbstandUfer = (Single?)ConvertTo(xmlElement.GetAttribute("StrAbstandUfer"), typeof(Single));
            // Berechnet, FangNull and Nachtbefischung are non-nullable Boolean reads, so each must
            // be present and convertible.
            result.Berechnet = (Boolean)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(Boolean));
            result.FangNull = (Boolean)ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(Boolean));
            result.Nachtbefischung = (Boolean)ConvertTo(xmlElement.GetAttribute("Nachtbefischung"), typeof(Boolean));
            if (xmlElement.HasAttribute("Diversitaet"))
                result.Diversitaet = (Single?)ConvertTo(xmlElement.GetAttribute("Diversitaet"), typeof(Single));
            if (xmlElement.HasAttribute("Aequitaet"))
                result.Aequitaet = (Single?)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(Single));
            if (xmlElement.HasAttribute("UnitEffort"))
                result.UnitEffort = (Single?)ConvertTo(xmlElement.GetAttribute("UnitEffort"), typeof(Single));
            if (xmlElement.HasAttribute("IdStrukturguete"))
                result.IdStrukturguete = (Byte?)ConvertTo(xmlElement.GetAttribute("IdStrukturguete"), typeof(Byte));
            if (xmlElement.HasAttribute("HabitatKolk"))
                result.HabitatKolk = (Byte?)ConvertTo(xmlElement.GetAttribute("HabitatKolk"), typeof(Byte));
            if (xmlElement.HasAttribute("HabitatFurt"))
                result.HabitatFurt = (Byte?)ConvertTo(xmlElement.GetAttribute("HabitatFurt"), typeof(Byte));
            if (xmlElement.HasAttribute("HabitatRinner"))
                result.HabitatRinner = (Byte?)ConvertTo(xmlElement.GetAttribute("HabitatRinner"), typeof(Byte));
            if (xmlElement.HasAttribute("Bemerkung"))
                result.Bemerkung = (String)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
            // FDkontrolliert is read unconditionally like the Boolean flags above, while FDFehler
            // next to it is optional.
            result.FDkontrolliert = (Boolean)ConvertTo(xmlElement.GetAttribute("FDkontrolliert"), typeof(Boolean));
            if (xmlElement.HasAttribute("FDFehler"))
                result.FDFehler = (String)ConvertTo(xmlElement.GetAttribute("FDFehler"), typeof(String));
            result.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));

            // As in DeserializeAufnahmeInfo, the entity is attached after its scalars are set and
            // before related entities are linked in the loop below.
            m_provider.AttachEntity(result, false);

            // Children must all be elements and are matched case-insensitively.
            // AndereMethodenDetails, EBefischungDetails and NetzBefischungDetails are
            // single-entity wrappers read through FirstChild. DurchgangSet and BeifaengSet are
            // collections.
            foreach (XmlElement xmlChildElement in xmlElement.ChildNodes)
            {
                if (String.Compare(xmlChildElement.Name, "AndereMethodenDetails", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    AndereMethodenDetails andereMethodenDetails = DeserializeAndereMethodenDetails((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.AndereMethodenDetails = andereMethodenDetails;
                }
                else if (String.Compare(xmlChildElement.Name, "EBefischungDetails", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    EBefischungDetails eBefischungDetails = DeserializeEBefischungDetails((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.EBefischungDetails = eBefischungDetails;
                }
                else if (String.Compare(xmlChildElement.Name, "NetzBefischungDetails", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    NetzBefischungDetails netzBefischungDetails = DeserializeNetzBefischungDetails((XmlElement)xmlChildElement.FirstChild, blobReader);
                    result.NetzBefischungDetails = netzBefischungDetails;
                }
                else if (String.Compare(xmlChildElement.Name, "DurchgangSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Each child of the DurchgangSet wrapper becomes one Durchgang added to
                    // DurchgangSet. IsLoaded is then set after the last one is added.
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeDurchgang(xmlElementChild, blobReader);
                        result.DurchgangSet.Add(input);
                    }
                    result.GetNavigationProperty("DurchgangSet").IsLoaded = true;
                }
                else if (String.Compare(xmlChildElement.Name, "BeifaengSet", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Same collection pattern for BeifaengSet, with each child element read by
                    // DeserializeBeifang.
                    foreach (XmlElement xmlElementChild in xmlChildElement.ChildNodes)
                    {
                        var input = DeserializeBeifang(xmlElementChild, blobReader);
                        result.BeifaengSet.Add(input);
                    }
                    result.GetNavigationProperty("BeifaengSet").IsLoaded = true;
                }
            }

            // If none of the wrapper elements is present, the result carries only its scalar
            // values, and none of its collections gets IsLoaded set by this method.
            return result;
        }
    }
}
