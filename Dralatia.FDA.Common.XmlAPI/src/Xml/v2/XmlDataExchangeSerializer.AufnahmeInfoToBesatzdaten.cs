/*
 * Converts AufnahmeInfo, AufnahmePersonen, Befischung, Beifang and Besatzdaten entities to and
 * from XML elements, with a reading method for each type and a writing method for the first four.
 * Each scalar property maps to an attribute of the same name. Required properties are always
 * written and read, while nullable ones are written only when set and read only when the attribute
 * is present. Related objects become child elements: a single object sits inside a wrapper element
 * named after its property, and a collection sits inside a "...Set" element with one element per
 * item. Every read entity is passed to m_provider.AttachEntity after its attributes are set and
 * before its children are read, and all text conversion goes through ConvertTo and
 * ConvertToString.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
  using System;
  using System.Linq.Expressions;
  using System.Xml;
  using System.Diagnostics.CodeAnalysis;
  using System.IO.Packaging;
  using Dralatia.FDA.Common.ObjectModel;

  partial class XmlDataExchangeSerializer
  {
    #region Deserialize Overloads

    /// <summary>
    /// Builds an AufnahmeInfo from its element, then walks the child elements to fill its pictures,
    /// single detail objects and collections; it is the inverse of SerializeAufnahmeInfo, so a
    /// change to one must be mirrored in the other.
    /// </summary>
    private AufnahmeInfo DeserializeAufnahmeInfo(XmlElement xmlElement)
    {
      var entity = new AufnahmeInfo();
      // IdAufnahme, IdStrecke, Datum, IdUrheber and Timestamp are read without a HasAttribute
      // check, matching the serializer, which always writes them; each cast unboxes ConvertTo's
      // result, so the cast type must be exactly the type passed to ConvertTo.
      entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
      entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
      entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
      // Optional attributes are read only when present, so a value left unset on write stays at
      // the new instance's default here instead of going through ConvertTo.
      if (xmlElement.HasAttribute("Turnus"))
        entity.Turnus = (string)ConvertTo(xmlElement.GetAttribute("Turnus"), typeof(string));
      if (xmlElement.HasAttribute("Probennummer"))
        entity.Probennummer = (string)ConvertTo(xmlElement.GetAttribute("Probennummer"), typeof(string));
      entity.IdUrheber = (int)ConvertTo(xmlElement.GetAttribute("IdUrheber"), typeof(int));
      if (xmlElement.HasAttribute("IdErhebungsTyp"))
        entity.IdErhebungsTyp = (byte)ConvertTo(xmlElement.GetAttribute("IdErhebungsTyp"), typeof(byte));
      if (xmlElement.HasAttribute("WRRLFiOekFunkt"))
        entity.WRRLFiOekFunkt = (float)ConvertTo(xmlElement.GetAttribute("WRRLFiOekFunkt"), typeof(float));
      if (xmlElement.HasAttribute("FIAfinal"))
        entity.FIAfinal = (float)ConvertTo(xmlElement.GetAttribute("FIAfinal"), typeof(float));
      if (xmlElement.HasAttribute("Qualitativ"))
        entity.Qualitativ = (bool)ConvertTo(xmlElement.GetAttribute("Qualitativ"), typeof(bool));
      if (xmlElement.HasAttribute("IdAnzeigebild"))
        entity.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
      entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
      // Attaches the entity to the provider with its scalar values set but before any child object
      // or collection item is added, so children below are linked to an entity that is already
      // attached.
      m_provider.AttachEntity(entity, false);
      // The foreach casts every child node to XmlElement, so the element is expected to hold only
      // element children; children whose names match none of the branches are passed over.
      foreach (XmlElement childNode in xmlElement.ChildNodes)
      {
        // Names are matched case-insensitively, since the third argument of string.Compare turns
        // on ignoreCase, so "bildset" is handled the same as "BildSet".
        if (string.Compare(childNode.Name, "BildSet", true) == 0)
        {
          foreach (XmlElement child in childNode.ChildNodes)
          {
            var child2 = this.DeserializeBild(child);
            // Each picture read from BildSet is wrapped in a new AufnahmeBildOrder that points
            // back to this entity, because the serializer writes only item.Bild and not the order
            // object; only AufnahmeInfo and Bild are set on it.
            var newItem = new AufnahmeBildOrder() { AufnahmeInfo = entity, Bild = child2 };
            entity.BildOrderSet.Add(newItem);
          }
          // Marks the collection's navigation property as loaded once it is filled from XML; this
          // runs only when a BildSet element exists, and the serializer omits BildSet for an empty
          // collection, so an empty set never reaches this line.
          entity.GetNavigationProperty("BildOrderSet").IsLoaded = true;
        }
        else if (string.Compare(childNode.Name, "AufnahmePersonen", true) == 0)
        {
          // A single related object is stored as a wrapper element whose first child is the
          // entity's own element, for example <AufnahmePersonen><AufnahmePersonen
          // IdAufnahme="7"/></AufnahmePersonen>, so FirstChild is the element to read.
          var child = this.DeserializeAufnahmePersonen((XmlElement)childNode.FirstChild);
          entity.AufnahmePersonen = child;
        }
        else if (string.Compare(childNode.Name, "AufnahmeChemie", true) == 0)
        {
          var child = this.DeserializeAufnahmeChemie((XmlElement)childNode.FirstChild);
          entity.AufnahmeChemie = child;
        }
        else if (string.Compare(childNode.Name, "AufnahmeDetails", true) == 0)
        {
          var child = this.DeserializeAufnahmeDetails((XmlElement)childNode.FirstChild);
          entity.AufnahmeDetails = child;
        }
        else if (string.Compare(childNode.Name, "Oekomporphologie", true) == 0)
        {
          var child = this.DeserializeOekomporphologie((XmlElement)childNode.FirstChild);
          entity.Oekomporphologie = child;
        }
        else if (string.Compare(childNode.Name, "HabitatSet", true) == 0)
        {
          foreach (XmlElement child in childNode.ChildNodes)
          {
            var child2 = this.DeserializeHabitat(child);
            entity.HabitatSet.Add(child2);
          }
          // As with BildSet, this flag is set only when the HabitatSet element was present, which
          // means at least one habitat was written.
          entity.GetNavigationProperty("HabitatSet").IsLoaded = true;
        }
        else if (string.Compare(childNode.Name, "BewAltersstrukturSet", true) == 0)
        {
          foreach (XmlElement child in childNode.ChildNodes)
          {
            var child2 = this.DeserializeBewAltersstruktur(child);
            entity.BewAltersstrukturSet.Add(child2);
          }
          entity.GetNavigationProperty("BewAltersstrukturSet").IsLoaded = true;
        }
      }
      return entity;
    }

    #endregion

    #region Serialize Overloads
    /// <summary>
    /// Writes the entity as an "AufnahmeInfo" element under xmlNode, then adds child elements for
    /// related objects in a fixed order: pictures, persons, chemistry, details, Oekomporphologie,
    /// habitats and age structure.
    /// </summary>
    private void SerializeAufnahmeInfo(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmeInfo entity)
    {
      var node = xmlDoc.CreateElement("AufnahmeInfo");
      node.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
      node.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
      node.SetAttribute("Datum", this.ConvertToString(entity.Datum));
      // String properties are written only when not null; an empty string is still written, so on
      // reading HasAttribute is true and the property is set to whatever ConvertTo returns for it.
      if (entity.Turnus != null)
        node.SetAttribute("Turnus", this.ConvertToString(entity.Turnus));
      if (entity.Probennummer != null)
        node.SetAttribute("Probennummer", this.ConvertToString(entity.Probennummer));
      node.SetAttribute("IdUrheber", this.ConvertToString(entity.IdUrheber));
      // Nullable value properties are written only when HasValue is true, pairing with the
      // HasAttribute checks in DeserializeAufnahmeInfo.
      if (entity.IdErhebungsTyp.HasValue)
        node.SetAttribute("IdErhebungsTyp", this.ConvertToString(entity.IdErhebungsTyp));
      if (entity.WRRLFiOekFunkt.HasValue)
        node.SetAttribute("WRRLFiOekFunkt", this.ConvertToString(entity.WRRLFiOekFunkt));
      if (entity.FIAfinal.HasValue)
        node.SetAttribute("FIAfinal", this.ConvertToString(entity.FIAfinal));
      if (entity.Qualitativ.HasValue)
        node.SetAttribute("Qualitativ", this.ConvertToString(entity.Qualitativ));
      if (entity.IdAnzeigebild.HasValue)
        node.SetAttribute("IdAnzeigebild", this.ConvertToString(entity.IdAnzeigebild));
      node.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
      // The element is appended to its parent before the child elements are built; each child is
      // appended to node, so the order of these two steps does not change the resulting tree.
      xmlNode.AppendChild(node);
      // Empty collections produce no element at all, so reading such output leaves the collection
      // empty and its navigation property not marked as loaded.
      if (entity.BildOrderSet.Count > 0)
      {
        var node2 = xmlDoc.CreateElement("BildSet");
        node.AppendChild(node2);
        foreach (var item in entity.BildOrderSet)
        {
          // Only the picture itself is written, one element per AufnahmeBildOrder in collection
          // order; the deserializer rebuilds the order objects from these pictures.
          this.SerializeBild(xmlDoc, node2, item.Bild);
        }
      }
      if (entity.AufnahmePersonen != null)
      {
        // The wrapper element is appended first and then passed as the parent, so
        // SerializeAufnahmePersonen nests its own "AufnahmePersonen" element inside this wrapper,
        // giving the two-level shape read back through FirstChild.
        var node2 = xmlDoc.CreateElement("AufnahmePersonen");
        node.AppendChild(node2);
        this.SerializeAufnahmePersonen(xmlDoc, node2, entity.AufnahmePersonen);
      }
      if (entity.AufnahmeChemie != null)
      {
        var node2 = xmlDoc.CreateElement("AufnahmeChemie");
        node.AppendChild(node2);
        this.SerializeAufnahmeChemie(xmlDoc, node2, entity.AufnahmeChemie);
      }
      if (entity.AufnahmeDetails != null)
      {
        var node2 = xmlDoc.CreateElement("AufnahmeDetails");
        node.AppendChild(node2);
        this.SerializeAufnahmeDetails(xmlDoc, node2, entity.AufnahmeDetails);
      }
      if (entity.Oekomporphologie != null)
      {
        var node2 = xmlDoc.CreateElement("Oekomporphologie");
        node.AppendChild(node2);
        this.SerializeOekomporphologie(xmlDoc, node2, entity.Oekomporphologie);
      }
      if (entity.HabitatSet.Count > 0)
      {
        var node2 = xmlDoc.CreateElement("HabitatSet");
        node.AppendChild(node2);
        foreach (var item in entity.HabitatSet)
        {
          this.SerializeHabitat(xmlDoc, node2, item);
        }
      }
      if (entity.BewAltersstrukturSet.Count > 0)
      {
        var node2 = xmlDoc.CreateElement("BewAltersstrukturSet");
        node.AppendChild(node2);
        foreach (var item in entity.BewAltersstrukturSet)
        {
          this.SerializeBewAltersstruktur(xmlDoc, node2, item);
        }
      }
    }
    #endregion
    #region Deserialize Overloads

    /// <summary>
    /// Reads the person references of a recording: IdAufnahme is required, and the four other ids
    /// are set only when their attributes are present.
    /// </summary>
    private AufnahmePersonen DeserializeAufnahmePersonen(XmlElement xmlElement)
    {
      var entity = new AufnahmePersonen();
      entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
      if (xmlElement.HasAttribute("IdAuftraggeber"))
        entity.IdAuftraggeber = (int)ConvertTo(xmlElement.GetAttribute("IdAuftraggeber"), typeof(int));
      if (xmlElement.HasAttribute("IdProjektBearbeiter"))
        entity.IdProjektBearbeiter = (int)ConvertTo(xmlElement.GetAttribute("IdProjektBearbeiter"), typeof(int));
      if (xmlElement.HasAttribute("IdFBerechtigter"))
        entity.IdFBerechtigter = (int)ConvertTo(xmlElement.GetAttribute("IdFBerechtigter"), typeof(int));
      if (xmlElement.HasAttribute("IdFAusuebungsBer"))
        entity.IdFAusuebungsBer = (int)ConvertTo(xmlElement.GetAttribute("IdFAusuebungsBer"), typeof(int));
      // Attached right after its attributes are set, as this type has no child elements to read.
      m_provider.AttachEntity(entity, false);
      return entity;
    }

    #endregion

    #region Serialize Overloads
    /// <summary>
    /// Writes a single "AufnahmePersonen" element under xmlNode, adding each of the four optional
    /// ids only when it has a value, which mirrors DeserializeAufnahmePersonen.
    /// </summary>
    private void SerializeAufnahmePersonen(XmlDocument xmlDoc, XmlNode xmlNode, AufnahmePersonen entity)
    {
      var node = xmlDoc.CreateElement("AufnahmePersonen");
      node.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
      if (entity.IdAuftraggeber.HasValue)
        node.SetAttribute("IdAuftraggeber", this.ConvertToString(entity.IdAuftraggeber));
      if (entity.IdProjektBearbeiter.HasValue)
        node.SetAttribute("IdProjektBearbeiter", this.ConvertToString(entity.IdProjektBearbeiter));
      if (entity.IdFBerechtigter.HasValue)
        node.SetAttribute("IdFBerechtigter", this.ConvertToString(entity.IdFBerechtigter));
      if (entity.IdFAusuebungsBer.HasValue)
        node.SetAttribute("IdFAusuebungsBer", this.ConvertToString(entity.IdFAusuebungsBer));
      xmlNode.AppendChild(node);
    }
    #endregion
    #region Deserialize Overloads

    /// <summary>
    /// Builds a Befischung from its element and then reads its three optional detail objects and
    /// its Durchgang and Beifang collections from child elements, the inverse of
    /// SerializeBefischung.
    /// </summary>
    private Befischung DeserializeBefischung(XmlElement xmlElement)
    {
      var entity = new Befischung();
      entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
      entity.IdHabitattyp = (int)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(int));
      entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
      // IdMethode and Durchgaenge are required byte attributes; the value must fit the byte type
      // requested from ConvertTo, and the cast must stay byte so the unboxing matches.
      entity.IdMethode = (byte)ConvertTo(xmlElement.GetAttribute("IdMethode"), typeof(byte));
      entity.Durchgaenge = (byte)ConvertTo(xmlElement.GetAttribute("Durchgaenge"), typeof(byte));
      if (xmlElement.HasAttribute("Streifen"))
        entity.Streifen = (byte)ConvertTo(xmlElement.GetAttribute("Streifen"), typeof(byte));
      if (xmlElement.HasAttribute("StrLaenge"))
        entity.StrLaenge = (float)ConvertTo(xmlElement.GetAttribute("StrLaenge"), typeof(float));
      if (xmlElement.HasAttribute("StrBreite"))
        entity.StrBreite = (float)ConvertTo(xmlElement.GetAttribute("StrBreite"), typeof(float));
      if (xmlElement.HasAttribute("StrBenetzteBreite"))
        entity.StrBenetzteBreite = (float)ConvertTo(xmlElement.GetAttribute("StrBenetzteBreite"), typeof(float));
      if (xmlElement.HasAttribute("StrAbstandUfer"))
        entity.StrAbstandUfer = (float)ConvertTo(xmlElement.GetAttribute("StrAbstandUfer"), typeof(float));
      // Berechnet, FangNull, Nachtbefischung and FDkontrolliert are read unconditionally, as the
      // serializer always writes these bool values.
      entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
      entity.FangNull = (bool)ConvertTo(xmlElement.GetAttribute("FangNull"), typeof(bool));
      entity.Nachtbefischung = (bool)ConvertTo(xmlElement.GetAttribute("Nachtbefischung"), typeof(bool));
      if (xmlElement.HasAttribute("Diversitaet"))
        entity.Diversitaet = (float)ConvertTo(xmlElement.GetAttribute("Diversitaet"), typeof(float));
      if (xmlElement.HasAttribute("Aequitaet"))
        entity.Aequitaet = (float)ConvertTo(xmlElement.GetAttribute("Aequitaet"), typeof(float));
      if (xmlElement.HasAttribute("UnitEffort"))
        entity.UnitEffort = (float)ConvertTo(xmlElement.GetAttribute("UnitEffort"), typeof(float));
      if (xmlElement.HasAttribute("IdStrukturguete"))
        entity.IdStrukturguete = (byte)ConvertTo(xmlElement.GetAttribute("IdStrukturguete"), typeof(byte));
      if (xmlElement.HasAttribute("HabitatKolk"))
        entity.HabitatKolk = (byte)ConvertTo(xmlElement.GetAttribute("HabitatKolk"), typeof(byte));
      if (xmlElement.HasAttribute("HabitatFurt"))
        entity.HabitatFurt = (byte)ConvertTo(xmlElement.GetAttribute("HabitatFurt"), typeof(byte));
      if (xmlElement.HasAttribute("HabitatRinner"))
        entity.HabitatRinner = (byte)ConvertTo(xmlElement.GetAttribute("HabitatRinner"), typeof(byte));
      if (xmlElement.HasAttribute("Bemerkung"))
        entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
      entity.FDkontrolliert = (bool)ConvertTo(xmlElement.GetAttribute("FDkontrolliert"), typeof(bool));
      if (xmlElement.HasAttribute("FDFehler"))
        entity.FDFehler = (string)ConvertTo(xmlElement.GetAttribute("FDFehler"), typeof(string));
      entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
      // Attached before any child objects are read, so the detail objects and collection items
      // below are added to an already attached entity.
      m_provider.AttachEntity(entity, false);
      foreach (XmlElement childNode in xmlElement.ChildNodes)
      {
        if (string.Compare(childNode.Name, "AndereMethodenDetails", true) == 0)
        {
          // Each detail object sits inside a wrapper element named after the property, so its own
          // element is the wrapper's first child.
          var child = this.DeserializeAndereMethodenDetails((XmlElement)childNode.FirstChild);
          entity.AndereMethodenDetails = child;
        }
        else if (string.Compare(childNode.Name, "EBefischungDetails", true) == 0)
        {
          var child = this.DeserializeEBefischungDetails((XmlElement)childNode.FirstChild);
          entity.EBefischungDetails = child;
        }
        else if (string.Compare(childNode.Name, "NetzBefischungDetails", true) == 0)
        {
          var child = this.DeserializeNetzBefischungDetails((XmlElement)childNode.FirstChild);
          entity.NetzBefischungDetails = child;
        }
        else if (string.Compare(childNode.Name, "DurchgangSet", true) == 0)
        {
          foreach (XmlElement child in childNode.ChildNodes)
          {
            var child2 = this.DeserializeDurchgang(child);
            entity.DurchgangSet.Add(child2);
          }
          // The collection is marked as loaded only after every Durchgang element has been read
          // and added, and only when a DurchgangSet element was present.
          entity.GetNavigationProperty("DurchgangSet").IsLoaded = true;
        }
        else if (string.Compare(childNode.Name, "BeifaengSet", true) == 0)
        {
          foreach (XmlElement child in childNode.ChildNodes)
          {
            var child2 = this.DeserializeBeifang(child);
            // The element name is "BeifaengSet" while each item is read with DeserializeBeifang;
            // the name must stay equal to the one written by SerializeBefischung for the round
            // trip to hold.
            entity.BeifaengSet.Add(child2);
          }
          entity.GetNavigationProperty("BeifaengSet").IsLoaded = true;
        }
      }
      return entity;
    }

    #endregion

    #region Serialize Overloads
    /// <summary>
    /// Writes a "Befischung" element with required attributes always set and optional ones only
    /// when they have a value or are not null, then adds wrapper elements for the three detail
    /// objects and Set elements for non-empty collections.
    /// </summary>
    private void SerializeBefischung(XmlDocument xmlDoc, XmlNode xmlNode, Befischung entity)
    {
      var node = xmlDoc.CreateElement("Befischung");
      node.SetAttribute("IdBefischung", this.ConvertToString(entity.IdBefischung));
      node.SetAttribute("IdHabitattyp", this.ConvertToString(entity.IdHabitattyp));
      node.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
      node.SetAttribute("IdMethode", this.ConvertToString(entity.IdMethode));
      node.SetAttribute("Durchgaenge", this.ConvertToString(entity.Durchgaenge));
      if (entity.Streifen.HasValue)
        node.SetAttribute("Streifen", this.ConvertToString(entity.Streifen));
      if (entity.StrLaenge.HasValue)
        node.SetAttribute("StrLaenge", this.ConvertToString(entity.StrLaenge));
      if (entity.StrBreite.HasValue)
        node.SetAttribute("StrBreite", this.ConvertToString(entity.StrBreite));
      if (entity.StrBenetzteBreite.HasValue)
        node.SetAttribute("StrBenetzteBreite", this.ConvertToString(entity.StrBenetzteBreite));
      if (entity.StrAbstandUfer.HasValue)
        node.SetAttribute("StrAbstandUfer", this.ConvertToString(entity.StrAbstandUfer));
      // These bool attributes are always written, as the reading side reads them without a
      // HasAttribute check.
      node.SetAttribute("Berechnet", this.ConvertToString(entity.Berechnet));
      node.SetAttribute("FangNull", this.ConvertToString(entity.FangNull));
      node.SetAttribute("Nachtbefischung", this.ConvertToString(entity.Nachtbefischung));
      if (entity.Diversitaet.HasValue)
        node.SetAttribute("Diversitaet", this.ConvertToString(entity.Diversitaet));
      if (entity.Aequitaet.HasValue)
        node.SetAttribute("Aequitaet", this.ConvertToString(entity.Aequitaet));
      if (entity.UnitEffort.HasValue)
        node.SetAttribute("UnitEffort", this.ConvertToString(entity.UnitEffort));
      if (entity.IdStrukturguete.HasValue)
        node.SetAttribute("IdStrukturguete", this.ConvertToString(entity.IdStrukturguete));
      if (entity.HabitatKolk.HasValue)
        node.SetAttribute("HabitatKolk", this.ConvertToString(entity.HabitatKolk));
      if (entity.HabitatFurt.HasValue)
        node.SetAttribute("HabitatFurt", this.ConvertToString(entity.HabitatFurt));
      if (entity.HabitatRinner.HasValue)
        node.SetAttribute("HabitatRinner", this.ConvertToString(entity.HabitatRinner));
      if (entity.Bemerkung != null)
        node.SetAttribute("Bemerkung", this.ConvertToString(entity.Bemerkung));
      node.SetAttribute("FDkontrolliert", this.ConvertToString(entity.FDkontrolliert));
      if (entity.FDFehler != null)
        node.SetAttribute("FDFehler", this.ConvertToString(entity.FDFehler));
      node.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
      // Appended to the parent before its children are written; detail objects and collection
      // items are then nested under node.
      xmlNode.AppendChild(node);
      if (entity.AndereMethodenDetails != null)
      {
        var node2 = xmlDoc.CreateElement("AndereMethodenDetails");
        node.AppendChild(node2);
        this.SerializeAndereMethodenDetails(xmlDoc, node2, entity.AndereMethodenDetails);
      }
      if (entity.EBefischungDetails != null)
      {
        var node2 = xmlDoc.CreateElement("EBefischungDetails");
        node.AppendChild(node2);
        this.SerializeEBefischungDetails(xmlDoc, node2, entity.EBefischungDetails);
      }
      if (entity.NetzBefischungDetails != null)
      {
        var node2 = xmlDoc.CreateElement("NetzBefischungDetails");
        node.AppendChild(node2);
        this.SerializeNetzBefischungDetails(xmlDoc, node2, entity.NetzBefischungDetails);
      }
      // DurchgangSet and BeifaengSet are written only when they hold items; each item becomes one
      // child element in collection order.
      if (entity.DurchgangSet.Count > 0)
      {
        var node2 = xmlDoc.CreateElement("DurchgangSet");
        node.AppendChild(node2);
        foreach (var item in entity.DurchgangSet)
        {
          this.SerializeDurchgang(xmlDoc, node2, item);
        }
      }
      if (entity.BeifaengSet.Count > 0)
      {
        var node2 = xmlDoc.CreateElement("BeifaengSet");
        node.AppendChild(node2);
        foreach (var item in entity.BeifaengSet)
        {
          this.SerializeBeifang(xmlDoc, node2, item);
        }
      }
    }
    #endregion
    #region Deserialize Overloads

    /// <summary>
    /// Builds a Beifang from its attributes; ArtCode and Anzahl are required, while Laenge,
    /// Gewicht, IdGeschlecht and Bemerkung are optional.
    /// </summary>
    private Beifang DeserializeBeifang(XmlElement xmlElement)
    {
      var entity = new Beifang();
      entity.IdBeifang = (int)ConvertTo(xmlElement.GetAttribute("IdBeifang"), typeof(int));
      entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));
      entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
      entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
      // Anzahl is converted as a short and unboxed as a short; the two types must match for the
      // cast to succeed.
      entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
      if (xmlElement.HasAttribute("Laenge"))
        entity.Laenge = (double)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(double));
      if (xmlElement.HasAttribute("Gewicht"))
        entity.Gewicht = (double)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(double));
      if (xmlElement.HasAttribute("IdGeschlecht"))
        entity.IdGeschlecht = (string)ConvertTo(xmlElement.GetAttribute("IdGeschlecht"), typeof(string));
      if (xmlElement.HasAttribute("Bemerkung"))
        entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
      entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
      // Beifang has no child elements, so attaching it is the last step before returning.
      m_provider.AttachEntity(entity, false);
      return entity;
    }

    #endregion

    #region Serialize Overloads
    /// <summary>
    /// Writes one "Beifang" element under xmlNode, the inverse of DeserializeBeifang: the five
    /// required values are always written, the four optional ones only when set.
    /// </summary>
    private void SerializeBeifang(XmlDocument xmlDoc, XmlNode xmlNode, Beifang entity)
    {
      var node = xmlDoc.CreateElement("Beifang");
      node.SetAttribute("IdBeifang", this.ConvertToString(entity.IdBeifang));
      node.SetAttribute("IdBefischung", this.ConvertToString(entity.IdBefischung));
      node.SetAttribute("IdAufnahme", this.ConvertToString(entity.IdAufnahme));
      // ArtCode is written without a null check, since the reading side treats it as a required
      // attribute.
      node.SetAttribute("ArtCode", this.ConvertToString(entity.ArtCode));
      node.SetAttribute("Anzahl", this.ConvertToString(entity.Anzahl));
      if (entity.Laenge.HasValue)
        node.SetAttribute("Laenge", this.ConvertToString(entity.Laenge));
      if (entity.Gewicht.HasValue)
        node.SetAttribute("Gewicht", this.ConvertToString(entity.Gewicht));
      if (entity.IdGeschlecht != null)
        node.SetAttribute("IdGeschlecht", this.ConvertToString(entity.IdGeschlecht));
      if (entity.Bemerkung != null)
        node.SetAttribute("Bemerkung", this.ConvertToString(entity.Bemerkung));
      node.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
      xmlNode.AppendChild(node);
    }
    #endregion
    #region Deserialize Overloads

    /// <summary>
    /// Builds a Besatzdaten from attributes only; IdRevier, Datum, ArtCode, Laenge, Anzahl and
    /// Timestamp are always read, Gewicht, Biomasse and Herkunft only when present.
    /// </summary>
    private Besatzdaten DeserializeBesatzdaten(XmlElement xmlElement)
    {
      var entity = new Besatzdaten();
      entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
      entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
      entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
      // Here Laenge is read as a float, unlike the double used for Beifang, so the type passed to
      // ConvertTo and the cast must both stay float.
      entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
      entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
      if (xmlElement.HasAttribute("Gewicht"))
        entity.Gewicht = (float)ConvertTo(xmlElement.GetAttribute("Gewicht"), typeof(float));
      if (xmlElement.HasAttribute("Biomasse"))
        entity.Biomasse = (float)ConvertTo(xmlElement.GetAttribute("Biomasse"), typeof(float));
      if (xmlElement.HasAttribute("Herkunft"))
        entity.Herkunft = (string)ConvertTo(xmlElement.GetAttribute("Herkunft"), typeof(string));
      // Timestamp is read unconditionally and converted to a byte array, as in the other methods
      // of this class.
      entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
      // Attached to the provider as the last step, since this type has no child elements.
      m_provider.AttachEntity(entity, false);
      return entity;
    }

    #endregion
  }
}
