/*
 * Imports and exports project files in exchange format version 5. Deserialize reads through a
 * schema-validating reader, checks the Version and ProjectType attributes of the DataExchange
 * root, and builds a ProjectInfo from either a StreckeInfo (plus contacts) or a Fischereirevier.
 * Serialize writes the same root through CreateXmlDoc, gives contacts temporary file numbers and
 * restores them afterwards, then saves and accepts the provider's changes. ConvertToString and
 * ConvertTo give attribute text forms that read back the same, and SerializeAssociation and
 * DeserializeAssociation write a reference as key name/value pairs and resolve it against the
 * provider's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using System.Xml.Schema;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5;

/// <summary>
/// Import and export of a XML file.
/// </summary>
internal partial class XmlDataExchangeSerializer
{
  #region Private Methods

  /// <summary>
  /// Serializes a StreckeSee.
  /// </summary>
  private void SerializeStreckeSee(XmlDocument xmlDoc, XmlNode xmlNode, StreckeSee entity, IBlobWriter blobWriter)
  {
    var xmlEntity = xmlDoc.CreateElement("StreckeSee");
    xmlEntity.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
    // IdStrecke is always written, but each optional value is written only when set, so a missing
    // attribute stands for null on reading.
    if (entity.SeeFlussauf != null)
    {
      xmlEntity.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
    }

    if (entity.SeeName != null)
    {
      xmlEntity.SetAttribute("SeeName", ConvertToString(entity.SeeName));
    }

    if (entity.DistSee != null)
    {
      xmlEntity.SetAttribute("DistSee", ConvertToString(entity.DistSee));
    }

    if (entity.SeeFlussab != null)
    {
      xmlEntity.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
    }

    if (entity.SeeFlussabName != null)
    {
      xmlEntity.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
    }

    if (entity.DistSeeFlussab != null)
    {
      xmlEntity.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
    }

    xmlNode.AppendChild(xmlEntity);
  }

  #endregion

  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="XmlDataExchangeSerializer"/> class.
  /// </summary>
  /// <param name="provider">
  /// The XML provider.
  /// </param>
  internal XmlDataExchangeSerializer(XmlDataProvider provider)
  {
    m_provider = provider;
    // These settings validate every document read by Deserialize against the embedded schema.
    m_xmlSettings = CreateSettings();
  }

  #endregion

  #region Interface

  /// <summary>
  /// Deserializes an XML document to the data provider.
  /// </summary>
  internal ProjectInfo Deserialize(Stream inStream, IBlobReader blobReader)
  {
    var doc = new XmlDocument();

    using (var reader = XmlReader.Create(inStream, m_xmlSettings))
    {
      doc.Load(reader);
    }

    // The element is searched for anywhere in the document, and only the first match is used.
    var nodes = doc.GetElementsByTagName("DataExchange");
    if (nodes.Count == 0)
    {
      throw new XmlParserException("No DataExchange element found!");
    }

    if ((nodes[0] as XmlElement).GetAttribute("Version") != "5")
    {
      throw new XmlParserException("Version of the XML file is not supported!");
    }

    // A missing ProjectType gives an empty string, which Convert.ToInt32 rejects with a
    // FormatException rather than an XmlParserException.
    var projectType = Convert.ToInt32((nodes[0] as XmlElement).GetAttribute("ProjectType"));

    // Children are told apart by matching their element name to the class names, and any other
    // element is skipped. If several StreckeInfo elements appear, the last one wins, and with
    // none, ProjectInfo gets null.
    if (projectType == 1)
    {
      StreckeInfo streckeInfo = null;
      foreach (XmlElement node in nodes[0].ChildNodes.OfType<XmlElement>())
      {
        if (node.Name == typeof(StreckeInfo).Name)
        {
          streckeInfo = DeserializeStreckeInfo(node, blobReader);

          // The current Hydrografie is re-pointed to the instance in HydrografieSet with the same
          // id, and First throws if none matches. Without a current one, the first in the set is
          // taken. With an empty set, a new one is created and added, so afterwards the current
          // Hydrografie is always a member of the set.
          if (streckeInfo.HydrografieAktuell != null)
          {
            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.First(x => x.IdHydrografie == streckeInfo.HydrografieAktuell.IdHydrografie);
          }
          else if (streckeInfo.HydrografieSet.Count > 0)
          {
            streckeInfo.HydrografieAktuell = streckeInfo.HydrografieSet.First();
          }
          else
          {
            streckeInfo.HydrografieAktuell = new Hydrografie();
            streckeInfo.HydrografieSet.Add(streckeInfo.HydrografieAktuell);
          }

          // Every fish of every Durchgang is added to its Befischung as well. For example, two
          // Durchgänge with 3 and 4 fish lead to 7 Add calls. The navigation property is then
          // marked as loaded.
          foreach (var aufnahmeInfo in streckeInfo.AufnahmeInfoSet)
          {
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

                befischung.GetNavigationProperty("FischSet").IsLoaded = true;
              }
            }
          }
        }
        else if (node.Name == typeof(Kontakt).Name)
        {
          DeserializeKontakt(node, blobReader);
        }
      }

      return new ProjectInfo(streckeInfo);
    }

    if (projectType == 2)
    {
      // Only the last child element is read as the Fischereirevier, and with no child, null is
      // passed on.
      return new ProjectInfo(DeserializeFischereirevier(nodes[0].ChildNodes.OfType<XmlElement>().LastOrDefault(), blobReader));
    }

    throw new XmlParserException("The project type is not supported the this application.");
  }

  internal void Serialize(ProjectInfo projectInfo, Stream outStream, IBlobWriter blobWriter)
  {
    XmlDocument xmlDoc = null;
    if (projectInfo.Entity is StreckeInfo) {
        xmlDoc = CreateXmlDoc(1);

        // Collects the distinct contacts in all five roles of every AufnahmeInfo, in first-seen
        // order, using List.Contains. AufnahmePersonen is dereferenced without a check, so it must
        // not be null.
        var kontaktPool = new List<Kontakt>();

        foreach (var aufnahmeInfo in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
        {
            if (aufnahmeInfo.Urheber != null && !kontaktPool.Contains(aufnahmeInfo.Urheber))
                kontaktPool.Add(aufnahmeInfo.Urheber);
            if (aufnahmeInfo.AufnahmePersonen.Auftraggeber != null && !kontaktPool.Contains(aufnahmeInfo.AufnahmePersonen.Auftraggeber))
                kontaktPool.Add(aufnahmeInfo.AufnahmePersonen.Auftraggeber);
            if (aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter != null && !kontaktPool.Contains(aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter))
                kontaktPool.Add(aufnahmeInfo.AufnahmePersonen.FAusuebungsBerechtigter);
            if (aufnahmeInfo.AufnahmePersonen.FBerechtigter != null && !kontaktPool.Contains(aufnahmeInfo.AufnahmePersonen.FBerechtigter))
                kontaktPool.Add(aufnahmeInfo.AufnahmePersonen.FBerechtigter);
            if (aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter != null && !kontaktPool.Contains(aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter))
                kontaktPool.Add(aufnahmeInfo.AufnahmePersonen.ProjektBearbeiter);
        }

        // The contacts are the user's own rows: the file numbers them anew, and they get their ids back after writing.
        var userKeys = kontaktPool.Select(x => (x.IdKontakt, x.UniqueID)).ToList();
        // Each contact is numbered from 0 in pool order and loses its UniqueID. Every role id on
        // each AufnahmeInfo whose contact is that same instance is set to the new number. For
        // example, with the pool [A, B], an AufnahmeInfo whose Urheber is B gets IdUrheber 1.
        var idKontakt = 0;
        foreach (var kontakt in kontaktPool)
        {
            kontakt.IdKontakt = idKontakt++;
            kontakt.UniqueID = null;

            foreach (var node in ((StreckeInfo)projectInfo.Entity).AufnahmeInfoSet)
            {
                if (kontakt == node.Urheber)
                {
                    node.IdUrheber = kontakt.IdKontakt;
                }
                if (kontakt == node.AufnahmePersonen.Auftraggeber)
                {
                    node.AufnahmePersonen.IdAuftraggeber = kontakt.IdKontakt;
                }
                if (kontakt == node.AufnahmePersonen.FAusuebungsBerechtigter)
                {
                    node.AufnahmePersonen.IdFAusuebungsBer = kontakt.IdKontakt;
                }
                if (kontakt == node.AufnahmePersonen.FBerechtigter)
                {
                    node.AufnahmePersonen.IdFBerechtigter = kontakt.IdKontakt;
                }
                if (kontakt == node.AufnahmePersonen.ProjektBearbeiter)
                {
                    node.AufnahmePersonen.IdProjektBearbeiter = kontakt.IdKontakt;
                }
            }
        }

        // xmlDoc.LastChild is the DataExchange root, since CreateXmlDoc appends it after the
        // declaration. The StreckeInfo is written first and each contact after it.
        SerializeStreckeInfo(xmlDoc, xmlDoc.LastChild, (StreckeInfo)projectInfo.Entity, blobWriter);
        foreach (var kontakt in kontaktPool)
        {
            SerializeKontakt(xmlDoc, xmlDoc.LastChild, kontakt, blobWriter);
        }
        // Restores the saved keys by index, which relies on userKeys having been built from
        // kontaktPool in the same order.
        for (var i = 0; i < kontaktPool.Count; i++)
            (kontaktPool[i].IdKontakt, kontaktPool[i].UniqueID) = userKeys[i];
    } else if (projectInfo.Entity is Fischereirevier) {
        xmlDoc = CreateXmlDoc(2);
        SerializeFischereirevier(xmlDoc, xmlDoc.LastChild, (Fischereirevier)projectInfo.Entity, blobWriter);
    } else {
        // Any other entity type is rejected before anything is written to the stream.
        throw new NotSupportedException();
    }

    xmlDoc.Save(outStream);
    // Changes are accepted only after the document has been saved without an exception.
    m_provider.AcceptChanges();
  }

  #endregion

  #region Private Methods
  /// <summary>
  /// Gives a text form that ConvertTo reads back. Null stays null, byte arrays become Base64, and
  /// booleans become lower-case. Float and double use the invariant culture, so 2.5 becomes "2.5"
  /// in any locale. DateTime uses the sortable pattern, which drops fractional seconds and the
  /// kind. Other types go through Convert.ToString with the current culture.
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
      return (bool)value == false ? "false" : "true";
    }
    if (value is float)
    {
      return Convert.ToString((float)value, System.Globalization.CultureInfo.InvariantCulture);
    }
    if (value is double)
    {
      return Convert.ToString((double)value, System.Globalization.CultureInfo.InvariantCulture);
    }
    if (value is DateTime)
    {
      return ((DateTime)value).ToString("s");
    }
    return Convert.ToString(value);
  }

  /// <summary>
  /// The reverse of ConvertToString, chosen by the target type rather than the value. Guid is
  /// parsed directly, DateTime is read by XmlConvert with an unspecified kind, and float and double
  /// use the invariant culture. Everything else goes through Convert.ChangeType.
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
      return Convert.ToBoolean(value);
    }
    if (type == typeof(Guid))
    {
      return Guid.Parse(value);
    }
    if (type == typeof(float))
    {
      return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
    }
    if (type == typeof(double))
    {
      return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
    }
    if (type == typeof(DateTime))
    {
      return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
    }

    return Convert.ChangeType(value, type);
  }

  /// <summary>
  /// Creates the XML settings.
  /// </summary>
  private XmlReaderSettings CreateSettings()
  {
    var xmlSchemaFiles = new List<string>();

    xmlSchemaFiles.Add("FDADataExchange.xsd");

    var settings = new XmlReaderSettings();
    // This handler sits on the schema set, so it gets the events raised while the embedded schema
    // is added, not those raised while a document is read.
    settings.Schemas.ValidationEventHandler += settings_ValidationEventHandler;
    settings.ValidationType = ValidationType.Schema;
    settings.ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation;

    foreach (var xmlSchemaFile in xmlSchemaFiles)
    {
      // The resource name is this class's namespace plus the file name, that is
      // "Dralatia.FDA.Common.XmlAPI.Xml.v5.FDADataExchange.xsd". If that resource is missing, the
      // stream is null and XmlReader.Create throws.
      using (var s = GetType().Assembly.GetManifestResourceStream(GetType().Namespace + "." + xmlSchemaFile))
      {
        settings.Schemas.Add(null, XmlReader.Create(s));
      }
    }

    return settings;
  }

  /// <summary>
  /// Settings the validation event handler.
  /// </summary>
  /// <param name="sender">
  /// The sender.
  /// </param>
  /// <param name="e">
  /// The event data.
  /// </param>
  private void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
  {
  }

  private XmlDocument CreateXmlDoc(int projectTypeId)
  {
    var xmlDoc = new XmlDocument();

    var xmlNode = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
    var dataExchange = xmlDoc.CreateElement("DataExchange");
    dataExchange.SetAttribute("Version", "5");
    dataExchange.SetAttribute("ProjectType", projectTypeId.ToString());

    // DocumentElement is still null here, so InsertBefore appends the declaration, which leaves it
    // as the first child ahead of the root.
    xmlDoc.InsertBefore(xmlNode, xmlDoc.DocumentElement);
    xmlDoc.AppendChild(dataExchange);

    dataExchange.SetAttribute("xmlns", XML_NAMESPACE);
    return xmlDoc;
  }

  /// <summary>
  /// Writes a Reference element holding the runtime type name and one Key child per key property.
  /// Each value is written with ToString, so it depends on the current culture.
  /// </summary>
  private void SerializeAssociation(XmlDocument xmlDoc, XmlNode xmlNode, EntityBase entity)
  {
    var xmlEntity = xmlDoc.CreateElement("Reference");
    xmlEntity.SetAttribute("Type", entity.GetType().Name);

    xmlNode.AppendChild(xmlEntity);

    foreach (var property in entity.Keys)
    {
      var xmlKey = xmlDoc.CreateElement("Key");
      xmlEntity.AppendChild(xmlKey);

      xmlKey.SetAttribute("Name", property.PropertyName);
      xmlKey.SetAttribute("Value", property.Value.ToString());
    }
  }

  private T DeserializeAssociation<T>(XmlNode xmlNode) where T : EntityBase
  {
    var xmlEntity = xmlNode as XmlElement;
    if (xmlEntity.Name != "Reference")
    {
      throw new XmlParserException(xmlNode.Name + " is not valid.");
    }

    var typeName = xmlEntity.GetAttribute("Type");

    // Only types in the same assembly and namespace as EntityBase resolve, which matches the
    // simple name that SerializeAssociation writes.
    var type = typeof(EntityBase).Assembly.GetType(typeof(EntityBase).Namespace + "." + typeName);
    if (type == null)
    {
      throw new XmlParserException(xmlEntity.Name + " references the unknown type " + typeName + ".");
    }
    // Calls the provider's GetData method for the resolved type by reflection and takes every
    // entity it returns as a candidate.
    var results = (m_provider.GetType().GetMethod("GetData").MakeGenericMethod(type).Invoke(m_provider, null) as System.Collections.ICollection).Cast<EntityBase>().ToList();
    var keys = new Dictionary<string, string>();
    foreach (XmlElement xmlKey in xmlEntity.ChildNodes.OfType<XmlElement>())
    {
      if (xmlKey.Name != "Key")
      {
        throw new XmlParserException(xmlEntity.Name + " contains an Element " + xmlKey.Name + ", that is not valid.");
      }

      // A repeated key name makes Dictionary.Add throw an ArgumentException.
      keys.Add(xmlKey.GetAttribute("Name"), xmlKey.GetAttribute("Value"));
    }

    // Picks the first candidate for which every key property has a same-named Key whose text
    // converts to an equal value. For example, IdKontakt 3 matches Value "3". Key elements without
    // a matching property are ignored, and an entity with no keys matches any reference.
    var entity = results.Where(property => property.Keys.All(y => keys.ContainsKey(y.PropertyName) && object.Equals(y.Value, Convert.ChangeType(keys[y.PropertyName], y.ValueType)))).FirstOrDefault();
    if (entity == null)
    {
      throw new XmlParserException(xmlEntity.Name + " of type " + typeName + " does not match a known entity.");
    }

    return (T)entity;
  }

  #endregion
}
