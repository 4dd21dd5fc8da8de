/*
 * Converts StreckeInfo, StreckePosition, StreckeSee and a set of code lookups between entity
 * objects and flat XML elements, with a Deserialize and a Serialize method for each type. Each
 * Deserialize method builds a new entity from the element's attributes through ConvertTo. If the
 * element has child nodes, it stores the entity with those nodes in m_associcationList instead of
 * reading them straight away. DeserializeStreckeInfoAssociations takes such an entity and node
 * list and turns the wrapper children into related entities. Each Serialize method writes
 * attributes through ConvertToString and appends the new element under xmlDoc.LastChild. Only
 * SerializeStreckeInfo also writes association wrappers beneath its element.
 */
using System;
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
  
  partial class XmlDataPoolSerializer
  {

		/// <summary>
		/// Builds a StreckeInfo from one element's attributes. Attributes read without a check are
		/// treated as required. Those behind HasAttribute are optional and, when absent, leave the
		/// property as a new StreckeInfo has it. Child elements are not read here.
		/// </summary>
		private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
		{
			StreckeInfo entity = new StreckeInfo();
			// XmlElement.GetAttribute returns an empty string for a missing attribute, so a
			// missing IdStrecke reaches ConvertTo as "" rather than being skipped. The unboxing
			// cast to int then needs ConvertTo to return a boxed Int32.
			entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
					// Optional values are converted to the non-nullable type and unboxed into the
					// nullable property. For example, Detailwasserkoerper="12" gives 12. With no
					// attribute the property is left as constructed, so SerializeStreckeInfo omits
					// it again.
					if (xmlElement.HasAttribute("Detailwasserkoerper"))
					entity.Detailwasserkoerper = (System.Int32?)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(System.Int32));
				// StreckenName is read even when absent, in which case ConvertTo receives an empty
				// string; the serializer likewise writes it without a null check.
				entity.StreckenName = (System.String)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(System.String));
					if (xmlElement.HasAttribute("FlusskmAnfang"))
					entity.FlusskmAnfang = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(System.Single));
					if (xmlElement.HasAttribute("FlusskmEnde"))
					entity.FlusskmEnde = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(System.Single));
				// Laenge and Breite have no HasAttribute guard, matching the serializer, which
				// writes both every time.
				entity.Laenge = (System.Single)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(System.Single));
				entity.Breite = (System.Single)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(System.Single));
					if (xmlElement.HasAttribute("IdGewCharakter"))
					entity.IdGewCharakter = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(System.Byte));
					if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
					entity.IdGeschiebefuehrung = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(System.Byte));
					if (xmlElement.HasAttribute("IdFischRegion"))
					entity.IdFischRegion = (System.Byte?)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(System.Byte));
					if (xmlElement.HasAttribute("IdAnzeigebild"))
					entity.IdAnzeigebild = (System.Int32?)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(System.Int32));
				// The Timestamp byte array travels as a single attribute string, in whatever text
				// form ConvertTo and ConvertToString share.
				entity.Timestamp = (System.Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
					// FlusskmMitte comes after Timestamp in both reader and writer; the position
					// does not matter because every attribute is looked up by name.
					if (xmlElement.HasAttribute("FlusskmMitte"))
					entity.FlusskmMitte = (System.Single?)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(System.Single));
					// HasAttribute decides presence because GetAttribute returns an empty string
					// both for an absent attribute and for Bemerkung="". Only the guard keeps
					// those two cases apart.
					if (xmlElement.HasAttribute("Bemerkung"))
					entity.Bemerkung = (System.String)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(System.String));
			// An element with any child nodes is stored with its live ChildNodes list instead of
			// being resolved here. The entry has the entity and XmlNodeList shape that
			// DeserializeStreckeInfoAssociations takes. An element with no children adds no entry.
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}

		/// <summary>
		/// Fills StreckeInfo's single-valued associations from its wrapper children. Each wrapper
		/// is recognised by name, and its first child is deserialized as the target type. Only a
		/// non-null result is assigned, so a null result leaves the property as it was. Unknown
		/// wrapper names are ignored, and a repeated wrapper overwrites the earlier result.
		/// </summary>
		private void DeserializeStreckeInfoAssociations(StreckeInfo entity, XmlNodeList xmlNodeList)
		{
    	// The foreach casts each node to XmlElement, so every node in the list must be an element;
    	// a text or comment node would throw InvalidCastException.
    	foreach (XmlElement current in xmlNodeList)
    	{
    		// Names are compared ignoring case, so a wrapper named fliessgewaesser matches just as
    		// FliessGewaesser does.
    		if (String.Compare(current.Name, "FliessGewaesser", true) == 0)
    		{
          // Only the wrapper's first child is read as the related entity; any later siblings
          // inside the same wrapper are skipped.
          var item = DeserializeAssociation<FliessGewaesser>(current.FirstChild);
    			if (item != null)
    			{
    				entity.FliessGewaesser = item;
    			}
    		}
    		else if (String.Compare(current.Name, "StreckePosition", true) == 0)
    		{
          var item = DeserializeAssociation<StreckePosition>(current.FirstChild);
    			if (item != null)
    			{
    				entity.StreckePosition = item;
    			}
    		}
    		else if (String.Compare(current.Name, "StreckeSee", true) == 0)
    		{
          var item = DeserializeAssociation<StreckeSee>(current.FirstChild);
    			if (item != null)
    			{
    				entity.StreckeSee = item;
    			}
    		}
    		else if (String.Compare(current.Name, "StreckeDetail", true) == 0)
    		{
          var item = DeserializeAssociation<StreckeDetail>(current.FirstChild);
    			if (item != null)
    			{
    				entity.StreckeDetail = item;
    			}
    		}
    		else if (String.Compare(current.Name, "HydrografieAktuell", true) == 0)
    		{
          // The wrapper name HydrografieAktuell differs from the type it holds, Hydrografie.
          // Matching depends on the wrapper name that SerializeStreckeInfo writes, not on the type
          // name.
          var item = DeserializeAssociation<Hydrografie>(current.FirstChild);
    			if (item != null)
    			{
    				entity.HydrografieAktuell = item;
    			}
    		}
       }
		}

		/// <summary>
		/// Writes one StreckeInfo as an element under the document's last child, then adds one
		/// wrapper child per association. Optional values are written only when set, mirroring the
		/// HasAttribute checks in DeserializeStreckeInfo, so a round trip keeps absent values
		/// absent.
		/// </summary>
		private void SerializeStreckeInfo(XmlDocument xmlDoc, StreckeInfo entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StreckeInfo");
			typeElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
				// Nullable values are written only when HasValue is true. For example, a null
				// IdFischRegion writes no attribute, and reading the element back skips the
				// property.
				if (entity.Detailwasserkoerper.HasValue)
					typeElement.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
				typeElement.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));
				if (entity.FlusskmAnfang.HasValue)
					typeElement.SetAttribute("FlusskmAnfang", ConvertToString(entity.FlusskmAnfang));
				if (entity.FlusskmEnde.HasValue)
					typeElement.SetAttribute("FlusskmEnde", ConvertToString(entity.FlusskmEnde));
				typeElement.SetAttribute("Laenge", ConvertToString(entity.Laenge));
				typeElement.SetAttribute("Breite", ConvertToString(entity.Breite));
				if (entity.IdGewCharakter.HasValue)
					typeElement.SetAttribute("IdGewCharakter", ConvertToString(entity.IdGewCharakter));
				if (entity.IdGeschiebefuehrung.HasValue)
					typeElement.SetAttribute("IdGeschiebefuehrung", ConvertToString(entity.IdGeschiebefuehrung));
				if (entity.IdFischRegion.HasValue)
					typeElement.SetAttribute("IdFischRegion", ConvertToString(entity.IdFischRegion));
				if (entity.IdAnzeigebild.HasValue)
					typeElement.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
			// Timestamp is written without a null check, matching the unconditional read in
			// DeserializeStreckeInfo.
			typeElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
				if (entity.FlusskmMitte.HasValue)
					typeElement.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
				// Bemerkung is optional through a null test, while StreckenName above is always
				// written.
				if (entity.Bemerkung != null)
				typeElement.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
			
			// XmlDocument.LastChild is the last node directly under the document. Callers must
			// have created the root element and left it last, with no trailing comment or
			// processing instruction. The element is attached before its wrappers are added.
			xmlDoc.LastChild.AppendChild(typeElement);
			
      // The FliessGewaesser, StreckePosition, StreckeSee and StreckeDetail wrappers are created
      // whether or not the related entity is null. What goes inside an empty one is left to
      // SerializeAssociation.
      XmlElement element1 = xmlDoc.CreateElement("FliessGewaesser");
      typeElement.AppendChild(element1);
      SerializeAssociation(xmlDoc, element1, entity.FliessGewaesser);
      
      XmlElement element2 = xmlDoc.CreateElement("StreckePosition");
      typeElement.AppendChild(element2);
      SerializeAssociation(xmlDoc, element2, entity.StreckePosition);
      
      XmlElement element3 = xmlDoc.CreateElement("StreckeSee");
      typeElement.AppendChild(element3);
      SerializeAssociation(xmlDoc, element3, entity.StreckeSee);
      
      XmlElement element4 = xmlDoc.CreateElement("StreckeDetail");
      typeElement.AppendChild(element4);
      SerializeAssociation(xmlDoc, element4, entity.StreckeDetail);
      
      // HydrografieAktuell is the only association whose wrapper is skipped when null. Without the
      // wrapper, DeserializeStreckeInfoAssociations finds no match and leaves the property
      // untouched.
      if (entity.HydrografieAktuell != null)
      {
        XmlElement element5 = xmlDoc.CreateElement("HydrografieAktuell");
        typeElement.AppendChild(element5);
        SerializeAssociation(xmlDoc, element5, entity.HydrografieAktuell);
      }
      

		}
		    
		/// <summary>
		/// Reads the position record: IdStrecke is required, and each of the six coordinates is
		/// optional on its own, so a start pair can be present without a middle or end pair.
		/// </summary>
		private StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
		{
			StreckePosition entity = new StreckePosition();
			entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
					if (xmlElement.HasAttribute("XAnfang"))
					entity.XAnfang = (System.Double?)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(System.Double));
					if (xmlElement.HasAttribute("YAnfang"))
					entity.YAnfang = (System.Double?)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(System.Double));
					if (xmlElement.HasAttribute("XMitte"))
					entity.XMitte = (System.Double?)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(System.Double));
					if (xmlElement.HasAttribute("YMitte"))
					entity.YMitte = (System.Double?)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(System.Double));
					if (xmlElement.HasAttribute("XEnde"))
					entity.XEnde = (System.Double?)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(System.Double));
					if (xmlElement.HasAttribute("YEnde"))
					entity.YEnde = (System.Double?)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(System.Double));
			// Child nodes are stored for the association step in the same way as for StreckeInfo,
			// although SerializeStreckePosition itself writes none.
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		/// <summary>
		/// Writes attributes only; unlike SerializeStreckeInfo, no association wrappers are added.
		/// An element produced here has no child nodes, so DeserializeStreckePosition makes no
		/// m_associcationList entry for it.
		/// </summary>
		private void SerializeStreckePosition(XmlDocument xmlDoc, StreckePosition entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StreckePosition");
			typeElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
				if (entity.XAnfang.HasValue)
					typeElement.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
				if (entity.YAnfang.HasValue)
					typeElement.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
				if (entity.XMitte.HasValue)
					typeElement.SetAttribute("XMitte", ConvertToString(entity.XMitte));
				if (entity.YMitte.HasValue)
					typeElement.SetAttribute("YMitte", ConvertToString(entity.YMitte));
				if (entity.XEnde.HasValue)
					typeElement.SetAttribute("XEnde", ConvertToString(entity.XEnde));
				if (entity.YEnde.HasValue)
					typeElement.SetAttribute("YEnde", ConvertToString(entity.YEnde));
			
			// Every serializer in this file appends to xmlDoc.LastChild, so StreckePosition
			// elements written here become siblings of StreckeInfo elements under the root, not
			// children of them.
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Apart from IdStrecke, every field is optional, in two groups of three: SeeFlussauf,
		/// SeeName and DistSee, then SeeFlussab, SeeFlussabName and DistSeeFlussab.
		/// </summary>
		private StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
		{
			StreckeSee entity = new StreckeSee();
			entity.IdStrecke = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
					// The booleans are nullable too, so a missing SeeFlussauf stays unset rather
					// than becoming false.
					if (xmlElement.HasAttribute("SeeFlussauf"))
					entity.SeeFlussauf = (System.Boolean?)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(System.Boolean));
					if (xmlElement.HasAttribute("SeeName"))
					entity.SeeName = (System.String)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(System.String));
					if (xmlElement.HasAttribute("DistSee"))
					entity.DistSee = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(System.Single));
					if (xmlElement.HasAttribute("SeeFlussab"))
					entity.SeeFlussab = (System.Boolean?)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(System.Boolean));
					if (xmlElement.HasAttribute("SeeFlussabName"))
					entity.SeeFlussabName = (System.String)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(System.String));
					if (xmlElement.HasAttribute("DistSeeFlussab"))
					entity.DistSeeFlussab = (System.Single?)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(System.Single));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		/// <summary>
		/// Strings are tested against null and value types with HasValue. An empty but non-null
		/// SeeName still gets an attribute, and the reader then sees it as present.
		/// </summary>
		private void SerializeStreckeSee(XmlDocument xmlDoc, StreckeSee entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StreckeSee");
			typeElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
				if (entity.SeeFlussauf.HasValue)
					typeElement.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
				if (entity.SeeName != null)
				typeElement.SetAttribute("SeeName", ConvertToString(entity.SeeName));
				if (entity.DistSee.HasValue)
					typeElement.SetAttribute("DistSee", ConvertToString(entity.DistSee));
				if (entity.SeeFlussab.HasValue)
					typeElement.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
				if (entity.SeeFlussabName != null)
				typeElement.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
				if (entity.DistSeeFlussab.HasValue)
					typeElement.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Reads one code lookup row. Code, as a byte, and TextDE are required; TextEN is optional.
		/// The lookup types after this one follow the same shape except where noted at each one.
		/// </summary>
		private StroemungsGeschwLookup DeserializeStroemungsGeschwLookup(XmlElement xmlElement)
		{
			StroemungsGeschwLookup entity = new StroemungsGeschwLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		/// <summary>
		/// TextDE is written unconditionally and TextEN only when non-null, matching the reader's
		/// HasAttribute check.
		/// </summary>
		private void SerializeStroemungsGeschwLookup(XmlDocument xmlDoc, StroemungsGeschwLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StroemungsGeschwLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			// Lookup rows land beside the entity elements under the same root element.
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same Code, TextDE and TextEN shape as StroemungsGeschwLookup; only the entity type and
		/// element name differ.
		/// </summary>
		private StroemungsgildeLookup DeserializeStroemungsgildeLookup(XmlElement xmlElement)
		{
			StroemungsgildeLookup entity = new StroemungsgildeLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeStroemungsgildeLookup(XmlDocument xmlDoc, StroemungsgildeLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StroemungsgildeLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same byte-coded shape as the lookups above.
		/// </summary>
		private StromartLookup DeserializeStromartLookup(XmlElement xmlElement)
		{
			StromartLookup entity = new StromartLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeStromartLookup(XmlDocument xmlDoc, StromartLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StromartLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same byte-coded shape; Code must convert to a byte because it is unboxed straight into a
		/// byte property.
		/// </summary>
		private StrukturgueteLookup DeserializeStrukturgueteLookup(XmlElement xmlElement)
		{
			StrukturgueteLookup entity = new StrukturgueteLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeStrukturgueteLookup(XmlDocument xmlDoc, StrukturgueteLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("StrukturgueteLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Unlike the other lookups here, TextDE is optional as well, so a row may carry only its
		/// Code.
		/// </summary>
		private ToleranzLookup DeserializeToleranzLookup(XmlElement xmlElement)
		{
			ToleranzLookup entity = new ToleranzLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
					if (xmlElement.HasAttribute("TextDE"))
					entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		/// <summary>
		/// Both texts are guarded by null checks, so a ToleranzLookup with only Code set writes a
		/// single attribute.
		/// </summary>
		private void SerializeToleranzLookup(XmlDocument xmlDoc, ToleranzLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("ToleranzLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
				if (entity.TextDE != null)
				typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same byte-coded shape as StroemungsGeschwLookup.
		/// </summary>
		private TruebungLookup DeserializeTruebungLookup(XmlElement xmlElement)
		{
			TruebungLookup entity = new TruebungLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeTruebungLookup(XmlDocument xmlDoc, TruebungLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("TruebungLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		private UferBestockungLookup DeserializeUferBestockungLookup(XmlElement xmlElement)
		{
			UferBestockungLookup entity = new UferBestockungLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeUferBestockungLookup(XmlDocument xmlDoc, UferBestockungLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("UferBestockungLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same byte-coded shape; the element name repeats the doubled suffix exactly as the type
		/// name does.
		/// </summary>
		private UferseiteLookupLookup DeserializeUferseiteLookupLookup(XmlElement xmlElement)
		{
			UferseiteLookupLookup entity = new UferseiteLookupLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeUferseiteLookupLookup(XmlDocument xmlDoc, UferseiteLookupLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("UferseiteLookupLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Here Code is converted to string rather than to byte; the remaining fields follow the
		/// common lookup shape.
		/// </summary>
		private UferVerbLateralLookup DeserializeUferVerbLateralLookup(XmlElement xmlElement)
		{
			UferVerbLateralLookup entity = new UferVerbLateralLookup();
			entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeUferVerbLateralLookup(XmlDocument xmlDoc, UferVerbLateralLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("UferVerbLateralLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// Same byte-coded shape as the other lookups.
		/// </summary>
		private WanderhindernisTypLookup DeserializeWanderhindernisTypLookup(XmlElement xmlElement)
		{
			WanderhindernisTypLookup entity = new WanderhindernisTypLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeWanderhindernisTypLookup(XmlDocument xmlDoc, WanderhindernisTypLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("WanderhindernisTypLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}

		private WasserGueteLookup DeserializeWasserGueteLookup(XmlElement xmlElement)
		{
			WasserGueteLookup entity = new WasserGueteLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeWasserGueteLookup(XmlDocument xmlDoc, WasserGueteLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("WasserGueteLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}

		private WassertiefeLookup DeserializeWassertiefeLookup(XmlElement xmlElement)
		{
			WassertiefeLookup entity = new WassertiefeLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeWassertiefeLookup(XmlDocument xmlDoc, WassertiefeLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("WassertiefeLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}

		/// <summary>
		/// Adds an optional Sortierung byte to the common lookup shape; it is unboxed into a
		/// nullable byte like the other optional numbers.
		/// </summary>
		private WissFamilieLookup DeserializeWissFamilieLookup(XmlElement xmlElement)
		{
			WissFamilieLookup entity = new WissFamilieLookup();
			entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
					if (xmlElement.HasAttribute("Sortierung"))
					entity.Sortierung = (byte?)ConvertTo(xmlElement.GetAttribute("Sortierung"), typeof(byte));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeWissFamilieLookup(XmlDocument xmlDoc, WissFamilieLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("WissFamilieLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
				// For a byte? the != null test is equivalent to HasValue, so an unset Sortierung
				// writes no attribute.
				if (entity.Sortierung != null)
				typeElement.SetAttribute("Sortierung", ConvertToString(entity.Sortierung));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}
		    
		/// <summary>
		/// As in UferVerbLateralLookup, Code is converted to string here, not to byte.
		/// </summary>
		private WasserFuehrungLookup DeserializeWasserFuehrungLookup(XmlElement xmlElement)
		{
			WasserFuehrungLookup entity = new WasserFuehrungLookup();
			entity.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
			entity.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
					if (xmlElement.HasAttribute("TextEN"))
					entity.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
			if (xmlElement.ChildNodes.Count > 0)
			  m_associcationList.Add(entity, xmlElement.ChildNodes);
			  
			return entity; 
		}
		
		private void SerializeWasserFuehrungLookup(XmlDocument xmlDoc, WasserFuehrungLookup entity)
		{
			XmlElement typeElement = xmlDoc.CreateElement("WasserFuehrungLookup");
			typeElement.SetAttribute("Code", ConvertToString(entity.Code));
			typeElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
				if (entity.TextEN != null)
				typeElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			
			xmlDoc.LastChild.AppendChild(typeElement);

		}

  }
}
