/*
 * Converts lookup-table entities and AndereArt records between object form and XML elements, one
 * pair of methods per type. Each Deserialize method builds a new object from the element's
 * attributes through ConvertTo. When the element has child nodes, it also queues the object with
 * those nodes in m_associcationList. ApplyAssociations later walks that queue and passes entries
 * to type-specific association handlers, so it must run after the deserializers have filled it.
 * Each Serialize method does the reverse through ConvertToString and appends the element under the
 * document's last child node.
 */
using System.Collections.Generic;
using System.Xml;

using System.IO.Packaging;

using Dralatia.FDA.Common.ObjectModel; 
using Dralatia.FDA.Common.XmlAPI.Xml.v3;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
	/// <summary>
	/// Xml Serializer
	/// </summary>
	internal partial class XmlDataPoolSerializer
	{
		
		#region Serialize / Deserialize


		/// <summary>
		/// Applies Associations
		/// </summary>
		private void ApplyAssociations()
		{
			// Each queued pair holds a deserialized object and the child nodes of the element it
			// came from, so every entry added by a Deserialize method below is visited once here.
			foreach (var association in m_associcationList)
			{
				// The comparison uses the exact runtime type, so a subclass of one of these four
				// types is not matched. Because an object has only one runtime type, at most one
				// of the four independent checks can fire for a given entry. Entries of any other
				// type, such as the lookups in this file, pass through the loop with no handler
				// called.
				if (association.Key.GetType() == typeof(FliessGewaesser)) DeserializeFliessGewaesserAssociations(association.Key as FliessGewaesser, association.Value);
				if (association.Key.GetType() == typeof(LeitbildKatalog)) DeserializeLeitbildKatalogAssociations(association.Key as LeitbildKatalog, association.Value);
				if (association.Key.GetType() == typeof(StreckeDetail)) DeserializeStreckeDetailAssociations(association.Key as StreckeDetail, association.Value);
				// The `as` cast cannot yield null here, because the exact-type check on the same
				// line has already passed.
				if (association.Key.GetType() == typeof(StreckeInfo)) DeserializeStreckeInfoAssociations(association.Key as StreckeInfo, association.Value);
			}
		}
		/// <summary>
		/// Deserializes AbflussregimeLookup
		/// </summary>
		private AbflussregimeLookup DeserializeAbflussregimeLookup(XmlElement xmlElement)
		{
			// Properties not covered by an attribute below keep whatever value the parameterless
			// constructor gives them.
			var value = new AbflussregimeLookup();
			// The unboxing cast needs ConvertTo to return a boxed byte exactly; a boxed int, for
			// example, would throw InvalidCastException even for a value such as 3. A missing Code
			// attribute reaches ConvertTo as an empty string, because XmlElement.GetAttribute
			// returns empty rather than null for absent attributes.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			// Optional attributes are read only when present, so an absent Text_UBA leaves the
			// property at its constructor value. An attribute written as Text_UBA="" is present
			// and is read back as an empty string. This matches the null check in the serializer.
			if (xmlElement.HasAttribute("Text_UBA")) value.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			// ChildNodes counts nodes of every kind, including text, whitespace and comment nodes
			// that the loader keeps, so any of them puts the object into the queue. An element
			// with no children returns the object as finished here.
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			// The caller receives the object before its associations are applied; those links are
			// attached only later, when ApplyAssociations runs.
			return value;
		}

		/// <summary>
		/// Serializes AbflussregimeLookup
		/// </summary>
		private void SerializeAbflussregimeLookup(XmlDocument xmlDoc, AbflussregimeLookup entity)
		{
			// The element name is the type name, and it must match the name the reading side uses
			// to pick DeserializeAbflussregimeLookup.
			XmlElement xmlElement = xmlDoc.CreateElement("AbflussregimeLookup");
			// Code and TextDE are written unconditionally because the deserializer reads them
			// without a HasAttribute guard.
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			// A null Text_UBA writes no attribute, so a round trip reproduces null. An empty
			// string, by contrast, is written as Text_UBA="" and comes back as an empty string.
			if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			// The element is added to the document's last child node, so the caller must already
			// have added the container element as the final node. If the document has no children,
			// LastChild is null and this line throws.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes AbwasserArtLookup
		/// </summary>
		private AbwasserArtLookup DeserializeAbwasserArtLookup(XmlElement xmlElement)
		{
			var value = new AbwasserArtLookup();
			// AbwasserArtLookup has no Text_UBA attribute; only Code, TextDE and the optional
			// TextEN are read.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			// The queue is shared across all deserializers, so it grows with every element read
			// until ApplyAssociations consumes it.
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes AbwasserArtLookup
		/// </summary>
		private void SerializeAbwasserArtLookup(XmlDocument xmlDoc, AbwasserArtLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("AbwasserArtLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			// SetAttribute adds attributes in call order, so the output lists Code, TextDE, TextEN
			// in this order. Reading does not depend on that order because each attribute is
			// looked up by name.
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes AktBelastungscharakterLookup
		/// </summary>
		private AktBelastungscharakterLookup DeserializeAktBelastungscharakterLookup(XmlElement xmlElement)
		{
			var value = new AktBelastungscharakterLookup();
			// Here Code is a string rather than a number, so ConvertTo is asked for
			// typeof(string). An absent Code attribute therefore yields whatever ConvertTo makes
			// of an empty string.
			value.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("Text_UBA")) value.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			// Queued the same way as the byte-keyed lookups, regardless of the Code type.
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes AktBelastungscharakterLookup
		/// </summary>
		private void SerializeAktBelastungscharakterLookup(XmlDocument xmlDoc, AktBelastungscharakterLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("AktBelastungscharakterLookup");
			// A string Code still goes through ConvertToString, keeping every attribute on the
			// same conversion path.
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes AktGefaehrdungLookup
		/// </summary>
		private AktGefaehrdungLookup DeserializeAktGefaehrdungLookup(XmlElement xmlElement)
		{
			var value = new AktGefaehrdungLookup();
			// String-keyed lookup with only TextEN as optional text; compare
			// AktBelastungscharakterLookup, which also has Text_UBA.
			value.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes AktGefaehrdungLookup
		/// </summary>
		private void SerializeAktGefaehrdungLookup(XmlDocument xmlDoc, AktGefaehrdungLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("AktGefaehrdungLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			// Appended to the same last child as every other serializer here, so elements appear
			// in the order the Serialize methods are called.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes AktStreckencharakterLookup
		/// </summary>
		private AktStreckencharakterLookup DeserializeAktStreckencharakterLookup(XmlElement xmlElement)
		{
			var value = new AktStreckencharakterLookup();
			// String Code, like the other Akt... lookups above.
			value.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("Text_UBA")) value.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes AktStreckencharakterLookup
		/// </summary>
		private void SerializeAktStreckencharakterLookup(XmlDocument xmlDoc, AktStreckencharakterLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("AktStreckencharakterLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			// Text_UBA and TextEN are checked separately, so either one can be written without the
			// other.
			if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes AndereArt
		/// </summary>
		private AndereArt DeserializeAndereArt(XmlElement xmlElement)
		{
			var value = new AndereArt();
			// AndereArt has no Code attribute; ArtCode and WissName are its required string
			// attributes.
			value.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
			value.WissName = (string) ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string));
			// NameDt is the only optional attribute of this type; every other attribute is read
			// unconditionally.
			if (xmlElement.HasAttribute("NameDt")) value.NameDt = (string) ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string));
			// Each of the three flags must come back from ConvertTo as a boxed bool, or the
			// unboxing cast throws.
			value.IstParasit = (bool) ConvertTo(xmlElement.GetAttribute("IstParasit"), typeof(bool));
			value.IstBeifangart = (bool) ConvertTo(xmlElement.GetAttribute("IstBeifangart"), typeof(bool));
			value.IstFischpreadator = (bool) ConvertTo(xmlElement.GetAttribute("IstFischpreadator"), typeof(bool));
			// Timestamp is converted to a byte array; whatever textual form ConvertToString writes
			// for it must be one ConvertTo can turn back into bytes.
			value.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes AndereArt
		/// </summary>
		private void SerializeAndereArt(XmlDocument xmlDoc, AndereArt entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("AndereArt");
			xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
			xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
			if (entity.NameDt != null) xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
			// The three flags are value types with no null state, so they are always written,
			// matching the unguarded reads in DeserializeAndereArt.
			xmlElement.SetAttribute("IstParasit", ConvertToString(entity.IstParasit));
			xmlElement.SetAttribute("IstBeifangart", ConvertToString(entity.IstBeifangart));
			xmlElement.SetAttribute("IstFischpreadator", ConvertToString(entity.IstFischpreadator));
			// Timestamp is written without a null check, unlike NameDt, so the reader always finds
			// the attribute present.
			xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BefischbarkeitLookup
		/// </summary>
		private BefischbarkeitLookup DeserializeBefischbarkeitLookup(XmlElement xmlElement)
		{
			var value = new BefischbarkeitLookup();
			// Byte Code, so values outside 0 to 255 cannot be held by the property.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BefischbarkeitLookup
		/// </summary>
		private void SerializeBefischbarkeitLookup(XmlDocument xmlDoc, BefischbarkeitLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BefischbarkeitLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BeprobungsartLookup
		/// </summary>
		private BeprobungsartLookup DeserializeBeprobungsartLookup(XmlElement xmlElement)
		{
			var value = new BeprobungsartLookup();
			value.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			// In BeprobungsartLookup, TextDE is optional, unlike the other lookups in this file.
			// An element holding only Code yields an object with both text properties left at
			// their constructor values.
			if (xmlElement.HasAttribute("TextDE")) value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BeprobungsartLookup
		/// </summary>
		private void SerializeBeprobungsartLookup(XmlDocument xmlDoc, BeprobungsartLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BeprobungsartLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			// The null guard mirrors the HasAttribute check on the read side; a missing TextDE
			// stays missing after a round trip.
			if (entity.TextDE != null) xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BerechnungsTypLookup
		/// </summary>
		private BerechnungsTypLookup DeserializeBerechnungsTypLookup(XmlElement xmlElement)
		{
			var value = new BerechnungsTypLookup();
			// Byte Code, read the same way as the other byte-keyed lookups.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BerechnungsTypLookup
		/// </summary>
		private void SerializeBerechnungsTypLookup(XmlDocument xmlDoc, BerechnungsTypLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BerechnungsTypLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BeschattungLookup
		/// </summary>
		private BeschattungLookup DeserializeBeschattungLookup(XmlElement xmlElement)
		{
			var value = new BeschattungLookup();
			// Byte Code with required TextDE and optional TextEN; the same shape as
			// BerechnungsTypLookup and DivVarianzLookup.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BeschattungLookup
		/// </summary>
		private void SerializeBeschattungLookup(XmlDocument xmlDoc, BeschattungLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BeschattungLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BildKategorieLookup
		/// </summary>
		private BildKategorieLookup DeserializeBildKategorieLookup(XmlElement xmlElement)
		{
			var value = new BildKategorieLookup();
			// Code is a short here, so ConvertTo must return a boxed short. The range is -32768 to
			// 32767, wider than the byte-keyed lookups.
			value.Code = (short) ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BildKategorieLookup
		/// </summary>
		private void SerializeBildKategorieLookup(XmlDocument xmlDoc, BildKategorieLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BildKategorieLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BioregionLookup
		/// </summary>
		private BioregionLookup DeserializeBioregionLookup(XmlElement xmlElement)
		{
			var value = new BioregionLookup();
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			// BioregionLookup carries both optional texts, Text_UBA and TextEN, each guarded on
			// its own.
			if (xmlElement.HasAttribute("Text_UBA")) value.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BioregionLookup
		/// </summary>
		private void SerializeBioregionLookup(XmlDocument xmlDoc, BioregionLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BioregionLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes BundeslandLookup
		/// </summary>
		private BundeslandLookup DeserializeBundeslandLookup(XmlElement xmlElement)
		{
			var value = new BundeslandLookup();
			value.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			// BundeslandNr is stored as a string and is optional. An element without it leaves the
			// property unset while Code and TextDE are still required.
			if (xmlElement.HasAttribute("BundeslandNr")) value.BundeslandNr = (string) ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string));
			if (xmlElement.HasAttribute("Text_UBA")) value.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes BundeslandLookup
		/// </summary>
		private void SerializeBundeslandLookup(XmlDocument xmlDoc, BundeslandLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("BundeslandLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			// The three optional attributes are written in the same order as the reader checks
			// them, though reading is by name and does not depend on that order.
			if (entity.BundeslandNr != null) xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
			if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes DatenquelleLookup
		/// </summary>
		private DatenquelleLookup DeserializeDatenquelleLookup(XmlElement xmlElement)
		{
			var value = new DatenquelleLookup();
			// Short Code, like BildKategorieLookup and ErhebungsGrundLookup.
			value.Code = (short) ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes DatenquelleLookup
		/// </summary>
		private void SerializeDatenquelleLookup(XmlDocument xmlDoc, DatenquelleLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("DatenquelleLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes DivVarianzLookup
		/// </summary>
		private DivVarianzLookup DeserializeDivVarianzLookup(XmlElement xmlElement)
		{
			var value = new DivVarianzLookup();
			// Byte Code; the cast throws if ConvertTo returns any other boxed numeric type.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes DivVarianzLookup
		/// </summary>
		private void SerializeDivVarianzLookup(XmlDocument xmlDoc, DivVarianzLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("DivVarianzLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes ErhebungsGrundLookup
		/// </summary>
		private ErhebungsGrundLookup DeserializeErhebungsGrundLookup(XmlElement xmlElement)
		{
			var value = new ErhebungsGrundLookup();
			value.Code = (short) ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			// ExportXML is a required bool, read without a HasAttribute guard, so it is passed to
			// ConvertTo even when absent, as an empty string.
			value.ExportXML = (bool) ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes ErhebungsGrundLookup
		/// </summary>
		private void SerializeErhebungsGrundLookup(XmlDocument xmlDoc, ErhebungsGrundLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("ErhebungsGrundLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			// ExportXML is written between TextDE and TextEN, so the attribute order in the output
			// differs from lookups that have no flag.
			xmlElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes ErhebungsTypLookup
		/// </summary>
		private ErhebungsTypLookup DeserializeErhebungsTypLookup(XmlElement xmlElement)
		{
			var value = new ErhebungsTypLookup();
			// Byte Code with required TextDE; only TextEN is optional.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes ErhebungsTypLookup
		/// </summary>
		private void SerializeErhebungsTypLookup(XmlDocument xmlDoc, ErhebungsTypLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("ErhebungsTypLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			xmlDoc.LastChild.AppendChild(xmlElement);
		}
		/// <summary>
		/// Deserializes ErlaubnisKategorieLookup
		/// </summary>
		private ErlaubnisKategorieLookup DeserializeErlaubnisKategorieLookup(XmlElement xmlElement)
		{
			var value = new ErlaubnisKategorieLookup();
			// Same pattern as the other byte-keyed lookups; the object is returned before any
			// queued associations are applied.
			value.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
			value.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
			if (xmlElement.HasAttribute("TextEN")) value.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
			if (xmlElement.ChildNodes.Count > 0) m_associcationList.Add(value, xmlElement.ChildNodes);

			return value;
		}

		/// <summary>
		/// Serializes ErlaubnisKategorieLookup
		/// </summary>
		private void SerializeErlaubnisKategorieLookup(XmlDocument xmlDoc, ErlaubnisKategorieLookup entity)
		{
			XmlElement xmlElement = xmlDoc.CreateElement("ErlaubnisKategorieLookup");
			xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
			xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
			if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));

			// Like every serializer here, this appends one element per call and returns nothing,
			// so the caller controls how many entities are written and in what order.
			xmlDoc.LastChild.AppendChild(xmlElement);
		}

		#endregion
	}
}
