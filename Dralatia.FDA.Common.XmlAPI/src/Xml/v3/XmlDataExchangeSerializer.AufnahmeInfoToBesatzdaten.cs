/*
 * Converts the AufnahmeInfo, AufnahmePersonen, Befischung, Beifang and Besatzdaten entities to and
 * from XML elements, as one part of a partial serializer class. Each Serialize method creates an
 * element named after the entity and writes scalar properties as attributes through
 * ConvertToString. It appends that element to the given parent, then nests wrapper elements for
 * related entities and collections. Each Deserialize method reverses this: it reads attributes
 * through ConvertTo, attaches the new entity to m_provider, and then walks the wrapper elements,
 * calling the matching Deserialize methods. Required attributes are always written and always
 * read, while nullable ones are written only when set and read only when present, so the two
 * directions mirror each other. The wrapper element names are the only link between the two sides.
 */
using System;
using System.Xml;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3;

internal partial class XmlDataExchangeSerializer
{
    /// <summary>
    /// Builds an AufnahmeInfo from an element produced by SerializeAufnahmeInfo in three steps:
    /// attributes first, then attachment to m_provider, then the nested wrapper elements, each
    /// decoded by its matching Deserialize method and hooked onto the new instance.
    /// </summary>
    private ObjectModel.AufnahmeInfo DeserializeAufnahmeInfo(XmlElement xmlElement)
    {
        var aufnahmeInfo = new ObjectModel.AufnahmeInfo();
        // GetAttribute returns an empty string for a missing attribute, so required fields such as
        // IdAufnahme reach ConvertTo even when absent. The cast is an unboxing cast, so ConvertTo
        // must hand back a boxed int exactly, not another numeric type.
        aufnahmeInfo.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        aufnahmeInfo.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
        // Datum goes through ConvertTo like every other value, so its text format is whatever
        // ConvertTo and ConvertToString agree on.
        aufnahmeInfo.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        // Optional attributes are read only when present; otherwise the property keeps the value
        // it has on a freshly constructed AufnahmeInfo. This mirrors SerializeAufnahmeInfo, which
        // omits Turnus when it is null.
        if (xmlElement.HasAttribute("Turnus"))
        {
            aufnahmeInfo.Turnus = (string)ConvertTo(xmlElement.GetAttribute("Turnus"), typeof(string));
        }

        if (xmlElement.HasAttribute("Probennummer"))
        {
            aufnahmeInfo.Probennummer = (string)ConvertTo(xmlElement.GetAttribute("Probennummer"), typeof(string));
        }

        aufnahmeInfo.IdUrheber = (int)ConvertTo(xmlElement.GetAttribute("IdUrheber"), typeof(int));
        if (xmlElement.HasAttribute("IdErhebungsTyp"))
        {
            // The type passed to ConvertTo and the cast must agree: unboxing a value that
            // ConvertTo returned as an int into byte would throw InvalidCastException.
            aufnahmeInfo.IdErhebungsTyp = (byte)ConvertTo(xmlElement.GetAttribute("IdErhebungsTyp"), typeof(byte));
        }

        if (xmlElement.HasAttribute("WRRLFiOekFunkt"))
        {
            aufnahmeInfo.WRRLFiOekFunkt = (float)ConvertTo(xmlElement.GetAttribute("WRRLFiOekFunkt"), typeof(float));
        }

        if (xmlElement.HasAttribute("FIAfinal"))
        {
            aufnahmeInfo.FIAfinal = (float)ConvertTo(xmlElement.GetAttribute("FIAfinal"), typeof(float));
        }

        if (xmlElement.HasAttribute("Qualitativ"))
        {
            aufnahmeInfo.Qualitativ = (bool)ConvertTo(xmlElement.GetAttribute("Qualitativ"), typeof(bool));
        }

        if (xmlElement.HasAttribute("IdAnzeigebild"))
        {
            aufnahmeInfo.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
        }

        // Timestamp is read unconditionally, matching SerializeAufnahmeInfo, which always writes
        // it.
        aufnahmeInfo.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        
        // Attaching happens after every scalar attribute is set and before any child is
        // deserialized. The parent is therefore already known to m_provider when child entities
        // such as AufnahmePersonen attach themselves in their own Deserialize calls.
        m_provider.AttachEntity(aufnahmeInfo, false);

        // The loop variable is typed XmlElement, so every child node must be an element; a text or
        // comment node here makes the implicit cast throw InvalidCastException. Names are compared
        // case-insensitively, and a child whose name matches no branch is skipped without error.
        foreach (XmlElement charElement in xmlElement.ChildNodes)
        {
            if (string.Compare(charElement.Name, "BildSet", true) == 0)
            {
                // BildSet holds plain Bild elements in the order SerializeAufnahmeInfo wrote them.
                // For each one, a new AufnahmeBildOrder pairing this AufnahmeInfo with the Bild is
                // created, so the order entity itself never appears in the XML. Example: a BildSet
                // with two Bild children yields two AufnahmeBildOrder entries in BildOrderSet, in
                // document order.
                foreach (var imageNode in charElement.ChildNodes)
                {
                    var bild = DeserializeBild((XmlElement)imageNode);
                    var bildOrder = new ObjectModel.AufnahmeBildOrder() { AufnahmeInfo = aufnahmeInfo, Bild = bild };
                    aufnahmeInfo.BildOrderSet.Add(bildOrder);
                }
                // Set only after the last item is added, and only when a BildSet element exists.
                // SerializeAufnahmeInfo omits the wrapper for an empty BildOrderSet, so reading
                // back an empty set leaves this flag untouched.
                aufnahmeInfo.GetNavigationProperty("BildOrderSet").IsLoaded = true;
            }
            else if (string.Compare(charElement.Name, "AufnahmePersonen", true) == 0)
            {
                // Single-valued wrappers contain the entity's own element, so the related entity
                // is read from FirstChild; SerializeAufnahmePersonen produces an AufnahmePersonen
                // element nested inside an AufnahmePersonen wrapper. An empty wrapper makes
                // FirstChild null, which is passed on, and GetAttribute in
                // DeserializeAufnahmePersonen then throws NullReferenceException.
                var aufnahmePersonenEntity = DeserializeAufnahmePersonen((XmlElement)charElement.FirstChild);
                aufnahmeInfo.AufnahmePersonen = aufnahmePersonenEntity;
            }
            else if (string.Compare(charElement.Name, "AufnahmeChemie", true) == 0)
            {
                var aufnahmeChemieEntity = DeserializeAufnahmeChemie((XmlElement)charElement.FirstChild);
                aufnahmeInfo.AufnahmeChemie = aufnahmeChemieEntity;
            }
            else if (string.Compare(charElement.Name, "AufnahmeDetails", true) == 0)
            {
                var aufnahmeDetailsEntity = DeserializeAufnahmeDetails((XmlElement)charElement.FirstChild);
                aufnahmeInfo.AufnahmeDetails = aufnahmeDetailsEntity;
            }
            else if (string.Compare(charElement.Name, "Oekomporphologie", true) == 0)
            {
                // The wrapper name must stay spelled exactly as SerializeAufnahmeInfo writes it
                // (case aside), since the two sides match only through this string.
                var oekmorphologieEntity = DeserializeOekomporphologie((XmlElement)charElement.FirstChild);
                aufnahmeInfo.Oekomporphologie = oekmorphologieEntity;
            }
            else if (string.Compare(charElement.Name, "HabitatSet", true) == 0)
            {
                // Each child of HabitatSet is decoded by DeserializeHabitat and added in document
                // order; IsLoaded is set only once the whole set is filled.
                foreach (XmlElement entityNode in charElement.ChildNodes)
                {
                    var entity = DeserializeHabitat(entityNode);
                    aufnahmeInfo.HabitatSet.Add(entity);
                }
                aufnahmeInfo.GetNavigationProperty("HabitatSet").IsLoaded = true;
            }
            else if (string.Compare(charElement.Name, "BewAltersstrukturSet", true) == 0)
            {
                // Same pattern as HabitatSet: items are decoded by DeserializeBewAltersstruktur in
                // document order before the navigation property is flagged.
                foreach (XmlElement entityNode in charElement.ChildNodes)
                {
                    var entity = DeserializeBewAltersstruktur(entityNode);
                    aufnahmeInfo.BewAltersstrukturSet.Add(entity);
                }
                aufnahmeInfo.GetNavigationProperty("BewAltersstrukturSet").IsLoaded = true;
            }
        }
        return aufnahmeInfo;
    }

    /// <summary>
    /// Writes entity as an AufnahmeInfo element under xmlNode. Each related entity or collection
    /// goes into its own wrapper element, which DeserializeAufnahmeInfo recognises by name.
    /// </summary>
    private void SerializeAufnahmeInfo(XmlDocument xmlDoc, XmlNode xmlNode, ObjectModel.AufnahmeInfo entity)
    {
        var xmlElement = xmlDoc.CreateElement("AufnahmeInfo");
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        xmlElement.SetAttribute("Datum", ConvertToString(entity.Datum));
        // Reference-typed optional fields are tested against null, and nullable value fields with
        // HasValue. An omitted attribute is what makes DeserializeAufnahmeInfo leave the property
        // at its default.
        if (entity.Turnus is not null)
        {
            xmlElement.SetAttribute("Turnus", ConvertToString(entity.Turnus));
        }

        if (entity.Probennummer is not null)
        {
            xmlElement.SetAttribute("Probennummer", ConvertToString(entity.Probennummer));
        }

        xmlElement.SetAttribute("IdUrheber", ConvertToString(entity.IdUrheber));
        if (entity.IdErhebungsTyp.HasValue)
        {
            xmlElement.SetAttribute("IdErhebungsTyp", ConvertToString(entity.IdErhebungsTyp));
        }

        if (entity.WRRLFiOekFunkt.HasValue)
        {
            xmlElement.SetAttribute("WRRLFiOekFunkt", ConvertToString(entity.WRRLFiOekFunkt));
        }

        if (entity.FIAfinal.HasValue)
        {
            xmlElement.SetAttribute("FIAfinal", ConvertToString(entity.FIAfinal));
        }

        if (entity.Qualitativ.HasValue)
        {
            xmlElement.SetAttribute("Qualitativ", ConvertToString(entity.Qualitativ));
        }

        if (entity.IdAnzeigebild.HasValue)
        {
            xmlElement.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
        }

        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        
        // Appending first puts the new element into the tree before SerializeBild and the other
        // helpers add to it. The order of child wrappers in the output is fixed by the order of
        // the checks below.
        xmlNode.AppendChild(xmlElement);            
        // A wrapper is written only for a non-empty collection, so a Count of 0 produces no
        // BildSet element at all. Only item.Bild is serialized for each AufnahmeBildOrder; the
        // link entity is rebuilt when reading.
        if (entity.BildOrderSet.Count > 0)
        {
            var charElement = xmlDoc.CreateElement("BildSet");
            xmlElement.AppendChild(charElement);
            foreach (var item in entity.BildOrderSet)
            {
                SerializeBild(xmlDoc, charElement, item.Bild);
            }            
        }
        // Single related entities get a wrapper holding exactly one child element, which is why
        // DeserializeAufnahmeInfo reads FirstChild.
        if (entity.AufnahmePersonen is not null)
        {
            var charElement = xmlDoc.CreateElement("AufnahmePersonen");
            xmlElement.AppendChild(charElement);
            SerializeAufnahmePersonen(xmlDoc, charElement, entity.AufnahmePersonen);            
        }
        if (entity.AufnahmeChemie is not null)
        {
            var charElement = xmlDoc.CreateElement("AufnahmeChemie");
            xmlElement.AppendChild(charElement);
            SerializeAufnahmeChemie(xmlDoc, charElement, entity.AufnahmeChemie);            
        }
        if (entity.AufnahmeDetails is not null)
        {
            var charElement = xmlDoc.CreateElement("AufnahmeDetails");
            xmlElement.AppendChild(charElement);
            SerializeAufnahmeDetails(xmlDoc, charElement, entity.AufnahmeDetails);            
        }
        if (entity.Oekomporphologie is not null)
        {
            var charElement = xmlDoc.CreateElement("Oekomporphologie");
            xmlElement.AppendChild(charElement);
            SerializeOekomporphologie(xmlDoc, charElement, entity.Oekomporphologie);            
        }
        if (entity.HabitatSet.Count > 0)
        {
            var charElement = xmlDoc.CreateElement("HabitatSet");
            xmlElement.AppendChild(charElement);
            foreach (var item in entity.HabitatSet)
            {
                SerializeHabitat(xmlDoc, charElement, item);
            }            
        }
        if (entity.BewAltersstrukturSet.Count > 0)
        {
            var charElement = xmlDoc.CreateElement("BewAltersstrukturSet");
            xmlElement.AppendChild(charElement);
            foreach (var item in entity.BewAltersstrukturSet)
            {
                SerializeBewAltersstruktur(xmlDoc, charElement, item);
            }            
        }
    }

    /// <summary>
    /// Reads the person references of an AufnahmeInfo. The element has no children, so the method
    /// attaches to m_provider and returns right after the attributes. Only IdAufnahme is required;
    /// each other Id is read only when present.
    /// </summary>
    private ObjectModel.AufnahmePersonen DeserializeAufnahmePersonen(XmlElement xmlElement)
    {
        var aufnahmePersonen = new ObjectModel.AufnahmePersonen();
        aufnahmePersonen.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        if (xmlElement.HasAttribute("IdAuftraggeber"))
        {
            aufnahmePersonen.IdAuftraggeber = (int)ConvertTo(xmlElement.GetAttribute("IdAuftraggeber"), typeof(int));
        }

        if (xmlElement.HasAttribute("IdProjektBearbeiter"))
        {
            aufnahmePersonen.IdProjektBearbeiter = (int)ConvertTo(xmlElement.GetAttribute("IdProjektBearbeiter"), typeof(int));
        }

        if (xmlElement.HasAttribute("IdFBerechtigter"))
        {
            aufnahmePersonen.IdFBerechtigter = (int)ConvertTo(xmlElement.GetAttribute("IdFBerechtigter"), typeof(int));
        }

        if (xmlElement.HasAttribute("IdFAusuebungsBer"))
        {
            aufnahmePersonen.IdFAusuebungsBer = (int)ConvertTo(xmlElement.GetAttribute("IdFAusuebungsBer"), typeof(int));
        }
        
        // No navigation properties are set here; the link to the parent is made in
        // DeserializeAufnahmeInfo by assigning the returned entity.
        m_provider.AttachEntity(aufnahmePersonen, false);
        return aufnahmePersonen;
    }

    /// <summary>
    /// Counterpart of DeserializeAufnahmePersonen. IdAufnahme is always written and the other Ids
    /// only when HasValue, and the element is appended directly to the wrapper node the caller
    /// created.
    /// </summary>
    private void SerializeAufnahmePersonen(XmlDocument xmlDoc, XmlNode xmlNode, ObjectModel.AufnahmePersonen entity)
    {
        var xmlElement = xmlDoc.CreateElement("AufnahmePersonen");
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        if (entity.IdAuftraggeber.HasValue)
        {
            xmlElement.SetAttribute("IdAuftraggeber", ConvertToString(entity.IdAuftraggeber));
        }

        if (entity.IdProjektBearbeiter.HasValue)
        {
            xmlElement.SetAttribute("IdProjektBearbeiter", ConvertToString(entity.IdProjektBearbeiter));
        }

        if (entity.IdFBerechtigter.HasValue)
        {
            xmlElement.SetAttribute("IdFBerechtigter", ConvertToString(entity.IdFBerechtigter));
        }

        if (entity.IdFAusuebungsBer.HasValue)
        {
            xmlElement.SetAttribute("IdFAusuebungsBer", ConvertToString(entity.IdFAusuebungsBer));
        }
        
        xmlNode.AppendChild(xmlElement);            
    }

    /// <summary>
    /// Builds a Befischung in the same order as DeserializeAufnahmeInfo: scalar attributes,
    /// attachment to m_provider, then the nested detail entities and the DurchgangSet and
    /// BeifaengSet collections.
    /// </summary>
    private ObjectModel.Befischung DeserializeBefischung(XmlElement xmlElement)
    {
        var befischung = new ObjectModel.Befischung();
        befischung.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        befischung.IdHabitattyp = (int)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(int));
        befischung.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        // IdMethode and Durchgaenge are required byte attributes, and ConvertTo must return a
        // boxed byte for the unboxing cast to succeed.
        befischung.IdMethode = (byte)ConvertTo(xmlElement.GetAttribute("IdMethode"), typeof(byte));
        befischung.Durchgaenge = (byte)ConvertTo(xmlElement.GetAttribute("Durchgaenge"), typeof(byte));
        if (xmlElement.HasAttribute("Streifen"))
        {
            befischung.Streifen = (byte)ConvertTo(xmlElement.GetAttribute("Streifen"), typeof(byte));
        }

        if (xmlElement.HasAttribute("StrLaenge"))
        {
            befischung.StrLaenge = (float)ConvertTo(xmlElement.GetAttribute("StrLaenge"), typeof(float));
        }

        if (xmlElement.HasAttribute("StrBreite"))
        {
            befischung.StrBreite = (float)ConvertTo(xmlElement.GetAttribute("StrBreite"), typeof(float));
        }

        if (xmlElement.HasAttribute("StrBenetzteBreite"))
        {
            befischung.StrBenetzteBreite = (float)ConvertTo(xmlElement.GetAttribute("StrBenetzteBreite"), typeof(float));
        }

        if (xmlElement.HasAttribute("StrAbstandUfer"))
        {
            befischung.StrAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("StrAbstandUfer"), typeof(float));
        }

        // Berechnet, FangNull and Nachtbefischung are non-nullable flags and are always read,
        // because SerializeBefischung always writes them.
        befischung.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
        befischung.FangNull = (bool)ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));
        befischung.Nachtbefischung = (bool)ConvertTo(xmlElement.GetAttribute("Nachtbefischung"), typeof(bool));
        if (xmlElement.HasAttribute("Diversitaet"))
        {
            befischung.Diversitaet = (float)ConvertTo(xmlElement.GetAttribute("Diversitaet"), typeof(float));
        }

        if (xmlElement.HasAttribute("Aequitaet"))
        {
            befischung.Aequitaet = (float)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(float));
        }

        if (xmlElement.HasAttribute("UnitEffort"))
        {
            befischung.UnitEffort = (float)ConvertTo(xmlElement.GetAttribute("UnitEffort"), typeof(float));
        }

        if (xmlElement.HasAttribute("IdStrukturguete"))
        {
            befischung.IdStrukturguete = (byte)ConvertTo(xmlElement.GetAttribute("IdStrukturguete"), typeof(byte));
        }

        if (xmlElement.HasAttribute("HabitatKolk"))
        {
            befischung.HabitatKolk = (byte)ConvertTo(xmlElement.GetAttribute("HabitatKolk"), typeof(byte));
        }

        if (xmlElement.HasAttribute("HabitatFurt"))
        {
            befischung.HabitatFurt = (byte)ConvertTo(xmlElement.GetAttribute("HabitatFurt"), typeof(byte));
        }

        if (xmlElement.HasAttribute("HabitatRinner"))
        {
            befischung.HabitatRinner = (byte)ConvertTo(xmlElement.GetAttribute("HabitatRinner"), typeof(byte));
        }

        if (xmlElement.HasAttribute("Bemerkung"))
        {
            befischung.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }

        // FDkontrolliert is required while FDFehler is optional. Their position in the element
        // does not matter, since each attribute is looked up by name.
        befischung.FDkontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("FDkontrolliert"), typeof(bool));
        if (xmlElement.HasAttribute("FDFehler"))
        {
            befischung.FDFehler = (string)ConvertTo(xmlElement.GetAttribute("FDFehler"), typeof(string));
        }

        befischung.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        
        // Attached before the detail entities and collections below are decoded and linked to it.
        m_provider.AttachEntity(befischung, false);

        // Uses the same element-only, case-insensitive dispatch as DeserializeAufnahmeInfo. Each
        // of the three detail wrappers holds one element, read via FirstChild; the two set
        // wrappers hold any number of items.
        foreach (XmlElement charElement in xmlElement.ChildNodes)
        {
            if (string.Compare(charElement.Name, "AndereMethodenDetails", true) == 0)
            {
                var andereMethodenDetailsEntity = DeserializeAndereMethodenDetails((XmlElement)charElement.FirstChild);
                befischung.AndereMethodenDetails = andereMethodenDetailsEntity;
            }
            else if (string.Compare(charElement.Name, "EBefischungDetails", true) == 0)
            {
                var eBefischungDetailsEntity = DeserializeEBefischungDetails((XmlElement)charElement.FirstChild);
                befischung.EBefischungDetails = eBefischungDetailsEntity;
            }
            else if (string.Compare(charElement.Name, "NetzBefischungDetails", true) == 0)
            {
                var netzBefischungDetailsEntity = DeserializeNetzBefischungDetails((XmlElement)charElement.FirstChild);
                befischung.NetzBefischungDetails = netzBefischungDetailsEntity;
            }
            else if (string.Compare(charElement.Name, "DurchgangSet", true) == 0)
            {
                foreach (XmlElement entityNode in charElement.ChildNodes)
                {
                    var entity = DeserializeDurchgang(entityNode);
                    befischung.DurchgangSet.Add(entity);
                }
                // Marked loaded only when a DurchgangSet wrapper was present, which
                // SerializeBefischung writes only for a non-empty set.
                befischung.GetNavigationProperty("DurchgangSet").IsLoaded = true;
            }
            else if (string.Compare(charElement.Name, "BeifaengSet", true) == 0)
            {
                foreach (XmlElement entityNode in charElement.ChildNodes)
                {
                    var entity = DeserializeBeifang(entityNode);
                    befischung.BeifaengSet.Add(entity);
                }
                befischung.GetNavigationProperty("BeifaengSet").IsLoaded = true;
            }
        }
        return befischung;
    }

    /// <summary>
    /// Writes a Befischung element under xmlNode and appends it before its wrappers, so the
    /// children nest inside it. Absent details and empty sets produce no wrapper.
    /// </summary>
    private void SerializeBefischung(XmlDocument xmlDoc, XmlNode xmlNode, ObjectModel.Befischung entity)
    {
        var xmlElement = xmlDoc.CreateElement("Befischung");
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("IdMethode", ConvertToString(entity.IdMethode));
        xmlElement.SetAttribute("Durchgaenge", ConvertToString(entity.Durchgaenge));
        if (entity.Streifen.HasValue)
        {
            xmlElement.SetAttribute("Streifen", ConvertToString(entity.Streifen));
        }

        if (entity.StrLaenge.HasValue)
        {
            xmlElement.SetAttribute("StrLaenge", ConvertToString(entity.StrLaenge));
        }

        if (entity.StrBreite.HasValue)
        {
            xmlElement.SetAttribute("StrBreite", ConvertToString(entity.StrBreite));
        }

        if (entity.StrBenetzteBreite.HasValue)
        {
            xmlElement.SetAttribute("StrBenetzteBreite", ConvertToString(entity.StrBenetzteBreite));
        }

        if (entity.StrAbstandUfer.HasValue)
        {
            xmlElement.SetAttribute("StrAbstandUfer", ConvertToString(entity.StrAbstandUfer));
        }

        xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
        xmlElement.SetAttribute("FangNull", ConvertToString(entity.FangNull));
        xmlElement.SetAttribute("Nachtbefischung", ConvertToString(entity.Nachtbefischung));
        if (entity.Diversitaet.HasValue)
        {
            xmlElement.SetAttribute("Diversitaet", ConvertToString(entity.Diversitaet));
        }

        if (entity.Aequitaet.HasValue)
        {
            xmlElement.SetAttribute("Aequitaet", ConvertToString(entity.Aequitaet));
        }

        if (entity.UnitEffort.HasValue)
        {
            xmlElement.SetAttribute("UnitEffort", ConvertToString(entity.UnitEffort));
        }

        if (entity.IdStrukturguete.HasValue)
        {
            xmlElement.SetAttribute("IdStrukturguete", ConvertToString(entity.IdStrukturguete));
        }

        if (entity.HabitatKolk.HasValue)
        {
            xmlElement.SetAttribute("HabitatKolk", ConvertToString(entity.HabitatKolk));
        }

        if (entity.HabitatFurt.HasValue)
        {
            xmlElement.SetAttribute("HabitatFurt", ConvertToString(entity.HabitatFurt));
        }

        if (entity.HabitatRinner.HasValue)
        {
            xmlElement.SetAttribute("HabitatRinner", ConvertToString(entity.HabitatRinner));
        }

        if (entity.Bemerkung is not null)
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        xmlElement.SetAttribute("FDkontrolliert", ConvertToString(entity.FDkontrolliert));
        if (entity.FDFehler is not null)
        {
            xmlElement.SetAttribute("FDFehler", ConvertToString(entity.FDFehler));
        }

        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        
        xmlNode.AppendChild(xmlElement);            
        if (entity.AndereMethodenDetails is not null)
        {
            var charElement = xmlDoc.CreateElement("AndereMethodenDetails");
            xmlElement.AppendChild(charElement);
            SerializeAndereMethodenDetails(xmlDoc, charElement, entity.AndereMethodenDetails);            
        }
        if (entity.EBefischungDetails is not null)
        {
            var charElement = xmlDoc.CreateElement("EBefischungDetails");
            xmlElement.AppendChild(charElement);
            SerializeEBefischungDetails(xmlDoc, charElement, entity.EBefischungDetails);            
        }
        if (entity.NetzBefischungDetails is not null)
        {
            var charElement = xmlDoc.CreateElement("NetzBefischungDetails");
            xmlElement.AppendChild(charElement);
            SerializeNetzBefischungDetails(xmlDoc, charElement, entity.NetzBefischungDetails);            
        }
        if (entity.DurchgangSet.Count > 0)
        {
            var charElement = xmlDoc.CreateElement("DurchgangSet");
            xmlElement.AppendChild(charElement);
            foreach (var item in entity.DurchgangSet)
            {
                SerializeDurchgang(xmlDoc, charElement, item);
            }            
        }
        if (entity.BeifaengSet.Count > 0)
        {
            var charElement = xmlDoc.CreateElement("BeifaengSet");
            xmlElement.AppendChild(charElement);
            foreach (var item in entity.BeifaengSet)
            {
                SerializeBeifang(xmlDoc, charElement, item);
            }            
        }
    }

    /// <summary>
    /// Reads a Beifang element, a leaf entity with no children. The ids, ArtCode, Anzahl and
    /// Timestamp are always read; Laenge, Gewicht, IdGeschlecht and Bemerkung are read only when
    /// present.
    /// </summary>
    private ObjectModel.Beifang DeserializeBeifang(XmlElement xmlElement)
    {
        var beifang = new ObjectModel.Beifang();
        beifang.IdBeifang = (int)ConvertTo(xmlElement.GetAttribute("IdBeifang"), typeof(int));
        beifang.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
        beifang.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
        beifang.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        // Anzahl is unboxed as short, so ConvertTo must return a boxed short for the typeof(short)
        // argument.
        beifang.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
        if (xmlElement.HasAttribute("Laenge"))
        {
            beifang.Laenge = (double)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(double));
        }

        if (xmlElement.HasAttribute("Gewicht"))
        {
            beifang.Gewicht = (double)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(double));
        }

        if (xmlElement.HasAttribute("IdGeschlecht"))
        {
            beifang.IdGeschlecht = (string)ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
        }

        if (xmlElement.HasAttribute("Bemerkung"))
        {
            beifang.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
        }

        beifang.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        
        m_provider.AttachEntity(beifang, false);
        return beifang;
    }

    /// <summary>
    /// Counterpart of DeserializeBeifang. ArtCode is written unconditionally, while IdGeschlecht
    /// and Bemerkung are skipped when null.
    /// </summary>
    private void SerializeBeifang(XmlDocument xmlDoc, XmlNode xmlNode, ObjectModel.Beifang entity)
    {
        var xmlElement = xmlDoc.CreateElement("Beifang");
        xmlElement.SetAttribute("IdBeifang", ConvertToString(entity.IdBeifang));
        xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
        xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
        if (entity.Laenge.HasValue)
        {
            xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        }

        if (entity.Gewicht.HasValue)
        {
            xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
        }

        if (entity.IdGeschlecht is not null)
        {
            xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
        }

        if (entity.Bemerkung is not null)
        {
            xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        }

        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        
        xmlNode.AppendChild(xmlElement);            
    }

    /// <summary>
    /// Reads a Besatzdaten element, a leaf entity with no children. IdRevier, Datum, ArtCode,
    /// Laenge and Anzahl are always read; Gewicht, Biomasse and Herkunft are read only when
    /// present.
    /// </summary>
    private ObjectModel.Besatzdaten DeserializeBesatzdaten(XmlElement xmlElement)
    {
        var besatzdaten = new ObjectModel.Besatzdaten();
        besatzdaten.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
        besatzdaten.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
        besatzdaten.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        // Laenge is a float here, whereas Beifang reads Laenge as a double; the typeof argument
        // and the cast follow each entity's own property type.
        besatzdaten.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
        besatzdaten.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
        if (xmlElement.HasAttribute("Gewicht"))
        {
            besatzdaten.Gewicht = (float)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
        }

        if (xmlElement.HasAttribute("Biomasse"))
        {
            besatzdaten.Biomasse = (float)ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));
        }

        if (xmlElement.HasAttribute("Herkunft"))
        {
            besatzdaten.Herkunft = (string)ConvertTo(xmlElement.GetAttribute("Herkunft"), typeof(string));
        }

        besatzdaten.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        
        // Attached once all attributes are set; with no child elements to walk, this is the last
        // step before returning.
        m_provider.AttachEntity(besatzdaten, false);
        return besatzdaten;
    }
}
