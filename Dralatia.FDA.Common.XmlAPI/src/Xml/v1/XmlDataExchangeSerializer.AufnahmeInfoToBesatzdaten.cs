/*
 * Converts AufnahmeInfo, Befischung and their related entities to and from XML elements, with one
 * Deserialize and Serialize pair per entity type. Each reader copies required attributes
 * unconditionally and optional ones only when present, converting the text through ConvertTo. It
 * registers the entity with m_provider, then walks the child wrapper elements and calls the
 * readers of the related entities. Each writer mirrors its reader: it skips null values and empty
 * collections and appends its element to the parent before adding wrappers. Because HabitatSet
 * items carry their own BefischungSet, one AufnahmeInfo call reads or writes the whole nested
 * graph down to each Befischung's DurchgangSet and BeifaengSet.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1;

internal partial class XmlDataExchangeSerializer
{
    /// <summary>
    /// Builds an AufnahmeInfo from its element and then its related entities from the wrapper
    /// children that SerializeAufnahmeInfo writes. The returned entity is already attached to
    /// m_provider, and so is everything read beneath it.
    /// </summary>
    private AufnahmeInfo DeserializeAufnahmeInfo(XmlElement xmlElement)
    {
        var entity = new AufnahmeInfo();
        // Required attributes are read without a presence check. The cast unboxes ConvertTo's
        // object result, so for typeof(int) ConvertTo must return a boxed int, or the cast throws
        // InvalidCastException.
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        entity.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
        entity.Datum = (DateTime) ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        // Optional attributes are read only when present, so a missing Turnus leaves the property
        // as a new AufnahmeInfo has it. This pairs with SerializeAufnahmeInfo, which writes no
        // attribute for a null value.
        if (xmlElement.HasAttribute("Turnus"))
        {
            entity.Turnus = (String) ConvertTo(xmlElement.GetAttribute("Turnus"), typeof(String));
        }
        if (xmlElement.HasAttribute("Probennummer"))
        {
            entity.Probennummer = (String) ConvertTo(xmlElement.GetAttribute("Probennummer"), typeof(String));
        }
        entity.IdUrheber = (int) ConvertTo(xmlElement.GetAttribute("IdUrheber"), typeof(int));
        if (xmlElement.HasAttribute("IdErhebungsTyp"))
        {
            // The nullable cast unboxes the Byte that ConvertTo returns for typeof(Byte), so an
            // IdErhebungsTyp attribute that is present becomes a set Byte? value.
            entity.IdErhebungsTyp = (Byte?) ConvertTo(xmlElement.GetAttribute("IdErhebungsTyp"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("WRRLFiOekFunkt"))
        {
            entity.WRRLFiOekFunkt = (Single?) ConvertTo(xmlElement.GetAttribute("WRRLFiOekFunkt"), typeof(Single));
        }
        if (xmlElement.HasAttribute("FIAfinal"))
        {
            entity.FIAfinal = (Single?) ConvertTo(xmlElement.GetAttribute("FIAfinal"), typeof(Single));
        }
        if (xmlElement.HasAttribute("Qualitativ"))
        {
            entity.Qualitativ = (Boolean?) ConvertTo(xmlElement.GetAttribute("Qualitativ"), typeof(Boolean));
        }
        if (xmlElement.HasAttribute("IdAnzeigebild"))
        {
            entity.IdAnzeigebild = (Int32?) ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(Int32));
        }
        // Timestamp is required and is converted as a byte array, like every Timestamp in these
        // readers.
        entity.Timestamp = (Byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
        // The entity is attached before its child elements are read. Every related entity
        // deserialized below is therefore created and added to a parent that m_provider already
        // holds.
        m_provider.AttachEntity(entity, false);
        // Each child node is cast to XmlElement, so a text or comment child throws
        // InvalidCastException. Element names are matched case-insensitively, and a name that fits
        // no branch is skipped.
        foreach (XmlElement childNode in xmlElement.ChildNodes)
                {
                    // BildSet holds Bild elements, not the order entities. Each Bild is wrapped in
                    // a new AufnahmeBildOrder that links it back to this AufnahmeInfo, which
                    // matches the writer, since it writes only each order's Bild.
                    if (String.Compare(childNode.Name, "BildSet", true) == 0)
                    {
                        foreach (XmlElement item in childNode.ChildNodes)   
                        {
                            var relatedEntity = DeserializeBild(item);
                            var aufnahmeBildOrder = new AufnahmeBildOrder
                                {
                                    AufnahmeInfo = entity,
                                    Bild = relatedEntity
                                };
                            entity.BildOrderSet.Add(aufnahmeBildOrder);
                        }
                        // The collection is flagged loaded only after every item in the wrapper
                        // has been added. An empty BildSet wrapper still sets the flag, while a
                        // missing wrapper leaves it untouched.
                        entity.GetNavigationProperty("BildOrderSet").IsLoaded = true;
                    }
                    else if (String.Compare(childNode.Name, "AufnahmePersonen", true) == 0)
                    {
                        // A single related entity sits as the first child of a wrapper named after
                        // the property; any further children of that wrapper are not read.
                        var relatedEntity = DeserializeAufnahmePersonen((XmlElement) childNode.FirstChild);
                        entity.AufnahmePersonen = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "AufnahmeChemie", true) == 0)
                    {
                        var relatedEntity = DeserializeAufnahmeChemie((XmlElement) childNode.FirstChild);
                        entity.AufnahmeChemie = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "AufnahmeDetails", true) == 0)
                    {
                        var relatedEntity = DeserializeAufnahmeDetails((XmlElement) childNode.FirstChild);
                        entity.AufnahmeDetails = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "Oekomporphologie", true) == 0)
                    {
                        var relatedEntity = DeserializeOekomporphologie((XmlElement) childNode.FirstChild);
                        entity.Oekomporphologie = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "HabitatSet", true) == 0)
                    {
                        foreach (XmlElement item in childNode.ChildNodes)   
                        {
                            // DeserializeHabitat reads each Habitat's own BefischungSet, so the
                            // Befischung entities under every Habitat are read in this loop as
                            // well.
                            var relatedEntity = DeserializeHabitat(item);
                            entity.HabitatSet.Add(relatedEntity);
                        }
                        // HabitatSet is flagged loaded the same way as BildSet, after its last
                        // item.
                        entity.GetNavigationProperty("HabitatSet").IsLoaded = true;
                    }
                    else if (String.Compare(childNode.Name, "BewAltersstrukturSet", true) == 0)
                    {
                        foreach (XmlElement item in childNode.ChildNodes)   
                        {
                            var relatedEntity = DeserializeBewAltersstruktur(item);
                            entity.BewAltersstrukturSet.Add(relatedEntity);
                        }
                        entity.GetNavigationProperty("BewAltersstrukturSet").IsLoaded = true;
                    }
                }
        return entity;
    }

    /// <summary>
    /// Appends an AufnahmeInfo element under xmlNode with the attributes that
    /// DeserializeAufnahmeInfo reads. It then adds one wrapper element for each related entity that
    /// is set and each collection that is not empty.
    /// </summary>
    private void SerializeAufnahmeInfo(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeInfo entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("AufnahmeInfo");
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum));
        // A null optional value gets no attribute at all, which the reader's HasAttribute check
        // turns back into an unset property.
        if (entity.Turnus != null)
        {
            xmlElement.SetAttribute("Turnus", ConvertToString(entity.Turnus));
        }
        if (entity.Probennummer != null)
        {
            xmlElement.SetAttribute("Probennummer", ConvertToString(entity.Probennummer));
        }
        xmlElement.SetAttribute("IdUrheber", ConvertToString(entity.IdUrheber));
        if (entity.IdErhebungsTyp != null)
        {
            xmlElement.SetAttribute("IdErhebungsTyp", ConvertToString(entity.IdErhebungsTyp));
        }
        if (entity.WRRLFiOekFunkt != null)
        {
            xmlElement.SetAttribute("WRRLFiOekFunkt", ConvertToString(entity.WRRLFiOekFunkt));
        }
        if (entity.FIAfinal != null)
        {
            xmlElement.SetAttribute("FIAfinal", ConvertToString(entity.FIAfinal));
        }
        if (entity.Qualitativ != null)
        {
            xmlElement.SetAttribute("Qualitativ", ConvertToString(entity.Qualitativ));
        }
        if (entity.IdAnzeigebild != null)
        {
            xmlElement.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is attached to its parent before any wrapper is added to it, and the
        // wrappers are appended to it in the order below.
        xmlNode.AppendChild(xmlElement);
        // Empty collections write no wrapper. For example, an AufnahmeInfo with zero BildOrderSet
        // items writes no BildSet, so on reading the BildSet branch never runs and that navigation
        // property is not flagged loaded.
        if (entity.BildOrderSet.Count > 0)
        {
            XmlElement navigationElement = xmlDoc.CreateElement("BildSet");
            xmlElement.AppendChild(navigationElement);
            foreach (var item in entity.BildOrderSet)
            {
                // Only the Bild of each order is written. The AufnahmeBildOrder objects themselves
                // are rebuilt by DeserializeAufnahmeInfo.
                SerializeBild(xmlDoc, navigationElement, item.Bild);
            }
        }
                // Each single related entity gets its own wrapper named after the property,
                // holding the entity's element as its only child, which is the FirstChild the
                // reader expects.
                if (entity.AufnahmePersonen != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("AufnahmePersonen");
                    xmlElement.AppendChild(navigationElement);
                    SerializeAufnahmePersonen(xmlDoc, navigationElement, entity.AufnahmePersonen);
                }
                if (entity.AufnahmeChemie != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("AufnahmeChemie");
                    xmlElement.AppendChild(navigationElement);
                    SerializeAufnahmeChemie(xmlDoc, navigationElement, entity.AufnahmeChemie);
                }
                if (entity.AufnahmeDetails != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("AufnahmeDetails");
                    xmlElement.AppendChild(navigationElement);
                    SerializeAufnahmeDetails(xmlDoc, navigationElement, entity.AufnahmeDetails);
                }
                if (entity.Oekomporphologie != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("Oekomporphologie");
                    xmlElement.AppendChild(navigationElement);
                    SerializeOekomporphologie(xmlDoc, navigationElement, entity.Oekomporphologie);
                }
                // SerializeHabitat writes each Habitat's BefischungSet as well, so this loop also
                // emits every Befischung subtree beneath the habitats.
                if (entity.HabitatSet.Count > 0)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("HabitatSet");
                    xmlElement.AppendChild(navigationElement);
                    foreach (var item in entity.HabitatSet)
                    {
                        SerializeHabitat(xmlDoc, navigationElement, item);
                    }
                }
                if (entity.BewAltersstrukturSet.Count > 0)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("BewAltersstrukturSet");
                    xmlElement.AppendChild(navigationElement);
                    foreach (var item in entity.BewAltersstrukturSet)
                    {
                        SerializeBewAltersstruktur(xmlDoc, navigationElement, item);
                    }
                }
    }

    /// <summary>
    /// Reads the AufnahmePersonen element found inside the AufnahmePersonen wrapper. Only
    /// IdAufnahme is required; the four other ids stay unset when their attributes are absent.
    /// </summary>
    private AufnahmePersonen DeserializeAufnahmePersonen(XmlElement xmlElement)
    {
        var entity = new AufnahmePersonen();
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        if (xmlElement.HasAttribute("IdAuftraggeber"))
        {
            entity.IdAuftraggeber = (Int32?) ConvertTo(xmlElement.GetAttribute("IdAuftraggeber"), typeof(Int32));
        }
        if (xmlElement.HasAttribute("IdProjektBearbeiter"))
        {
            entity.IdProjektBearbeiter = (Int32?) ConvertTo(xmlElement.GetAttribute("IdProjektBearbeiter"), typeof(Int32));
        }
        if (xmlElement.HasAttribute("IdFBerechtigter"))
        {
            entity.IdFBerechtigter = (Int32?) ConvertTo(xmlElement.GetAttribute("IdFBerechtigter"), typeof(Int32));
        }
        if (xmlElement.HasAttribute("IdFAusuebungsBer"))
        {
            entity.IdFAusuebungsBer = (Int32?) ConvertTo(xmlElement.GetAttribute("IdFAusuebungsBer"), typeof(Int32));
        }
        // Unlike AufnahmeInfo, no child elements are read for this entity, so it is attached and
        // returned at once.
        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Writes the element that DeserializeAufnahmePersonen reads, placed inside the wrapper that
    /// SerializeAufnahmeInfo passes in as xmlNode.
    /// </summary>
    private void SerializeAufnahmePersonen(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmePersonen entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("AufnahmePersonen");
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        if (entity.IdAuftraggeber != null)
        {
            xmlElement.SetAttribute("IdAuftraggeber", ConvertToString(entity.IdAuftraggeber));
        }
        if (entity.IdProjektBearbeiter != null)
        {
            xmlElement.SetAttribute("IdProjektBearbeiter", ConvertToString(entity.IdProjektBearbeiter));
        }
        if (entity.IdFBerechtigter != null)
        {
            xmlElement.SetAttribute("IdFBerechtigter", ConvertToString(entity.IdFBerechtigter));
        }
        if (entity.IdFAusuebungsBer != null)
        {
            xmlElement.SetAttribute("IdFAusuebungsBer", ConvertToString(entity.IdFAusuebungsBer));
        }
        xmlNode.AppendChild(xmlElement);
    }

    /// <summary>
    /// Reads a Befischung from one item of a Habitat's BefischungSet. Ten attributes are required:
    /// the four ids IdBefischung, IdHabitattyp, IdAufnahme and IdMethode, plus Durchgaenge,
    /// Berechnet, FangNull, Nachtbefischung, FDkontrolliert and Timestamp. Every other attribute is
    /// optional.
    /// </summary>
    private Befischung DeserializeBefischung(XmlElement xmlElement)
    {
        var entity = new Befischung();
        entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        entity.IdHabitattyp = (int) ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(int));
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        // IdMethode and Durchgaenge are unboxed as Byte, so ConvertTo must hand back a boxed Byte
        // for typeof(Byte); a boxed Int32 would fail this cast.
        entity.IdMethode = (Byte) ConvertTo(xmlElement.GetAttribute("IdMethode"), typeof(Byte));
        entity.Durchgaenge = (Byte) ConvertTo(xmlElement.GetAttribute("Durchgaenge"), typeof(Byte));
        if (xmlElement.HasAttribute("Streifen"))
        {
            entity.Streifen = (Byte?) ConvertTo(xmlElement.GetAttribute("Streifen"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("StrLaenge"))
        {
            entity.StrLaenge = (Single?) ConvertTo(xmlElement.GetAttribute("StrLaenge"), typeof(Single));
        }
        if (xmlElement.HasAttribute("StrBreite"))
        {
            entity.StrBreite = (Single?) ConvertTo(xmlElement.GetAttribute("StrBreite"), typeof(Single));
        }
        if (xmlElement.HasAttribute("StrBenetzteBreite"))
        {
            entity.StrBenetzteBreite = (Single?) ConvertTo(xmlElement.GetAttribute("StrBenetzteBreite"), typeof(Single));
        }
        if (xmlElement.HasAttribute("StrAbstandUfer"))
        {
            entity.StrAbstandUfer = (Single?) ConvertTo(xmlElement.GetAttribute("StrAbstandUfer"), typeof(Single));
        }
        entity.Berechnet = (Boolean) ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(Boolean));
        entity.FangNull = (Boolean) ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(Boolean));
        entity.Nachtbefischung = (Boolean) ConvertTo(xmlElement.GetAttribute("Nachtbefischung"), typeof(Boolean));
        // The optional Single, Byte and String values below are read the same way as those above,
        // each one only when its attribute exists.
        if (xmlElement.HasAttribute("Diversitaet"))
        {
            entity.Diversitaet = (Single?) ConvertTo(xmlElement.GetAttribute("Diversitaet"), typeof(Single));
        }
        if (xmlElement.HasAttribute("Aequitaet"))
        {
            entity.Aequitaet = (Single?) ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(Single));
        }
        if (xmlElement.HasAttribute("UnitEffort"))
        {
            entity.UnitEffort = (Single?) ConvertTo(xmlElement.GetAttribute("UnitEffort"), typeof(Single));
        }
        if (xmlElement.HasAttribute("IdStrukturguete"))
        {
            entity.IdStrukturguete = (Byte?) ConvertTo(xmlElement.GetAttribute("IdStrukturguete"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("HabitatKolk"))
        {
            entity.HabitatKolk = (Byte?) ConvertTo(xmlElement.GetAttribute("HabitatKolk"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("HabitatFurt"))
        {
            entity.HabitatFurt = (Byte?) ConvertTo(xmlElement.GetAttribute("HabitatFurt"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("HabitatRinner"))
        {
            entity.HabitatRinner = (Byte?) ConvertTo(xmlElement.GetAttribute("HabitatRinner"), typeof(Byte));
        }
        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (String) ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
        }
        entity.FDkontrolliert = (Boolean) ConvertTo(xmlElement.GetAttribute("FDkontrolliert"), typeof(Boolean));
        if (xmlElement.HasAttribute("FDFehler"))
        {
            entity.FDFehler = (String) ConvertTo(xmlElement.GetAttribute("FDFehler"), typeof(String));
        }
        entity.Timestamp = (Byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
        // The entity is attached before its details and collections are read, in the same order as
        // in DeserializeAufnahmeInfo.
        m_provider.AttachEntity(entity, false);
        foreach (XmlElement childNode in xmlElement.ChildNodes)
                {
                    // Each of the three detail wrappers holds one entity as its first child. Each
                    // branch is independent, so a Befischung element may carry any combination of
                    // them.
                    if (String.Compare(childNode.Name, "AndereMethodenDetails", true) == 0)
                    {
                        var relatedEntity = DeserializeAndereMethodenDetails((XmlElement) childNode.FirstChild);
                        entity.AndereMethodenDetails = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "EBefischungDetails", true) == 0)
                    {
                        var relatedEntity = DeserializeEBefischungDetails((XmlElement) childNode.FirstChild);
                        entity.EBefischungDetails = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "NetzBefischungDetails", true) == 0)
                    {
                        var relatedEntity = DeserializeNetzBefischungDetails((XmlElement) childNode.FirstChild);
                        entity.NetzBefischungDetails = relatedEntity;
                    }
                    else if (String.Compare(childNode.Name, "DurchgangSet", true) == 0)
                    {
                        foreach (XmlElement item in childNode.ChildNodes)   
                        {
                            var relatedEntity = DeserializeDurchgang(item);
                            entity.DurchgangSet.Add(relatedEntity);
                        }
                        // DurchgangSet and BeifaengSet are flagged loaded after their items, as
                        // the sets of AufnahmeInfo are.
                        entity.GetNavigationProperty("DurchgangSet").IsLoaded = true;
                    }
                    else if (String.Compare(childNode.Name, "BeifaengSet", true) == 0)
                    {
                        foreach (XmlElement item in childNode.ChildNodes)   
                        {
                            var relatedEntity = DeserializeBeifang(item);
                            entity.BeifaengSet.Add(relatedEntity);
                        }
                        entity.GetNavigationProperty("BeifaengSet").IsLoaded = true;
                    }
                }
        return entity;
    }

    /// <summary>
    /// Writes a Befischung under the BefischungSet wrapper of its Habitat. Required values are
    /// always written and null optional ones are omitted. After the element is appended come the
    /// three detail wrappers and the non-empty DurchgangSet and BeifaengSet.
    /// </summary>
    private void SerializeBefischung(XmlDocument xmlDoc, XmlNode xmlNode, Befischung entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("Befischung");
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("IdMethode", ConvertToString(entity.IdMethode));
        xmlElement.SetAttribute("Durchgaenge", ConvertToString(entity.Durchgaenge));
        if (entity.Streifen != null)
        {
            xmlElement.SetAttribute("Streifen", ConvertToString(entity.Streifen));
        }
        if (entity.StrLaenge != null)
        {
            xmlElement.SetAttribute("StrLaenge", ConvertToString(entity.StrLaenge));
        }
        if (entity.StrBreite != null)
        {
            xmlElement.SetAttribute("StrBreite", ConvertToString(entity.StrBreite));
        }
        if (entity.StrBenetzteBreite != null)
        {
            xmlElement.SetAttribute("StrBenetzteBreite", ConvertToString(entity.StrBenetzteBreite));
        }
        if (entity.StrAbstandUfer != null)
        {
            xmlElement.SetAttribute("StrAbstandUfer", ConvertToString(entity.StrAbstandUfer));
        }
        xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
        xmlElement.SetAttribute("FangNull", ConvertToString(entity.FangNull));
        xmlElement.SetAttribute("Nachtbefischung", ConvertToString(entity.Nachtbefischung));
        if (entity.Diversitaet != null)
        {
            xmlElement.SetAttribute("Diversitaet", ConvertToString(entity.Diversitaet));
        }
        if (entity.Aequitaet != null)
        {
            xmlElement.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
        }
        if (entity.UnitEffort != null)
        {
            xmlElement.SetAttribute("UnitEffort", ConvertToString(entity.UnitEffort));
        }
        if (entity.IdStrukturguete != null)
        {
            xmlElement.SetAttribute("IdStrukturguete", ConvertToString(entity.IdStrukturguete));
        }
        if (entity.HabitatKolk != null)
        {
            xmlElement.SetAttribute("HabitatKolk", ConvertToString(entity.HabitatKolk));
        }
        if (entity.HabitatFurt != null)
        {
            xmlElement.SetAttribute("HabitatFurt", ConvertToString(entity.HabitatFurt));
        }
        if (entity.HabitatRinner != null)
        {
            xmlElement.SetAttribute("HabitatRinner", ConvertToString(entity.HabitatRinner));
        }
        if (entity.Bemerkung != null)
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        xmlElement.SetAttribute("FDkontrolliert", ConvertToString(entity.FDkontrolliert));
        if (entity.FDFehler != null)
        {
            xmlElement.SetAttribute("FDFehler", ConvertToString(entity.FDFehler));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlElement);
                // The detail wrappers follow the same one-child layout as AufnahmeInfo's single
                // related entities, which is what DeserializeBefischung reads through FirstChild.
                if (entity.AndereMethodenDetails != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("AndereMethodenDetails");
                    xmlElement.AppendChild(navigationElement);
                    SerializeAndereMethodenDetails(xmlDoc, navigationElement, entity.AndereMethodenDetails);
                }
                if (entity.EBefischungDetails != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("EBefischungDetails");
                    xmlElement.AppendChild(navigationElement);
                    SerializeEBefischungDetails(xmlDoc, navigationElement, entity.EBefischungDetails);
                }
                if (entity.NetzBefischungDetails != null)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("NetzBefischungDetails");
                    xmlElement.AppendChild(navigationElement);
                    SerializeNetzBefischungDetails(xmlDoc, navigationElement, entity.NetzBefischungDetails);
                }
                // An empty DurchgangSet or BeifaengSet writes no wrapper, so reading it back
                // leaves that collection empty and unflagged.
                if (entity.DurchgangSet.Count > 0)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("DurchgangSet");
                    xmlElement.AppendChild(navigationElement);
                    foreach (var item in entity.DurchgangSet)
                    {
                        SerializeDurchgang(xmlDoc, navigationElement, item);
                    }
                }
                if (entity.BeifaengSet.Count > 0)
                {
                    XmlElement navigationElement = xmlDoc.CreateElement("BeifaengSet");
                    xmlElement.AppendChild(navigationElement);
                    foreach (var item in entity.BeifaengSet)
                    {
                        SerializeBeifang(xmlDoc, navigationElement, item);
                    }
                }
    }

    /// <summary>
    /// Reads one item of a Befischung's BeifaengSet. Anzahl is a required Int16, while Laenge and
    /// Gewicht are optional Doubles, and no child elements are read.
    /// </summary>
    private Beifang DeserializeBeifang(XmlElement xmlElement)
    {
        var entity = new Beifang();
        entity.IdBeifang = (int) ConvertTo(xmlElement.GetAttribute("IdBeifang"), typeof(int));
        entity.IdBefischung = (int) ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        entity.IdAufnahme = (int) ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        entity.ArtCode = (String) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(String));
        entity.Anzahl = (Int16) ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(Int16));
        if (xmlElement.HasAttribute("Laenge"))
        {
            entity.Laenge = (Double?) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(Double));
        }
        if (xmlElement.HasAttribute("Gewicht"))
        {
            entity.Gewicht = (Double?) ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(Double));
        }
        if (xmlElement.HasAttribute("IdGeschlecht"))
        {
            entity.IdGeschlecht = (String) ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(String));
        }
        if (xmlElement.HasAttribute("Bemerkung"))
        {
            entity.Bemerkung = (String) ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(String));
        }
        entity.Timestamp = (Byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
        // The entity is attached right after its attributes are set, since nothing is nested below
        // it.
        m_provider.AttachEntity(entity, false);
        return entity;
    }

    /// <summary>
    /// Mirrors DeserializeBeifang attribute for attribute. For example, an entity with Laenge null
    /// and Gewicht 2.5 writes a Gewicht attribute but no Laenge, and it reads back with the same
    /// two values.
    /// </summary>
    private void SerializeBeifang(XmlDocument xmlDoc, XmlNode xmlNode, Beifang entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("Beifang");
        xmlElement.SetAttribute("IdBeifang", ConvertToString(entity.IdBeifang));
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        if (entity.Laenge != null)
        {
            xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        }
        if (entity.Gewicht != null)
        {
            xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }
        if (entity.IdGeschlecht != null)
        {
            xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
        }
        if (entity.Bemerkung != null)
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        xmlNode.AppendChild(xmlElement);
    }

    /// <summary>
    /// Reads one item of a Fischereirevier's BesatzdatenSet, called from
    /// DeserializeFischereirevier. Gewicht, Biomasse and Herkunft are optional, and the other
    /// attributes are read unconditionally.
    /// </summary>
    private Besatzdaten DeserializeBesatzdaten(XmlElement xmlElement)
    {
        var entity = new Besatzdaten();
        entity.IdRevier = (int) ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        entity.Datum = (DateTime?) ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        entity.ArtCode = (String) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(String));
        // Laenge is a required Single here, whereas Beifang has an optional Double Laenge.
        entity.Laenge = (Single) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(Single));
        entity.Anzahl = (Int16) ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(Int16));
        if (xmlElement.HasAttribute("Gewicht"))
        {
            entity.Gewicht = (Single?) ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(Single));
        }
        if (xmlElement.HasAttribute("Biomasse"))
        {
            entity.Biomasse = (Single?) ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(Single));
        }
        if (xmlElement.HasAttribute("Herkunft"))
        {
            entity.Herkunft = (String) ConvertTo(xmlElement.GetAttribute("Herkunft"), typeof(String));
        }
        entity.Timestamp = (Byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]));
        // The entity is attached with no child elements to read, and the caller then adds it to
        // its revier's BesatzdatenSet.
        m_provider.AttachEntity(entity, false);
        return entity;
    }
}
