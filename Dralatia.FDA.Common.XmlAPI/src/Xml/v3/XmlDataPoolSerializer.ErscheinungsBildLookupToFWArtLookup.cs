/*
 * Pairs of private methods map each of eleven entity types to and from one XML element whose
 * attributes carry the entity's properties. Each Deserialize method builds a new entity from an
 * element. It always reads the required attributes and reads optional ones only when they are
 * present, then files any child nodes in the shared m_associcationList for a separate association
 * pass. Each Serialize method creates an element named after the type. It writes required
 * attributes every time and optional ones only when they are set, then appends the element to the
 * document's last child, so the caller must already have that container in place. Of these
 * writers, only the FliessGewaesser one adds a child element, Routen, which
 * DeserializeFliessGewaesserAssociations reads back.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v3;

using System.Collections.Generic;
using System.Xml;
using ObjectModel;
using XmlAPI;

internal partial class XmlDataPoolSerializer
{

    /* Serialize/Deserialize of ErscheinungsBildLookup */
    private ErscheinungsBildLookup DeserializeErscheinungsBildLookup(XmlElement xmlElement)
    {
        // Code and TextDE are read without a HasAttribute check, so they are treated as required.
        // XmlElement.GetAttribute returns an empty string for a missing attribute, and what
        // ConvertTo does with that decides how a malformed element is handled. The typeof argument
        // tells ConvertTo which type to produce, and the cast takes the result as that type; Code
        // is a byte, so only 0 to 255 fits.
        var entity = new ErscheinungsBildLookup();
        entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        // This attribute is optional: when it is absent, TextEN is left as the constructor set it.
        // With the writer's null check this gives a round trip: an entity with a null TextEN
        // writes no attribute, and reading that element back never assigns TextEN.
        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        // Child nodes are not read here. The entity and its ChildNodes list go into
        // m_associcationList as a pair, the same entity-and-XmlNodeList shape that
        // DeserializeFliessGewaesserAssociations takes. Elements written by
        // SerializeErscheinungsBildLookup have no children, so they add no entry.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeErscheinungsBildLookup(XmlDocument xmlDoc, ErscheinungsBildLookup entity)
    {
        // CreateElement only makes a detached node; it becomes part of the document at the final
        // AppendChild.
        XmlElement xmlElement = xmlDoc.CreateElement("ErscheinungsBildLookup");
        // Code and TextDE are written unconditionally, mirroring the reader that requires them.
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        // A null optional string produces no attribute at all. Writing an empty value instead
        // would make HasAttribute true on reading, and the null would come back as whatever
        // ConvertTo makes of an empty string.
        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        // The element goes under xmlDoc.LastChild, so the container element must be the document's
        // last node before this call, and sibling elements appear in call order. If the document
        // has no child, LastChild is null and this line throws a NullReferenceException.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of EZGKlasseLookup */
    private EZGKlasseLookup DeserializeEZGKlasseLookup(XmlElement xmlElement)
    {
        // This follows the ErscheinungsBildLookup pattern with an extra optional Text_UBA.
        // Attributes are looked up by name, so their order in the element does not matter when
        // reading.
        var entity = new EZGKlasseLookup();
        entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        if (xmlElement.HasAttribute("Text_UBA"))
            entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));


        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeEZGKlasseLookup(XmlDocument xmlDoc, EZGKlasseLookup entity)
    {
        // The optional attributes are written in the order Text_UBA then TextEN, which is the
        // order they take in the output element.
        XmlElement xmlElement = xmlDoc.CreateElement("EZGKlasseLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        if (entity.Text_UBA != null)
            xmlElement.SetAttribute("Text_UBA", this.ConvertToString(entity.Text_UBA));


        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FDAFDBAuftraggeberLookup */
    private FDAFDBAuftraggeberLookup DeserializeFDAFDBAuftraggeberLookup(XmlElement xmlElement)
    {
        var entity = new FDAFDBAuftraggeberLookup();
        // Unlike the byte codes elsewhere in this file, Code here is a short, so values from
        // -32768 to 32767 are representable; the typeof and the cast must both name short.
        entity.Code = (short)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        // BundeslandNr is kept as a string, both here and in the writer, so no numeric conversion
        // is applied to it.
        if (xmlElement.HasAttribute("BundeslandNr"))
            entity.BundeslandNr = (string)this.ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string));


        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFDAFDBAuftraggeberLookup(XmlDocument xmlDoc, FDAFDBAuftraggeberLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FDAFDBAuftraggeberLookup");
        // ConvertToString receives the short Code, and the reader converts it back with
        // typeof(short), so the two conversions must agree on the text format.
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        if (entity.BundeslandNr != null)
            xmlElement.SetAttribute("BundeslandNr", this.ConvertToString(entity.BundeslandNr));


        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FischArt */
    private FischArt DeserializeFischArt(XmlElement xmlElement)
    {
        // Five attributes are read unconditionally: ArtCode, WissName, IdWissFamilie, SpeciesCode
        // and Timestamp. Every other property is optional and guarded by HasAttribute. The reads
        // follow the same order in which SerializeFischArt writes them, which keeps the two
        // methods easy to compare when a property is added.
        var entity = new FischArt();
        entity.ArtCode = (string)this.ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
        entity.WissName = (string)this.ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string));
        entity.IdWissFamilie = (byte)this.ConvertTo(xmlElement.GetAttribute("IdWissFamilie"), typeof(byte));

        if (xmlElement.HasAttribute("Genus"))
            entity.Genus = (string)this.ConvertTo(xmlElement.GetAttribute("Genus"), typeof(string));


        if (xmlElement.HasAttribute("NameDt"))
            entity.NameDt = (string)this.ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string));


        if (xmlElement.HasAttribute("HistNamenDt"))
            entity.HistNamenDt = (string)this.ConvertTo(xmlElement.GetAttribute("HistNamenDt"), typeof(string));


        if (xmlElement.HasAttribute("NameEngl"))
            entity.NameEngl = (string)this.ConvertTo(xmlElement.GetAttribute("NameEngl"), typeof(string));


        if (xmlElement.HasAttribute("WeitereNamen"))
            entity.WeitereNamen = (string)this.ConvertTo(xmlElement.GetAttribute("WeitereNamen"), typeof(string));


        // Fischregionsindex is converted as float here, while FischRegionLookup reads its property
        // of the same name as double. When code is copied between the two, each typeof and cast
        // pair must keep its own type.
        if (xmlElement.HasAttribute("Fischregionsindex"))
            entity.Fischregionsindex = (float)this.ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(float));


        // The gilde, Toleranz and Gefaehrdung ids read as bytes are each limited to 0 to 255.
        // IdAktGefaehrdung and IdIUCN are read as strings even though they share the Id prefix.
        if (xmlElement.HasAttribute("IdStroemungsgilde"))
            entity.IdStroemungsgilde = (byte)this.ConvertTo(xmlElement.GetAttribute("IdStroemungsgilde"), typeof(byte));


        if (xmlElement.HasAttribute("IdNahrungsgilde"))
            entity.IdNahrungsgilde = (byte)this.ConvertTo(xmlElement.GetAttribute("IdNahrungsgilde"), typeof(byte));


        if (xmlElement.HasAttribute("IdLaichgilde"))
            entity.IdLaichgilde = (byte)this.ConvertTo(xmlElement.GetAttribute("IdLaichgilde"), typeof(byte));


        if (xmlElement.HasAttribute("IdLaichgildeFIA"))
            entity.IdLaichgildeFIA = (byte)this.ConvertTo(xmlElement.GetAttribute("IdLaichgildeFIA"), typeof(byte));


        if (xmlElement.HasAttribute("IdToleranz"))
            entity.IdToleranz = (byte)this.ConvertTo(xmlElement.GetAttribute("IdToleranz"), typeof(byte));


        if (xmlElement.HasAttribute("IdHistGefaehrdung"))
            entity.IdHistGefaehrdung = (byte)this.ConvertTo(xmlElement.GetAttribute("IdHistGefaehrdung"), typeof(byte));


        if (xmlElement.HasAttribute("IdAktGefaehrdung"))
            entity.IdAktGefaehrdung = (string)this.ConvertTo(xmlElement.GetAttribute("IdAktGefaehrdung"), typeof(string));


        if (xmlElement.HasAttribute("FFH"))
            entity.FFH = (string)this.ConvertTo(xmlElement.GetAttribute("FFH"), typeof(string));


        if (xmlElement.HasAttribute("IdIUCN"))
            entity.IdIUCN = (string)this.ConvertTo(xmlElement.GetAttribute("IdIUCN"), typeof(string));


        if (xmlElement.HasAttribute("Neozoa"))
            entity.Neozoa = (string)this.ConvertTo(xmlElement.GetAttribute("Neozoa"), typeof(string));

        // SpeciesCode sits among optional attributes but has no HasAttribute guard, so it is
        // required like ArtCode.
        entity.SpeciesCode = (string)this.ConvertTo(xmlElement.GetAttribute("SpeciesCode"), typeof(string));

        if (xmlElement.HasAttribute("NameKottelat"))
            entity.NameKottelat = (string)this.ConvertTo(xmlElement.GetAttribute("NameKottelat"), typeof(string));


        if (xmlElement.HasAttribute("NameFAME"))
            entity.NameFAME = (string)this.ConvertTo(xmlElement.GetAttribute("NameFAME"), typeof(string));


        if (xmlElement.HasAttribute("NameFIA"))
            entity.NameFIA = (string)this.ConvertTo(xmlElement.GetAttribute("NameFIA"), typeof(string));

        // Timestamp is required and goes through ConvertTo as a byte[]. Its text form is whatever
        // ConvertToString writes for the same array in SerializeFischArt, so both conversions must
        // stay in step.
        entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        if (xmlElement.HasAttribute("NameCZ"))
            entity.NameCZ = (string)this.ConvertTo(xmlElement.GetAttribute("NameCZ"), typeof(string));


        if (xmlElement.HasAttribute("NameSK"))
            entity.NameSK = (string)this.ConvertTo(xmlElement.GetAttribute("NameSK"), typeof(string));


        if (xmlElement.HasAttribute("NameHU"))
            entity.NameHU = (string)this.ConvertTo(xmlElement.GetAttribute("NameHU"), typeof(string));


        if (xmlElement.HasAttribute("NameRO"))
            entity.NameRO = (string)this.ConvertTo(xmlElement.GetAttribute("NameRO"), typeof(string));


        if (xmlElement.HasAttribute("NameEFIplus"))
            entity.NameEFIplus = (string)this.ConvertTo(xmlElement.GetAttribute("NameEFIplus"), typeof(string));


        if (xmlElement.HasAttribute("NeozI"))
            entity.NeozI = (string)this.ConvertTo(xmlElement.GetAttribute("NeozI"), typeof(string));


        if (xmlElement.HasAttribute("NeozII"))
            entity.NeozII = (string)this.ConvertTo(xmlElement.GetAttribute("NeozII"), typeof(string));


        if (xmlElement.HasAttribute("NeozIII"))
            entity.NeozIII = (string)this.ConvertTo(xmlElement.GetAttribute("NeozIII"), typeof(string));


        // Elements produced by SerializeFischArt have no children, so this entry is made only for
        // input that carries child nodes.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFischArt(XmlDocument xmlDoc, FischArt entity)
    {
        // Each optional value-type property is tested with HasValue and each optional string with
        // a null check. The five required properties go to ConvertToString without any check.
        XmlElement xmlElement = xmlDoc.CreateElement("FischArt");
        xmlElement.SetAttribute("ArtCode", this.ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("WissName", this.ConvertToString(entity.WissName));
        xmlElement.SetAttribute("IdWissFamilie", this.ConvertToString(entity.IdWissFamilie));

        if (entity.Genus != null)
            xmlElement.SetAttribute("Genus", this.ConvertToString(entity.Genus));


        if (entity.NameDt != null)
            xmlElement.SetAttribute("NameDt", this.ConvertToString(entity.NameDt));


        if (entity.HistNamenDt != null)
            xmlElement.SetAttribute("HistNamenDt", this.ConvertToString(entity.HistNamenDt));


        if (entity.NameEngl != null)
            xmlElement.SetAttribute("NameEngl", this.ConvertToString(entity.NameEngl));


        if (entity.WeitereNamen != null)
            xmlElement.SetAttribute("WeitereNamen", this.ConvertToString(entity.WeitereNamen));


        // Fischregionsindex is a nullable float, so HasValue decides whether the attribute
        // appears. A value of 0 is still written; only a missing value is omitted.
        if (entity.Fischregionsindex.HasValue)
            xmlElement.SetAttribute("Fischregionsindex", this.ConvertToString(entity.Fischregionsindex));


        if (entity.IdStroemungsgilde.HasValue)
            xmlElement.SetAttribute("IdStroemungsgilde", this.ConvertToString(entity.IdStroemungsgilde));


        if (entity.IdNahrungsgilde.HasValue)
            xmlElement.SetAttribute("IdNahrungsgilde", this.ConvertToString(entity.IdNahrungsgilde));


        if (entity.IdLaichgilde.HasValue)
            xmlElement.SetAttribute("IdLaichgilde", this.ConvertToString(entity.IdLaichgilde));


        if (entity.IdLaichgildeFIA.HasValue)
            xmlElement.SetAttribute("IdLaichgildeFIA", this.ConvertToString(entity.IdLaichgildeFIA));


        if (entity.IdToleranz.HasValue)
            xmlElement.SetAttribute("IdToleranz", this.ConvertToString(entity.IdToleranz));


        if (entity.IdHistGefaehrdung.HasValue)
            xmlElement.SetAttribute("IdHistGefaehrdung", this.ConvertToString(entity.IdHistGefaehrdung));


        if (entity.IdAktGefaehrdung != null)
            xmlElement.SetAttribute("IdAktGefaehrdung", this.ConvertToString(entity.IdAktGefaehrdung));


        if (entity.FFH != null)
            xmlElement.SetAttribute("FFH", this.ConvertToString(entity.FFH));


        if (entity.IdIUCN != null)
            xmlElement.SetAttribute("IdIUCN", this.ConvertToString(entity.IdIUCN));


        if (entity.Neozoa != null)
            xmlElement.SetAttribute("Neozoa", this.ConvertToString(entity.Neozoa));

        xmlElement.SetAttribute("SpeciesCode", this.ConvertToString(entity.SpeciesCode));

        if (entity.NameKottelat != null)
            xmlElement.SetAttribute("NameKottelat", this.ConvertToString(entity.NameKottelat));


        if (entity.NameFAME != null)
            xmlElement.SetAttribute("NameFAME", this.ConvertToString(entity.NameFAME));


        if (entity.NameFIA != null)
            xmlElement.SetAttribute("NameFIA", this.ConvertToString(entity.NameFIA));

        // Timestamp is written without a null check, matching the reader that always converts it.
        xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));

        if (entity.NameCZ != null)
            xmlElement.SetAttribute("NameCZ", this.ConvertToString(entity.NameCZ));


        if (entity.NameSK != null)
            xmlElement.SetAttribute("NameSK", this.ConvertToString(entity.NameSK));


        if (entity.NameHU != null)
            xmlElement.SetAttribute("NameHU", this.ConvertToString(entity.NameHU));


        if (entity.NameRO != null)
            xmlElement.SetAttribute("NameRO", this.ConvertToString(entity.NameRO));


        if (entity.NameEFIplus != null)
            xmlElement.SetAttribute("NameEFIplus", this.ConvertToString(entity.NameEFIplus));


        if (entity.NeozI != null)
            xmlElement.SetAttribute("NeozI", this.ConvertToString(entity.NeozI));


        if (entity.NeozII != null)
            xmlElement.SetAttribute("NeozII", this.ConvertToString(entity.NeozII));


        if (entity.NeozIII != null)
            xmlElement.SetAttribute("NeozIII", this.ConvertToString(entity.NeozIII));


        // Like every writer here, this depends on the caller's container being the document's last
        // child.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FischBioregionLookup */
    private FischBioregionLookup DeserializeFischBioregionLookup(XmlElement xmlElement)
    {
        var entity = new FischBioregionLookup();
        // Code is a string here rather than a byte, so no numeric range applies to it.
        entity.Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        if (xmlElement.HasAttribute("Text_UBA"))
            entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));


        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFischBioregionLookup(XmlDocument xmlDoc, FischBioregionLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FischBioregionLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        if (entity.Text_UBA != null)
            xmlElement.SetAttribute("Text_UBA", this.ConvertToString(entity.Text_UBA));


        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FischRegionHuetLookup */
    private FischRegionHuetLookup DeserializeFischRegionHuetLookup(XmlElement xmlElement)
    {
        // This has the same shape as ErscheinungsBildLookup: a byte Code, a required TextDE and an
        // optional TextEN.
        var entity = new FischRegionHuetLookup();
        entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFischRegionHuetLookup(XmlDocument xmlDoc, FischRegionHuetLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FischRegionHuetLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FischRegionLookup */
    private FischRegionLookup DeserializeFischRegionLookup(XmlElement xmlElement)
    {
        var entity = new FischRegionLookup();
        entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        // Fischregionsindex is read as double here, unlike FischArt's float property of the same
        // name.
        if (xmlElement.HasAttribute("Fischregionsindex"))
            entity.Fischregionsindex = (double)this.ConvertTo(xmlElement.GetAttribute("Fischregionsindex"), typeof(double));


        if (xmlElement.HasAttribute("Text_UBA"))
            entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));


        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFischRegionLookup(XmlDocument xmlDoc, FischRegionLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FischRegionLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        // HasValue is the only test, so an index of 0.0 is written and only an unset index is left
        // out.
        if (entity.Fischregionsindex.HasValue)
            xmlElement.SetAttribute("Fischregionsindex", this.ConvertToString(entity.Fischregionsindex));


        if (entity.Text_UBA != null)
            xmlElement.SetAttribute("Text_UBA", this.ConvertToString(entity.Text_UBA));


        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FliessGewaesser */
    private FliessGewaesser DeserializeFliessGewaesser(XmlElement xmlElement)
    {
        var entity = new FliessGewaesser();
        // IdGewaesser is an int and, with Name and Timestamp, is read unconditionally; AliasName,
        // Flussregion and RouteId are optional.
        entity.IdGewaesser = (int)this.ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
        entity.Name = (string)this.ConvertTo(xmlElement.GetAttribute("Name"), typeof(string));

        if (xmlElement.HasAttribute("AliasName"))
            entity.AliasName = (string)this.ConvertTo(xmlElement.GetAttribute("AliasName"), typeof(string));


        if (xmlElement.HasAttribute("Flussregion"))
            entity.Flussregion = (byte)this.ConvertTo(xmlElement.GetAttribute("Flussregion"), typeof(byte));


        if (xmlElement.HasAttribute("RouteId"))
            entity.RouteId = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId"), typeof(string));

        entity.Timestamp = (byte[])this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


        // SerializeFliessGewaesser always writes a Routen child, so ChildNodes is never empty for
        // its output and every such element registers here. The stored pair matches the entity and
        // node list that DeserializeFliessGewaesserAssociations takes to fill Routen.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void DeserializeFliessGewaesserAssociations(FliessGewaesser entity, XmlNodeList xmlNodeList)
    {
        // The foreach casts each child to XmlElement, so the list must hold only elements; a text
        // or comment node between children would raise an InvalidCastException. Children with
        // other names are skipped.
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            // string.Compare with true ignores case, so an element named routen or ROUTEN also
            // matches.
            if (string.Compare(xmlNode.Name, "Routen", true) == 0)
            {
                // The Routen wrapper holds the serialized association as its first child. A null
                // result leaves entity.Routen unchanged rather than clearing it. If several Routen
                // children exist, each non-null result overwrites the one before, so the last one
                // wins.
                var node = (FliessGewaesserRouten)this.DeserializeAssociation<FliessGewaesserRouten>(xmlNode.FirstChild);
                if (node != null)
                    entity.Routen = node;
            }
        }
    }

    private void SerializeFliessGewaesser(XmlDocument xmlDoc, FliessGewaesser entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FliessGewaesser");
        xmlElement.SetAttribute("IdGewaesser", this.ConvertToString(entity.IdGewaesser));
        xmlElement.SetAttribute("Name", this.ConvertToString(entity.Name));

        if (entity.AliasName != null)
            xmlElement.SetAttribute("AliasName", this.ConvertToString(entity.AliasName));


        if (entity.Flussregion.HasValue)
            xmlElement.SetAttribute("Flussregion", this.ConvertToString(entity.Flussregion));


        if (entity.RouteId != null)
            xmlElement.SetAttribute("RouteId", this.ConvertToString(entity.RouteId));

        // Timestamp is written unconditionally, as the reader requires it.
        xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));

        // The element is attached to the document before its Routen child is added, so the
        // association is built under an element that is already in the tree.
        xmlDoc.LastChild.AppendChild(xmlElement);

        //Associations
        XmlElement xmlAssociationElement = xmlDoc.CreateElement("Routen");
        // The Routen wrapper is created even when entity.Routen is null, so the element always has
        // a child and the reader always registers it for association handling.
        // SerializeAssociation receives this wrapper together with the Routen entity.
        xmlElement.AppendChild(xmlAssociationElement);
        this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.Routen);
    }


    /* Serialize/Deserialize of FliessGewaesserRouten */
    private FliessGewaesserRouten DeserializeFliessGewaesserRouten(XmlElement xmlElement)
    {
        var entity = new FliessGewaesserRouten();
        // IdGewaesser, RouteId_v3 and KurzRID are required; RouteId_v4 to RouteId_v8 are optional.
        // KurzRID is a long, the widest integer read in this file.
        entity.IdGewaesser = (int)this.ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
        entity.RouteId_v3 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v3"), typeof(string));

        if (xmlElement.HasAttribute("RouteId_v4"))
            entity.RouteId_v4 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v4"), typeof(string));


        if (xmlElement.HasAttribute("RouteId_v5"))
            entity.RouteId_v5 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v5"), typeof(string));


        if (xmlElement.HasAttribute("RouteId_v6"))
            entity.RouteId_v6 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v6"), typeof(string));


        // RouteId_v8 is read before RouteId_v7. Lookup is by name, so this order has no effect on
        // reading, and the writer uses the same order.
        if (xmlElement.HasAttribute("RouteId_v8"))
            entity.RouteId_v8 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v8"), typeof(string));


        if (xmlElement.HasAttribute("RouteId_v7"))
            entity.RouteId_v7 = (string)this.ConvertTo(xmlElement.GetAttribute("RouteId_v7"), typeof(string));

        entity.KurzRID = (long)this.ConvertTo(xmlElement.GetAttribute("KurzRID"), typeof(long));


        // Elements from SerializeFliessGewaesserRouten have no children of their own, so they add
        // no entry.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFliessGewaesserRouten(XmlDocument xmlDoc, FliessGewaesserRouten entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FliessGewaesserRouten");
        xmlElement.SetAttribute("IdGewaesser", this.ConvertToString(entity.IdGewaesser));
        xmlElement.SetAttribute("RouteId_v3", this.ConvertToString(entity.RouteId_v3));

        if (entity.RouteId_v4 != null)
            xmlElement.SetAttribute("RouteId_v4", this.ConvertToString(entity.RouteId_v4));


        if (entity.RouteId_v5 != null)
            xmlElement.SetAttribute("RouteId_v5", this.ConvertToString(entity.RouteId_v5));


        if (entity.RouteId_v6 != null)
            xmlElement.SetAttribute("RouteId_v6", this.ConvertToString(entity.RouteId_v6));


        if (entity.RouteId_v8 != null)
            xmlElement.SetAttribute("RouteId_v8", this.ConvertToString(entity.RouteId_v8));


        if (entity.RouteId_v7 != null)
            xmlElement.SetAttribute("RouteId_v7", this.ConvertToString(entity.RouteId_v7));

        // KurzRID is a long value type and always has a value, so it is written without a check.
        xmlElement.SetAttribute("KurzRID", this.ConvertToString(entity.KurzRID));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FlussOrdnungsZahlLookup */
    private FlussOrdnungsZahlLookup DeserializeFlussOrdnungsZahlLookup(XmlElement xmlElement)
    {
        var entity = new FlussOrdnungsZahlLookup();
        // Only Code is required here. Unlike the other lookups in this file, TextDE is optional,
        // so a missing TextDE leaves the property as the constructor set it.
        entity.Code = (string)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));

        if (xmlElement.HasAttribute("Text_UBA"))
            entity.Text_UBA = (string)this.ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));


        if (xmlElement.HasAttribute("TextDE"))
            entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));


        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFlussOrdnungsZahlLookup(XmlDocument xmlDoc, FlussOrdnungsZahlLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FlussOrdnungsZahlLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));

        if (entity.Text_UBA != null)
            xmlElement.SetAttribute("Text_UBA", this.ConvertToString(entity.Text_UBA));


        // TextDE is null-checked in the writer too, which keeps reader and writer symmetric for
        // this type.
        if (entity.TextDE != null)
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));


        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        xmlDoc.LastChild.AppendChild(xmlElement);
    }


    /* Serialize/Deserialize of FWArtLookup */
    private FWArtLookup DeserializeFWArtLookup(XmlElement xmlElement)
    {
        var entity = new FWArtLookup();
        // This has the same shape as ErscheinungsBildLookup and FischRegionHuetLookup: a byte
        // Code, a required TextDE and an optional TextEN.
        entity.Code = (byte)this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
        entity.TextDE = (string)this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));

        if (xmlElement.HasAttribute("TextEN"))
            entity.TextEN = (string)this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));


        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(entity, xmlElement.ChildNodes);


        return entity;
    }

    private void SerializeFWArtLookup(XmlDocument xmlDoc, FWArtLookup entity)
    {
        XmlElement xmlElement = xmlDoc.CreateElement("FWArtLookup");
        xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));

        if (entity.TextEN != null)
            xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));


        // Like the other writers, this appends under the document's last child, which must be the
        // caller's container.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }
}
