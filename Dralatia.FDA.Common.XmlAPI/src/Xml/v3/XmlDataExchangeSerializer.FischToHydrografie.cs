/*
 * Converts Fisch, FischDetails, Fischereierlaubnis, Fischereirevier, Habitat and Hydrografie
 * entities to and from XML elements, as one part of the partial XmlDataExchangeSerializer class. A
 * Serialize method builds an element named after the entity, writes scalar properties as
 * attributes through ConvertToString and appends the element to the given parent node; nullable
 * properties are written only when they hold a value. A Deserialize method reads the attributes
 * back through ConvertTo and registers the new object with m_provider. For entities with child
 * collections, it then walks wrapper elements and recurses into the item deserializers. The two
 * directions match attributes only by name string, so renaming an attribute means changing both
 * sides.
 */
using System;
using System.IO.Packaging;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataExchangeSerializer
    {
        /// <summary>
        /// Writes one Fisch as a child element of xmlNode. The identifiers, ArtCode, Anzahl,
        /// LaengeBerechnet, GewichtBerechnet, the five flags Verletzt to Erkrankt, DetailsVorh,
        /// Fehler and Timestamp are written every time. The remaining properties are written only
        /// when not null, so an absent attribute stands for a null value. When FischDetails is set,
        /// it goes one level deeper under this fish.
        /// </summary>
        private void SerializeFisch(XmlDocument xmlDoc, XmlNode xmlNode, Fisch entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Fisch");
            
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
            xmlElement.SetAttribute("IdBefischung", ConvertToString(entity.IdBefischung));
            xmlElement.SetAttribute("IdDurchgang", ConvertToString(entity.IdDurchgang));
            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            // A null Laenge leaves no attribute at all rather than an empty one, and the same
            // holds for each null-checked property below.
            if (entity.Laenge != null)
            {
                xmlElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            }
            if (entity.Gewicht != null)
            {
                xmlElement.SetAttribute("Gewicht", ConvertToString(entity.Gewicht));
            }

            // Unlike Laenge and Gewicht above, the computed length and weight have no null check
            // and always appear on the element.
            xmlElement.SetAttribute("LaengeBerechnet", ConvertToString(entity.LaengeBerechnet));

            xmlElement.SetAttribute("GewichtBerechnet", ConvertToString(entity.GewichtBerechnet));

            if (entity.LGBerechnetKey != null)
            {
                xmlElement.SetAttribute("LGBerechnetKey", ConvertToString(entity.LGBerechnetKey));
            }
            if (entity.KF != null)
            {
                xmlElement.SetAttribute("KF", ConvertToString(entity.KF));
            }

            if (entity.IdGeschlecht != null)
            {
                xmlElement.SetAttribute("IdGeschlecht", ConvertToString(entity.IdGeschlecht));
            }
            if (entity.IdReifegrad != null)
            {
                xmlElement.SetAttribute("IdReifegrad", ConvertToString(entity.IdReifegrad));
            }
            if (entity.Fischalter != null)
            {
                xmlElement.SetAttribute("Fischalter", ConvertToString(entity.Fischalter));
            }
            xmlElement.SetAttribute("Verletzt", ConvertToString(entity.Verletzt));
            xmlElement.SetAttribute("Markiert", ConvertToString(entity.Markiert));
            xmlElement.SetAttribute("Besatzfisch", ConvertToString(entity.Besatzfisch));
            xmlElement.SetAttribute("Parasitiert", ConvertToString(entity.Parasitiert));
            xmlElement.SetAttribute("Erkrankt", ConvertToString(entity.Erkrankt));
            if (entity.Maschenweite != null)
            {
                xmlElement.SetAttribute("Maschenweite", ConvertToString(entity.Maschenweite));
            }
            if (entity.FangW != null)
            {
                xmlElement.SetAttribute("FangW", ConvertToString(entity.FangW));
            }
            if (entity.BerechnetAnzahl != null)
            {
                xmlElement.SetAttribute("BerechnetAnzahl", ConvertToString(entity.BerechnetAnzahl));
            }
            if (entity.BerechnetGewicht != null)
            {
                xmlElement.SetAttribute("BerechnetGewicht", ConvertToString(entity.BerechnetGewicht));
            }
            xmlElement.SetAttribute("DetailsVorh", ConvertToString(entity.DetailsVorh));
            xmlElement.SetAttribute("Fehler", ConvertToString(entity.Fehler));
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }

            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // The fish element is attached to the parent first. The details are then appended to
            // xmlElement rather than xmlNode, so they stay nested under this fish instead of
            // becoming its sibling.
            xmlNode.AppendChild(xmlElement);
            
            if(entity.FischDetails != null)
            {
                // SerializeFischDetails creates its own FischDetails element inside this wrapper
                // of the same name, giving Fisch > FischDetails > FischDetails, so a reader of the
                // details has to descend two levels.
                XmlElement xmlChildElement = xmlDoc.CreateElement("FischDetails");
                xmlElement.AppendChild(xmlChildElement);
                
                SerializeFischDetails(
                    xmlDoc,
                    xmlChildElement,
                    entity.FischDetails);
            }
        }

        /// <summary>
        /// Builds a FischDetails from one element's attributes. Attributes read without a
        /// HasAttribute check (IdFisch, the five Verletzt flags, Untersucht, Markierung, Timestamp)
        /// are expected on every element. XmlElement.GetAttribute returns an empty string for a
        /// missing attribute, and the result then depends on how ConvertTo treats it. A guarded
        /// attribute that is absent leaves its property as the new instance holds it. The entity is
        /// passed to m_provider.AttachEntity once every property is set, and that same object is
        /// returned.
        /// </summary>
        private FischDetails DeserializeFischDetails(XmlElement xmlElement)
        {
            FischDetails entity = new FischDetails();
            entity.IdFisch = (int)ConvertTo(xmlElement.GetAttribute("IdFisch"), typeof(int));
            entity.VerletztKopf = (bool)ConvertTo(xmlElement.GetAttribute("VerletztKopf"), typeof(bool));
            entity.VerletztRuecken = (bool)ConvertTo(xmlElement.GetAttribute("VerletztRuecken"), typeof(bool));
            entity.VerletztBauch = (bool)ConvertTo(xmlElement.GetAttribute("VerletztBauch"), typeof(bool));
            entity.VerletztSeite = (bool)ConvertTo(xmlElement.GetAttribute("VerletztSeite"), typeof(bool));
            entity.VerletztFlossen = (bool)ConvertTo(xmlElement.GetAttribute("VerletztFlossen"), typeof(bool));
            if (xmlElement.HasAttribute("VerletztUrsache"))
            {
                entity.VerletztUrsache = (string)ConvertTo(xmlElement.GetAttribute("VerletztUrsache"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdGenEinstufung"))
            {
                // ConvertTo is asked for a plain byte; casting the boxed result to byte? is valid
                // because a boxed byte unboxes into a nullable byte. The same pattern is used for
                // every nullable bool and byte below.
                entity.IdGenEinstufung = (byte?)ConvertTo(xmlElement.GetAttribute("IdGenEinstufung"), typeof(byte));
            }
            entity.Untersucht = (bool)ConvertTo(xmlElement.GetAttribute("Untersucht"), typeof(bool));
            if (xmlElement.HasAttribute("InfektBakt"))
            {
                entity.InfektBakt = (bool?)ConvertTo(xmlElement.GetAttribute("InfektBakt"), typeof(bool));
            }
            if (xmlElement.HasAttribute("InfektViral"))
            {
                entity.InfektViral = (bool?)ConvertTo(xmlElement.GetAttribute("InfektViral"), typeof(bool));
            }
            if (xmlElement.HasAttribute("InfektPilz"))
            {
                entity.InfektPilz = (bool?)ConvertTo(xmlElement.GetAttribute("InfektPilz"), typeof(bool));
            }
            if (xmlElement.HasAttribute("MagenFuellGrad"))
            {
                entity.MagenFuellGrad = (byte?)ConvertTo(xmlElement.GetAttribute("MagenFuellGrad"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhDrift"))
            {
                entity.MagInhDrift = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDrift"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhBodenfauna"))
            {
                entity.MagInhBodenfauna = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhBodenfauna"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhZooplankton"))
            {
                entity.MagInhZooplankton = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhZooplankton"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhFisch"))
            {
                entity.MagInhFisch = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhFisch"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhAnflug"))
            {
                entity.MagInhAnflug = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhAnflug"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhPflanzlich"))
            {
                entity.MagInhPflanzlich = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhPflanzlich"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhDetritus"))
            {
                entity.MagInhDetritus = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhDetritus"), typeof(byte));
            }
            if (xmlElement.HasAttribute("MagInhChiropuppen"))
            {
                entity.MagInhChiropuppen = (byte?)ConvertTo(xmlElement.GetAttribute("MagInhChiropuppen"), typeof(byte));
            }
            entity.Markierung = (bool)ConvertTo(xmlElement.GetAttribute("Markierung"), typeof(bool));
            if (xmlElement.HasAttribute("MarkGrpAlcyanblau"))
            {
                entity.MarkGrpAlcyanblau = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpAlcyanblau"), typeof(bool));
            }
            if (xmlElement.HasAttribute("MarkGrpFettflossen"))
            {
                entity.MarkGrpFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkGrpFettflossen"), typeof(bool));
            }
            if (xmlElement.HasAttribute("MarkGrpNummer"))
            {
                entity.MarkGrpNummer = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpNummer"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkGrpAndereFlossen"))
            {
                entity.MarkGrpAndereFlossen = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndereFlossen"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkGrpHartteil"))
            {
                entity.MarkGrpHartteil = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpHartteil"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkGrpAndere"))
            {
                entity.MarkGrpAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkGrpAndere"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkIndFettflossen"))
            {
                entity.MarkIndFettflossen = (bool?)ConvertTo(xmlElement.GetAttribute("MarkIndFettflossen"), typeof(bool));
            }
            if (xmlElement.HasAttribute("MarkIndAlcyanblau"))
            {
                entity.MarkIndAlcyanblau = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAlcyanblau"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkIndVIT"))
            {
                entity.MarkIndVIT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndVIT"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkIndCWT"))
            {
                entity.MarkIndCWT = (string)ConvertTo(xmlElement.GetAttribute("MarkIndCWT"), typeof(string));
            }
            if (xmlElement.HasAttribute("MarkIndAndere"))
            {
                entity.MarkIndAndere = (string)ConvertTo(xmlElement.GetAttribute("MarkIndAndere"), typeof(string));
            }
            // Timestamp is read unconditionally, matching SerializeFischDetails, which always
            // writes it.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
            // Attached only after all properties are assigned, so the provider receives the fully
            // populated entity. The second argument is false at every AttachEntity call in this
            // file.
            m_provider.AttachEntity(entity, false);
            return entity;
        }
        
        /// <summary>
        /// Writes a FischDetails as a child element of xmlNode and mirrors DeserializeFischDetails
        /// attribute for attribute. The properties that the reader takes unconditionally are always
        /// written. Each property the reader guards with HasAttribute is skipped here when null, so
        /// a round trip restores a null by leaving the attribute out. Example: with InfektBakt =
        /// true and InfektViral = null, the element carries InfektBakt but no InfektViral, and the
        /// reader then sets only InfektBakt.
        /// </summary>
        private void SerializeFischDetails(XmlDocument xmlDoc, XmlNode xmlNode, FischDetails entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("FischDetails");
            
            xmlElement.SetAttribute("IdFisch", ConvertToString(entity.IdFisch));
            xmlElement.SetAttribute("VerletztKopf", ConvertToString(entity.VerletztKopf));
            xmlElement.SetAttribute("VerletztRuecken", ConvertToString(entity.VerletztRuecken));
            xmlElement.SetAttribute("VerletztBauch", ConvertToString(entity.VerletztBauch));
            xmlElement.SetAttribute("VerletztSeite", ConvertToString(entity.VerletztSeite));
            xmlElement.SetAttribute("VerletztFlossen", ConvertToString(entity.VerletztFlossen));
            if (entity.VerletztUrsache != null)
            {
                xmlElement.SetAttribute("VerletztUrsache", ConvertToString(entity.VerletztUrsache));
            }
            if (entity.IdGenEinstufung != null)
            {
                xmlElement.SetAttribute("IdGenEinstufung", ConvertToString(entity.IdGenEinstufung));
            }
            xmlElement.SetAttribute("Untersucht", ConvertToString(entity.Untersucht));
            if (entity.InfektBakt != null)
            {
                xmlElement.SetAttribute("InfektBakt", ConvertToString(entity.InfektBakt));
            }
            if (entity.InfektViral != null)
            {
                xmlElement.SetAttribute("InfektViral", ConvertToString(entity.InfektViral));
            }
            if (entity.InfektPilz != null)
            {
                xmlElement.SetAttribute("InfektPilz", ConvertToString(entity.InfektPilz));
            }
            if (entity.MagenFuellGrad != null)
            {
                xmlElement.SetAttribute("MagenFuellGrad", ConvertToString(entity.MagenFuellGrad));
            }
            if (entity.MagInhDrift != null)
            {
                xmlElement.SetAttribute("MagInhDrift", ConvertToString(entity.MagInhDrift));
            }
            if (entity.MagInhBodenfauna != null)
            {
                xmlElement.SetAttribute("MagInhBodenfauna", ConvertToString(entity.MagInhBodenfauna));
            }
            if (entity.MagInhZooplankton != null)
            {
                xmlElement.SetAttribute("MagInhZooplankton", ConvertToString(entity.MagInhZooplankton));
            }
            if (entity.MagInhFisch != null)
            {
                xmlElement.SetAttribute("MagInhFisch", ConvertToString(entity.MagInhFisch));
            }
            if (entity.MagInhAnflug != null)
            {
                xmlElement.SetAttribute("MagInhAnflug", ConvertToString(entity.MagInhAnflug));
            }
            if (entity.MagInhPflanzlich != null)
            {
                xmlElement.SetAttribute("MagInhPflanzlich", ConvertToString(entity.MagInhPflanzlich));
            }
            if (entity.MagInhDetritus != null)
            {
                xmlElement.SetAttribute("MagInhDetritus", ConvertToString(entity.MagInhDetritus));
            }
            if (entity.MagInhChiropuppen != null)
            {
                xmlElement.SetAttribute("MagInhChiropuppen", ConvertToString(entity.MagInhChiropuppen));
            }
            xmlElement.SetAttribute("Markierung", ConvertToString(entity.Markierung));
            if (entity.MarkGrpAlcyanblau != null)
            {
                xmlElement.SetAttribute("MarkGrpAlcyanblau", ConvertToString(entity.MarkGrpAlcyanblau));
            }
            if (entity.MarkGrpFettflossen != null)
            {
                xmlElement.SetAttribute("MarkGrpFettflossen", ConvertToString(entity.MarkGrpFettflossen));
            }
            if (entity.MarkGrpNummer != null)
            {
                xmlElement.SetAttribute("MarkGrpNummer", ConvertToString(entity.MarkGrpNummer));
            }
            if (entity.MarkGrpAndereFlossen != null)
            {
                xmlElement.SetAttribute("MarkGrpAndereFlossen", ConvertToString(entity.MarkGrpAndereFlossen));
            }
            if (entity.MarkGrpHartteil != null)
            {
                xmlElement.SetAttribute("MarkGrpHartteil", ConvertToString(entity.MarkGrpHartteil));
            }
            if (entity.MarkGrpAndere != null)
            {
                xmlElement.SetAttribute("MarkGrpAndere", ConvertToString(entity.MarkGrpAndere));
            }
            if (entity.MarkIndFettflossen != null)
            {
                xmlElement.SetAttribute("MarkIndFettflossen", ConvertToString(entity.MarkIndFettflossen));
            }
            if (entity.MarkIndAlcyanblau != null)
            {
                xmlElement.SetAttribute("MarkIndAlcyanblau", ConvertToString(entity.MarkIndAlcyanblau));
            }
            if (entity.MarkIndVIT != null)
            {
                xmlElement.SetAttribute("MarkIndVIT", ConvertToString(entity.MarkIndVIT));
            }
            if (entity.MarkIndCWT != null)
            {
                xmlElement.SetAttribute("MarkIndCWT", ConvertToString(entity.MarkIndCWT));
            }
            if (entity.MarkIndAndere != null)
            {
                xmlElement.SetAttribute("MarkIndAndere", ConvertToString(entity.MarkIndAndere));
            }
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads all five attributes without HasAttribute checks, matching
        /// SerializeFischereierlaubnis, which writes each of them unconditionally. Jahr stays a
        /// string, while IdErlaubnisKategorie is converted to byte and Anzahl to short.
        /// DeserializeFischereirevier calls this once for each child of a FischereierlaubnisSet
        /// wrapper.
        /// </summary>
        private Fischereierlaubnis DeserializeFischereierlaubnis(XmlElement xmlElement)
        {
            Fischereierlaubnis entity = new Fischereierlaubnis();
            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
            entity.Jahr = (string)ConvertTo(xmlElement.GetAttribute("Jahr"), typeof(string));
            entity.IdErlaubnisKategorie = (byte)ConvertTo(xmlElement.GetAttribute("IdErlaubnisKategorie"), typeof(byte));
            entity.Anzahl = (short)ConvertTo(xmlElement.GetAttribute("Anzahl"), typeof(short));
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
            // Attached before returning, so each permit that DeserializeFischereirevier adds to
            // FischereierlaubnisSet is already known to the provider at the time of the Add.
            m_provider.AttachEntity(entity, false);
            return entity;
        }
        
        /// <summary>
        /// Writes the permit as a flat element with no children. SerializeFischereirevier calls
        /// this once per item inside its FischereierlaubnisSet wrapper.
        /// </summary>
        private void SerializeFischereierlaubnis(XmlDocument xmlDoc, XmlNode xmlNode, Fischereierlaubnis entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Fischereierlaubnis");
            
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            xmlElement.SetAttribute("Jahr", ConvertToString(entity.Jahr));
            xmlElement.SetAttribute("IdErlaubnisKategorie", ConvertToString(entity.IdErlaubnisKategorie));
            xmlElement.SetAttribute("Anzahl", ConvertToString(entity.Anzahl));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);
        }

        /// <summary>
        /// Reads the scalar attributes, attaches the entity, then rebuilds up to three child
        /// collections from wrapper elements. Wrapper names are matched case-insensitively, so
        /// BesatzdatenSet and besatzdatenset both reach the first branch, and any other child name
        /// is ignored. The children of a wrapper go to the item deserializer without a check of
        /// their own names, so a wrapper is expected to hold only items of its type.
        /// </summary>
        private Fischereirevier DeserializeFischereirevier(XmlElement xmlElement)
        {
            Fischereirevier entity = new Fischereirevier();
            entity.IdRevier = (int)ConvertTo(xmlElement.GetAttribute("IdRevier"), typeof(int));
            entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
            entity.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
            entity.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
            entity.einufrigLi = (bool)ConvertTo(xmlElement.GetAttribute("einufrigLi"), typeof(bool));
            entity.einufrigRe = (bool)ConvertTo(xmlElement.GetAttribute("einufrigRe"), typeof(bool));
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
            // The parent is attached before its children are deserialized and added to its
            // collections, so each Add runs against an entity the provider already holds.
            m_provider.AttachEntity(entity, false);
            // The foreach casts each child node to XmlElement, so the element is expected to have
            // only element children; a text or comment node among them would fail the cast.
            foreach(XmlElement childElement in xmlElement.ChildNodes)
            {
                if (string.Compare(childElement.Name, "BesatzdatenSet", true) == 0)
                {
                    foreach(XmlElement childOfchildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeBesatzdaten(childOfchildElement);
                        entity.BesatzdatenSet.Add(childEntity);
                    }
                    
                    // IsLoaded is set only when the wrapper element exists.
                    // SerializeFischereirevier omits the wrapper for an empty collection, so a
                    // collection written out empty comes back without this flag set.
                    entity.GetNavigationProperty("BesatzdatenSet").IsLoaded = true;
                }
                else if (string.Compare(childElement.Name, "ErtragSet", true) == 0)
                {
                    foreach(XmlElement childOfchildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeErtrag(childOfchildElement);
                        entity.ErtragSet.Add(childEntity);
                    }
                    
                    entity.GetNavigationProperty("ErtragSet").IsLoaded = true;
                }
                else if (string.Compare(childElement.Name, "FischereierlaubnisSet", true) == 0)
                {
                    foreach(XmlElement childOfchildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeFischereierlaubnis(childOfchildElement);
                        entity.FischereierlaubnisSet.Add(childEntity);
                    }
                    
                    entity.GetNavigationProperty("FischereierlaubnisSet").IsLoaded = true;
                }
            }

            return entity;
        }
        
        /// <summary>
        /// Writes the revier element, appends it, then nests each non-empty collection in its own
        /// wrapper in the order BesatzdatenSet, ErtragSet, FischereierlaubnisSet. Example: with two
        /// Ertrag items and no Besatzdaten or permits, the output has a single ErtragSet wrapper
        /// holding whatever SerializeErtrag appends for each of the two items, and no other
        /// wrapper.
        /// </summary>
        private void SerializeFischereirevier(XmlDocument xmlDoc, XmlNode xmlNode, Fischereirevier entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Fischereirevier");
            
            xmlElement.SetAttribute("IdRevier", ConvertToString(entity.IdRevier));
            xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            xmlElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
            xmlElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
            xmlElement.SetAttribute("einufrigLi", ConvertToString(entity.einufrigLi));
            xmlElement.SetAttribute("einufrigRe", ConvertToString(entity.einufrigRe));
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);

            // Count > 0 keeps an empty collection out of the XML entirely instead of writing an
            // empty wrapper, which is why the reader never sees a wrapper for it.
            if (entity.BesatzdatenSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("BesatzdatenSet");
                xmlElement.AppendChild(xmlChildElement);
                
                foreach(Besatzdaten child in entity.BesatzdatenSet)
                {
                    SerializeBesatzdaten(xmlDoc, xmlChildElement, child);
                }
            }
            if (entity.ErtragSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("ErtragSet");
                xmlElement.AppendChild(xmlChildElement);
                
                foreach(Ertrag child in entity.ErtragSet)
                {
                    SerializeErtrag(xmlDoc, xmlChildElement, child);
                }
            }
            if (entity.FischereierlaubnisSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("FischereierlaubnisSet");
                xmlElement.AppendChild(xmlChildElement);
                
                foreach(Fischereierlaubnis child in entity.FischereierlaubnisSet)
                {
                    SerializeFischereierlaubnis(xmlDoc, xmlChildElement, child);
                }
            }
        }

        /// <summary>
        /// Follows DeserializeFischereirevier with a single child collection. Scalars are read
        /// first, then AttachEntity runs, then any BefischungSet wrapper among the children
        /// (matched case-insensitively) is expanded through DeserializeBefischung and flagged as
        /// loaded. Gewichtung is required and read as float, while ErgaenzendeBez is optional.
        /// </summary>
        private Habitat DeserializeHabitat(XmlElement xmlElement)
        {
            Habitat entity = new Habitat();
            entity.IdHabitat = (int)ConvertTo(xmlElement.GetAttribute("IdHabitat"), typeof(int));
            entity.IdAufnahme = (int)ConvertTo(xmlElement.GetAttribute("IdAufnahme"), typeof(int));
            entity.IdHabitattyp = (byte)ConvertTo(xmlElement.GetAttribute("IdHabitattyp"), typeof(byte));
            entity.Gewichtung = (float)ConvertTo(xmlElement.GetAttribute("Gewichtung"), typeof(float));
            if (xmlElement.HasAttribute("ErgaenzendeBez"))
            {
                entity.ErgaenzendeBez = (string)ConvertTo(xmlElement.GetAttribute("ErgaenzendeBez"), typeof(string));
            }
            entity.Berechnet = (bool)ConvertTo(xmlElement.GetAttribute("Berechnet"), typeof(bool));
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
            m_provider.AttachEntity(entity, false);
            foreach(XmlElement childElement in xmlElement.ChildNodes)
            {
                // Only BefischungSet is recognized here; other child elements are passed over
                // without error. The cast in the enclosing loop still needs each child to be an
                // element.
                if (string.Compare(childElement.Name, "BefischungSet", true) == 0)
                {
                    foreach(XmlElement childOfchildElement in childElement.ChildNodes)
                    {
                        var childEntity = DeserializeBefischung(childOfchildElement);
                        entity.BefischungSet.Add(childEntity);
                    }
                    
                    entity.GetNavigationProperty("BefischungSet").IsLoaded = true;
                }
            }

            return entity;
        }
        
        /// <summary>
        /// Writes the habitat attributes and, only when BefischungSet has items, a BefischungSet
        /// wrapper that SerializeBefischung fills one item at a time. ErgaenzendeBez is the only
        /// attribute left out when null, matching the single HasAttribute check in
        /// DeserializeHabitat.
        /// </summary>
        private void SerializeHabitat(XmlDocument xmlDoc, XmlNode xmlNode, Habitat entity)
        {
            XmlElement xmlElement = xmlDoc.CreateElement("Habitat");
            
            xmlElement.SetAttribute("IdHabitat", ConvertToString(entity.IdHabitat));
            xmlElement.SetAttribute("IdAufnahme", ConvertToString(entity.IdAufnahme));
            xmlElement.SetAttribute("IdHabitattyp", ConvertToString(entity.IdHabitattyp));
            xmlElement.SetAttribute("Gewichtung", ConvertToString(entity.Gewichtung));
            if (entity.ErgaenzendeBez != null)
            {
                xmlElement.SetAttribute("ErgaenzendeBez", ConvertToString(entity.ErgaenzendeBez));
            }
            xmlElement.SetAttribute("Berechnet", ConvertToString(entity.Berechnet));
            xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            xmlNode.AppendChild(xmlElement);

            if (entity.BefischungSet.Count > 0)
            {
                XmlElement xmlChildElement = xmlDoc.CreateElement("BefischungSet");
                xmlElement.AppendChild(xmlChildElement);
                
                foreach(Befischung child in entity.BefischungSet)
                {
                    SerializeBefischung(xmlDoc, xmlChildElement, child);
                }
            }
        }

        /// <summary>
        /// Reads a Hydrografie that has no child collections. Only IdHydrografie, IdStrecke and
        /// Timestamp are required. Each pegel field is optional: PegelNr, PegelAbstandStrecke,
        /// IdPegelFlussposition and PegelBis are converted to int, float, byte or DateTime and
        /// unboxed into their nullable properties, while IdPegelTyp and Pegelname stay strings. The
        /// text accepted for PegelBis is whatever ConvertTo parses as a DateTime.
        /// </summary>
        private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
        {
            Hydrografie entity = new Hydrografie();
            entity.IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("PegelNr"))
            {
                entity.PegelNr = (int?)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
            }
            if (xmlElement.HasAttribute("IdPegelTyp"))
            {
                entity.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
            }
            if (xmlElement.HasAttribute("PegelAbstandStrecke"))
            {
                entity.PegelAbstandStrecke = (float?)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdPegelFlussposition"))
            {
                entity.IdPegelFlussposition = (byte?)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Pegelname"))
            {
                entity.Pegelname = (string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
            }
            if (xmlElement.HasAttribute("PegelBis"))
            {
                entity.PegelBis = (DateTime?)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            
            // The attach is the last step here because the element's child nodes are never
            // examined, so nothing is added to the entity after registration.
            m_provider.AttachEntity(entity, false);
            return entity;
        }
    }
}
