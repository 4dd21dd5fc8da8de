/*
 * Converts StreckeDetail, StreckeInfo, StreckePosition, StreckeSee and a run of Code/Text lookup
 * entities to and from XML elements, as one part of a partial serializer class. Each Serialize
 * method builds one element named after the entity. It writes required values as attributes every
 * time and nullable ones only when set, then appends the element under xmlDoc.LastChild, so the
 * document must already contain a node. Each Deserialize method reads back the same attribute set,
 * checking optional attributes with HasAttribute. It parks any child nodes in m_associcationList
 * so nested associations can be resolved in a later step, as DeserializeStreckeInfoAssociations
 * does for StreckeInfo.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1
{
    partial class XmlDataPoolSerializer
    {

        /// <summary>
        /// Writes one StreckeDetail element whose attributes follow the entity's property order.
        /// Some values are written without a null check and so appear on every element: IdStrecke,
        /// the four Ehem values, Intermittierend, Fischleer, FIDES, ExportXML, DatenKorrigiert and
        /// DSKontrolliert. Every other value is left out entirely when it is null. For example, an
        /// entity with Gemeinde null and EZGGroesse set yields an element that has an EZGGroesse
        /// attribute and no Gemeinde attribute at all.
        /// </summary>
        void SerializeStreckeDetail(XmlDocument xmlDoc, StreckeDetail entity)
        {
            var e = xmlDoc.CreateElement("StreckeDetail");
            e.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // From here on a null property produces no attribute, rather than an empty one, so a
            // missing attribute is the only marker a reader has for null.
            if (entity.IdStaat != null)
            {
                e.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }
            if (entity.IdBundesland != null)
            {
                e.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
            }
            if (entity.Bezirk != null)
            {
                e.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
            }
            if (entity.Gemeinde != null)
            {
                e.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
            }
            // These four are written with no null check, so whatever ConvertToString returns for
            // them always lands in the element.
            e.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
            e.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
            e.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
            e.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
            if (entity.EZGGroesse != null)
            {
                e.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
            }
            if (entity.IdEZGKlasse != null)
            {
                e.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
            }
            if (entity.IdBioregion != null)
            {
                e.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
            }
            if (entity.IdOekoRegion != null)
            {
                e.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
            }
            if (entity.IdGeolTypologie != null)
            {
                e.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
            }
            if (entity.IdAbflussregime != null)
            {
                e.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
            }
            // Intermittierend sits between optional values but has no null check, so it is written
            // on every StreckeDetail element.
            e.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
            if (entity.IdFischRegionHuet != null)
            {
                e.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
            }
            if (entity.IdFischBioregion != null)
            {
                e.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
            }
            if (entity.IdLeitbildStatus != null)
            {
                e.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
            }
            if (entity.IdLeitbild != null)
            {
                e.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
            }
            if (entity.DistMuendung != null)
            {
                e.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
            }
            if (entity.DistQuelle != null)
            {
                e.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
            }
            if (entity.KeinPegel != null)
            {
                e.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
            }
            e.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
            if (entity.Kategorie != null)
            {
                e.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
            }
            // FIDES, ExportXML, DatenKorrigiert and DSKontrolliert form another block written
            // unconditionally, before the optional values resume with Basiswasserkoerper.
            e.SetAttribute("FIDES", ConvertToString(entity.FIDES));
            e.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
            e.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
            e.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
            if (entity.Basiswasserkoerper != null)
            {
                e.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
            }
            if (entity.IdFlussOrdZahl != null)
            {
                e.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
            }
            if (entity.IdAktStreckencharakter != null)
            {
                e.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
            }
            if (entity.IdAktBelastungscharakter != null)
            {
                e.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
            }
            if (entity.Seehoehe != null)
            {
                e.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
            }
            if (entity.Gefaelle != null)
            {
                e.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
            }
            if (entity.MessStelleNummer != null)
            {
                e.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
            }
            if (entity.IdMessStelleArt != null)
            {
                e.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
            }
            if (entity.MessStelleStation != null)
            {
                e.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
            }
            if (entity.Planungsraum != null)
            {
                e.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
            }
            if (entity.BemerkungIntern != null)
            {
                e.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
            }
            
            // The element is attached beneath the document's last top-level node. The
            // null-forgiving operator only silences the compiler, so on a document with no child
            // node this line throws NullReferenceException. The Leitbild wrapper is appended to
            // this element afterwards, nesting it inside the StreckeDetail element.
            xmlDoc.LastChild!.AppendChild(e);
            
            // Leitbild is written only when set. Its wrapper element holds whatever
            // SerializeAssociation produces for it, so an absent Leitbild shows up as no Leitbild
            // child at all.
            if (entity.Leitbild != null)
            {
                var xmlLeitbild = xmlDoc.CreateElement("Leitbild");
                e.AppendChild(xmlLeitbild);
                SerializeAssociation(xmlDoc, xmlLeitbild, entity.Leitbild);
            }
        }

        /// <summary>
        /// Builds a StreckeInfo from the attributes SerializeStreckeInfo writes. IdStrecke,
        /// StreckenName, Laenge, Breite and Timestamp are read with GetAttribute and no presence
        /// check, so the element is expected to carry them. The remaining values are read only when
        /// HasAttribute confirms them; otherwise the property keeps whatever the new StreckeInfo
        /// starts with. Every path returns the new entity, despite the nullable return type.
        /// </summary>
        StreckeInfo? DeserializeStreckeInfo(XmlElement xmlElement)
        {
            var entity = new StreckeInfo();
			
            // Each cast unboxes the object returned by ConvertTo. ConvertTo must therefore hand
            // back a value of exactly the requested type, int here; a boxed value of any other
            // type throws InvalidCastException.
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            
            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                entity.Detailwasserkoerper = (int)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(int));
            }
            
            // The null-forgiving operator only tells the compiler that the converted string is not
            // null. It performs no check at run time.
            entity.StreckenName = (string)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(string))!;
            
            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                // FlusskmAnfang, like FlusskmEnde and FlusskmMitte, is optional and read as float,
                // matching the null checks in SerializeStreckeInfo.
                entity.FlusskmAnfang = (float)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(float));
            }
            
            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                entity.FlusskmEnde = (float)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(float));
            }
            
            entity.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            
            entity.Breite = (float)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(float));
            
            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                entity.IdGewCharakter = (byte)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(byte));
            }
            
            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                entity.IdGeschiebefuehrung = (byte)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(byte));
            }
            
            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                entity.IdFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(byte));
            }
            
            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                entity.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
            }
            
            // Timestamp is read as a required byte array. SerializeStreckeInfo writes it on every
            // element, so reading and writing stay symmetric for this value.
            entity.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(Byte[]))!;
            
            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                entity.FlusskmMitte = (float)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(float));
            }
            
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string))!;
            }
            
            // Child elements are not decoded here. The entity is paired with its child node list
            // in m_associcationList, and DeserializeStreckeInfoAssociations, which takes exactly
            // such a pair, later turns the association wrappers into objects. An element with no
            // child nodes is not registered at all.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Resolves the association wrappers under a StreckeInfo element. Each child is matched by
        /// name, and only its first child is deserialized, because the serializer puts the
        /// associated entity inside a wrapper named after the association. A wrapper whose
        /// association deserializes to null leaves the property untouched, and children with any
        /// other name are skipped. The foreach declares XmlElement, so every node in the list is
        /// cast and the list must contain only elements.
        /// </summary>
        void DeserializeStreckeInfoAssociations(StreckeInfo entity, XmlNodeList xmlNodeList)
        {
           foreach(XmlElement element in xmlNodeList)
           {
               // String.Compare with ignoreCase true makes the match case-insensitive. For
               // example, a wrapper named "fliessgewaesser" compares equal to
               // typeof(FliessGewaesser).Name, the call returns 0, and the wrapper is taken as
               // this association.
               if (String.Compare(element.Name, typeof(FliessGewaesser).Name, true) == 0)
               {
                  var association = DeserializeAssociation<FliessGewaesser>(element.FirstChild);
                  if (association != null) 
                  {   
                  entity.FliessGewaesser = association;
                  }
                  // Once a wrapper has matched, continue skips the remaining comparisons, so each
                  // element sets at most one property.
                  continue;
               }
               
               if (String.Compare(element.Name, typeof(StreckePosition).Name, true) == 0)
               {
                  var association = DeserializeAssociation<StreckePosition>(element.FirstChild);
                  if (association != null) 
                  {   
                  entity.StreckePosition = association;
                  }
                  continue;
               }
               
               if (String.Compare(element.Name, typeof(StreckeSee).Name, true) == 0)
               {
                  var association = DeserializeAssociation<StreckeSee>(element.FirstChild);
                  if (association != null) 
                  {   
                  entity.StreckeSee = association;
                  }
                  continue;
               }
               
               // This wrapper has the same name, StreckeDetail, as the element
               // SerializeStreckeDetail creates for the entity itself. Here it is the outer
               // wrapper, and the entity element is its first child.
               if (String.Compare(element.Name, typeof(StreckeDetail).Name, true) == 0)
               {
                  var association = DeserializeAssociation<StreckeDetail>(element.FirstChild);
                  if (association != null) 
                  {   
                  entity.StreckeDetail = association;
                  }
                  continue;
               }
               
               // HydrografieAktuell is compared against a literal because the property name
               // differs from its type, Hydrografie. A comparison with typeof(Hydrografie).Name
               // would not match the wrapper that SerializeStreckeInfo writes.
               if (String.Compare(element.Name, "HydrografieAktuell", true) == 0)
               {
                  var association = DeserializeAssociation<Hydrografie>(element.FirstChild);
                  if (association != null) 
                  {   
                  entity.HydrografieAktuell = association;
                  }
                  continue;
               }
            }
        }
        /// <summary>
        /// Writes a StreckeInfo element, using the same split of required and optional attributes
        /// that DeserializeStreckeInfo reads back. It then nests one wrapper element per
        /// association inside it.
        /// </summary>
        void SerializeStreckeInfo(XmlDocument xmlDoc, StreckeInfo entity)
        {
            var e = xmlDoc.CreateElement("StreckeInfo");
            e.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.Detailwasserkoerper != null)
            {
                e.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
            }
            e.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));
            if (entity.FlusskmAnfang != null)
            {
                e.SetAttribute("FlusskmAnfang", ConvertToString(entity.FlusskmAnfang));
            }
            if (entity.FlusskmEnde != null)
            {
                e.SetAttribute("FlusskmEnde", ConvertToString(entity.FlusskmEnde));
            }
            e.SetAttribute("Laenge", ConvertToString(entity.Laenge));
            e.SetAttribute("Breite", ConvertToString(entity.Breite));
            if (entity.IdGewCharakter != null)
            {
                e.SetAttribute("IdGewCharakter", ConvertToString(entity.IdGewCharakter));
            }
            if (entity.IdGeschiebefuehrung != null)
            {
                e.SetAttribute("IdGeschiebefuehrung", ConvertToString(entity.IdGeschiebefuehrung));
            }
            if (entity.IdFischRegion != null)
            {
                e.SetAttribute("IdFischRegion", ConvertToString(entity.IdFischRegion));
            }
            if (entity.IdAnzeigebild != null)
            {
                e.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
            }
            // Timestamp is written without a null check, in line with it being read as a required
            // attribute.
            e.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.FlusskmMitte != null)
            {
                e.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
            }
            if (entity.Bemerkung != null)
            {
                e.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
            }
            
            // The element is attached before its wrappers are created. The wrappers become its
            // children in the order FliessGewaesser, StreckePosition, StreckeSee, StreckeDetail,
            // then HydrografieAktuell when present. On a document with no child node this line
            // throws.
            xmlDoc.LastChild!.AppendChild(e);
            
            // The four wrappers from here are created with no null check on the association, so
            // every StreckeInfo element carries all four. How a null association ends up inside
            // its wrapper depends on SerializeAssociation.
            var xmlFliessGewaesser = xmlDoc.CreateElement("FliessGewaesser");
            e.AppendChild(xmlFliessGewaesser);
            
            SerializeAssociation(xmlDoc, xmlFliessGewaesser, entity.FliessGewaesser);
            var xmlStreckePosition = xmlDoc.CreateElement("StreckePosition");
            e.AppendChild(xmlStreckePosition);
            
            SerializeAssociation(xmlDoc, xmlStreckePosition, entity.StreckePosition);
            var xmlStreckeSee = xmlDoc.CreateElement("StreckeSee");
            e.AppendChild(xmlStreckeSee);
            
            SerializeAssociation(xmlDoc, xmlStreckeSee, entity.StreckeSee);
            var xmlStreckeDetail = xmlDoc.CreateElement("StreckeDetail");
            e.AppendChild(xmlStreckeDetail);
            
            SerializeAssociation(xmlDoc, xmlStreckeDetail, entity.StreckeDetail);
            
            // HydrografieAktuell is the only optional association. When it is null no wrapper is
            // written, and on reading the property keeps its initial value.
            if (entity.HydrografieAktuell != null)
            {
                var xmlHydrografieAktuell = xmlDoc.CreateElement("HydrografieAktuell");
                e.AppendChild(xmlHydrografieAktuell);
                SerializeAssociation(xmlDoc, xmlHydrografieAktuell, entity.HydrografieAktuell);
            }
        }

        /// <summary>
        /// Reads a StreckePosition, where only IdStrecke is required and each of the six
        /// coordinates is an optional double. For example, an element with IdStrecke="7", XMitte
        /// and YMitte yields an entity with those three values set. XAnfang, YAnfang, XEnde and
        /// YEnde keep their initial values.
        /// </summary>
        StreckePosition? DeserializeStreckePosition(XmlElement xmlElement)
        {
            var entity = new StreckePosition();
			
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            
            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));
            }
            
            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));
            }
            
            if (xmlElement.HasAttribute("XMitte"))
            {
                entity.XMitte = (double)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(double));
            }
            
            if (xmlElement.HasAttribute("YMitte"))
            {
                entity.YMitte = (double)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(double));
            }
            
            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));
            }
            
            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));
            }
            
            // Only elements that actually carry child nodes are added to m_associcationList,
            // paired with those nodes for the later association step.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        
        /// <summary>
        /// Writes each coordinate only when it is set, so a position whose coordinates are all null
        /// produces an element with IdStrecke alone. No association children are written.
        /// </summary>
        void SerializeStreckePosition(XmlDocument xmlDoc, StreckePosition entity)
        {
            var e = xmlDoc.CreateElement("StreckePosition");
            e.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.XAnfang != null)
            {
                e.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
            }
            if (entity.YAnfang != null)
            {
                e.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
            }
            if (entity.XMitte != null)
            {
                e.SetAttribute("XMitte", ConvertToString(entity.XMitte));
            }
            if (entity.YMitte != null)
            {
                e.SetAttribute("YMitte", ConvertToString(entity.YMitte));
            }
            if (entity.XEnde != null)
            {
                e.SetAttribute("XEnde", ConvertToString(entity.XEnde));
            }
            if (entity.YEnde != null)
            {
                e.SetAttribute("YEnde", ConvertToString(entity.YEnde));
            }

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Reads a StreckeSee in which IdStrecke is required and the other six values are optional.
        /// Each optional value is set only when its attribute exists, so the two groups of three
        /// can be present or absent independently.
        /// </summary>
        StreckeSee? DeserializeStreckeSee(XmlElement xmlElement)
        {
            var entity = new StreckeSee();
			
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            
            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                // Bool values also go through ConvertTo. The text ConvertToString writes for a
                // bool must therefore parse back to the same value here for a round trip to hold.
                entity.SeeFlussauf = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(bool));
            }
            
            if (xmlElement.HasAttribute("SeeName"))
            {
                entity.SeeName = (string)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(string))!;
            }
            
            if (xmlElement.HasAttribute("DistSee"))
            {
                entity.DistSee = (float)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(float));
            }
            
            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                entity.SeeFlussab = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(bool));
            }
            
            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                entity.SeeFlussabName = (string)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(string))!;
            }
            
            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                entity.DistSeeFlussab = (float)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(float));
            }
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes IdStrecke on every element and each of the six other values only when it is not
        /// null, which is what the HasAttribute checks in DeserializeStreckeSee rely on.
        /// </summary>
        void SerializeStreckeSee(XmlDocument xmlDoc, StreckeSee entity)
        {
            var e = xmlDoc.CreateElement("StreckeSee");
            e.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.SeeFlussauf != null)
            {
                e.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
            }
            if (entity.SeeName != null)
            {
                e.SetAttribute("SeeName", ConvertToString(entity.SeeName));
            }
            if (entity.DistSee != null)
            {
                e.SetAttribute("DistSee", ConvertToString(entity.DistSee));
            }
            if (entity.SeeFlussab != null)
            {
                e.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
            }
            if (entity.SeeFlussabName != null)
            {
                e.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
            }
            if (entity.DistSeeFlussab != null)
            {
                e.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
            }

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// The lookup readers from here on share one shape: a required Code and, in most of them, a
        /// required Text, both read without a presence check. Code is a byte in most lookups and a
        /// string in UferVerbLateralLookup and WasserFuehrungLookup.
        /// </summary>
        StroemungsGeschwLookup? DeserializeStroemungsGeschwLookup(XmlElement xmlElement)
        {
            var entity = new StroemungsGeschwLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            // The matching Serialize method gives lookup elements no children. Any child nodes
            // found are still registered for the association step, as for the larger entities.
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Code and Text are written without a null check, so what appears for an unset Text is
        /// whatever ConvertToString returns for it.
        /// </summary>
        void SerializeStroemungsGeschwLookup(XmlDocument xmlDoc, StroemungsGeschwLookup entity)
        {
            var e = xmlDoc.CreateElement("StroemungsGeschwLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Same shape as DeserializeStroemungsGeschwLookup. Code is unboxed as a byte, so ConvertTo
        /// must return a byte for it.
        /// </summary>
        StroemungsgildeLookup? DeserializeStroemungsgildeLookup(XmlElement xmlElement)
        {
            var entity = new StroemungsgildeLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes the Code and Text pair that DeserializeStroemungsgildeLookup reads back, both
        /// without a null check.
        /// </summary>
        void SerializeStroemungsgildeLookup(XmlDocument xmlDoc, StroemungsgildeLookup entity)
        {
            var e = xmlDoc.CreateElement("StroemungsgildeLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Required byte Code and required string Text, read the same way as the other byte-coded
        /// lookups.
        /// </summary>
        StromartLookup? DeserializeStromartLookup(XmlElement xmlElement)
        {
            var entity = new StromartLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes Code and Text unconditionally and appends the element under the document's last
        /// child.
        /// </summary>
        void SerializeStromartLookup(XmlDocument xmlDoc, StromartLookup entity)
        {
            var e = xmlDoc.CreateElement("StromartLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Reads a StrukturgueteLookup with the usual required Code and Text. Child nodes, if any,
        /// are registered like everywhere else.
        /// </summary>
        StrukturgueteLookup? DeserializeStrukturgueteLookup(XmlElement xmlElement)
        {
            var entity = new StrukturgueteLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes the Code and Text attributes that DeserializeStrukturgueteLookup expects to find.
        /// </summary>
        void SerializeStrukturgueteLookup(XmlDocument xmlDoc, StrukturgueteLookup entity)
        {
            var e = xmlDoc.CreateElement("StrukturgueteLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// ToleranzLookup differs from its neighbours: Text is optional and is read only when the
        /// attribute exists.
        /// </summary>
        ToleranzLookup? DeserializeToleranzLookup(XmlElement xmlElement)
        {
            var entity = new ToleranzLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            if (xmlElement.HasAttribute("Text"))
            {
                entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            }
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        
        /// <summary>
        /// Text is written only when set, matching the HasAttribute check on reading. An unset Text
        /// therefore round-trips as a missing attribute rather than an empty one.
        /// </summary>
        void SerializeToleranzLookup(XmlDocument xmlDoc, ToleranzLookup entity)
        {
            var e = xmlDoc.CreateElement("ToleranzLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            if (entity.Text != null)
            {
                e.SetAttribute("Text", ConvertToString(entity.Text));
            }

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Byte Code and required Text, in the same shape as the other lookups.
        /// </summary>
        TruebungLookup? DeserializeTruebungLookup(XmlElement xmlElement)
        {
            var entity = new TruebungLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Code and Text are both written with no null check.
        /// </summary>
        void SerializeTruebungLookup(XmlDocument xmlDoc, TruebungLookup entity)
        {
            var e = xmlDoc.CreateElement("TruebungLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Reads the usual byte Code and required Text for UferBestockungLookup.
        /// </summary>
        UferBestockungLookup? DeserializeUferBestockungLookup(XmlElement xmlElement)
        {
            var entity = new UferBestockungLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes Code and Text unconditionally, in the same attribute order they are read.
        /// </summary>
        void SerializeUferBestockungLookup(XmlDocument xmlDoc, UferBestockungLookup entity)
        {
            var e = xmlDoc.CreateElement("UferBestockungLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// The element name and type are used as they stand, including the doubled Lookup. Code is
        /// a byte and Text is required.
        /// </summary>
        UferseiteLookupLookup? DeserializeUferseiteLookupLookup(XmlElement xmlElement)
        {
            var entity = new UferseiteLookupLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// The element is named UferseiteLookupLookup, matching the type name.
        /// </summary>
        void SerializeUferseiteLookupLookup(XmlDocument xmlDoc, UferseiteLookupLookup entity)
        {
            var e = xmlDoc.CreateElement("UferseiteLookupLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Here Code is a string rather than a byte, so it is converted with typeof(string) and the
        /// null-forgiving operator, like Text.
        /// </summary>
        UferVerbLateralLookup? DeserializeUferVerbLateralLookup(XmlElement xmlElement)
        {
            var entity = new UferVerbLateralLookup();
			
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string))!;
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Code is written through ConvertToString as a string. Both attributes are written without
        /// a null check.
        /// </summary>
        void SerializeUferVerbLateralLookup(XmlDocument xmlDoc, UferVerbLateralLookup entity)
        {
            var e = xmlDoc.CreateElement("UferVerbLateralLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Reads a byte Code and required Text, with no optional attributes.
        /// </summary>
        WanderhindernisTypLookup? DeserializeWanderhindernisTypLookup(XmlElement xmlElement)
        {
            var entity = new WanderhindernisTypLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes the Code and Text pair for WanderhindernisTypLookup.
        /// </summary>
        void SerializeWanderhindernisTypLookup(XmlDocument xmlDoc, WanderhindernisTypLookup entity)
        {
            var e = xmlDoc.CreateElement("WanderhindernisTypLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Like UferVerbLateralLookup, this lookup's Code is a string, so it is converted with
        /// typeof(string) rather than unboxed as a byte.
        /// </summary>
        WasserFuehrungLookup? DeserializeWasserFuehrungLookup(XmlElement xmlElement)
        {
            var entity = new WasserFuehrungLookup();
			
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string))!;
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes the string Code and the Text without null checks.
        /// </summary>
        void SerializeWasserFuehrungLookup(XmlDocument xmlDoc, WasserFuehrungLookup entity)
        {
            var e = xmlDoc.CreateElement("WasserFuehrungLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Byte Code and required Text, read without presence checks.
        /// </summary>
        WasserGueteLookup? DeserializeWasserGueteLookup(XmlElement xmlElement)
        {
            var entity = new WasserGueteLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes Code and Text unconditionally for WasserGueteLookup.
        /// </summary>
        void SerializeWasserGueteLookup(XmlDocument xmlDoc, WasserGueteLookup entity)
        {
            var e = xmlDoc.CreateElement("WasserGueteLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// Same byte Code and required Text shape as the other lookups.
        /// </summary>
        WassertiefeLookup? DeserializeWassertiefeLookup(XmlElement xmlElement)
        {
            var entity = new WassertiefeLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        /// <summary>
        /// Writes the Code and Text attributes that DeserializeWassertiefeLookup reads back.
        /// </summary>
        void SerializeWassertiefeLookup(XmlDocument xmlDoc, WassertiefeLookup entity)
        {
            var e = xmlDoc.CreateElement("WassertiefeLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));

            xmlDoc.LastChild!.AppendChild(e);
        }

        /// <summary>
        /// WissFamilieLookup adds an optional Sortierung to the usual required Code and Text.
        /// </summary>
        WissFamilieLookup? DeserializeWissFamilieLookup(XmlElement xmlElement)
        {
            var entity = new WissFamilieLookup();
			
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string))!;
            
            if (xmlElement.HasAttribute("Sortierung"))
            {
                // The cast is to byte? rather than byte. Unboxing a boxed byte to Nullable<byte>
                // is allowed, and a null result from ConvertTo becomes null instead of throwing,
                // unlike the plain (byte) casts elsewhere.
                entity.Sortierung = (byte?)ConvertTo(xmlElement.GetAttribute("Sortierung"), typeof(byte));
            }
            
            if (xmlElement.ChildNodes.Count != 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }
        
        void SerializeWissFamilieLookup(XmlDocument xmlDoc, WissFamilieLookup entity)
        {
            var e = xmlDoc.CreateElement("WissFamilieLookup");
            e.SetAttribute("Code", ConvertToString(entity.Code));
            e.SetAttribute("Text", ConvertToString(entity.Text));
            // Sortierung is written only when set, which lets the HasAttribute check on reading
            // leave it unset when the attribute is absent.
            if (entity.Sortierung != null)
            {
                e.SetAttribute("Sortierung", ConvertToString(entity.Sortierung));
            }

            xmlDoc.LastChild!.AppendChild(e);
        }
    }
}
