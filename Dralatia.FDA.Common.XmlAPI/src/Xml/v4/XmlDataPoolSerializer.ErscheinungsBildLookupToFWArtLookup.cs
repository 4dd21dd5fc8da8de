/*
 * Converts object-model entities to and from XML elements, with one Deserialize/Serialize pair per
 * entity type. Each Deserialize method builds a new entity from the element's attributes. Required
 * attributes are read unconditionally and optional ones only when present. The element's child
 * nodes are then parked in the shared m_associcationList for a separate association step such as
 * DeserializeFliessGewaesserAssociations. Each Serialize method always writes the required
 * attributes, writes optional ones only when non-null, and appends the element to the document's
 * last child, so the caller must have made that node the container first. Attributes are looked up
 * by name, so the write order need not match the read order.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
	///<summary>
	/// Serializer 
	///</summary>
	internal partial class XmlDataPoolSerializer
	{
        
		
		
		/// <summary>
		/// Builds an ErscheinungsBildLookup with a required byte Code and TextDE and an optional
		/// TextEN. GetAttribute returns an empty string for a missing attribute, so a missing Code
		/// or TextDE is still passed to ConvertTo rather than skipped.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup DeserializeErscheinungsBildLookup(XmlElement xmlElement)
		{
 			// Properties whose attributes are absent are never assigned, so they keep whatever
 			// value this new instance starts with.
 			Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup entity = new Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup();
			
			// The cast is an unboxing conversion, so it succeeds only when ConvertTo returns a
			// boxed byte for typeof(byte). Any other boxed numeric type throws
			// InvalidCastException.
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			// The HasAttribute guard leaves TextEN untouched when the attribute is absent. This
			// mirrors the null check in SerializeErscheinungsBildLookup: an entity with a null
			// TextEN is written with only Code and TextDE, and reading that element back skips
			// this branch.
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			// Child nodes are not interpreted here. The entity is stored with its child list, the
			// same pair of arguments DeserializeFliessGewaesserAssociations takes. Elements
			// without children are not recorded at all.
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			// The entity is returned before any association stored above is resolved, so
			// associated objects are not yet set on it at this point.
			return entity;
		}

		/// <summary>
		/// Writes an ErscheinungsBildLookup as an element named after the type, with Code and
		/// TextDE always present and TextEN only when non-null.
		/// </summary>
		private void SerializeErscheinungsBildLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup entity)
		{
			// CreateElement makes a node owned by xmlDoc but detached from the tree until the
			// AppendChild at the end of the method.
			XmlElement xmlElement = xmlDoc.CreateElement("ErscheinungsBildLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			// Appends to xmlDoc.LastChild, the last top-level node of the document, which must be
			// the container element for the records. If the document has no child nodes, LastChild
			// is null and this line throws NullReferenceException.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Same shape as DeserializeErscheinungsBildLookup, with a byte Code and an extra optional
		/// Text_UBA.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup DeserializeEZGKlasseLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup entity = new Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup();
			
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			// Text_UBA and TextEN are independent: any subset may be present, and each missing one
			// leaves its property unassigned.
			if(xmlElement.HasAttribute("Text_UBA"))
			{
				entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Writes Code and TextDE unconditionally and Text_UBA and TextEN only when non-null,
		/// matching what DeserializeEZGKlasseLookup treats as optional.
		/// </summary>
		private void SerializeEZGKlasseLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("EZGKlasseLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.Text_UBA != null)
			{
				xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			}
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			// The same last-child precondition as in SerializeErscheinungsBildLookup applies here.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Code is a short here rather than a byte. The unboxing cast and the typeof argument must
		/// always name the same type, so changing the property type means changing both together.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup DeserializeFDAFDBAuftraggeberLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup entity = new Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup();
			
			entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			// BundeslandNr is stored as a string, so it goes through ConvertTo with typeof(string)
			// like the text fields, not as a number.
			if(xmlElement.HasAttribute("BundeslandNr"))
			{
				entity.BundeslandNr = (string)ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Mirrors DeserializeFDAFDBAuftraggeberLookup: the short Code and TextDE are always
		/// written, while BundeslandNr and TextEN are omitted when null.
		/// </summary>
		private void SerializeFDAFDBAuftraggeberLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FDAFDBAuftraggeberLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.BundeslandNr != null)
			{
				xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
			}
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Reads the largest record in this file. Five attributes are required (ArtCode, WissName,
		/// IdWissFamilie, SpeciesCode and Timestamp) and all others are guarded by HasAttribute.
		/// The required reads are interleaved with optional ones in the serializer's write order,
		/// but lookups by name make that order irrelevant to the result.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FischArt DeserializeFischArt(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FischArt entity = new Dralatia.FDA.Common.ObjectModel.FischArt();
			
			entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string)); 
			entity.WissName = (string)ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string)); 
			// IdWissFamilie is required and unboxed as a byte, while the similarly named Id…gilde
			// attributes below are optional.
			entity.IdWissFamilie = (byte)ConvertTo(xmlElement.GetAttribute("IdWissFamilie"), typeof(byte)); 
			
			if(xmlElement.HasAttribute("Genus"))
			{
				entity.Genus = (string)ConvertTo(xmlElement.GetAttribute("Genus"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameDt"))
			{
				entity.NameDt = (string)ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("HistNamenDt"))
			{
				entity.HistNamenDt = (string)ConvertTo(xmlElement.GetAttribute("HistNamenDt"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameEngl"))
			{
				entity.NameEngl = (string)ConvertTo(xmlElement.GetAttribute("NameEngl"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("WeitereNamen"))
			{
				entity.WeitereNamen = (string)ConvertTo(xmlElement.GetAttribute("WeitereNamen"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("Fischregionsindex"))
			{
				// On FischArt, Fischregionsindex is a float, whereas FischRegionLookup reads an
				// attribute of the same name as a double. Each cast must match its own boxed type,
				// so the two reads are not interchangeable.
				entity.Fischregionsindex = (float)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(float)); 
			}
			
			if(xmlElement.HasAttribute("IdStroemungsgilde"))
			{
				entity.IdStroemungsgilde = (byte)ConvertTo(xmlElement.GetAttribute("IdStroemungsgilde"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("IdNahrungsgilde"))
			{
				entity.IdNahrungsgilde = (byte)ConvertTo(xmlElement.GetAttribute("IdNahrungsgilde"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("IdLaichgilde"))
			{
				entity.IdLaichgilde = (byte)ConvertTo(xmlElement.GetAttribute("IdLaichgilde"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("IdLaichgildeFIA"))
			{
				entity.IdLaichgildeFIA = (byte)ConvertTo(xmlElement.GetAttribute("IdLaichgildeFIA"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("IdToleranz"))
			{
				entity.IdToleranz = (byte)ConvertTo(xmlElement.GetAttribute("IdToleranz"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("IdHistGefaehrdung"))
			{
				entity.IdHistGefaehrdung = (byte)ConvertTo(xmlElement.GetAttribute("IdHistGefaehrdung"), typeof(byte)); 
			}
			
			// IdAktGefaehrdung, and IdIUCN further down, are strings even though the other Id
			// attributes are bytes, so they take typeof(string).
			if(xmlElement.HasAttribute("IdAktGefaehrdung"))
			{
				entity.IdAktGefaehrdung = (string)ConvertTo(xmlElement.GetAttribute("IdAktGefaehrdung"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("FFH"))
			{
				entity.FFH = (string)ConvertTo(xmlElement.GetAttribute("FFH"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("IdIUCN"))
			{
				entity.IdIUCN = (string)ConvertTo(xmlElement.GetAttribute("IdIUCN"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("Neozoa"))
			{
				entity.Neozoa = (string)ConvertTo(xmlElement.GetAttribute("Neozoa"), typeof(string)); 
			}
			
			// SpeciesCode sits among optional attributes but has no HasAttribute guard, so an
			// element without it still sends GetAttribute's empty string to ConvertTo.
			entity.SpeciesCode = (string)ConvertTo(xmlElement.GetAttribute("SpeciesCode"), typeof(string)); 
			
			if(xmlElement.HasAttribute("NameKottelat"))
			{
				entity.NameKottelat = (string)ConvertTo(xmlElement.GetAttribute("NameKottelat"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameFAME"))
			{
				entity.NameFAME = (string)ConvertTo(xmlElement.GetAttribute("NameFAME"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameFIA"))
			{
				entity.NameFIA = (string)ConvertTo(xmlElement.GetAttribute("NameFIA"), typeof(string)); 
			}
			
			// Timestamp is required and converted to a byte array. SerializeFischArt always writes
			// it, so every element produced there carries it.
			entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[])); 
			
			if(xmlElement.HasAttribute("NameCZ"))
			{
				entity.NameCZ = (string)ConvertTo(xmlElement.GetAttribute("NameCZ"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameSK"))
			{
				entity.NameSK = (string)ConvertTo(xmlElement.GetAttribute("NameSK"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameHU"))
			{
				entity.NameHU = (string)ConvertTo(xmlElement.GetAttribute("NameHU"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameRO"))
			{
				entity.NameRO = (string)ConvertTo(xmlElement.GetAttribute("NameRO"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NameEFIplus"))
			{
				entity.NameEFIplus = (string)ConvertTo(xmlElement.GetAttribute("NameEFIplus"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NeozI"))
			{
				entity.NeozI = (string)ConvertTo(xmlElement.GetAttribute("NeozI"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NeozII"))
			{
				entity.NeozII = (string)ConvertTo(xmlElement.GetAttribute("NeozII"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("NeozIII"))
			{
				entity.NeozIII = (string)ConvertTo(xmlElement.GetAttribute("NeozIII"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Mirrors DeserializeFischArt attribute for attribute: the five required properties are
		/// always written and each optional one only when non-null.
		/// </summary>
		private void SerializeFischArt(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FischArt entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FischArt");
			
			xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
			xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
			xmlElement.SetAttribute("IdWissFamilie", ConvertToString(entity.IdWissFamilie));
			
			if(entity.Genus != null)
			{
				xmlElement.SetAttribute("Genus", ConvertToString(entity.Genus));
			}
			if(entity.NameDt != null)
			{
				xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
			}
			if(entity.HistNamenDt != null)
			{
				xmlElement.SetAttribute("HistNamenDt", ConvertToString(entity.HistNamenDt));
			}
			if(entity.NameEngl != null)
			{
				xmlElement.SetAttribute("NameEngl", ConvertToString(entity.NameEngl));
			}
			if(entity.WeitereNamen != null)
			{
				xmlElement.SetAttribute("WeitereNamen", ConvertToString(entity.WeitereNamen));
			}
			// Numeric optional properties use the same null test as strings, so a null value
			// produces no attribute and the matching HasAttribute branch is skipped on reading.
			if(entity.Fischregionsindex != null)
			{
				xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
			}
			if(entity.IdStroemungsgilde != null)
			{
				xmlElement.SetAttribute("IdStroemungsgilde", ConvertToString(entity.IdStroemungsgilde));
			}
			if(entity.IdNahrungsgilde != null)
			{
				xmlElement.SetAttribute("IdNahrungsgilde", ConvertToString(entity.IdNahrungsgilde));
			}
			if(entity.IdLaichgilde != null)
			{
				xmlElement.SetAttribute("IdLaichgilde", ConvertToString(entity.IdLaichgilde));
			}
			if(entity.IdLaichgildeFIA != null)
			{
				xmlElement.SetAttribute("IdLaichgildeFIA", ConvertToString(entity.IdLaichgildeFIA));
			}
			if(entity.IdToleranz != null)
			{
				xmlElement.SetAttribute("IdToleranz", ConvertToString(entity.IdToleranz));
			}
			if(entity.IdHistGefaehrdung != null)
			{
				xmlElement.SetAttribute("IdHistGefaehrdung", ConvertToString(entity.IdHistGefaehrdung));
			}
			if(entity.IdAktGefaehrdung != null)
			{
				xmlElement.SetAttribute("IdAktGefaehrdung", ConvertToString(entity.IdAktGefaehrdung));
			}
			if(entity.FFH != null)
			{
				xmlElement.SetAttribute("FFH", ConvertToString(entity.FFH));
			}
			if(entity.IdIUCN != null)
			{
				xmlElement.SetAttribute("IdIUCN", ConvertToString(entity.IdIUCN));
			}
			if(entity.Neozoa != null)
			{
				xmlElement.SetAttribute("Neozoa", ConvertToString(entity.Neozoa));
			}
			
			// SpeciesCode is written without a null check, so ConvertToString receives whatever
			// value the property holds.
			xmlElement.SetAttribute("SpeciesCode", ConvertToString(entity.SpeciesCode));
			
			if(entity.NameKottelat != null)
			{
				xmlElement.SetAttribute("NameKottelat", ConvertToString(entity.NameKottelat));
			}
			if(entity.NameFAME != null)
			{
				xmlElement.SetAttribute("NameFAME", ConvertToString(entity.NameFAME));
			}
			if(entity.NameFIA != null)
			{
				xmlElement.SetAttribute("NameFIA", ConvertToString(entity.NameFIA));
			}
			
			// Timestamp is written unconditionally, which keeps the unguarded Timestamp read in
			// DeserializeFischArt supplied.
			xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			
			if(entity.NameCZ != null)
			{
				xmlElement.SetAttribute("NameCZ", ConvertToString(entity.NameCZ));
			}
			if(entity.NameSK != null)
			{
				xmlElement.SetAttribute("NameSK", ConvertToString(entity.NameSK));
			}
			if(entity.NameHU != null)
			{
				xmlElement.SetAttribute("NameHU", ConvertToString(entity.NameHU));
			}
			if(entity.NameRO != null)
			{
				xmlElement.SetAttribute("NameRO", ConvertToString(entity.NameRO));
			}
			if(entity.NameEFIplus != null)
			{
				xmlElement.SetAttribute("NameEFIplus", ConvertToString(entity.NameEFIplus));
			}
			if(entity.NeozI != null)
			{
				xmlElement.SetAttribute("NeozI", ConvertToString(entity.NeozI));
			}
			if(entity.NeozII != null)
			{
				xmlElement.SetAttribute("NeozII", ConvertToString(entity.NeozII));
			}
			if(entity.NeozIII != null)
			{
				xmlElement.SetAttribute("NeozIII", ConvertToString(entity.NeozIII));
			}
			
			// Only the finished element is attached to the container. Everything above it only set
			// attributes on a detached node.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Code is a string here, unlike the byte codes of most other lookups in this file, and
		/// Text_UBA and TextEN are optional.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FischBioregionLookup DeserializeFischBioregionLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FischBioregionLookup entity = new Dralatia.FDA.Common.ObjectModel.FischBioregionLookup();
			
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			if(xmlElement.HasAttribute("Text_UBA"))
			{
				entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Writes Code and TextDE always and Text_UBA and TextEN only when non-null.
		/// </summary>
		private void SerializeFischBioregionLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FischBioregionLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FischBioregionLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.Text_UBA != null)
			{
				xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			}
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Same shape as the ErscheinungsBildLookup and FWArtLookup readers: byte Code, required
		/// TextDE and optional TextEN.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup DeserializeFischRegionHuetLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup entity = new Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup();
			
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Omits TextEN when null, so the HasAttribute branch in DeserializeFischRegionHuetLookup
		/// is skipped on reading.
		/// </summary>
		private void SerializeFischRegionHuetLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FischRegionHuetLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Reads a byte Code and TextDE as required attributes, plus optional Fischregionsindex,
		/// Text_UBA and TextEN.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FischRegionLookup DeserializeFischRegionLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FischRegionLookup entity = new Dralatia.FDA.Common.ObjectModel.FischRegionLookup();
			
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			if(xmlElement.HasAttribute("Fischregionsindex"))
			{
				// Unboxed as a double here, unlike the float Fischregionsindex in
				// DeserializeFischArt.
				entity.Fischregionsindex = (double)ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(double)); 
			}
			
			if(xmlElement.HasAttribute("Text_UBA"))
			{
				entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Fischregionsindex, Text_UBA and TextEN are written only when non-null.
		/// </summary>
		private void SerializeFischRegionLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FischRegionLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FischRegionLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.Fischregionsindex != null)
			{
				xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
			}
			if(entity.Text_UBA != null)
			{
				xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			}
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Reads IdGewaesser (int), Name and Timestamp as required attributes, plus optional
		/// AliasName, Flussregion and RouteId. The Routen child is not read here. Because the
		/// element has children, it is stored in m_associcationList and resolved by
		/// DeserializeFliessGewaesserAssociations.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FliessGewaesser DeserializeFliessGewaesser(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FliessGewaesser entity = new Dralatia.FDA.Common.ObjectModel.FliessGewaesser();
			
			entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int)); 
			entity.Name = (string)ConvertTo(xmlElement.GetAttribute("Name"), typeof(string)); 
			
			if(xmlElement.HasAttribute("AliasName"))
			{
				entity.AliasName = (string)ConvertTo(xmlElement.GetAttribute("AliasName"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("Flussregion"))
			{
				entity.Flussregion = (byte)ConvertTo(xmlElement.GetAttribute("Flussregion"), typeof(byte)); 
			}
			
			if(xmlElement.HasAttribute("RouteId"))
			{
				// RouteId is a plain string attribute on this element. It is separate from the
				// Routen object that is read from the child element.
				entity.RouteId = (string)ConvertTo(xmlElement.GetAttribute("RouteId"), typeof(string)); 
			}
			
			entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[])); 
			
			// SerializeFliessGewaesser always appends a Routen child, so elements it wrote always
			// pass this check and are recorded.
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Resolves the Routen association from the child list saved by DeserializeFliessGewaesser,
		/// so it can only run after that method has produced the entity.
		/// </summary>
		private void DeserializeFliessGewaesserAssociations(Dralatia.FDA.Common.ObjectModel.FliessGewaesser entity, XmlNodeList xmlNodeList)
		{
			
			
			// Children are visited in document order, and any child not named Routen is passed
			// over without effect.
			foreach(XmlElement xmlNode in xmlNodeList)
			{
				// String.Compare with ignoreCase set to true matches Routen in any letter case.
				// The check is therefore looser than the exact name the serializer writes.
				if(String.Compare(xmlNode.Name, "Routen", true) == 0)
				{
					// Only the first child inside the Routen wrapper is passed to
					// DeserializeAssociation, and any further children in the wrapper are not
					// read.
					Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten value = DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>(xmlNode.FirstChild);
					// A null result leaves entity.Routen unchanged rather than clearing it.
					if(value != null)
					{
						entity.Routen = value;
					}
					
					// Moves on to the next child, so several Routen wrappers would each be
					// processed in turn.
					continue;
				}
				
			}
		}

		/// <summary>
		/// Writes the FliessGewaesser attributes and attaches the element to the container. It then
		/// nests a Routen wrapper inside it and hands the associated object to
		/// SerializeAssociation.
		/// </summary>
		private void SerializeFliessGewaesser(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FliessGewaesser entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FliessGewaesser");
			
			xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
			xmlElement.SetAttribute("Name", ConvertToString(entity.Name));
			
			if(entity.AliasName != null)
			{
				xmlElement.SetAttribute("AliasName", ConvertToString(entity.AliasName));
			}
			if(entity.Flussregion != null)
			{
				xmlElement.SetAttribute("Flussregion", ConvertToString(entity.Flussregion));
			}
			if(entity.RouteId != null)
			{
				xmlElement.SetAttribute("RouteId", ConvertToString(entity.RouteId));
			}
			
			xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
			
			// The element is attached before the wrapper is built, so whatever
			// SerializeAssociation adds under the wrapper ends up inside this record in the tree.
			xmlDoc.LastChild.AppendChild(xmlElement);
			
			// The wrapper is created for every entity whether or not Routen is null. How a null
			// value is written is left to SerializeAssociation.
			XmlElement assocFliessGewaesserRouten = xmlDoc.CreateElement("Routen");
			
			xmlElement.AppendChild(assocFliessGewaesserRouten);
			
			SerializeAssociation(xmlDoc, assocFliessGewaesserRouten, entity.Routen);
		}
		
        
		
		
		/// <summary>
		/// Reads a route record with required IdGewaesser (int), RouteId_v3 and KurzRID, and
		/// optional RouteId_v4 to RouteId_v8.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten DeserializeFliessGewaesserRouten(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten entity = new Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten();
			
			entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int)); 
			entity.RouteId_v3 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v3"), typeof(string)); 
			
			if(xmlElement.HasAttribute("RouteId_v4"))
			{
				entity.RouteId_v4 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v4"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("RouteId_v5"))
			{
				entity.RouteId_v5 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v5"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("RouteId_v6"))
			{
				entity.RouteId_v6 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v6"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("RouteId_v8"))
			{
				entity.RouteId_v8 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v8"), typeof(string)); 
			}
			
			// RouteId_v7 is read after RouteId_v8, matching the serializer's write order. Because
			// attributes are found by name, swapping these blocks would not change the result.
			if(xmlElement.HasAttribute("RouteId_v7"))
			{
				entity.RouteId_v7 = (string)ConvertTo(xmlElement.GetAttribute("RouteId_v7"), typeof(string)); 
			}
			
			// KurzRID is required and unboxed as a long, so ConvertTo must return a boxed long for
			// typeof(long). A boxed int would not unbox to long.
			entity.KurzRID = (long)ConvertTo(xmlElement.GetAttribute("KurzRID"), typeof(long)); 
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Writes IdGewaesser, RouteId_v3 and KurzRID always and each other RouteId_v* only when
		/// non-null.
		/// </summary>
		private void SerializeFliessGewaesserRouten(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FliessGewaesserRouten");
			
			xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
			xmlElement.SetAttribute("RouteId_v3", ConvertToString(entity.RouteId_v3));
			
			if(entity.RouteId_v4 != null)
			{
				xmlElement.SetAttribute("RouteId_v4", ConvertToString(entity.RouteId_v4));
			}
			if(entity.RouteId_v5 != null)
			{
				xmlElement.SetAttribute("RouteId_v5", ConvertToString(entity.RouteId_v5));
			}
			if(entity.RouteId_v6 != null)
			{
				xmlElement.SetAttribute("RouteId_v6", ConvertToString(entity.RouteId_v6));
			}
			if(entity.RouteId_v8 != null)
			{
				xmlElement.SetAttribute("RouteId_v8", ConvertToString(entity.RouteId_v8));
			}
			if(entity.RouteId_v7 != null)
			{
				xmlElement.SetAttribute("RouteId_v7", ConvertToString(entity.RouteId_v7));
			}
			
			xmlElement.SetAttribute("KurzRID", ConvertToString(entity.KurzRID));
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Unlike the other lookups here, only Code, a string, is required. TextDE is optional
		/// alongside Text_UBA and TextEN.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup DeserializeFlussOrdnungsZahlLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup entity = new Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup();
			
			entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)); 
			
			if(xmlElement.HasAttribute("Text_UBA"))
			{
				entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextDE"))
			{
				entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			}
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Only Code is written unconditionally. The three text attributes each appear only when
		/// non-null, matching the guarded reads in DeserializeFlussOrdnungsZahlLookup.
		/// </summary>
		private void SerializeFlussOrdnungsZahlLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FlussOrdnungsZahlLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			
			if(entity.Text_UBA != null)
			{
				xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			}
			if(entity.TextDE != null)
			{
				xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			}
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
        
		
		
		/// <summary>
		/// Reads a byte Code and TextDE as required attributes and TextEN only when present.
		/// </summary>
		private  Dralatia.FDA.Common.ObjectModel.FWArtLookup DeserializeFWArtLookup(XmlElement xmlElement)
		{
 			Dralatia.FDA.Common.ObjectModel.FWArtLookup entity = new Dralatia.FDA.Common.ObjectModel.FWArtLookup();
			
			entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)); 
			entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)); 
			
			if(xmlElement.HasAttribute("TextEN"))
			{
				entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string)); 
			}
			
			if(xmlElement.ChildNodes.Count != 0)
			{
				m_associcationList.Add(entity, xmlElement.ChildNodes);
			}

			return entity;
		}

		/// <summary>
		/// Writes Code and TextDE always and TextEN only when non-null, then appends to the
		/// document's last child as the other Serialize methods do.
		/// </summary>
		private void SerializeFWArtLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.FWArtLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("FWArtLookup");
			
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			
			if(entity.TextEN != null)
			{
				xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}
			
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		
	}
}
