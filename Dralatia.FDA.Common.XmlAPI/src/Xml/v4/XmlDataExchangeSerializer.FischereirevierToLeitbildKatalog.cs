/*
 * Converts six entity types to and from XML: Fischereirevier, Habitat, Hydrografie, Kontakt,
 * LeitbildArt and LeitbildKatalog. Each entity becomes one element named after its type, and its
 * scalar properties become attributes formatted by ConvertToString and parsed back by ConvertTo.
 * The deserializers attach each new entity to m_provider. Where an entity owns child sets, the
 * deserializer then walks container elements, recursing into the child deserializers. The
 * serializers write the same shape, so nullable properties round-trip as absent attributes and
 * empty sets as absent containers. The blob reader and writer are handed down to child calls,
 * where there are any.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4;

internal partial class XmlDataExchangeSerializer
{
      #region Serialize and Deserialize Fischereirevier
              
      /// <summary>
      /// Builds a Fischereirevier from one element in a fixed order. It reads the attributes,
      /// attaches the entity to the provider, and only then reads the BesatzdatenSet, ErtragSet and
      /// FischereierlaubnisSet containers. Each child entity is created by its own deserializer,
      /// which is defined alongside this one, and added to the matching collection.
      /// </summary>
      private Fischereirevier DeserializeFischereirevier(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new Fischereirevier();
            
          // These attributes are read with no presence check, so the element must carry each of
          // them. A missing one reaches ConvertTo as whatever GetAttribute returns, and the
          // outcome depends on ConvertTo.
          entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
          entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
          entity.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
          entity.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
          entity.einufrigLi = (bool)ConvertTo(xmlElement.GetAttribute("einufrigLi"), typeof(bool));
          entity.einufrigRe = (bool)ConvertTo(xmlElement.GetAttribute("einufrigRe"), typeof(bool));
          // Bemerkung is optional: it is assigned only when the attribute exists.
          // SerializeFischereirevier omits the attribute when the property is null, so a null
          // value survives a round trip.
          if (xmlElement.HasAttribute("Bemerkung")) entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          // The parent is attached before any child is deserialized, so every child below is added
          // to a collection of an entity the provider already holds.
          m_provider.AttachEntity(entity, false);
            
          // Every child node is cast to XmlElement by the foreach. The element is therefore
          // expected to contain only element children, such as the set containers, and not text or
          // comment nodes.
          foreach (XmlElement childNode in xmlElement.ChildNodes)
          {
              // Container names are matched with ordinal, case-insensitive comparison, so
              // "besatzdatenset" is accepted as well. Any child element whose name matches none of
              // the three sets is skipped without error.
              if (string.Compare(childNode.Name, "BesatzdatenSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                  // The names of the elements inside a container are not checked. Every element in
                  // it is handed to DeserializeBesatzdaten as one child.
                  foreach (XmlElement link in childNode.ChildNodes)
                  {
                      var child = DeserializeBesatzdaten(link, blobReader);
                      entity.BesatzdatenSet.Add(child);
                  }
                    
                  // The navigation property is flagged as loaded once its container has been read,
                  // even if the container held no elements. When the container is absent, the flag
                  // is left untouched.
                  entity.GetNavigationProperty("BesatzdatenSet").IsLoaded = true;
              }
              else if (string.Compare(childNode.Name, "ErtragSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                  foreach (XmlElement link in childNode.ChildNodes)
                  {
                      var child = DeserializeErtrag(link, blobReader);
                      entity.ErtragSet.Add(child);
                  }
                    
                  entity.GetNavigationProperty("ErtragSet").IsLoaded = true;
              }
              else if (string.Compare(childNode.Name, "FischereierlaubnisSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                  foreach (XmlElement link in childNode.ChildNodes)
                  {
                      var child = DeserializeFischereierlaubnis(link, blobReader);
                      entity.FischereierlaubnisSet.Add(child);
                  }
                    
                  entity.GetNavigationProperty("FischereierlaubnisSet").IsLoaded = true;
              }
          }

          return entity;
      }
        
      /// <summary>
      /// Writes one "Fischereirevier" element under xmlNode. It sets the attributes, appends the
      /// element, and then adds one container per non-empty child set. Each child is serialized
      /// into its container by the child's own serializer, using the same blobWriter.
      /// </summary>
      private void SerializeFischereirevier(XmlDocument xmlDoc, XmlNode xmlNode, Fischereirevier entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("Fischereirevier");
            
          childElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
          childElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
          childElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
          childElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
          childElement.SetAttribute("einufrigLi", ConvertToString(entity.einufrigLi));
          childElement.SetAttribute("einufrigRe", ConvertToString(entity.einufrigRe));
          // Bemerkung is written only when it is non-null, which is the counterpart of the
          // HasAttribute check in DeserializeFischereirevier.
          if (null != entity.Bemerkung)  childElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          // The element is appended to its parent before the set containers are added to it. Each
          // container therefore ends up inside this element, after its attributes.
          xmlNode.AppendChild(childElement);
            
                            
          // An empty set produces no container. For example, a Fischereirevier with 0 Ertrag
          // entries writes no ErtragSet element, so on reading, ErtragSet is never reached and its
          // IsLoaded flag is not set.
          if (entity.BesatzdatenSet.Count > 0)
          {
              var linkContainer = xmlDoc.CreateElement("BesatzdatenSet");
              childElement.AppendChild(linkContainer);
                
              foreach (var link in entity.BesatzdatenSet)
              {
                  SerializeBesatzdaten(xmlDoc, linkContainer, link, blobWriter);
              }
          }

          if (entity.ErtragSet.Count > 0)
          {
              var linkContainer = xmlDoc.CreateElement("ErtragSet");
              childElement.AppendChild(linkContainer);
                
              foreach (var link in entity.ErtragSet)
              {
                  SerializeErtrag(xmlDoc, linkContainer, link, blobWriter);
              }
          }

          if (entity.FischereierlaubnisSet.Count > 0)
          {
              var linkContainer = xmlDoc.CreateElement("FischereierlaubnisSet");
              childElement.AppendChild(linkContainer);
                
              foreach (var link in entity.FischereierlaubnisSet)
              {
                  SerializeFischereierlaubnis(xmlDoc, linkContainer, link, blobWriter);
              }
          }

      }
        
        
      #endregion
      #region Serialize and Deserialize Habitat
              
      /// <summary>
      /// Builds a Habitat from its attributes and attaches it to the provider. It then fills
      /// BefischungSet from a container of that name, using the same pattern as
      /// DeserializeFischereirevier.
      /// </summary>
      private Habitat DeserializeHabitat(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new Habitat();
            
          entity.IdHabitat = (int)ConvertTo(xmlElement.GetAttribute("IdHabitat"), typeof(int));
          entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
          // IdHabitattyp is converted to byte, so the attribute must hold a value from 0 to 255
          // for the unboxing cast to succeed. Gewichtung is converted to float, and Berechnet to
          // bool.
          entity.IdHabitattyp = (byte)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(byte));
          entity.Gewichtung = (float)ConvertTo(xmlElement.GetAttribute("Gewichtung"), typeof(float));
          if (xmlElement.HasAttribute("ErgaenzendeBez")) entity.ErgaenzendeBez = (string)ConvertTo(xmlElement.GetAttribute("ErgaenzendeBez"), typeof(string));
          entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          m_provider.AttachEntity(entity, false);
            
          foreach (XmlElement childNode in xmlElement.ChildNodes)
          {
              // BefischungSet is the only container recognised for a Habitat. Any other child
              // element is ignored.
              if (string.Compare(childNode.Name, "BefischungSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                  foreach (XmlElement link in childNode.ChildNodes)
                  {
                      var child = DeserializeBefischung(link, blobReader);
                      entity.BefischungSet.Add(child);
                  }
                    
                  entity.GetNavigationProperty("BefischungSet").IsLoaded = true;
              }
          }

          return entity;
      }
        
      /// <summary>
      /// Writes a "Habitat" element with its attributes, omitting ErgaenzendeBez when it is null.
      /// If the Habitat has any Befischung entries, it then adds a BefischungSet container holding
      /// them.
      /// </summary>
      private void SerializeHabitat(XmlDocument xmlDoc, XmlNode xmlNode, Habitat entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("Habitat");
            
          childElement.SetAttribute("IdHabitat", ConvertToString(entity.IdHabitat));
          childElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
          childElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
          childElement.SetAttribute("Gewichtung", ConvertToString(entity.Gewichtung));
          if (null != entity.ErgaenzendeBez)  childElement.SetAttribute("ErgaenzendeBez", ConvertToString(entity.ErgaenzendeBez));
          childElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          xmlNode.AppendChild(childElement);
            
                            
          // A Habitat with no Befischung entries writes no container, so the reader leaves that
          // navigation property's loaded flag unchanged.
          if (entity.BefischungSet.Count > 0)
          {
              var linkContainer = xmlDoc.CreateElement("BefischungSet");
              childElement.AppendChild(linkContainer);
                
              foreach (var link in entity.BefischungSet)
              {
                  SerializeBefischung(xmlDoc, linkContainer, link, blobWriter);
              }
          }

      }
        
        
      #endregion
      #region Serialize and Deserialize Hydrografie
              
      /// <summary>
      /// Builds a Hydrografie from attributes only. It has no child containers, so it returns right
      /// after attaching the entity. Six of its properties are optional and are read only when
      /// their attribute is present.
      /// </summary>
      private Hydrografie DeserializeHydrografie(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new Hydrografie();
            
          entity.IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
          entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
          // The conversion targets the underlying type int, and the boxed result is unboxed into
          // int?, which C# permits. For example, PegelNr="12" yields 12, while a missing attribute
          // leaves PegelNr as the new entity had it.
          if (xmlElement.HasAttribute("PegelNr")) entity.PegelNr = (int?)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
          if (xmlElement.HasAttribute("IdPegelTyp")) entity.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
          if (xmlElement.HasAttribute("PegelAbstandStrecke")) entity.PegelAbstandStrecke = (float?)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
          if (xmlElement.HasAttribute("IdPegelFlussposition")) entity.IdPegelFlussposition = (byte?)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
          if (xmlElement.HasAttribute("Pegelname")) entity.Pegelname = (string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
          // PegelBis is converted as a DateTime and unboxed into DateTime?. Its text format is
          // whatever ConvertToString writes and ConvertTo accepts.
          if (xmlElement.HasAttribute("PegelBis")) entity.PegelBis = (DateTime?)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          m_provider.AttachEntity(entity, false);
            
          return entity;
      }
        
      /// <summary>
      /// Writes a "Hydrografie" element whose attributes mirror DeserializeHydrografie. The
      /// blobWriter is not passed on, since no child elements are written.
      /// </summary>
      private void SerializeHydrografie(XmlDocument xmlDoc, XmlNode xmlNode, Hydrografie entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("Hydrografie");
            
          childElement.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
          childElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
          // For a nullable value type, comparing with null tests HasValue. An empty PegelNr
          // therefore produces no attribute, and the reader's HasAttribute check then skips it.
          if (null != entity.PegelNr)  childElement.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
          if (null != entity.IdPegelTyp)  childElement.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
          if (null != entity.PegelAbstandStrecke)  childElement.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
          if (null != entity.IdPegelFlussposition)  childElement.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
          if (null != entity.Pegelname)  childElement.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
          if (null != entity.PegelBis)  childElement.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          xmlNode.AppendChild(childElement);

      }
        
        
      #endregion
      #region Serialize and Deserialize Kontakt
              
      /// <summary>
      /// Builds a Kontakt from its attributes and attaches it to the provider. The identifier, the
      /// five Ist flags and Timestamp are required. The other fields, such as address, phone and
      /// email, are each assigned only when their attribute is present.
      /// </summary>
      private Kontakt DeserializeKontakt(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new Kontakt();
            
          entity.IdKontakt = (int)ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int));
          // UniqueID is converted as a Guid and unboxed into Guid?, so a missing attribute and an
          // empty property correspond.
          if (xmlElement.HasAttribute("UniqueID")) entity.UniqueID = (Guid?)ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(Guid));
          if (xmlElement.HasAttribute("Institution")) entity.Institution = (string)ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
          if (xmlElement.HasAttribute("Anrede")) entity.Anrede = (string)ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
          if (xmlElement.HasAttribute("Titel")) entity.Titel = (string)ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
          if (xmlElement.HasAttribute("Vorname")) entity.Vorname = (string)ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
          if (xmlElement.HasAttribute("Nachname")) entity.Nachname = (string)ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
          if (xmlElement.HasAttribute("IdStaat")) entity.IdStaat = (string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
          if (xmlElement.HasAttribute("PLZ")) entity.PLZ = (string)ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
          if (xmlElement.HasAttribute("Ort")) entity.Ort = (string)ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
          if (xmlElement.HasAttribute("Strasse")) entity.Strasse = (string)ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
          if (xmlElement.HasAttribute("Email1")) entity.Email1 = (string)ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
          if (xmlElement.HasAttribute("Email2")) entity.Email2 = (string)ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
          if (xmlElement.HasAttribute("Mobil")) entity.Mobil = (string)ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
          if (xmlElement.HasAttribute("Tel1")) entity.Tel1 = (string)ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
          if (xmlElement.HasAttribute("Tel2")) entity.Tel2 = (string)ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
          if (xmlElement.HasAttribute("Fax")) entity.Fax = (string)ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
          // The five flags are read without a presence check, so each must appear on the element.
          // Their text must be something ConvertTo accepts as a bool.
          entity.IstFBerechtigter = (bool)ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));
          entity.IstFAusuebungsBer = (bool)ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));
          entity.IstUrheber = (bool)ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));
          entity.IstAuftraggeber = (bool)ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));
          entity.IstProjektBearbeiter = (bool)ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          m_provider.AttachEntity(entity, false);
            
          return entity;
      }
        
      /// <summary>
      /// Writes a "Kontakt" element. Each string or nullable attribute is written only when its
      /// property is non-null, while the identifier, the flags and Timestamp are always written,
      /// which matches the reader.
      /// </summary>
      private void SerializeKontakt(XmlDocument xmlDoc, XmlNode xmlNode, Kontakt entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("Kontakt");
            
          childElement.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
          // A null UniqueID produces no attribute, and DeserializeKontakt then skips the field, so
          // the null is kept.
          if (null != entity.UniqueID)  childElement.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
          if (null != entity.Institution)  childElement.SetAttribute("Institution", ConvertToString(entity.Institution));
          if (null != entity.Anrede)  childElement.SetAttribute("Anrede", ConvertToString(entity.Anrede));
          if (null != entity.Titel)  childElement.SetAttribute("Titel", ConvertToString(entity.Titel));
          if (null != entity.Vorname)  childElement.SetAttribute("Vorname", ConvertToString(entity.Vorname));
          if (null != entity.Nachname)  childElement.SetAttribute("Nachname", ConvertToString(entity.Nachname));
          if (null != entity.IdStaat)  childElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
          if (null != entity.PLZ)  childElement.SetAttribute("PLZ", ConvertToString(entity.PLZ));
          if (null != entity.Ort)  childElement.SetAttribute("Ort", ConvertToString(entity.Ort));
          if (null != entity.Strasse)  childElement.SetAttribute("Strasse", ConvertToString(entity.Strasse));
          if (null != entity.Email1)  childElement.SetAttribute("Email1", ConvertToString(entity.Email1));
          if (null != entity.Email2)  childElement.SetAttribute("Email2", ConvertToString(entity.Email2));
          if (null != entity.Mobil)  childElement.SetAttribute("Mobil", ConvertToString(entity.Mobil));
          if (null != entity.Tel1)  childElement.SetAttribute("Tel1", ConvertToString(entity.Tel1));
          if (null != entity.Tel2)  childElement.SetAttribute("Tel2", ConvertToString(entity.Tel2));
          if (null != entity.Fax)  childElement.SetAttribute("Fax", ConvertToString(entity.Fax));
          childElement.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
          childElement.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
          childElement.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
          childElement.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
          childElement.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          xmlNode.AppendChild(childElement);

      }
        
        
      #endregion
      #region Serialize and Deserialize LeitbildArt
              
      /// <summary>
      /// Builds a LeitbildArt from four attributes and attaches it to the provider. It is also the
      /// child deserializer that DeserializeLeitbildKatalog calls for each element in a
      /// LeitbildArtSet container.
      /// </summary>
      private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new LeitbildArt();
            
          entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
          // ArtCode and IdStatus are strings but are read without a HasAttribute check, unlike the
          // optional strings elsewhere in this class.
          entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
          entity.IdStatus = (string)ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(string));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          m_provider.AttachEntity(entity, false);
            
          return entity;
      }
        
      /// <summary>
      /// Writes a "LeitbildArt" element. When called from SerializeLeitbildKatalog, xmlNode is the
      /// LeitbildArtSet container.
      /// </summary>
      private void SerializeLeitbildArt(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildArt entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("LeitbildArt");
            
          childElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
          // ArtCode and IdStatus are written with no null check, which pairs with the reader
          // taking them unconditionally.
          childElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
          childElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          xmlNode.AppendChild(childElement);

      }
        
        
      #endregion
      #region Serialize and Deserialize LeitbildKatalog
              
      /// <summary>
      /// Builds a LeitbildKatalog in which every field except IdLeitbildkatalog and Timestamp is
      /// optional. After attaching the entity, it fills LeitbildArtSet by calling
      /// DeserializeLeitbildArt for each element in that container.
      /// </summary>
      private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement, IBlobReader blobReader)
      {
          var entity = new LeitbildKatalog();
            
          entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
          if (xmlElement.HasAttribute("IdFischregion")) entity.IdFischregion = (byte?)ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(byte));
          if (xmlElement.HasAttribute("IdFischbioregion")) entity.IdFischbioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(string));
          if (xmlElement.HasAttribute("IdGewaesser")) entity.IdGewaesser = (int?)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
          if (xmlElement.HasAttribute("Abschnitt")) entity.Abschnitt = (string)ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(string));
          if (xmlElement.HasAttribute("FlussKmVon")) entity.FlussKmVon = (float?)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
          if (xmlElement.HasAttribute("FlussKmBis")) entity.FlussKmBis = (float?)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
          if (xmlElement.HasAttribute("Beleg")) entity.Beleg = (string)ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(string));
          if (xmlElement.HasAttribute("Datum")) entity.Datum = (DateTime?)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
          // Adaptiert is a bool?, so it has three states. A missing attribute keeps the entity's
          // initial value, and "true" or "false", in whatever form ConvertTo accepts, sets it.
          if (xmlElement.HasAttribute("Adaptiert")) entity.Adaptiert = (bool?)ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(bool));
          if (xmlElement.HasAttribute("DatumAenderung")) entity.DatumAenderung = (DateTime?)ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(DateTime));
          entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
          m_provider.AttachEntity(entity, false);
            
          // As in the other readers, child nodes are cast to XmlElement, names are compared
          // case-insensitively, and unknown names are passed over.
          foreach (XmlElement childNode in xmlElement.ChildNodes)
          {
              if (string.Compare(childNode.Name, "LeitbildArtSet", StringComparison.OrdinalIgnoreCase) == 0)
              {
                  foreach (XmlElement link in childNode.ChildNodes)
                  {
                      // Each LeitbildArt is attached to the provider inside DeserializeLeitbildArt
                      // before it is added to the catalogue's set.
                      var child = DeserializeLeitbildArt(link, blobReader);
                      entity.LeitbildArtSet.Add(child);
                  }
                    
                  // The set is marked as loaded after its container has been read, even if the
                  // container held no elements.
                  entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
              }
          }

          return entity;
      }
        
      /// <summary>
      /// Writes a "LeitbildKatalog" element with only the non-null optional fields. After appending
      /// it, it nests each LeitbildArt inside a LeitbildArtSet container.
      /// </summary>
      private void SerializeLeitbildKatalog(XmlDocument xmlDoc, XmlNode xmlNode, LeitbildKatalog entity, IBlobWriter blobWriter)
      {
          var childElement = xmlDoc.CreateElement("LeitbildKatalog");
            
          childElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
          if (null != entity.IdFischregion)  childElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
          if (null != entity.IdFischbioregion)  childElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
          if (null != entity.IdGewaesser)  childElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
          if (null != entity.Abschnitt)  childElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
          if (null != entity.FlussKmVon)  childElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
          if (null != entity.FlussKmBis)  childElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
          if (null != entity.Beleg)  childElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
          if (null != entity.Datum)  childElement.SetAttribute("Datum", ConvertToString(entity.Datum));
          if (null != entity.Adaptiert)  childElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
          // For example, a catalogue with Datum set and DatumAenderung null writes only the Datum
          // attribute, and reading it back leaves DatumAenderung unassigned.
          if (null != entity.DatumAenderung)  childElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
          childElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          
          xmlNode.AppendChild(childElement);
            
                            
          // The container is written only when the catalogue has at least one LeitbildArt, so an
          // empty set produces no LeitbildArtSet element.
          if (entity.LeitbildArtSet.Count > 0)
          {
              var linkContainer = xmlDoc.CreateElement("LeitbildArtSet");
              childElement.AppendChild(linkContainer);
                
              foreach (var link in entity.LeitbildArtSet)
              {
                  // Each call appends one "LeitbildArt" element to the container, in the order the
                  // set yields them.
                  SerializeLeitbildArt(xmlDoc, linkContainer, link, blobWriter);
              }
          }

      }
        
        
      #endregion
}
