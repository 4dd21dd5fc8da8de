/*
 * Converts river-section entities (StreckeInfo, StreckePosition, StreckeSee) and a series of
 * code-to-text lookup tables between object-model instances and XML elements, one
 * Deserialize/Serialize pair per type. Each deserializer reads scalar values from attributes:
 * required ones unconditionally, optional ones only when HasAttribute is true, so missing optional
 * values keep the property's default. Child nodes are not read in place; the entity and its
 * ChildNodes are added to the shared m_associcationList, and DeserializeStreckeInfoAssociations
 * resolves a StreckeInfo's wrapper elements separately. Each serializer writes optional attributes
 * only when the value is present and appends its element to xmlDoc.LastChild, so every call
 * assumes the container element is the document's last node.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4;

internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// Builds a StreckeInfo from one element's attributes. IdStrecke, StreckenName, Laenge, Breite
    /// and Timestamp are required; the rest are optional. For example, an element carrying only
    /// those five attributes yields an entity whose FlusskmAnfang, FlusskmEnde, FlusskmMitte and
    /// other optional values stay unset, and SerializeStreckeInfo then writes none of those
    /// attributes back.
    /// </summary>
    private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
    {
        var rootNode = new StreckeInfo();
        // GetAttribute returns an empty string for a missing attribute rather than null, so a
        // missing required value reaches ConvertTo as an empty string. The (int) cast unboxes the
        // result and throws if ConvertTo returns null or a boxed value of another type.
        rootNode.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));
        // Guarded by HasAttribute, so an absent Detailwasserkoerper leaves the property unset
        // instead of sending an empty string through the int conversion.
        if (xmlElement.HasAttribute("Detailwasserkoerper"))
            rootNode.Detailwasserkoerper = (int) ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof (int));
        rootNode.StreckenName = (string) ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof (string));
        if (xmlElement.HasAttribute("FlusskmAnfang"))
            rootNode.FlusskmAnfang = (float) ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof (float));
        if (xmlElement.HasAttribute("FlusskmEnde"))
            rootNode.FlusskmEnde = (float) ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof (float));
        // Laenge and Breite are required, unlike the three river-kilometre values, so both always
        // go through the float conversion and cast.
        rootNode.Laenge = (float) ConvertTo(xmlElement.GetAttribute("Laenge"), typeof (float));
        rootNode.Breite = (float) ConvertTo(xmlElement.GetAttribute("Breite"), typeof (float));
        // The three Id codes below are narrowed to byte. The (byte) cast needs ConvertTo to return
        // a boxed byte exactly, so a boxed int would fail here even though it is a numeric value.
        if (xmlElement.HasAttribute("IdGewCharakter"))
            rootNode.IdGewCharakter = (byte) ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof (byte));
        if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            rootNode.IdGeschiebefuehrung = (byte) ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof (byte));
        if (xmlElement.HasAttribute("IdFischRegion"))
            rootNode.IdFischRegion = (byte) ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof (byte));
        if (xmlElement.HasAttribute("IdAnzeigebild"))
            rootNode.IdAnzeigebild = (int) ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof (int));
        // The byte[] conversion and its text format both live in ConvertTo and ConvertToString.
        // Reading and writing must use the same pair for the Timestamp to survive a round trip.
        rootNode.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
        if (xmlElement.HasAttribute("FlusskmMitte"))
            rootNode.FlusskmMitte = (float) ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof (float));
        if (xmlElement.HasAttribute("Bemerkung"))
            rootNode.Bemerkung = (string) ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof (string));
        // Child elements such as the FliessGewaesser wrapper are not read here. The entity and its
        // node list are stored in m_associcationList for the separate association pass, and an
        // element without children is never added.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Resolves the association wrappers stored for one StreckeInfo. Each child is expected to be a
    /// wrapper element named after the association, whose first child is the serialized target
    /// passed to DeserializeAssociation. Names are compared ignoring case, so "fliessgewaesser"
    /// matches. Children with any other name are skipped without error, and if a name appears
    /// twice, the later non-null result overwrites the earlier one.
    /// </summary>
    private void DeserializeStreckeInfoAssociations(StreckeInfo entity, XmlNodeList xmlNodeList)
    {
        // The foreach casts every node in the list to XmlElement, so the list is expected to hold
        // only element nodes.
        foreach (XmlElement xmlElement in xmlNodeList)
        {
            if (String.Compare(xmlElement.Name, "FliessGewaesser", true) == 0)
            {
                // Only the wrapper's FirstChild is examined, so a wrapper holds a single
                // serialized target, and any further children of the wrapper are not read.
                var fliessGewaesser = DeserializeAssociation<FliessGewaesser>(xmlElement.FirstChild);
                // A null result leaves the property at its current value instead of clearing it.
                if (fliessGewaesser != null)
                    entity.FliessGewaesser = fliessGewaesser;
                continue;
            }

            if (String.Compare(xmlElement.Name, "StreckePosition", true) == 0)
            {
                var streckePosition = DeserializeAssociation<StreckePosition>(xmlElement.FirstChild);
                if (streckePosition != null)
                    entity.StreckePosition = streckePosition;
                continue;
            }

            if (String.Compare(xmlElement.Name, "StreckeSee", true) == 0)
            {
                var streckeSee = DeserializeAssociation<StreckeSee>(xmlElement.FirstChild);
                if (streckeSee != null)
                    entity.StreckeSee = streckeSee;
                continue;
            }

            if (String.Compare(xmlElement.Name, "StreckeDetail", true) == 0)
            {
                var streckeDetail = DeserializeAssociation<StreckeDetail>(xmlElement.FirstChild);
                if (streckeDetail != null)
                    entity.StreckeDetail = streckeDetail;
                continue;
            }

            // The wrapper is named HydrografieAktuell but holds a Hydrografie, so the element name
            // and the deserialized type differ here, unlike the four branches above.
            if (String.Compare(xmlElement.Name, "HydrografieAktuell", true) == 0)
            {
                var hydrografie = DeserializeAssociation<Hydrografie>(xmlElement.FirstChild);
                if (hydrografie != null)
                    entity.HydrografieAktuell = hydrografie;
                continue;
            }
        }
    }

    /// <summary>
    /// Writes a StreckeInfo as one element with its scalar attributes, followed by one wrapper
    /// child per association. The wrapper names match the names checked in
    /// DeserializeStreckeInfoAssociations.
    /// </summary>
    private void SerializeStreckeInfo(XmlDocument xmlDoc, StreckeInfo entity)
    {
        XmlElement element = xmlDoc.CreateElement("StreckeInfo");
        // Required values are written without a null or HasValue check. This mirrors the
        // unconditional reads in DeserializeStreckeInfo.
        element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        // Nullable values are written only when HasValue is true. A null value therefore produces
        // no attribute, and the HasAttribute guard on the read side leaves the property null
        // again.
        if (entity.Detailwasserkoerper.HasValue)
            element.SetAttribute("Detailwasserkoerper", ConvertToString(entity.Detailwasserkoerper));
        element.SetAttribute("StreckenName", ConvertToString(entity.StreckenName));
        if (entity.FlusskmAnfang.HasValue)
            element.SetAttribute("FlusskmAnfang", ConvertToString(entity.FlusskmAnfang));
        if (entity.FlusskmEnde.HasValue)
            element.SetAttribute("FlusskmEnde", ConvertToString(entity.FlusskmEnde));
        element.SetAttribute("Laenge", ConvertToString(entity.Laenge));
        element.SetAttribute("Breite", ConvertToString(entity.Breite));
        if (entity.IdGewCharakter.HasValue)
            element.SetAttribute("IdGewCharakter", ConvertToString(entity.IdGewCharakter));
        if (entity.IdGeschiebefuehrung.HasValue)
            element.SetAttribute("IdGeschiebefuehrung", ConvertToString(entity.IdGeschiebefuehrung));
        if (entity.IdFischRegion.HasValue)
            element.SetAttribute("IdFischRegion", ConvertToString(entity.IdFischRegion));
        if (entity.IdAnzeigebild.HasValue)
            element.SetAttribute("IdAnzeigebild", ConvertToString(entity.IdAnzeigebild));
        element.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        if (entity.FlusskmMitte.HasValue)
            element.SetAttribute("FlusskmMitte", ConvertToString(entity.FlusskmMitte));
        // Bemerkung is a reference value, so absence is tested with a null check rather than
        // HasValue.
        if (entity.Bemerkung != null)
            element.SetAttribute("Bemerkung", ConvertToString(entity.Bemerkung));
        // The element is attached to the document's last top-level node. The caller must have put
        // the container element there, because each serializer in this class appends to that same
        // node.
        xmlDoc.LastChild.AppendChild(element);
        // The wrapper is attached to the StreckeInfo element before SerializeAssociation is called
        // with it, so the association's content is written under the wrapper, inside this entity.
        XmlElement xmlAssocFliessGewaesser = xmlDoc.CreateElement("FliessGewaesser");
        element.AppendChild(xmlAssocFliessGewaesser);
        // This wrapper and the next three are created whether or not the association property is
        // null, so the XML always contains them even when the association is empty.
        SerializeAssociation(xmlDoc, xmlAssocFliessGewaesser, entity.FliessGewaesser);
        XmlElement xmlAssocStreckePosition = xmlDoc.CreateElement("StreckePosition");
        element.AppendChild(xmlAssocStreckePosition);
        SerializeAssociation(xmlDoc, xmlAssocStreckePosition, entity.StreckePosition);
        XmlElement xmlAssocStreckeSee = xmlDoc.CreateElement("StreckeSee");
        element.AppendChild(xmlAssocStreckeSee);
        SerializeAssociation(xmlDoc, xmlAssocStreckeSee, entity.StreckeSee);
        XmlElement xmlAssocStreckeDetail = xmlDoc.CreateElement("StreckeDetail");
        element.AppendChild(xmlAssocStreckeDetail);
        SerializeAssociation(xmlDoc, xmlAssocStreckeDetail, entity.StreckeDetail);
        // HydrografieAktuell is the only association whose wrapper is omitted when the property is
        // null, so a null value writes no element at all.
        if (entity.HydrografieAktuell != null)
        {
            XmlElement xmlAssocHydrografieAktuell = xmlDoc.CreateElement("HydrografieAktuell");
            element.AppendChild(xmlAssocHydrografieAktuell);
            SerializeAssociation(xmlDoc, xmlAssocHydrografieAktuell, entity.HydrografieAktuell);
        }
    }

    /// <summary>
    /// Builds a StreckePosition from IdStrecke and up to three optional coordinate pairs for the
    /// start, middle and end points. Any coordinate that is absent stays unset, so a partial
    /// position, such as start only, survives the round trip unchanged.
    /// </summary>
    private StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
    {
        var rootNode = new StreckePosition();
        // IdStrecke is the only required attribute of a position. The six coordinates below are
        // all optional.
        rootNode.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));
        if (xmlElement.HasAttribute("XAnfang"))
            rootNode.XAnfang = (double) ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof (double));
        if (xmlElement.HasAttribute("YAnfang"))
            rootNode.YAnfang = (double) ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof (double));
        if (xmlElement.HasAttribute("XMitte"))
            rootNode.XMitte = (double) ConvertTo(xmlElement.GetAttribute("XMitte"), typeof (double));
        if (xmlElement.HasAttribute("YMitte"))
            rootNode.YMitte = (double) ConvertTo(xmlElement.GetAttribute("YMitte"), typeof (double));
        if (xmlElement.HasAttribute("XEnde"))
            rootNode.XEnde = (double) ConvertTo(xmlElement.GetAttribute("XEnde"), typeof (double));
        if (xmlElement.HasAttribute("YEnde"))
            rootNode.YEnde = (double) ConvertTo(xmlElement.GetAttribute("YEnde"), typeof (double));
        // Child nodes are stored in the shared association list the same way as for StreckeInfo,
        // although this file resolves associations only for StreckeInfo.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes IdStrecke plus each coordinate that has a value. The element has no child wrappers.
    /// </summary>
    private void SerializeStreckePosition(XmlDocument xmlDoc, StreckePosition entity)
    {
        XmlElement element = xmlDoc.CreateElement("StreckePosition");
        element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        if (entity.XAnfang.HasValue)
            element.SetAttribute("XAnfang", ConvertToString(entity.XAnfang));
        if (entity.YAnfang.HasValue)
            element.SetAttribute("YAnfang", ConvertToString(entity.YAnfang));
        if (entity.XMitte.HasValue)
            element.SetAttribute("XMitte", ConvertToString(entity.XMitte));
        if (entity.YMitte.HasValue)
            element.SetAttribute("YMitte", ConvertToString(entity.YMitte));
        if (entity.XEnde.HasValue)
            element.SetAttribute("XEnde", ConvertToString(entity.XEnde));
        if (entity.YEnde.HasValue)
            element.SetAttribute("YEnde", ConvertToString(entity.YEnde));
        // Appends to xmlDoc.LastChild, so it carries the same precondition as SerializeStreckeInfo
        // about the container being the document's last node.
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Builds a StreckeSee with only IdStrecke required. The upstream flag, name and distance, and
    /// the downstream flag, name and distance, are each optional on their own.
    /// </summary>
    private StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
    {
        var rootNode = new StreckeSee();
        rootNode.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));
        // Bool values go through ConvertTo and an unboxing cast just like the numbers, so the
        // accepted spelling of true and false is whatever ConvertTo parses.
        if (xmlElement.HasAttribute("SeeFlussauf"))
            rootNode.SeeFlussauf = (bool) ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof (bool));
        if (xmlElement.HasAttribute("SeeName"))
            rootNode.SeeName = (string) ConvertTo(xmlElement.GetAttribute("SeeName"), typeof (string));
        if (xmlElement.HasAttribute("DistSee"))
            rootNode.DistSee = (float) ConvertTo(xmlElement.GetAttribute("DistSee"), typeof (float));
        if (xmlElement.HasAttribute("SeeFlussab"))
            rootNode.SeeFlussab = (bool) ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof (bool));
        if (xmlElement.HasAttribute("SeeFlussabName"))
            rootNode.SeeFlussabName = (string) ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof (string));
        if (xmlElement.HasAttribute("DistSeeFlussab"))
            rootNode.DistSeeFlussab = (float) ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof (float));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Nullable bool and float values are tested with HasValue and strings with a null check. Each
    /// absent value therefore produces no attribute and reads back as unset.
    /// </summary>
    private void SerializeStreckeSee(XmlDocument xmlDoc, StreckeSee entity)
    {
        XmlElement element = xmlDoc.CreateElement("StreckeSee");
        element.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        if (entity.SeeFlussauf.HasValue)
            element.SetAttribute("SeeFlussauf", ConvertToString(entity.SeeFlussauf));
        if (entity.SeeName != null)
            element.SetAttribute("SeeName", ConvertToString(entity.SeeName));
        if (entity.DistSee.HasValue)
            element.SetAttribute("DistSee", ConvertToString(entity.DistSee));
        if (entity.SeeFlussab.HasValue)
            element.SetAttribute("SeeFlussab", ConvertToString(entity.SeeFlussab));
        if (entity.SeeFlussabName != null)
            element.SetAttribute("SeeFlussabName", ConvertToString(entity.SeeFlussabName));
        if (entity.DistSeeFlussab.HasValue)
            element.SetAttribute("DistSeeFlussab", ConvertToString(entity.DistSeeFlussab));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Reads a byte-coded lookup row in which Code and TextDE are required and TextEN is optional.
    /// Most lookup deserializers below follow this same pattern.
    /// </summary>
    private StroemungsGeschwLookup DeserializeStroemungsGeschwLookup(XmlElement xmlElement)
    {
        var rootNode = new StroemungsGeschwLookup();
        // The Code attribute must convert to a byte, so a value outside 0 to 255, or a non-numeric
        // value, cannot produce a row.
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        // Lookup rows are registered in m_associcationList whenever they have child nodes, the
        // same as the entities above.
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes Code and TextDE unconditionally and TextEN only when it is non-null, matching the
    /// optional read of TextEN.
    /// </summary>
    private void SerializeStroemungsGeschwLookup(XmlDocument xmlDoc, StroemungsGeschwLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("StroemungsGeschwLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same shape as the other byte-coded lookups: a required Code and TextDE, and an optional
    /// TextEN.
    /// </summary>
    private StroemungsgildeLookup DeserializeStroemungsgildeLookup(XmlElement xmlElement)
    {
        var rootNode = new StroemungsgildeLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Mirrors DeserializeStroemungsgildeLookup, and the element name written here is the type
    /// name.
    /// </summary>
    private void SerializeStroemungsgildeLookup(XmlDocument xmlDoc, StroemungsgildeLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("StroemungsgildeLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape: Code and TextDE required, TextEN optional.
    /// </summary>
    private StromartLookup DeserializeStromartLookup(XmlElement xmlElement)
    {
        var rootNode = new StromartLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the StromartLookup row; it omits TextEN when it is null.
    /// </summary>
    private void SerializeStromartLookup(XmlDocument xmlDoc, StromartLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("StromartLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape as the other lookups.
    /// </summary>
    private StrukturgueteLookup DeserializeStrukturgueteLookup(XmlElement xmlElement)
    {
        var rootNode = new StrukturgueteLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the StrukturgueteLookup row with TextEN only when present.
    /// </summary>
    private void SerializeStrukturgueteLookup(XmlDocument xmlDoc, StrukturgueteLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("StrukturgueteLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Unlike the other byte-coded lookups, ToleranzLookup treats TextDE as optional, so a row may
    /// carry only its Code.
    /// </summary>
    private ToleranzLookup DeserializeToleranzLookup(XmlElement xmlElement)
    {
        var rootNode = new ToleranzLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        if (xmlElement.HasAttribute("TextDE"))
            rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// TextDE is written only when it is non-null, which keeps it symmetric with the guarded read
    /// above; both texts can be absent.
    /// </summary>
    private void SerializeToleranzLookup(XmlDocument xmlDoc, ToleranzLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("ToleranzLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        if (entity.TextDE != null)
            element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape: Code and TextDE required, TextEN optional.
    /// </summary>
    private TruebungLookup DeserializeTruebungLookup(XmlElement xmlElement)
    {
        var rootNode = new TruebungLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the TruebungLookup row; TextDE is always written and TextEN only when it is non-null.
    /// </summary>
    private void SerializeTruebungLookup(XmlDocument xmlDoc, TruebungLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("TruebungLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape as the other lookups.
    /// </summary>
    private UferBestockungLookup DeserializeUferBestockungLookup(XmlElement xmlElement)
    {
        var rootNode = new UferBestockungLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the UferBestockungLookup row, with TextEN omitted when it is null.
    /// </summary>
    private void SerializeUferBestockungLookup(XmlDocument xmlDoc, UferBestockungLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("UferBestockungLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape. The element and type name both contain "Lookup" twice, and
    /// reading and writing use the same name.
    /// </summary>
    private UferseiteLookupLookup DeserializeUferseiteLookupLookup(XmlElement xmlElement)
    {
        var rootNode = new UferseiteLookupLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// The element name written here must stay identical to the type name used on the read side.
    /// </summary>
    private void SerializeUferseiteLookupLookup(XmlDocument xmlDoc, UferseiteLookupLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("UferseiteLookupLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// This lookup's Code is a string, not a byte, so any text is accepted as a code without
    /// numeric range limits.
    /// </summary>
    private UferVerbLateralLookup DeserializeUferVerbLateralLookup(XmlElement xmlElement)
    {
        var rootNode = new UferVerbLateralLookup();
        // The string conversion still goes through ConvertTo, so a missing Code reaches it as an
        // empty string.
        rootNode.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the string Code as is through ConvertToString; TextEN is written only when it is
    /// non-null.
    /// </summary>
    private void SerializeUferVerbLateralLookup(XmlDocument xmlDoc, UferVerbLateralLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("UferVerbLateralLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape: Code and TextDE required, TextEN optional.
    /// </summary>
    private UnplausibelUrsacheLookup DeserializeUnplausibelUrsacheLookup(XmlElement xmlElement)
    {
        var rootNode = new UnplausibelUrsacheLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the UnplausibelUrsacheLookup row, with TextEN only when present.
    /// </summary>
    private void SerializeUnplausibelUrsacheLookup(XmlDocument xmlDoc, UnplausibelUrsacheLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("UnplausibelUrsacheLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape as the other lookups.
    /// </summary>
    private WanderhindernisTypLookup DeserializeWanderhindernisTypLookup(XmlElement xmlElement)
    {
        var rootNode = new WanderhindernisTypLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the WanderhindernisTypLookup row; TextEN is omitted when it is null.
    /// </summary>
    private void SerializeWanderhindernisTypLookup(XmlDocument xmlDoc, WanderhindernisTypLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("WanderhindernisTypLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Like UferVerbLateralLookup, this lookup uses a string Code instead of a byte.
    /// </summary>
    private WasserFuehrungLookup DeserializeWasserFuehrungLookup(XmlElement xmlElement)
    {
        var rootNode = new WasserFuehrungLookup();
        rootNode.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the string-coded row; TextEN only when it is non-null.
    /// </summary>
    private void SerializeWasserFuehrungLookup(XmlDocument xmlDoc, WasserFuehrungLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("WasserFuehrungLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape: Code and TextDE required, TextEN optional.
    /// </summary>
    private WasserGueteLookup DeserializeWasserGueteLookup(XmlElement xmlElement)
    {
        var rootNode = new WasserGueteLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the WasserGueteLookup row with the usual optional TextEN.
    /// </summary>
    private void SerializeWasserGueteLookup(XmlDocument xmlDoc, WasserGueteLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("WasserGueteLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// Same byte-coded lookup shape as the other lookups.
    /// </summary>
    private WassertiefeLookup DeserializeWassertiefeLookup(XmlElement xmlElement)
    {
        var rootNode = new WassertiefeLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the WassertiefeLookup row, with TextEN only when present.
    /// </summary>
    private void SerializeWassertiefeLookup(XmlDocument xmlDoc, WassertiefeLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("WassertiefeLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        xmlDoc.LastChild.AppendChild(element);
    }

    /// <summary>
    /// A byte-coded lookup that adds an optional Sortierung byte to the usual Code, TextDE and
    /// TextEN.
    /// </summary>
    private WissFamilieLookup DeserializeWissFamilieLookup(XmlElement xmlElement)
    {
        var rootNode = new WissFamilieLookup();
        rootNode.Code = (byte) ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        rootNode.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
            rootNode.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        if (xmlElement.HasAttribute("Sortierung"))
            rootNode.Sortierung = (byte?) ConvertTo(xmlElement.GetAttribute("Sortierung"), typeof(byte));
        if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(rootNode, xmlElement.ChildNodes);
        return rootNode;
    }

    /// <summary>
    /// Writes the row and adds Sortierung only when it is not null, so a row without an ordering
    /// value reads back with Sortierung unset.
    /// </summary>
    private void SerializeWissFamilieLookup(XmlDocument xmlDoc, WissFamilieLookup entity)
    {
        XmlElement element = xmlDoc.CreateElement("WissFamilieLookup");
        element.SetAttribute("Code", ConvertToString(entity.Code));
        element.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
            element.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        // The nullable Sortierung is compared with null rather than tested with HasValue; for a
        // byte? both checks give the same result.
        if (entity.Sortierung != null)
            element.SetAttribute("Sortierung", ConvertToString(entity.Sortierung));
        xmlDoc.LastChild.AppendChild(element);
    }
}
