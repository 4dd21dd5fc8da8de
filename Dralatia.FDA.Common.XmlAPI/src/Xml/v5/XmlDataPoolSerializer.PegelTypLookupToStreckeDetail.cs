/*
 * Converts a series of code/text lookup entities and StreckeDetail records between object-model
 * instances and XML elements, as part of the partial XmlDataPoolSerializer class. Each Serialize
 * method builds an element named after the type. It writes required values as attributes every
 * time and optional values only when they are non-null, then appends the element to
 * xmlDoc.LastChild, so the caller decides the container by what it appended to the document last.
 * Each Deserialize method mirrors this: it reads required attributes directly, reads optional ones
 * only when HasAttribute is true, and records any element that has child nodes in
 * m_associcationList together with its ChildNodes. StreckeDetail's Leitbild association travels as
 * a nested Leitbild element, written through SerializeAssociation and read back by
 * DeserializeStreckeDetailAssociations.
 */
using Dralatia.FDA.Common.ObjectModel;
// ReSharper disable All

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
	/// <summary>
	/// Serializer / Deserializer for the XmlDataPool document.
	/// </summary>
	internal partial class XmlDataPoolSerializer
	{

		/// <summary>
		/// Writes Code and TextDE on every call and TextEN only when it is non-null. A null TextEN
		/// leaves no attribute at all, while an empty but non-null string still produces TextEN=""
		/// and so is present when read back.
		/// </summary>
		private void SerializePegelTypLookup(System.Xml.XmlDocument xmlDoc, PegelTypLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("PegelTypLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			// Attaches the finished element to whatever node is the document's last child at call
			// time. On a document with no children, LastChild is null and this line throws
			// NullReferenceException.
			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Code and TextDE are read unconditionally, so if either attribute is absent, GetAttribute
		/// hands ConvertTo an empty string; TextEN is assigned only when present. The (byte) cast
		/// unboxes the object that ConvertTo returns, so that object must be a boxed byte; any
		/// other boxed type throws InvalidCastException.
		/// </summary>
		private ReifegradLookup DeserializeReifegradLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new ReifegradLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			// No associations are defined for this lookup, but an element with any child node
			// (element, text or comment) is still queued with its ChildNodes.
			// SerializeReifegradLookup never adds children, so its own output is not queued.
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		/// <summary>
		/// Exact inverse of DeserializeReifegradLookup: the TextEN null check here pairs with the
		/// HasAttribute check there, so a null TextEN and an absent attribute map to each other in
		/// both directions.
		/// </summary>
		private void SerializeReifegradLookup(System.Xml.XmlDocument xmlDoc, ReifegradLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("ReifegradLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Same layout as ReifegradLookup: a required byte Code and TextDE, and an optional TextEN.
		/// </summary>
		private ReuseAusrichtungLookup DeserializeReuseAusrichtungLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new ReuseAusrichtungLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeReuseAusrichtungLookup(System.Xml.XmlDocument xmlDoc, ReuseAusrichtungLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("ReuseAusrichtungLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Unlike most lookups here, TextDE is optional too, so Code is the only attribute read
		/// unconditionally. An element such as &lt;ReusenTypLookup Code="4"/&gt; yields an object
		/// whose TextDE and TextEN are never assigned.
		/// </summary>
		private ReusenTypLookup DeserializeReusenTypLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new ReusenTypLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			if (xmlElement.HasAttribute("TextDE"))
			{
				obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			}
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeReusenTypLookup(System.Xml.XmlDocument xmlDoc, ReusenTypLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("ReusenTypLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			// This null check on TextDE matches the HasAttribute check in
			// DeserializeReusenTypLookup. Both must change together, or a null TextDE would come
			// back as whatever ConvertTo makes of an empty string.
			if (entity.TextDE !=  null)
			{
				xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			}
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// A byte Code, a required TextDE and an optional TextEN, read in the same order as the
		/// other byte-coded lookups.
		/// </summary>
		private RichtungLookup DeserializeRichtungLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new RichtungLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeRichtungLookup(System.Xml.XmlDocument xmlDoc, RichtungLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("RichtungLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Same required/optional split as RichtungLookup; SerializeRisikoLookup writes exactly
		/// these attributes.
		/// </summary>
		private RisikoLookup DeserializeRisikoLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new RisikoLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeRisikoLookup(System.Xml.XmlDocument xmlDoc, RisikoLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("RisikoLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Code is a string on this type, so ConvertTo is asked for typeof(string) and the result
		/// is cast to string rather than unboxed to byte. An absent Code attribute still reaches
		/// ConvertTo as an empty string.
		/// </summary>
		private SeiteLookup DeserializeSeiteLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new SeiteLookup();
		
			obj.Code =(string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeSeiteLookup(System.Xml.XmlDocument xmlDoc, SeiteLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("SeiteLookup");
		
			// ConvertToString gets a string Code here. It is written without a null check, so Code
			// is treated as required in both directions.
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		private SohlenverbauLookup DeserializeSohlenverbauLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new SohlenverbauLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeSohlenverbauLookup(System.Xml.XmlDocument xmlDoc, SohlenverbauLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("SohlenverbauLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Another string-coded lookup; Code, TextDE and TextEN are handled as in SeiteLookup.
		/// </summary>
		private StaatLookup DeserializeStaatLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new StaatLookup();
		
			obj.Code =(string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeStaatLookup(System.Xml.XmlDocument xmlDoc, StaatLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("StaatLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// As with ReusenTypLookup, both text attributes are optional, so only Code is needed on
		/// read.
		/// </summary>
		private StatusLookup DeserializeStatusLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new StatusLookup();
		
			obj.Code =(byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			if (xmlElement.HasAttribute("TextDE"))
			{
				obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			}
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeStatusLookup(System.Xml.XmlDocument xmlDoc, StatusLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("StatusLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			// The TextDE null check pairs with the HasAttribute test in DeserializeStatusLookup.
			if (entity.TextDE !=  null)
			{
				xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			}
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// String-coded lookup: Code goes through ConvertTo as typeof(string), TextDE is required
		/// and TextEN is optional.
		/// </summary>
		private StelleArtLookup DeserializeStelleArtLookup(  System.Xml.XmlElement xmlElement)
		{
			var obj = new StelleArtLookup();
		
			obj.Code =(string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			obj.TextDE =(string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN"))
			{
				obj.TextEN =(string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			}
		
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		private void SerializeStelleArtLookup(System.Xml.XmlDocument xmlDoc, StelleArtLookup entity)
		{
			var xmlNode = xmlDoc.CreateElement("StelleArtLookup");
		
			xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
			xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null)
			{
				xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
			}

			xmlDoc.LastChild.AppendChild(xmlNode);
		}

		/// <summary>
		/// Rebuilds a StreckeDetail from one flat element. IdStrecke and ten bool flags are read
		/// unconditionally. Every other value is assigned only when its attribute exists, so a
		/// missing attribute leaves the property untouched. The Leitbild association is not read
		/// here; it comes through the child nodes queued at the end.
		/// </summary>
		private StreckeDetail DeserializeStreckeDetail(  System.Xml.XmlElement xmlElement)
		{
			var obj = new StreckeDetail();
		
			obj.IdStrecke =(int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
			if (xmlElement.HasAttribute("IdStaat"))
			{
				obj.IdStaat =(string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdBundesland"))
			{
				obj.IdBundesland =(string)ConvertTo(xmlElement.GetAttribute("IdBundesland"), typeof(string));
			}
			if (xmlElement.HasAttribute("Bezirk"))
			{
				obj.Bezirk =(string)ConvertTo(xmlElement.GetAttribute("Bezirk"), typeof(string));
			}
			if (xmlElement.HasAttribute("Gemeinde"))
			{
				obj.Gemeinde =(string)ConvertTo(xmlElement.GetAttribute("Gemeinde"), typeof(string));
			}
			// These required flags cannot be skipped: an absent attribute reaches ConvertTo as an
			// empty string, and the (bool) unboxing then needs a boxed bool back or throws.
			obj.EhemReferenzStelle =(bool)ConvertTo(xmlElement.GetAttribute("EhemReferenzStelle"), typeof(bool));
			obj.EhemEichStelle =(bool)ConvertTo(xmlElement.GetAttribute("EhemEichStelle"), typeof(bool));
			obj.EhemInterkalibStelle =(bool)ConvertTo(xmlElement.GetAttribute("EhemInterkalibStelle"), typeof(bool));
			obj.EhemWGEVStelle =(bool)ConvertTo(xmlElement.GetAttribute("EhemWGEVStelle"), typeof(bool));
			if (xmlElement.HasAttribute("EZGGroesse"))
			{
				// Nullable targets are filled by asking ConvertTo for the underlying type and
				// casting to the nullable type, which accepts either a boxed float or null. For
				// example, a boxed 12.5f becomes a float? holding 12.5.
				obj.EZGGroesse =(float?)ConvertTo(xmlElement.GetAttribute("EZGGroesse"), typeof(float));
			}
			if (xmlElement.HasAttribute("IdEZGKlasse"))
			{
				obj.IdEZGKlasse =(byte?)ConvertTo(xmlElement.GetAttribute("IdEZGKlasse"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdBioregion"))
			{
				obj.IdBioregion =(byte?)ConvertTo(xmlElement.GetAttribute("IdBioregion"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdOekoRegion"))
			{
				obj.IdOekoRegion =(byte?)ConvertTo(xmlElement.GetAttribute("IdOekoRegion"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdGeolTypologie"))
			{
				obj.IdGeolTypologie =(byte?)ConvertTo(xmlElement.GetAttribute("IdGeolTypologie"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdAbflussregime"))
			{
				obj.IdAbflussregime =(byte?)ConvertTo(xmlElement.GetAttribute("IdAbflussregime"), typeof(byte));
			}
			// Intermittierend is a required flag placed between optional values. Order does not
			// matter on read because each attribute is looked up by name.
			obj.Intermittierend =(bool)ConvertTo(xmlElement.GetAttribute("Intermittierend"), typeof(bool));
			if (xmlElement.HasAttribute("IdFischRegionHuet"))
			{
				obj.IdFischRegionHuet =(byte?)ConvertTo(xmlElement.GetAttribute("IdFischRegionHuet"), typeof(byte));
			}
			if (xmlElement.HasAttribute("IdFischBioregion"))
			{
				obj.IdFischBioregion =(string)ConvertTo(xmlElement.GetAttribute("IdFischBioregion"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdLeitbildStatus"))
			{
				obj.IdLeitbildStatus =(string)ConvertTo(xmlElement.GetAttribute("IdLeitbildStatus"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdLeitbild"))
			{
				obj.IdLeitbild =(int?)ConvertTo(xmlElement.GetAttribute("IdLeitbild"), typeof(int));
			}
			if (xmlElement.HasAttribute("DistMuendung"))
			{
				obj.DistMuendung =(float?)ConvertTo(xmlElement.GetAttribute("DistMuendung"), typeof(float));
			}
			if (xmlElement.HasAttribute("DistQuelle"))
			{
				obj.DistQuelle =(float?)ConvertTo(xmlElement.GetAttribute("DistQuelle"), typeof(float));
			}
			if (xmlElement.HasAttribute("KeinPegel"))
			{
				// KeinPegel is the one flag that is read conditionally and cast to bool?; the
				// flags before and after it are required.
				obj.KeinPegel =(bool?)ConvertTo(xmlElement.GetAttribute("KeinPegel"), typeof(bool));
			}
			obj.Fischleer =(bool)ConvertTo(xmlElement.GetAttribute("Fischleer"), typeof(bool));
			if (xmlElement.HasAttribute("Kategorie"))
			{
				obj.Kategorie =(string)ConvertTo(xmlElement.GetAttribute("Kategorie"), typeof(string));
			}
			obj.FIDES =(bool)ConvertTo(xmlElement.GetAttribute("FIDES"), typeof(bool));
			obj.ExportXML =(bool)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
			obj.DatenKorrigiert =(bool)ConvertTo(xmlElement.GetAttribute("DatenKorrigiert"), typeof(bool));
			obj.DSKontrolliert =(bool)ConvertTo(xmlElement.GetAttribute("DSKontrolliert"), typeof(bool));
			if (xmlElement.HasAttribute("Basiswasserkoerper"))
			{
				obj.Basiswasserkoerper =(int?)ConvertTo(xmlElement.GetAttribute("Basiswasserkoerper"), typeof(int));
			}
			if (xmlElement.HasAttribute("IdFlussOrdZahl"))
			{
				obj.IdFlussOrdZahl =(string)ConvertTo(xmlElement.GetAttribute("IdFlussOrdZahl"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdAktStreckencharakter"))
			{
				obj.IdAktStreckencharakter =(string)ConvertTo(xmlElement.GetAttribute("IdAktStreckencharakter"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdAktBelastungscharakter"))
			{
				obj.IdAktBelastungscharakter =(string)ConvertTo(xmlElement.GetAttribute("IdAktBelastungscharakter"), typeof(string));
			}
			if (xmlElement.HasAttribute("Seehoehe"))
			{
				obj.Seehoehe =(short?)ConvertTo(xmlElement.GetAttribute("Seehoehe"), typeof(short));
			}
			if (xmlElement.HasAttribute("Gefaelle"))
			{
				obj.Gefaelle =(float?)ConvertTo(xmlElement.GetAttribute("Gefaelle"), typeof(float));
			}
			if (xmlElement.HasAttribute("MessStelleNummer"))
			{
				obj.MessStelleNummer =(string)ConvertTo(xmlElement.GetAttribute("MessStelleNummer"), typeof(string));
			}
			if (xmlElement.HasAttribute("IdMessStelleArt"))
			{
				obj.IdMessStelleArt =(string)ConvertTo(xmlElement.GetAttribute("IdMessStelleArt"), typeof(string));
			}
			if (xmlElement.HasAttribute("MessStelleStation"))
			{
				obj.MessStelleStation =(float?)ConvertTo(xmlElement.GetAttribute("MessStelleStation"), typeof(float));
			}
			if (xmlElement.HasAttribute("Planungsraum"))
			{
				obj.Planungsraum =(string)ConvertTo(xmlElement.GetAttribute("Planungsraum"), typeof(string));
			}
			if (xmlElement.HasAttribute("BemerkungIntern"))
			{
				obj.BemerkungIntern =(string)ConvertTo(xmlElement.GetAttribute("BemerkungIntern"), typeof(string));
			}
		
			// Leitbild is the only child that SerializeStreckeDetail writes, so an element
			// serialized with a null Leitbild has no children and is not queued.
			if (xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(obj, xmlElement.ChildNodes);
			}

			return obj;
		}

		/// <summary>
		/// Takes the entity and XmlNodeList pair of the kind DeserializeStreckeDetail records in
		/// m_associcationList and resolves the Leitbild association from it. The foreach casts
		/// every node to XmlElement, so the list may contain only elements; a whitespace text node
		/// or comment among them makes the cast throw InvalidCastException.
		/// </summary>
		private void DeserializeStreckeDetailAssociations( StreckeDetail entity, System.Xml.XmlNodeList xmlNodeList)
		{
			// iterate all nodes
			foreach (System.Xml.XmlElement xmlChild in xmlNodeList)
			{
				// The name comparison ignores case under the current culture, so leitbild or
				// LEITBILD match as well. Children with other names are skipped silently.
				if(string.Compare(xmlChild.Name, "Leitbild", true) == 0)
				{
					// Only the wrapper's first child node is handed to DeserializeAssociation; any
					// further children of the wrapper are ignored.
					var assoc = DeserializeAssociation<LeitbildKatalog>(xmlChild.FirstChild);
					// A null result leaves any Leitbild already on the entity in place. With
					// several Leitbild wrappers, the last non-null result wins.
					if (assoc != null)
					{
						entity.Leitbild = assoc;
					}
				}
			}
		}

		/// <summary>
		/// Writes the attributes that DeserializeStreckeDetail reads, in the same order: required
		/// values always, and reference-typed and nullable values only when non-null. Each null
		/// check here has to match a HasAttribute check there for null values to round-trip as
		/// absent attributes.
		/// </summary>
		private void SerializeStreckeDetail(System.Xml.XmlDocument xmlDoc, StreckeDetail entity)
		{
			var xmlNode = xmlDoc.CreateElement("StreckeDetail");
		
			xmlNode.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
			if (entity.IdStaat !=  null)
			{
				xmlNode.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
			}
			if (entity.IdBundesland !=  null)
			{
				xmlNode.SetAttribute("IdBundesland", ConvertToString(entity.IdBundesland));
			}
			if (entity.Bezirk !=  null)
			{
				xmlNode.SetAttribute("Bezirk", ConvertToString(entity.Bezirk));
			}
			if (entity.Gemeinde !=  null)
			{
				xmlNode.SetAttribute("Gemeinde", ConvertToString(entity.Gemeinde));
			}
			xmlNode.SetAttribute("EhemReferenzStelle", ConvertToString(entity.EhemReferenzStelle));
			xmlNode.SetAttribute("EhemEichStelle", ConvertToString(entity.EhemEichStelle));
			xmlNode.SetAttribute("EhemInterkalibStelle", ConvertToString(entity.EhemInterkalibStelle));
			xmlNode.SetAttribute("EhemWGEVStelle", ConvertToString(entity.EhemWGEVStelle));
			if (entity.EZGGroesse != null)
			{
				xmlNode.SetAttribute("EZGGroesse", ConvertToString(entity.EZGGroesse));
			}
			if (entity.IdEZGKlasse != null)
			{
				xmlNode.SetAttribute("IdEZGKlasse", ConvertToString(entity.IdEZGKlasse));
			}
			if (entity.IdBioregion != null)
			{
				xmlNode.SetAttribute("IdBioregion", ConvertToString(entity.IdBioregion));
			}
			if (entity.IdOekoRegion != null)
			{
				xmlNode.SetAttribute("IdOekoRegion", ConvertToString(entity.IdOekoRegion));
			}
			if (entity.IdGeolTypologie != null)
			{
				xmlNode.SetAttribute("IdGeolTypologie", ConvertToString(entity.IdGeolTypologie));
			}
			if (entity.IdAbflussregime != null)
			{
				xmlNode.SetAttribute("IdAbflussregime", ConvertToString(entity.IdAbflussregime));
			}
			xmlNode.SetAttribute("Intermittierend", ConvertToString(entity.Intermittierend));
			if (entity.IdFischRegionHuet != null)
			{
				xmlNode.SetAttribute("IdFischRegionHuet", ConvertToString(entity.IdFischRegionHuet));
			}
			if (entity.IdFischBioregion !=  null)
			{
				xmlNode.SetAttribute("IdFischBioregion", ConvertToString(entity.IdFischBioregion));
			}
			if (entity.IdLeitbildStatus !=  null)
			{
				xmlNode.SetAttribute("IdLeitbildStatus", ConvertToString(entity.IdLeitbildStatus));
			}
			if (entity.IdLeitbild != null)
			{
				xmlNode.SetAttribute("IdLeitbild", ConvertToString(entity.IdLeitbild));
			}
			if (entity.DistMuendung != null)
			{
				xmlNode.SetAttribute("DistMuendung", ConvertToString(entity.DistMuendung));
			}
			if (entity.DistQuelle != null)
			{
				xmlNode.SetAttribute("DistQuelle", ConvertToString(entity.DistQuelle));
			}
			if (entity.KeinPegel != null)
			{
				xmlNode.SetAttribute("KeinPegel", ConvertToString(entity.KeinPegel));
			}
			xmlNode.SetAttribute("Fischleer", ConvertToString(entity.Fischleer));
			if (entity.Kategorie !=  null)
			{
				xmlNode.SetAttribute("Kategorie", ConvertToString(entity.Kategorie));
			}
			xmlNode.SetAttribute("FIDES", ConvertToString(entity.FIDES));
			xmlNode.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
			xmlNode.SetAttribute("DatenKorrigiert", ConvertToString(entity.DatenKorrigiert));
			xmlNode.SetAttribute("DSKontrolliert", ConvertToString(entity.DSKontrolliert));
			if (entity.Basiswasserkoerper != null)
			{
				xmlNode.SetAttribute("Basiswasserkoerper", ConvertToString(entity.Basiswasserkoerper));
			}
			if (entity.IdFlussOrdZahl !=  null)
			{
				xmlNode.SetAttribute("IdFlussOrdZahl", ConvertToString(entity.IdFlussOrdZahl));
			}
			if (entity.IdAktStreckencharakter !=  null)
			{
				xmlNode.SetAttribute("IdAktStreckencharakter", ConvertToString(entity.IdAktStreckencharakter));
			}
			if (entity.IdAktBelastungscharakter !=  null)
			{
				xmlNode.SetAttribute("IdAktBelastungscharakter", ConvertToString(entity.IdAktBelastungscharakter));
			}
			if (entity.Seehoehe != null)
			{
				xmlNode.SetAttribute("Seehoehe", ConvertToString(entity.Seehoehe));
			}
			if (entity.Gefaelle != null)
			{
				xmlNode.SetAttribute("Gefaelle", ConvertToString(entity.Gefaelle));
			}
			if (entity.MessStelleNummer !=  null)
			{
				xmlNode.SetAttribute("MessStelleNummer", ConvertToString(entity.MessStelleNummer));
			}
			if (entity.IdMessStelleArt !=  null)
			{
				xmlNode.SetAttribute("IdMessStelleArt", ConvertToString(entity.IdMessStelleArt));
			}
			if (entity.MessStelleStation != null)
			{
				xmlNode.SetAttribute("MessStelleStation", ConvertToString(entity.MessStelleStation));
			}
			if (entity.Planungsraum !=  null)
			{
				xmlNode.SetAttribute("Planungsraum", ConvertToString(entity.Planungsraum));
			}
			if (entity.BemerkungIntern !=  null)
			{
				xmlNode.SetAttribute("BemerkungIntern", ConvertToString(entity.BemerkungIntern));
			}

			// The element is attached before its Leitbild child is built. While
			// SerializeAssociation runs, xmlDoc.LastChild is therefore still the caller's
			// container and not this element, which is one level below it.
			xmlDoc.LastChild.AppendChild(xmlNode);
			
			// Leitbild becomes a nested Leitbild wrapper element inside StreckeDetail, filled by
			// SerializeAssociation. A null Leitbild produces no wrapper, leaving the element
			// without children.
			if (entity.Leitbild != null)
			{
				var assocNode = xmlDoc.CreateElement("Leitbild");
				xmlNode.AppendChild(assocNode);
				SerializeAssociation(xmlDoc, assocNode, entity.Leitbild);
			}
		}

	}
}
