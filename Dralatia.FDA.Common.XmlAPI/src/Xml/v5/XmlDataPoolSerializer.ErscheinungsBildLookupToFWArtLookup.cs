/*
 * Converts lookup and master-data entities of the object model to and from flat XML elements, with
 * one Deserialize/Serialize pair per entity type. Each Deserialize method creates a new entity. It
 * reads required attributes directly and optional ones only when HasAttribute reports them,
 * passing the text through the shared ConvertTo helper. Any element with child nodes is parked in
 * m_associcationList under the new entity, so nested content can be handled in a separate step.
 * Each Serialize method mirrors this: required attributes are always written, optional ones only
 * when the property is non-null, and the element is appended to xmlDoc.LastChild. FliessGewaesser
 * is the only type here with nested content; it is written into a Routen child and read back by
 * DeserializeFliessGewaesserAssociations.
 */
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5;

internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// Builds an ErscheinungsBildLookup from one element. Code and TextDE are read whether or not
    /// those attributes exist, so the element is expected to carry both. TextEN keeps the
    /// property's default when its attribute is missing, which lets a null TextEN survive a round
    /// trip through SerializeErscheinungsBildLookup.
    /// </summary>
    private ErscheinungsBildLookup DeserializeErscheinungsBildLookup(XmlElement xmlElement)
    {
        var erscheinungsBildLookup = new ErscheinungsBildLookup();
        // ConvertTo returns object, and the (byte) cast is an unboxing conversion that succeeds
        // only when a boxed byte comes back. The typeof argument and the cast must therefore be
        // changed together, or an InvalidCastException is thrown at runtime.
        erscheinungsBildLookup.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        erscheinungsBildLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) erscheinungsBildLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        // An element with children is recorded together with its ChildNodes list, so a later pass
        // can process its nested content once the entity exists;
        // DeserializeFliessGewaesserAssociations takes exactly such an (entity, node list) pair.
        // The list stored is the element's live ChildNodes collection, not a snapshot. Leaf
        // elements are never recorded.
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(erscheinungsBildLookup, xmlElement.ChildNodes);
        return erscheinungsBildLookup;
    }

    /// <summary>
    /// Writes one ErscheinungsBildLookup as an element. Only TextEN is guarded by a null check.
    /// Code and TextDE are always emitted, and TextDE is handed to ConvertToString even when it is
    /// null, because the reading side expects both attributes to be present.
    /// </summary>
    private void SerializeErscheinungsBildLookup(XmlDocument xmlDoc, ErscheinungsBildLookup entity)
    {
        // CreateElement only makes a node owned by xmlDoc; the node is not part of the tree until
        // the AppendChild call at the end of the method.
        var xmlElement = xmlDoc.CreateElement("ErscheinungsBildLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        // The element goes under the document's last top-level node, so the caller must already
        // have added the container element as the final child of xmlDoc. On an empty document
        // LastChild is null and this line throws NullReferenceException.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Same shape as the other lookups, plus an optional Text_UBA attribute. Each attribute is
    /// fetched by name, so the order of attributes in the XML has no effect on the result.
    /// </summary>
    private EZGKlasseLookup DeserializeEZGKlasseLookup(XmlElement xmlElement)
    {
        var eZGKlasseLookup = new EZGKlasseLookup();
        eZGKlasseLookup.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        eZGKlasseLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("Text_UBA")) eZGKlasseLookup.Text_UBA = (string?) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) eZGKlasseLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(eZGKlasseLookup, xmlElement.ChildNodes);
        return eZGKlasseLookup;
    }

    /// <summary>
    /// The attributes are written in the order of the SetAttribute calls: Code, TextDE, then
    /// Text_UBA and TextEN when they are set.
    /// </summary>
    private void SerializeEZGKlasseLookup(XmlDocument xmlDoc, EZGKlasseLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("EZGKlasseLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    private FDAFDBAuftraggeberLookup DeserializeFDAFDBAuftraggeberLookup(XmlElement xmlElement)
    {
        var fDAFDBAuftraggeberLookup = new FDAFDBAuftraggeberLookup();
        // Code is a short here, unlike the byte codes of the neighbouring lookups. ConvertTo must
        // be asked for typeof(short), because unboxing a boxed byte or int into short throws.
        fDAFDBAuftraggeberLookup.Code = (short) ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
        fDAFDBAuftraggeberLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        // BundeslandNr is kept as text, not as a number, so leading characters and formatting pass
        // through ConvertTo unchanged in type.
        if (xmlElement.HasAttribute("BundeslandNr")) fDAFDBAuftraggeberLookup.BundeslandNr = (string?) ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) fDAFDBAuftraggeberLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fDAFDBAuftraggeberLookup, xmlElement.ChildNodes);
        return fDAFDBAuftraggeberLookup;
    }

    private void SerializeFDAFDBAuftraggeberLookup(XmlDocument xmlDoc, FDAFDBAuftraggeberLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FDAFDBAuftraggeberLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.BundeslandNr != null) xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Reads the largest attribute set in this file. ArtCode, WissName, IdWissFamilie, SpeciesCode
    /// and Timestamp are read unconditionally; every other attribute is optional and leaves its
    /// property untouched when missing. Statement order has no effect on the result, since each
    /// attribute is looked up by name.
    /// </summary>
    private FischArt DeserializeFischArt(XmlElement xmlElement)
    {
        var fischArt = new FischArt();
        fischArt.ArtCode = (string) ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        fischArt.WissName = (string) ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string));
        fischArt.IdWissFamilie = (byte) ConvertTo(xmlElement.GetAttribute("IdWissFamilie"), typeof(byte));
        if (xmlElement.HasAttribute("Genus")) fischArt.Genus = (string?) ConvertTo(xmlElement.GetAttribute("Genus"), typeof(string));
        if (xmlElement.HasAttribute("NameDt")) fischArt.NameDt = (string?) ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string));
        if (xmlElement.HasAttribute("HistNamenDt")) fischArt.HistNamenDt = (string?) ConvertTo(xmlElement.GetAttribute("HistNamenDt"), typeof(string));
        if (xmlElement.HasAttribute("NameEngl")) fischArt.NameEngl = (string?) ConvertTo(xmlElement.GetAttribute("NameEngl"), typeof(string));
        if (xmlElement.HasAttribute("WeitereNamen")) fischArt.WeitereNamen = (string?) ConvertTo(xmlElement.GetAttribute("WeitereNamen"), typeof(string));
        // Fischregionsindex is converted as float and unboxed to float?. A boxed float unboxes
        // into float?, but a boxed double would throw, so the type must stay float here even
        // though FischRegionLookup uses double for an attribute of the same name.
        if (xmlElement.HasAttribute("Fischregionsindex")) fischArt.Fischregionsindex = (float?) ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(float));
        // Each guild id is a byte and is unboxed to byte?. A value outside 0–255 cannot be
        // represented, so it has to be rejected or converted inside ConvertTo before reaching this
        // cast.
        if (xmlElement.HasAttribute("IdStroemungsgilde")) fischArt.IdStroemungsgilde = (byte?) ConvertTo(xmlElement.GetAttribute("IdStroemungsgilde"), typeof(byte));
        if (xmlElement.HasAttribute("IdNahrungsgilde")) fischArt.IdNahrungsgilde = (byte?) ConvertTo(xmlElement.GetAttribute("IdNahrungsgilde"), typeof(byte));
        if (xmlElement.HasAttribute("IdLaichgilde")) fischArt.IdLaichgilde = (byte?) ConvertTo(xmlElement.GetAttribute("IdLaichgilde"), typeof(byte));
        if (xmlElement.HasAttribute("IdLaichgildeFIA")) fischArt.IdLaichgildeFIA = (byte?) ConvertTo(xmlElement.GetAttribute("IdLaichgildeFIA"), typeof(byte));
        if (xmlElement.HasAttribute("IdToleranz")) fischArt.IdToleranz = (byte?) ConvertTo(xmlElement.GetAttribute("IdToleranz"), typeof(byte));
        if (xmlElement.HasAttribute("IdHistGefaehrdung")) fischArt.IdHistGefaehrdung = (byte?) ConvertTo(xmlElement.GetAttribute("IdHistGefaehrdung"), typeof(byte));
        // IdAktGefaehrdung is converted as a string, unlike the byte-typed IdHistGefaehrdung just
        // above. The two must not be given the same conversion type.
        if (xmlElement.HasAttribute("IdAktGefaehrdung")) fischArt.IdAktGefaehrdung = (string?) ConvertTo(xmlElement.GetAttribute("IdAktGefaehrdung"), typeof(string));
        if (xmlElement.HasAttribute("FFH")) fischArt.FFH = (string?) ConvertTo(xmlElement.GetAttribute("FFH"), typeof(string));
        if (xmlElement.HasAttribute("IdIUCN")) fischArt.IdIUCN = (string?) ConvertTo(xmlElement.GetAttribute("IdIUCN"), typeof(string));
        if (xmlElement.HasAttribute("Neozoa")) fischArt.Neozoa = (string?) ConvertTo(xmlElement.GetAttribute("Neozoa"), typeof(string));
        // SpeciesCode is required even though it sits among optional attributes; it has no
        // HasAttribute guard.
        fischArt.SpeciesCode = (string) ConvertTo(xmlElement.GetAttribute("SpeciesCode"), typeof(string));
        if (xmlElement.HasAttribute("NameKottelat")) fischArt.NameKottelat = (string?) ConvertTo(xmlElement.GetAttribute("NameKottelat"), typeof(string));
        if (xmlElement.HasAttribute("NameFAME")) fischArt.NameFAME = (string?) ConvertTo(xmlElement.GetAttribute("NameFAME"), typeof(string));
        if (xmlElement.HasAttribute("NameFIA")) fischArt.NameFIA = (string?) ConvertTo(xmlElement.GetAttribute("NameFIA"), typeof(string));
        // Timestamp is required and turned into a byte array by ConvertTo. Its text form is
        // whatever ConvertToString produces in SerializeFischArt, so the two helpers must agree on
        // that encoding for a round trip to reproduce the same bytes.
        fischArt.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        if (xmlElement.HasAttribute("NameCZ")) fischArt.NameCZ = (string?) ConvertTo(xmlElement.GetAttribute("NameCZ"), typeof(string));
        if (xmlElement.HasAttribute("NameSK")) fischArt.NameSK = (string?) ConvertTo(xmlElement.GetAttribute("NameSK"), typeof(string));
        if (xmlElement.HasAttribute("NameHU")) fischArt.NameHU = (string?) ConvertTo(xmlElement.GetAttribute("NameHU"), typeof(string));
        if (xmlElement.HasAttribute("NameRO")) fischArt.NameRO = (string?) ConvertTo(xmlElement.GetAttribute("NameRO"), typeof(string));
        if (xmlElement.HasAttribute("NameEFIplus")) fischArt.NameEFIplus = (string?) ConvertTo(xmlElement.GetAttribute("NameEFIplus"), typeof(string));
        if (xmlElement.HasAttribute("NeozI")) fischArt.NeozI = (string?) ConvertTo(xmlElement.GetAttribute("NeozI"), typeof(string));
        if (xmlElement.HasAttribute("NeozII")) fischArt.NeozII = (string?) ConvertTo(xmlElement.GetAttribute("NeozII"), typeof(string));
        if (xmlElement.HasAttribute("NeozIII")) fischArt.NeozIII = (string?) ConvertTo(xmlElement.GetAttribute("NeozIII"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fischArt, xmlElement.ChildNodes);
        return fischArt;
    }

    /// <summary>
    /// Writes each FischArt property as an attribute, in the same sequence in which
    /// DeserializeFischArt reads them. The five required properties are always written, so a null
    /// ArtCode, WissName, SpeciesCode or Timestamp is handed to ConvertToString rather than
    /// skipped.
    /// </summary>
    private void SerializeFischArt(XmlDocument xmlDoc, FischArt entity)
    {
        var xmlElement = xmlDoc.CreateElement("FischArt");
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
        xmlElement.SetAttribute("IdWissFamilie", ConvertToString(entity.IdWissFamilie));
        if (entity.Genus != null) xmlElement.SetAttribute("Genus", ConvertToString(entity.Genus));
        if (entity.NameDt != null) xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
        if (entity.HistNamenDt != null) xmlElement.SetAttribute("HistNamenDt", ConvertToString(entity.HistNamenDt));
        if (entity.NameEngl != null) xmlElement.SetAttribute("NameEngl", ConvertToString(entity.NameEngl));
        if (entity.WeitereNamen != null) xmlElement.SetAttribute("WeitereNamen", ConvertToString(entity.WeitereNamen));
        // An unset nullable number produces no attribute at all, which matches the HasAttribute
        // guard on the reading side and restores null on the next read.
        if (entity.Fischregionsindex != null) xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
        if (entity.IdStroemungsgilde != null) xmlElement.SetAttribute("IdStroemungsgilde", ConvertToString(entity.IdStroemungsgilde));
        if (entity.IdNahrungsgilde != null) xmlElement.SetAttribute("IdNahrungsgilde", ConvertToString(entity.IdNahrungsgilde));
        if (entity.IdLaichgilde != null) xmlElement.SetAttribute("IdLaichgilde", ConvertToString(entity.IdLaichgilde));
        if (entity.IdLaichgildeFIA != null) xmlElement.SetAttribute("IdLaichgildeFIA", ConvertToString(entity.IdLaichgildeFIA));
        if (entity.IdToleranz != null) xmlElement.SetAttribute("IdToleranz", ConvertToString(entity.IdToleranz));
        if (entity.IdHistGefaehrdung != null) xmlElement.SetAttribute("IdHistGefaehrdung", ConvertToString(entity.IdHistGefaehrdung));
        if (entity.IdAktGefaehrdung != null) xmlElement.SetAttribute("IdAktGefaehrdung", ConvertToString(entity.IdAktGefaehrdung));
        if (entity.FFH != null) xmlElement.SetAttribute("FFH", ConvertToString(entity.FFH));
        if (entity.IdIUCN != null) xmlElement.SetAttribute("IdIUCN", ConvertToString(entity.IdIUCN));
        if (entity.Neozoa != null) xmlElement.SetAttribute("Neozoa", ConvertToString(entity.Neozoa));
        xmlElement.SetAttribute("SpeciesCode", ConvertToString(entity.SpeciesCode));
        if (entity.NameKottelat != null) xmlElement.SetAttribute("NameKottelat", ConvertToString(entity.NameKottelat));
        if (entity.NameFAME != null) xmlElement.SetAttribute("NameFAME", ConvertToString(entity.NameFAME));
        if (entity.NameFIA != null) xmlElement.SetAttribute("NameFIA", ConvertToString(entity.NameFIA));
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        if (entity.NameCZ != null) xmlElement.SetAttribute("NameCZ", ConvertToString(entity.NameCZ));
        if (entity.NameSK != null) xmlElement.SetAttribute("NameSK", ConvertToString(entity.NameSK));
        if (entity.NameHU != null) xmlElement.SetAttribute("NameHU", ConvertToString(entity.NameHU));
        if (entity.NameRO != null) xmlElement.SetAttribute("NameRO", ConvertToString(entity.NameRO));
        if (entity.NameEFIplus != null) xmlElement.SetAttribute("NameEFIplus", ConvertToString(entity.NameEFIplus));
        if (entity.NeozI != null) xmlElement.SetAttribute("NeozI", ConvertToString(entity.NeozI));
        if (entity.NeozII != null) xmlElement.SetAttribute("NeozII", ConvertToString(entity.NeozII));
        if (entity.NeozIII != null) xmlElement.SetAttribute("NeozIII", ConvertToString(entity.NeozIII));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// A bioregion lookup whose Code is text instead of a number; otherwise it follows the Code,
    /// TextDE, Text_UBA, TextEN pattern.
    /// </summary>
    private FischBioregionLookup DeserializeFischBioregionLookup(XmlElement xmlElement)
    {
        var fischBioregionLookup = new FischBioregionLookup();
        // Code is a string, so this cast is a reference conversion and involves no unboxing.
        fischBioregionLookup.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
        fischBioregionLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("Text_UBA")) fischBioregionLookup.Text_UBA = (string?) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) fischBioregionLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fischBioregionLookup, xmlElement.ChildNodes);
        return fischBioregionLookup;
    }

    private void SerializeFischBioregionLookup(XmlDocument xmlDoc, FischBioregionLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FischBioregionLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Minimal lookup shape: a byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private FischRegionHuetLookup DeserializeFischRegionHuetLookup(XmlElement xmlElement)
    {
        var fischRegionHuetLookup = new FischRegionHuetLookup();
        fischRegionHuetLookup.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        fischRegionHuetLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) fischRegionHuetLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fischRegionHuetLookup, xmlElement.ChildNodes);
        return fischRegionHuetLookup;
    }

    /// <summary>
    /// Writes the three FischRegionHuetLookup attributes and omits TextEN when it is null.
    /// </summary>
    private void SerializeFischRegionHuetLookup(XmlDocument xmlDoc, FischRegionHuetLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FischRegionHuetLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    private FischRegionLookup DeserializeFischRegionLookup(XmlElement xmlElement)
    {
        var fischRegionLookup = new FischRegionLookup();
        fischRegionLookup.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        fischRegionLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        // Fischregionsindex is a double here, while FischArt stores its attribute of the same name
        // as float. Each must be converted with its own type for the unboxing cast to succeed.
        if (xmlElement.HasAttribute("Fischregionsindex")) fischRegionLookup.Fischregionsindex = (double?) ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(double));
        if (xmlElement.HasAttribute("Text_UBA")) fischRegionLookup.Text_UBA = (string?) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) fischRegionLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fischRegionLookup, xmlElement.ChildNodes);
        return fischRegionLookup;
    }

    private void SerializeFischRegionLookup(XmlDocument xmlDoc, FischRegionLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FischRegionLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Fischregionsindex != null) xmlElement.SetAttribute("Fischregionsindex", ConvertToString(entity.Fischregionsindex));
        if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// IdGewaesser, Name and Timestamp are required; AliasName, Flussregion and RouteId are
    /// optional. SerializeFliessGewaesser always writes a Routen child, so elements it produced
    /// always have child nodes and are therefore always queued in m_associcationList.
    /// </summary>
    private FliessGewaesser DeserializeFliessGewaesser(XmlElement xmlElement)
    {
        var fliessGewaesser = new FliessGewaesser();
        fliessGewaesser.IdGewaesser = (int) ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
        fliessGewaesser.Name = (string) ConvertTo(xmlElement.GetAttribute("Name"), typeof(string));
        if (xmlElement.HasAttribute("AliasName")) fliessGewaesser.AliasName = (string?) ConvertTo(xmlElement.GetAttribute("AliasName"), typeof(string));
        if (xmlElement.HasAttribute("Flussregion")) fliessGewaesser.Flussregion = (byte?) ConvertTo(xmlElement.GetAttribute("Flussregion"), typeof(byte));
        if (xmlElement.HasAttribute("RouteId")) fliessGewaesser.RouteId = (string?) ConvertTo(xmlElement.GetAttribute("RouteId"), typeof(string));
        fliessGewaesser.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fliessGewaesser, xmlElement.ChildNodes);
        return fliessGewaesser;
    }

    /// <summary>
    /// Resolves the nested content of a FliessGewaesser element queued by
    /// DeserializeFliessGewaesser. Only children named Routen are used. The wrapper's first child
    /// is handed to DeserializeAssociation, and entity.Routen is assigned only for a non-null
    /// result, so a null result leaves any existing value in place. Children with other names are
    /// ignored.
    /// </summary>
    private void DeserializeFliessGewaesserAssociations(FliessGewaesser entity, XmlNodeList xmlParentNodeList)
    {
        foreach (var childNodeObject in xmlParentNodeList)
        {
            // The explicit cast requires every node in the list to be an XmlElement. A text,
            // whitespace or comment node in the list would make it throw InvalidCastException.
            var childNode = (XmlElement)childNodeObject;
            // string.Compare with ignoreCase set to true returns 0 for any casing, so "routen" or
            // "ROUTEN" also match.
            if (string.Compare(childNode.Name, "Routen", true) == 0)
            {
                // Only the first child of the Routen wrapper is passed on; any further siblings
                // inside the wrapper are not read here.
                var association = DeserializeAssociation<FliessGewaesserRouten>(childNode.FirstChild);
                if (association != null) entity.Routen = association;
            }
        }
    }

    /// <summary>
    /// Writes the entity's own attributes and attaches the element to the document. It then adds a
    /// Routen child that SerializeAssociation fills from entity.Routen. The wrapper is created
    /// whether or not Routen is set.
    /// </summary>
    private void SerializeFliessGewaesser(XmlDocument xmlDoc, FliessGewaesser entity)
    {
        var xmlElement = xmlDoc.CreateElement("FliessGewaesser");
        xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
        xmlElement.SetAttribute("Name", ConvertToString(entity.Name));
        if (entity.AliasName != null) xmlElement.SetAttribute("AliasName", ConvertToString(entity.AliasName));
        if (entity.Flussregion != null) xmlElement.SetAttribute("Flussregion", ConvertToString(entity.Flussregion));
        if (entity.RouteId != null) xmlElement.SetAttribute("RouteId", ConvertToString(entity.RouteId));
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The element is attached to the container before its Routen child exists. The wrapper is
        // then appended to this element, not to xmlDoc.LastChild, so the route data nests inside
        // the FliessGewaesser element.
        xmlDoc.LastChild.AppendChild(xmlElement);
        var xmlSubElement = xmlDoc.CreateElement("Routen");
        xmlElement.AppendChild(xmlSubElement);
        // SerializeAssociation receives the Routen wrapper as its target. This is the element
        // whose FirstChild DeserializeFliessGewaesserAssociations reads back.
        SerializeAssociation(xmlDoc, xmlSubElement, entity.Routen);
    }

    /// <summary>
    /// IdGewaesser, RouteId_v3 and KurzRID are required; the remaining route ids are optional
    /// strings. KurzRID must come back from ConvertTo as a boxed long for the cast to succeed.
    /// </summary>
    private FliessGewaesserRouten DeserializeFliessGewaesserRouten(XmlElement xmlElement)
    {
        var fliessGewaesserRouten = new FliessGewaesserRouten();
        fliessGewaesserRouten.IdGewaesser = (int) ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
        fliessGewaesserRouten.RouteId_v3 = (string) ConvertTo(xmlElement.GetAttribute("RouteId_v3"), typeof(string));
        if (xmlElement.HasAttribute("RouteId_v4")) fliessGewaesserRouten.RouteId_v4 = (string?) ConvertTo(xmlElement.GetAttribute("RouteId_v4"), typeof(string));
        if (xmlElement.HasAttribute("RouteId_v5")) fliessGewaesserRouten.RouteId_v5 = (string?) ConvertTo(xmlElement.GetAttribute("RouteId_v5"), typeof(string));
        if (xmlElement.HasAttribute("RouteId_v6")) fliessGewaesserRouten.RouteId_v6 = (string?) ConvertTo(xmlElement.GetAttribute("RouteId_v6"), typeof(string));
        // RouteId_v8 is handled before RouteId_v7. Attributes are read by name, so this ordering
        // has no effect on the result.
        if (xmlElement.HasAttribute("RouteId_v8")) fliessGewaesserRouten.RouteId_v8 = (string?) ConvertTo(xmlElement.GetAttribute("RouteId_v8"), typeof(string));
        if (xmlElement.HasAttribute("RouteId_v7")) fliessGewaesserRouten.RouteId_v7 = (string?) ConvertTo(xmlElement.GetAttribute("RouteId_v7"), typeof(string));
        fliessGewaesserRouten.KurzRID = (long) ConvertTo(xmlElement.GetAttribute("KurzRID"), typeof(long));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fliessGewaesserRouten, xmlElement.ChildNodes);
        return fliessGewaesserRouten;
    }

    private void SerializeFliessGewaesserRouten(XmlDocument xmlDoc, FliessGewaesserRouten entity)
    {
        var xmlElement = xmlDoc.CreateElement("FliessGewaesserRouten");
        xmlElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
        xmlElement.SetAttribute("RouteId_v3", ConvertToString(entity.RouteId_v3));
        if (entity.RouteId_v4 != null) xmlElement.SetAttribute("RouteId_v4", ConvertToString(entity.RouteId_v4));
        if (entity.RouteId_v5 != null) xmlElement.SetAttribute("RouteId_v5", ConvertToString(entity.RouteId_v5));
        if (entity.RouteId_v6 != null) xmlElement.SetAttribute("RouteId_v6", ConvertToString(entity.RouteId_v6));
        if (entity.RouteId_v8 != null) xmlElement.SetAttribute("RouteId_v8", ConvertToString(entity.RouteId_v8));
        if (entity.RouteId_v7 != null) xmlElement.SetAttribute("RouteId_v7", ConvertToString(entity.RouteId_v7));
        // KurzRID is a long and is always written. It sits after the optional route ids, matching
        // the reading order.
        xmlElement.SetAttribute("KurzRID", ConvertToString(entity.KurzRID));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Unlike the other lookup types in this file, TextDE is optional here. It is read only when
    /// present and written only when non-null, so an element may carry nothing but a Code.
    /// </summary>
    private FlussOrdnungsZahlLookup DeserializeFlussOrdnungsZahlLookup(XmlElement xmlElement)
    {
        var flussOrdnungsZahlLookup = new FlussOrdnungsZahlLookup();
        flussOrdnungsZahlLookup.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
        if (xmlElement.HasAttribute("Text_UBA")) flussOrdnungsZahlLookup.Text_UBA = (string?) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        if (xmlElement.HasAttribute("TextDE")) flussOrdnungsZahlLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) flussOrdnungsZahlLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(flussOrdnungsZahlLookup, xmlElement.ChildNodes);
        return flussOrdnungsZahlLookup;
    }

    private void SerializeFlussOrdnungsZahlLookup(XmlDocument xmlDoc, FlussOrdnungsZahlLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FlussOrdnungsZahlLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        if (entity.Text_UBA != null) xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        if (entity.TextDE != null) xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Minimal lookup with a byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private FWArtLookup DeserializeFWArtLookup(XmlElement xmlElement)
    {
        var fWArtLookup = new FWArtLookup();
        fWArtLookup.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        fWArtLookup.TextDE = (string?) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
        if (xmlElement.HasAttribute("TextEN")) fWArtLookup.TextEN = (string?) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        if (xmlElement.ChildNodes.Count != 0) m_associcationList.Add(fWArtLookup, xmlElement.ChildNodes);
        return fWArtLookup;
    }

    /// <summary>
    /// Writes the FWArtLookup attributes and drops TextEN when it is null, so the next read leaves
    /// it unset.
    /// </summary>
    private void SerializeFWArtLookup(XmlDocument xmlDoc, FWArtLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FWArtLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null) xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

}
