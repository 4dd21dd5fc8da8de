/*
 * Converts a set of lookup-table entities, plus the Hydrografie and Kontakt records, between
 * objects and flat XML elements, with one Deserialize and one Serialize method per type. Each
 * Deserialize method creates a new entity and reads its attributes through the shared ConvertTo.
 * It then passes any child nodes to the shared m_associcationList, so they are handled after the
 * method returns. Each Serialize method builds an element named after the type, writes its values
 * through ConvertToString and appends it to the document's last top-level node, which must already
 * exist. Required values are read and written without conditions, while optional ones are guarded
 * by HasAttribute when reading and by a null check when writing, so a null property and a missing
 * attribute map onto each other in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO.Packaging;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

#pragma warning disable CS8618,CS8625,CS8600,CS0618

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2 {
    internal partial class XmlDataPoolSerializer {



        /// <summary>
        /// Reads Code and TextDE without a presence check. XmlElement.GetAttribute returns an empty
        /// string for a missing attribute, so ConvertTo gets "" in that case, and whatever it
        /// returns for "" decides the outcome.
        /// </summary>
        private FWFunktionLookup DeserializeFWFunktionLookup(XmlElement xmlElement)  {
            var entity = new FWFunktionLookup();

            // The cast unboxes the object that ConvertTo returns, so it works only if ConvertTo
            // gives a boxed byte for typeof(byte). A null, or a boxed int or other numeric type,
            // makes the cast throw instead of converting.
            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            // TextEN is optional: if the attribute is absent, the property keeps the value it had
            // after construction. An attribute that is present but empty, TextEN="", still goes
            // through ConvertTo.
            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // An element with no children adds no entry. For an element with children, the entity
            // is stored together with its child node list, so that content is read outside this
            // method instead of being parsed here.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeFWFunktionLookup with the same element and attribute names, so
        /// renaming an attribute means changing both methods or the round trip loses the value.
        /// </summary>
        private void SerializeFWFunktionLookup(XmlDocument xmlDoc, FWFunktionLookup entity) {
            // CreateElement only makes a node owned by xmlDoc. It enters the tree at the final
            // AppendChild on xmlDoc.LastChild, so the caller must add the root element first; if
            // the document has no child, that access throws a NullReferenceException.
            var xmlElement = xmlDoc.CreateElement(@"FWFunktionLookup");
                        
            // Code and TextDE are always written, matching the unguarded reads in the
            // deserializer.
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            // Only a non-null TextEN produces an attribute. An empty string is written as
            // TextEN="" and reads back as present and empty, while null is left out and reads back
            // as absent, so the two stay distinct.
            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Same shape as the FWFunktionLookup pair: a byte Code, a required TextDE and an optional
        /// TextEN, read under the element name GenetEinstufungLookup.
        /// </summary>
        private GenetEinstufungLookup DeserializeGenetEinstufungLookup(XmlElement xmlElement)  {
            var entity = new GenetEinstufungLookup();

            // Code uses the same unboxing cast as the other byte lookups, so a value outside 0 to
            // 255 can only get through if ConvertTo itself produces a byte.
            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // m_associcationList is shared by every Deserialize method in this class, so during
            // one read it collects entries from entities of all these types.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Writes the element that DeserializeGenetEinstufungLookup reads back, with attribute
        /// names that match character for character.
        /// </summary>
        private void SerializeGenetEinstufungLookup(XmlDocument xmlDoc, GenetEinstufungLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"GenetEinstufungLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            // A null TextEN is left out, so it deserializes back to the entity's constructed
            // default.
            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Adds a second optional text, Text_UBA, to the usual lookup layout. Both optional
        /// attributes are looked up by name and are independent, so either one, both or neither may
        /// be present.
        /// </summary>
        private GeolTypologieLookup DeserializeGeolTypologieLookup(XmlElement xmlElement)  {
            var entity = new GeolTypologieLookup();

            // Code and TextDE must be present for a meaningful entity, because they are read
            // whether or not the attribute exists.
            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            // Text_UBA follows the same presence rule as TextEN: if the attribute is absent, the
            // property is not assigned at all.
            if (xmlElement.HasAttribute("Text_UBA")) {
                entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred here just as in the simpler lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Writes Text_UBA before TextEN. Attribute order carries no meaning in XML, and the
        /// deserializer finds both by name, so reordering these blocks changes only the text
        /// layout.
        /// </summary>
        private void SerializeGeolTypologieLookup(XmlDocument xmlDoc, GeolTypologieLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"GeolTypologieLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            // Writes Text_UBA only when it is non-null, mirroring the HasAttribute guard on
            // reading.
            if (entity.Text_UBA != null) {
                xmlElement.SetAttribute(@"Text_UBA", ConvertToString(entity.Text_UBA));
            }

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Same attribute set as GeolTypologieLookup (byte Code, TextDE, optional Text_UBA and
        /// TextEN); only the entity type and the element name differ.
        /// </summary>
        private GeschiebefuehrungLookup DeserializeGeschiebefuehrungLookup(XmlElement xmlElement)  {
            var entity = new GeschiebefuehrungLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            // Text_UBA is optional and assigned only when the attribute exists.
            if (xmlElement.HasAttribute("Text_UBA")) {
                entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred here too.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Element name GeschiebefuehrungLookup must match the name the matching reader is
        /// dispatched on.
        /// </summary>
        private void SerializeGeschiebefuehrungLookup(XmlDocument xmlDoc, GeschiebefuehrungLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"GeschiebefuehrungLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            // A null Text_UBA produces no attribute, so reading it back leaves the property at its
            // default.
            if (entity.Text_UBA != null) {
                xmlElement.SetAttribute(@"Text_UBA", ConvertToString(entity.Text_UBA));
            }

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Unlike the other lookups in this class, Code is a string here, converted with
        /// typeof(string) and taken with a reference cast.
        /// </summary>
        private GeschlechtLookup DeserializeGeschlechtLookup(XmlElement xmlElement)  {
            var entity = new GeschlechtLookup();

            // A reference cast of null gives null instead of throwing, so if ConvertTo returns
            // null for a missing or empty Code, the entity gets a null Code instead of an
            // exception.
            entity.Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred in the same way as for the byte-keyed lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Mirrors DeserializeGeschlechtLookup; ConvertToString receives a string Code here, not a
        /// byte.
        /// </summary>
        private void SerializeGeschlechtLookup(XmlDocument xmlDoc, GeschlechtLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"GeschlechtLookup");
                        
            // Code is written without a null check, the same as the numeric codes elsewhere.
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Third lookup with the Text_UBA and TextEN pair; it handles both optional texts in the
        /// same way as GeolTypologieLookup.
        /// </summary>
        private GewCharakterLookup DeserializeGewCharakterLookup(XmlElement xmlElement)  {
            var entity = new GewCharakterLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            // Text_UBA is assigned only when the attribute exists.
            if (xmlElement.HasAttribute("Text_UBA")) {
                entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Writes the GewCharakterLookup element in the same layout the deserializer expects.
        /// </summary>
        private void SerializeGewCharakterLookup(XmlDocument xmlDoc, GewCharakterLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"GewCharakterLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            // Text_UBA and TextEN are each omitted separately when null.
            if (entity.Text_UBA != null) {
                xmlElement.SetAttribute(@"Text_UBA", ConvertToString(entity.Text_UBA));
            }

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout: a byte Code, TextDE and an optional TextEN.
        /// </summary>
        private HabitattypLookup DeserializeHabitattypLookup(XmlElement xmlElement)  {
            var entity = new HabitattypLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeHabitattypLookup.
        /// </summary>
        private void SerializeHabitattypLookup(XmlDocument xmlDoc, HabitattypLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"HabitattypLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name HaeufigkeitLookup.
        /// </summary>
        private HaeufigkeitLookup DeserializeHaeufigkeitLookup(XmlElement xmlElement)  {
            var entity = new HaeufigkeitLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeHaeufigkeitLookup.
        /// </summary>
        private void SerializeHaeufigkeitLookup(XmlDocument xmlDoc, HaeufigkeitLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"HaeufigkeitLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name HistGefaehrdungLookup.
        /// </summary>
        private HistGefaehrdungLookup DeserializeHistGefaehrdungLookup(XmlElement xmlElement)  {
            var entity = new HistGefaehrdungLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeHistGefaehrdungLookup.
        /// </summary>
        private void SerializeHistGefaehrdungLookup(XmlDocument xmlDoc, HistGefaehrdungLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"HistGefaehrdungLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Handles a record instead of a lookup: two required int keys, six optional typed values
        /// and a required byte[] Timestamp. Optional values are converted with their underlying
        /// type and then unboxed into a nullable.
        /// </summary>
        private Hydrografie DeserializeHydrografie(XmlElement xmlElement)  {
            var entity = new Hydrografie();

            // Both keys are read unconditionally and unboxed to int, so a missing IdHydrografie or
            // IdStrecke is handed to ConvertTo as "".
            entity.IdHydrografie = (int)this.ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
            entity.IdStrecke = (int)this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));

            if (xmlElement.HasAttribute("PegelNr")) {
                // Unboxing to int? accepts either a boxed int or null. If ConvertTo turns "42"
                // into a boxed 42, PegelNr becomes 42; if it returns null, PegelNr stays null.
                entity.PegelNr = (int?)this.ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
            }

            if (xmlElement.HasAttribute("IdPegelTyp")) {
                // IdPegelTyp is a string key, unlike the numeric IdPegelFlussposition below, so it
                // takes a reference cast.
                entity.IdPegelTyp = (string)this.ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
            }

            if (xmlElement.HasAttribute("PegelAbstandStrecke")) {
                // The boxed value must be exactly a float; a boxed double from ConvertTo would
                // make the float? unboxing throw.
                entity.PegelAbstandStrecke = (float?)this.ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
            }

            if (xmlElement.HasAttribute("IdPegelFlussposition")) {
                // A position value read as byte? has the same exact-type requirement: ConvertTo
                // must return a boxed byte.
                entity.IdPegelFlussposition = (byte?)this.ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
            }

            if (xmlElement.HasAttribute("Pegelname")) {
                entity.Pegelname = (string)this.ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
            }

            if (xmlElement.HasAttribute("PegelBis")) {
                // PegelBis is read back in whatever text format ConvertTo and ConvertToString use
                // for DateTime, so those two methods must agree on it for the round trip to work.
                entity.PegelBis = (DateTime?)this.ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
            }            
            // Timestamp has no presence check and is always assigned from the byte[] conversion.
            entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // Child nodes are deferred as in the lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Writes the element that DeserializeHydrografie reads, with the same attribute names and
        /// the same split between required and optional values.
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, Hydrografie entity) {
            var xmlElement = xmlDoc.CreateElement(@"Hydrografie");
                        
            // The two keys are always written, so every Hydrografie element carries them.
            xmlElement.SetAttribute(@"IdHydrografie", ConvertToString(entity.IdHydrografie));
                        
            xmlElement.SetAttribute(@"IdStrecke", ConvertToString(entity.IdStrecke));

            // A nullable with no value compares equal to null, so each optional number or date
            // produces an attribute only when it holds a value.
            if (entity.PegelNr != null) {
                xmlElement.SetAttribute(@"PegelNr", ConvertToString(entity.PegelNr));
            }

            if (entity.IdPegelTyp != null) {
                xmlElement.SetAttribute(@"IdPegelTyp", ConvertToString(entity.IdPegelTyp));
            }

            if (entity.PegelAbstandStrecke != null) {
                // PegelAbstandStrecke is written through ConvertToString; its text form must be
                // something the float conversion on reading accepts.
                xmlElement.SetAttribute(@"PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
            }

            if (entity.IdPegelFlussposition != null) {
                xmlElement.SetAttribute(@"IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
            }

            if (entity.Pegelname != null) {
                xmlElement.SetAttribute(@"Pegelname", ConvertToString(entity.Pegelname));
            }

            // A null PegelBis leaves the attribute out, so it reads back as null through the
            // HasAttribute guard.
            if (entity.PegelBis != null) {
                xmlElement.SetAttribute(@"PegelBis", ConvertToString(entity.PegelBis));
            }
                        
            // Timestamp is written without a null check, matching its unguarded read, so the
            // attribute is always present on Hydrografie elements.
            xmlElement.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name KandidatLookup.
        /// </summary>
        private KandidatLookup DeserializeKandidatLookup(XmlElement xmlElement)  {
            var entity = new KandidatLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeKandidatLookup.
        /// </summary>
        private void SerializeKandidatLookup(XmlDocument xmlDoc, KandidatLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"KandidatLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name KathodePositionLookup.
        /// </summary>
        private KathodePositionLookup DeserializeKathodePositionLookup(XmlElement xmlElement)  {
            var entity = new KathodePositionLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeKathodePositionLookup.
        /// </summary>
        private void SerializeKathodePositionLookup(XmlDocument xmlDoc, KathodePositionLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"KathodePositionLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name KlaeranlageLookup.
        /// </summary>
        private KlaeranlageLookup DeserializeKlaeranlageLookup(XmlElement xmlElement)  {
            var entity = new KlaeranlageLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeKlaeranlageLookup.
        /// </summary>
        private void SerializeKlaeranlageLookup(XmlDocument xmlDoc, KlaeranlageLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"KlaeranlageLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }

        /// <summary>
        /// Plain lookup layout, read under the element name KoederLookup.
        /// </summary>
        private KoederLookup DeserializeKoederLookup(XmlElement xmlElement)  {
            var entity = new KoederLookup();

            entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

            if (xmlElement.HasAttribute("TextEN")) {
                entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }


            // Child nodes are deferred as in the other lookups.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Inverse of DeserializeKoederLookup.
        /// </summary>
        private void SerializeKoederLookup(XmlDocument xmlDoc, KoederLookup entity) {
            var xmlElement = xmlDoc.CreateElement(@"KoederLookup");
                        
            xmlElement.SetAttribute(@"Code", ConvertToString(entity.Code));
                        
            xmlElement.SetAttribute(@"TextDE", ConvertToString(entity.TextDE));

            if (entity.TextEN != null) {
                xmlElement.SetAttribute(@"TextEN", ConvertToString(entity.TextEN));
            }
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }        

        /// <summary>
        /// Reads a Kontakt record: one required int key, sixteen optional values (a Guid and
        /// fifteen strings), five required bool flags and a required Timestamp. The optional values
        /// are assigned only when their attribute exists.
        /// </summary>
        private Kontakt DeserializeKontakt(XmlElement xmlElement)  {
            var entity = new Kontakt();

            // IdKontakt is the only value read before the optional block, and it is read without a
            // presence check.
            entity.IdKontakt = (int)this.ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int));

            if (xmlElement.HasAttribute("UniqueID")) {
                // UniqueID follows the nullable pattern: ConvertTo is asked for a Guid, and the
                // Guid? cast also accepts null.
                entity.UniqueID = (Guid?)this.ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(Guid));
            }

            if (xmlElement.HasAttribute("Institution")) {
                // Each optional string is assigned only when its attribute exists, so a missing
                // attribute leaves the constructed value in place, while an empty one is passed to
                // ConvertTo as "".
                entity.Institution = (string)this.ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
            }

            if (xmlElement.HasAttribute("Anrede")) {
                entity.Anrede = (string)this.ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
            }

            if (xmlElement.HasAttribute("Titel")) {
                entity.Titel = (string)this.ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
            }

            if (xmlElement.HasAttribute("Vorname")) {
                entity.Vorname = (string)this.ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
            }

            if (xmlElement.HasAttribute("Nachname")) {
                entity.Nachname = (string)this.ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
            }

            if (xmlElement.HasAttribute("IdStaat")) {
                entity.IdStaat = (string)this.ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            }

            if (xmlElement.HasAttribute("PLZ")) {
                entity.PLZ = (string)this.ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
            }

            if (xmlElement.HasAttribute("Ort")) {
                entity.Ort = (string)this.ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
            }

            if (xmlElement.HasAttribute("Strasse")) {
                entity.Strasse = (string)this.ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
            }

            if (xmlElement.HasAttribute("Email1")) {
                entity.Email1 = (string)this.ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
            }

            if (xmlElement.HasAttribute("Email2")) {
                entity.Email2 = (string)this.ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
            }

            if (xmlElement.HasAttribute("Mobil")) {
                entity.Mobil = (string)this.ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
            }

            if (xmlElement.HasAttribute("Tel1")) {
                entity.Tel1 = (string)this.ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
            }

            if (xmlElement.HasAttribute("Tel2")) {
                entity.Tel2 = (string)this.ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
            }

            if (xmlElement.HasAttribute("Fax")) {
                entity.Fax = (string)this.ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
            }            
            // The five flags have no presence check, so every Kontakt element must carry text that
            // ConvertTo turns into a boxed bool. Unboxing null to a non-nullable bool throws.
            entity.IstFBerechtigter = (bool)this.ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));            
            entity.IstFAusuebungsBer = (bool)this.ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));            
            entity.IstUrheber = (bool)this.ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));            
            entity.IstAuftraggeber = (bool)this.ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));            
            entity.IstProjektBearbeiter = (bool)this.ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));            
            // Timestamp is read unconditionally, like in Hydrografie.
            entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // Child nodes are deferred as in the other Deserialize methods.
            if (xmlElement.ChildNodes.Count != 0) {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }       

        /// <summary>
        /// Writes the element that DeserializeKontakt reads back. The attribute names and the split
        /// between optional and required values must stay the same as in that method.
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, Kontakt entity) {
            var xmlElement = xmlDoc.CreateElement(@"Kontakt");
                        
            // IdKontakt is always written.
            xmlElement.SetAttribute(@"IdKontakt", ConvertToString(entity.IdKontakt));

            // A Guid? with no value is left out, so it reads back as absent and stays at its
            // default.
            if (entity.UniqueID != null) {
                xmlElement.SetAttribute(@"UniqueID", ConvertToString(entity.UniqueID));
            }

            // Each of the fifteen optional strings is written only when it is non-null; an empty
            // string is written as an empty attribute and so reads back as present and empty.
            if (entity.Institution != null) {
                xmlElement.SetAttribute(@"Institution", ConvertToString(entity.Institution));
            }

            if (entity.Anrede != null) {
                xmlElement.SetAttribute(@"Anrede", ConvertToString(entity.Anrede));
            }

            if (entity.Titel != null) {
                xmlElement.SetAttribute(@"Titel", ConvertToString(entity.Titel));
            }

            if (entity.Vorname != null) {
                xmlElement.SetAttribute(@"Vorname", ConvertToString(entity.Vorname));
            }

            if (entity.Nachname != null) {
                xmlElement.SetAttribute(@"Nachname", ConvertToString(entity.Nachname));
            }

            if (entity.IdStaat != null) {
                xmlElement.SetAttribute(@"IdStaat", ConvertToString(entity.IdStaat));
            }

            if (entity.PLZ != null) {
                xmlElement.SetAttribute(@"PLZ", ConvertToString(entity.PLZ));
            }

            if (entity.Ort != null) {
                xmlElement.SetAttribute(@"Ort", ConvertToString(entity.Ort));
            }

            if (entity.Strasse != null) {
                xmlElement.SetAttribute(@"Strasse", ConvertToString(entity.Strasse));
            }

            if (entity.Email1 != null) {
                xmlElement.SetAttribute(@"Email1", ConvertToString(entity.Email1));
            }

            if (entity.Email2 != null) {
                xmlElement.SetAttribute(@"Email2", ConvertToString(entity.Email2));
            }

            if (entity.Mobil != null) {
                xmlElement.SetAttribute(@"Mobil", ConvertToString(entity.Mobil));
            }

            if (entity.Tel1 != null) {
                xmlElement.SetAttribute(@"Tel1", ConvertToString(entity.Tel1));
            }

            if (entity.Tel2 != null) {
                xmlElement.SetAttribute(@"Tel2", ConvertToString(entity.Tel2));
            }

            if (entity.Fax != null) {
                xmlElement.SetAttribute(@"Fax", ConvertToString(entity.Fax));
            }
                        
            // The flags are written whatever their value, so false is stored explicitly instead of
            // by omission, which the unguarded bool reads require.
            xmlElement.SetAttribute(@"IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
                        
            xmlElement.SetAttribute(@"IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
                        
            xmlElement.SetAttribute(@"IstUrheber", ConvertToString(entity.IstUrheber));
                        
            xmlElement.SetAttribute(@"IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
                        
            xmlElement.SetAttribute(@"IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
                        
            // Timestamp is always written, matching its unguarded read in DeserializeKontakt.
            xmlElement.SetAttribute(@"Timestamp", ConvertToString(entity.Timestamp));
            
            // is root document
            xmlDoc.LastChild!.AppendChild(xmlElement);
        }
    }
}
