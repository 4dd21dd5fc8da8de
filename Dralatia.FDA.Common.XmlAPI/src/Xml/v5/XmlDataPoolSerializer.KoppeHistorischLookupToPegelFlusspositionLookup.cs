/*
 * Maps object-model entities to and from XML elements for the partial XmlDataPoolSerializer:
 * mostly code/text lookup records, plus LeitbildArt and LeitbildKatalog. Each Deserialize method
 * builds a new entity from one element's attributes, converting each string through ConvertTo. It
 * leaves the element's child nodes unread and stores them in m_associcationList instead. Each
 * Serialize method writes the fields as attributes through ConvertToString and appends the element
 * to xmlDoc.LastChild, so the document must already hold the node that receives it. Optional
 * fields are written only when not null and read only when the attribute is present;
 * LeitbildKatalog alone also writes and reads nested association elements.
 */
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI.Xml;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer
    {
		
		/// <summary>
		/// Builds a KoppeHistorischLookup from one element. Code and TextDE are read without a
		/// presence check, and XmlElement.GetAttribute returns an empty string for a missing
		/// attribute, so ConvertTo decides what they become then. Text_UBA and TextEN are assigned
		/// only when present, so an absent one keeps the value the new entity starts with.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup DeserializeKoppeHistorischLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup entity = new global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup();
			// The cast expects ConvertTo to hand back a string for typeof(string); any other
			// runtime type throws InvalidCastException here.
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			// Text_UBA is the one extra optional text that only this lookup carries; the read is
			// guarded the same way as TextEN.
			if (xmlElement.HasAttribute("Text_UBA"))
				entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			// ChildNodes counts every node kind, not only elements, so any child at all registers
			// the entity with its whole node list in m_associcationList; an element with no
			// children is never registered.
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a KoppeHistorischLookup element. Code and TextDE are always written, and each
		/// optional text is skipped when null, so on read-back its attribute is absent and
		/// DeserializeKoppeHistorischLookup leaves that field unset.
		/// </summary>
		private void SerializeKoppeHistorischLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("KoppeHistorischLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.Text_UBA != null)
				element.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			// The element is placed under whatever node is currently the document's last child,
			// not under a named root; LastChild is null on an empty XmlDocument, so the container
			// must be created before this call.
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Same shape as the other lookups, but Code is a byte: the cast unboxes ConvertTo's result
		/// and needs a boxed byte exactly, otherwise InvalidCastException is thrown.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup DeserializeKruemmungserosionLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup entity = new global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Code is a byte here and goes through ConvertToString just as the string codes do; only
		/// TextEN is optional.
		/// </summary>
		private void SerializeKruemmungserosionLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("KruemmungserosionLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a LaichgildeFIALookup, with a byte Code, a required TextDE and an optional TextEN;
		/// it differs from LaichgildeLookup below only in the entity type.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup DeserializeLaichgildeFIALookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup entity = new global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// The attribute names written here must equal those read in
		/// DeserializeLaichgildeFIALookup, or a round trip loses that field.
		/// </summary>
		private void SerializeLaichgildeFIALookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LaichgildeFIALookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a LaichgildeLookup; as with every Deserialize method here, children are stored in
		/// m_associcationList instead of being read.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup DeserializeLaichgildeLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup entity = new global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a LaichgildeLookup element with a byte Code, required TextDE and optional TextEN.
		/// </summary>
		private void SerializeLaichgildeLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LaichgildeLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a LeitbildArt. It has no optional attributes: IdLeitbildkatalog, ArtCode, IdStatus
		/// and Timestamp are all read without a presence check. Its IdLeitbildkatalog attribute has
		/// the same name as the int key read in DeserializeLeitbildKatalog.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LeitbildArt DeserializeLeitbildArt(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LeitbildArt entity = new global::Dralatia.FDA.Common.ObjectModel.LeitbildArt();
			entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
			entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
			entity.IdStatus = (string)ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(string));
			// Timestamp becomes a byte array through ConvertTo, so its text form must be whatever
			// ConvertToString produces for a byte array in SerializeLeitbildArt.
			entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Every field is written unconditionally, so the element always carries the four
		/// attributes DeserializeLeitbildArt reads.
		/// </summary>
		private void SerializeLeitbildArt(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LeitbildArt entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LeitbildArt");
			element.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
			element.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
			element.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
			element.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a LeitbildKatalog. Only IdLeitbildkatalog and Timestamp are required; the ten
		/// other attributes are checked with HasAttribute, so missing ones keep the new entity's
		/// defaults. Example: an element carrying only IdLeitbildkatalog, FlussKmVon and Timestamp
		/// assigns just those three fields and leaves FlussKmBis, Datum and the rest untouched.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog DeserializeLeitbildKatalog(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog entity = new global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog();
			entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
			if (xmlElement.HasAttribute("IdFischregion"))
				entity.IdFischregion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(byte));
			if (xmlElement.HasAttribute("IdFischbioregion"))
				entity.IdFischbioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(string));
			if (xmlElement.HasAttribute("IdGewaesser"))
				entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
			if (xmlElement.HasAttribute("Abschnitt"))
				entity.Abschnitt = (string)ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(string));
			if (xmlElement.HasAttribute("FlussKmVon"))
				entity.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
			if (xmlElement.HasAttribute("FlussKmBis"))
				entity.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
			if (xmlElement.HasAttribute("Beleg"))
				entity.Beleg = (string)ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(string));
			if (xmlElement.HasAttribute("Datum"))
				entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
			if (xmlElement.HasAttribute("Adaptiert"))
				entity.Adaptiert = (bool)ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(bool));
			if (xmlElement.HasAttribute("DatumAenderung"))
				entity.DatumAenderung = (DateTime)ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(DateTime));
			entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			// The children here are the FliessGewaesser and LeitbildArtSet wrappers that
			// SerializeLeitbildKatalog writes. They are stored in m_associcationList rather than
			// resolved now; DeserializeLeitbildKatalogAssociations takes exactly such an entity
			// and node list.
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}

		/// <summary>
		/// Resolves a LeitbildKatalog's association wrappers. Names are matched case-insensitively
		/// through String.Compare with ignoreCase true, and a wrapper with any other name is
		/// ignored. The foreach casts each node to XmlElement, so the list must hold only elements;
		/// a text or comment node would throw InvalidCastException.
		/// </summary>
		private void DeserializeLeitbildKatalogAssociations(global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog entity, XmlNodeList xmlNodeList) 
		{
			foreach (XmlElement xmlElement in xmlNodeList)
			{
				if (String.Compare(xmlElement.Name, "FliessGewaesser", true) == 0) 
				{
					// A FliessGewaesser wrapper holds a single reference, so only its first child
					// is passed on; a null result leaves the entity's current FliessGewaesser
					// unchanged.
					var pointedEntity = DeserializeAssociation<global::Dralatia.FDA.Common.ObjectModel.FliessGewaesser>(xmlElement.FirstChild);
					if (pointedEntity != null)
						entity.FliessGewaesser = pointedEntity;
				}
				else if (String.Compare(xmlElement.Name, "LeitbildArtSet", true) == 0) 
				{
					// Each child of the LeitbildArtSet wrapper stands for one LeitbildArt;
					// children that DeserializeAssociation returns as null are skipped rather than
					// added.
					foreach (XmlElement node in xmlElement.ChildNodes)
					{
						var pointedEntity = DeserializeAssociation<global::Dralatia.FDA.Common.ObjectModel.LeitbildArt>(node);
						if (pointedEntity != null)
							entity.LeitbildArtSet.Add(pointedEntity);
					}
					// The property is flagged as loaded after the loop even when nothing was
					// added, so an empty wrapper still counts as loaded; without a LeitbildArtSet
					// wrapper this line never runs.
					entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Writes a LeitbildKatalog and its associations. Scalar fields become attributes, optional
		/// ones only when not null, and the element is attached to the document before the
		/// association children are appended to it.
		/// </summary>
		private void SerializeLeitbildKatalog(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LeitbildKatalog entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LeitbildKatalog");
			element.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
			if (entity.IdFischregion != null)
				element.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
			if (entity.IdFischbioregion != null)
				element.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
			if (entity.IdGewaesser != null)
				element.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
			if (entity.Abschnitt != null)
				element.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
			if (entity.FlussKmVon != null)
				element.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
			if (entity.FlussKmBis != null)
				element.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
			if (entity.Beleg != null)
				element.SetAttribute("Beleg", ConvertToString(entity.Beleg));
			if (entity.Datum != null)
				element.SetAttribute("Datum", ConvertToString(entity.Datum));
			if (entity.Adaptiert != null)
				element.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
			if (entity.DatumAenderung != null)
				element.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
			// Timestamp is always written, matching the unconditional read in
			// DeserializeLeitbildKatalog.
			element.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			xmlDoc.LastChild.AppendChild(element);
			
			// A set reference becomes a FliessGewaesser wrapper element inside the entity element;
			// SerializeAssociation fills it, and on read only the wrapper's first child is used.
			if (entity.FliessGewaesser != null)
			{
				System.Xml.XmlElement associationElement = xmlDoc.CreateElement("FliessGewaesser");
				element.AppendChild(associationElement);

				SerializeAssociation(xmlDoc, associationElement, entity.FliessGewaesser);
			}
			// An empty LeitbildArtSet writes no wrapper, so on read-back no LeitbildArtSet element
			// is seen and the property is not marked loaded by
			// DeserializeLeitbildKatalogAssociations. Example: two items give one LeitbildArtSet
			// element and two SerializeAssociation calls into it.
			if (entity.LeitbildArtSet.Count > 0)
			{
				System.Xml.XmlElement listElement = xmlDoc.CreateElement("LeitbildArtSet");
				element.AppendChild(listElement);

				foreach (var item in entity.LeitbildArtSet)
				{
					SerializeAssociation(xmlDoc, listElement, item);
				}
			}
		}
	
		
		/// <summary>
		/// Reads a LeitbildStatusLookup with a string Code, required TextDE and optional TextEN;
		/// children are stored in m_associcationList, as everywhere in this file.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup DeserializeLeitbildStatusLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup entity = new global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup();
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a LeitbildStatusLookup element; a null TextEN is left out rather than written as
		/// an empty attribute.
		/// </summary>
		private void SerializeLeitbildStatusLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LeitbildStatusLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a LinienfuehrungLookup, whose Code is kept as a string, so ConvertTo is asked for
		/// typeof(string) rather than a number.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup DeserializeLinienfuehrungLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup entity = new global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup();
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a LinienfuehrungLookup element under the document's current last child.
		/// </summary>
		private void SerializeLinienfuehrungLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("LinienfuehrungLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// MengeVorhandenLookup uses a byte Code, range 0 to 255, and the unboxing cast needs
		/// ConvertTo to return a boxed byte.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup DeserializeMengeVorhandenLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup entity = new global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a MengeVorhandenLookup element; the byte Code goes through ConvertToString.
		/// </summary>
		private void SerializeMengeVorhandenLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("MengeVorhandenLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// MessStelleLookup's Code is a string, as are those of KoppeHistorischLookup,
		/// LeitbildStatusLookup, LinienfuehrungLookup and PegelTypLookup; the other lookups here
		/// use byte codes.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup DeserializeMessStelleLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup entity = new global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup();
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a MessStelleLookup element with Code and TextDE always present and TextEN only
		/// when not null.
		/// </summary>
		private void SerializeMessStelleLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("MessStelleLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a MethodeLookup with a byte Code; a missing TextEN leaves the field at the new
		/// entity's starting value.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.MethodeLookup DeserializeMethodeLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.MethodeLookup entity = new global::Dralatia.FDA.Common.ObjectModel.MethodeLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a MethodeLookup element in the attribute layout DeserializeMethodeLookup reads.
		/// </summary>
		private void SerializeMethodeLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.MethodeLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("MethodeLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a MorphologieRestwLookup: byte Code, required TextDE, optional TextEN.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup DeserializeMorphologieRestwLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup entity = new global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a MorphologieRestwLookup element; as with every Serialize method here, it appends
		/// to xmlDoc.LastChild.
		/// </summary>
		private void SerializeMorphologieRestwLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("MorphologieRestwLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a NahrungsgildeLookup with a byte Code and the usual optional TextEN.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup DeserializeNahrungsgildeLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup entity = new global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a NahrungsgildeLookup element; TextEN is written only when not null.
		/// </summary>
		private void SerializeNahrungsgildeLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("NahrungsgildeLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a NetzTypLookup; the Code attribute must convert to a boxed byte for the cast to
		/// succeed.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup DeserializeNetzTypLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup entity = new global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a NetzTypLookup element with the same three attributes its Deserialize method
		/// reads.
		/// </summary>
		private void SerializeNetzTypLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("NetzTypLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads an OekoRegionLookup with a byte Code; child nodes, if any, go to
		/// m_associcationList.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup DeserializeOekoRegionLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup entity = new global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes an OekoRegionLookup element under the document's current last child.
		/// </summary>
		private void SerializeOekoRegionLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("OekoRegionLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// Reads a PegelFlusspositionLookup whose Code is a byte, unlike PegelTypLookup's string
		/// Code.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup DeserializePegelFlusspositionLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup entity = new global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup();
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
		
		/// <summary>
		/// Writes a PegelFlusspositionLookup element; a null TextEN is omitted so it stays unset on
		/// read-back.
		/// </summary>
		private void SerializePegelFlusspositionLookup(System.Xml.XmlDocument xmlDoc, global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup entity)
		{
			System.Xml.XmlElement element = xmlDoc.CreateElement("PegelFlusspositionLookup");
			element.SetAttribute("Code", ConvertToString(entity.Code));
			element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
				element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			xmlDoc.LastChild.AppendChild(element);
		}
	
		
		/// <summary>
		/// PegelTypLookup has the same layout as PegelFlusspositionLookup, except that its Code is
		/// read as a string rather than a byte.
		/// </summary>
		private global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup DeserializePegelTypLookup(System.Xml.XmlElement xmlElement) 
		{
			global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup entity = new global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup();
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0)
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			return entity;
		}
    }
}
