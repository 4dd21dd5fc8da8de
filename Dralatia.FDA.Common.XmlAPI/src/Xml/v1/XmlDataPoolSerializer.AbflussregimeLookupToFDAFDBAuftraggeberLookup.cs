/*
 * Reads and writes lookup-table entities, plus the AndereArt species record, as flat XML elements.
 * Each entity is one element, and its scalar fields are stored as attributes. Each Deserialize
 * method builds a fresh entity from attributes through ConvertTo. When the element has child
 * nodes, it queues the entity and those nodes in the shared m_associcationList instead of
 * resolving them at once. ApplyAssociations later walks that list, so it must run after the
 * deserializers have filled it. Each Serialize method mirrors its reader using ConvertToString and
 * appends under the document's last child, writing optional attributes only for non-null values.
 */
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v1;

internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// Resolves the node lists queued by the Deserialize methods, so it only sees entities already
    /// added to m_associcationList. Dispatch compares exact runtime types with ==, so an instance
    /// of a subclass of one of the three types would not match. Entries of any other type, which
    /// includes every type deserialized in this file, fall through all branches and are left
    /// untouched.
    /// </summary>
    private void ApplyAssociations()
    {
        foreach (var associationListEntry in m_associcationList)
        {
            // After an exact type check on a non-null key, the `as` cast that follows cannot
            // produce null, so each handler receives a typed key together with the node list
            // stored for it.
            if (associationListEntry.Key.GetType() == typeof(LeitbildKatalog))
            {
                DeserializeLeitbildKatalogAssociations(associationListEntry.Key as LeitbildKatalog,
                    associationListEntry.Value);
            }
            else if (associationListEntry.Key.GetType() == typeof(StreckeDetail))
            {
                DeserializeStreckeDetailAssociations(associationListEntry.Key as StreckeDetail,
                    associationListEntry.Value);
            }
            else if (associationListEntry.Key.GetType() == typeof(StreckeInfo))
            {
                DeserializeStreckeInfoAssociations(associationListEntry.Key as StreckeInfo, associationListEntry.Value);
            }
        }
    }

    /// <summary>
    /// Code is a byte, Text is required and Text_UBA is optional. The inner braces only group the
    /// attribute reads and have no effect on behaviour.
    /// </summary>
    private AbflussregimeLookup DeserializeAbflussregimeLookup(XmlElement xmlElement)
    {
        var entity = new AbflussregimeLookup();
        {
            // ConvertTo returns object, and the (byte) cast is an unboxing conversion, so it
            // succeeds only when ConvertTo hands back a boxed byte. A boxed int or a null result
            // throws instead of being narrowed. A missing Code still reaches ConvertTo, because
            // XmlElement.GetAttribute returns an empty string, not null, for an absent attribute.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            // Guarded by HasAttribute, so an absent Text_UBA leaves the property at its
            // constructed value instead of sending empty text through ConvertTo. This pairs with
            // the null check in SerializeAbflussregimeLookup, where the attribute is written only
            // for a non-null value.
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        // XmlNode.ChildNodes counts every node kind, text and whitespace included, so an element
        // with any content at all is queued here, not only one with child elements. An empty
        // element such as <AbflussregimeLookup Code="1" Text="a"/> has a count of 0 and is never
        // queued.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Uses the same element and attribute names that DeserializeAbflussregimeLookup reads;
    /// renaming either side breaks reading of files written by the other.
    /// </summary>
    private void SerializeAbflussregimeLookup(XmlDocument xmlDoc, AbflussregimeLookup entity)
    {
        // CreateElement only makes a node owned by xmlDoc; it is not part of the tree until the
        // AppendChild at the end.
        var xmlElement = xmlDoc.CreateElement("AbflussregimeLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        // LastChild is the document's final top-level node, so the caller must already have
        // appended the container element and kept it last. On a document with no children,
        // LastChild is null and this call throws NullReferenceException. No child nodes are
        // written, so these methods emit nothing that ApplyAssociations would later read.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with two required attributes and no optional one.
    /// </summary>
    private AbwasserArtLookup DeserializeAbwasserArtLookup(XmlElement xmlElement)
    {
        var entity = new AbwasserArtLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Both attributes are written unconditionally; for a null Text, the attribute value is
    /// whatever ConvertToString returns for null.
    /// </summary>
    private void SerializeAbwasserArtLookup(XmlDocument xmlDoc, AbwasserArtLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("AbwasserArtLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Code is text here, so the (string) cast is a reference conversion that also accepts a null
    /// result from ConvertTo. This differs from the unboxing casts used for byte and short codes.
    /// </summary>
    private AktBelastungscharakterLookup DeserializeAktBelastungscharakterLookup(XmlElement xmlElement)
    {
        var entity = new AktBelastungscharakterLookup();
        {
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Mirrors DeserializeAktBelastungscharakterLookup, including the null-guarded Text_UBA.
    /// </summary>
    private void SerializeAktBelastungscharakterLookup(XmlDocument xmlDoc, AktBelastungscharakterLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("AktBelastungscharakterLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// String-coded lookup with two required attributes and no optional one.
    /// </summary>
    private AktGefaehrdungLookup DeserializeAktGefaehrdungLookup(XmlElement xmlElement)
    {
        var entity = new AktGefaehrdungLookup();
        {
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeAktGefaehrdungLookup(XmlDocument xmlDoc, AktGefaehrdungLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("AktGefaehrdungLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// For &lt;AktStreckencharakterLookup Code="A" Text="x"/&gt;, Code and Text take what ConvertTo
    /// returns for "A" and "x". Text_UBA stays unset because HasAttribute is false, and nothing is
    /// queued because the element has no child nodes.
    /// </summary>
    private AktStreckencharakterLookup DeserializeAktStreckencharakterLookup(XmlElement xmlElement)
    {
        var entity = new AktStreckencharakterLookup();
        {
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Reversing that example, an entity whose Text_UBA is null produces an element carrying only
    /// Code and Text, which reads back with Text_UBA unset again.
    /// </summary>
    private void SerializeAktStreckencharakterLookup(XmlDocument xmlDoc, AktStreckencharakterLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("AktStreckencharakterLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// ArtCode and WissName are required strings and NameDt is optional. The three bool flags and
    /// the byte[] Timestamp are read with no presence check.
    /// </summary>
    private AndereArt DeserializeAndereArt(XmlElement xmlElement)
    {
        var entity = new AndereArt();
        {
            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            entity.WissName = (string)ConvertTo(xmlElement.GetAttribute("WissName"), typeof(string));
            if (xmlElement.HasAttribute("NameDt"))
            {
                entity.NameDt = (string)ConvertTo(xmlElement.GetAttribute("NameDt"), typeof(string));
            }

            // Each bool is an unboxing cast, so ConvertTo must return a boxed bool. With no
            // HasAttribute guard, a missing flag reaches ConvertTo as an empty string instead of
            // defaulting to false.
            entity.IstParasit = (bool)ConvertTo(xmlElement.GetAttribute("IstParasit"), typeof(bool));
            entity.IstBeifangart = (bool)ConvertTo(xmlElement.GetAttribute("IstBeifangart"), typeof(bool));
            entity.IstFischpreadator = (bool)ConvertTo(xmlElement.GetAttribute("IstFischpreadator"), typeof(bool));
            // byte[] is a reference type, so this cast accepts null. Reading back a file written
            // by SerializeAndereArt requires ConvertTo to accept the text that ConvertToString
            // produces for a byte array.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the attributes that DeserializeAndereArt expects under the same names.
    /// </summary>
    private void SerializeAndereArt(XmlDocument xmlDoc, AndereArt entity)
    {
        var xmlElement = xmlDoc.CreateElement("AndereArt");
        xmlElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlElement.SetAttribute("WissName", ConvertToString(entity.WissName));
        // NameDt is the only conditional attribute; the flags and Timestamp are always written, so
        // the reader's unguarded reads find them in files produced here.
        if (entity.NameDt != null)
        {
            xmlElement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
        }

        xmlElement.SetAttribute("IstParasit", ConvertToString(entity.IstParasit));
        xmlElement.SetAttribute("IstBeifangart", ConvertToString(entity.IstBeifangart));
        xmlElement.SetAttribute("IstFischpreadator", ConvertToString(entity.IstFischpreadator));
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private BefischbarkeitLookup DeserializeBefischbarkeitLookup(XmlElement xmlElement)
    {
        var entity = new BefischbarkeitLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeBefischbarkeitLookup(XmlDocument xmlDoc, BefischbarkeitLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BefischbarkeitLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Only Code is required, so Text is read only when present.
    /// </summary>
    private BeprobungsartLookup DeserializeBeprobungsartLookup(XmlElement xmlElement)
    {
        var entity = new BeprobungsartLookup();
        {
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            if (xmlElement.HasAttribute("Text"))
            {
                entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The element is written with Code first and Text only when it is non-null.
    /// </summary>
    private void SerializeBeprobungsartLookup(XmlDocument xmlDoc, BeprobungsartLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BeprobungsartLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        // With Text null, the element carries Code alone, and DeserializeBeprobungsartLookup then
        // skips Text through its HasAttribute check.
        if (entity.Text != null)
        {
            xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private BerechnungsTypLookup DeserializeBerechnungsTypLookup(XmlElement xmlElement)
    {
        var entity = new BerechnungsTypLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeBerechnungsTypLookup(XmlDocument xmlDoc, BerechnungsTypLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BerechnungsTypLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private BeschattungLookup DeserializeBeschattungLookup(XmlElement xmlElement)
    {
        var entity = new BeschattungLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeBeschattungLookup(XmlDocument xmlDoc, BeschattungLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BeschattungLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Code is a short, so ConvertTo must return a boxed short. A boxed byte fails the unboxing
    /// even when the value would fit.
    /// </summary>
    private BildKategorieLookup DeserializeBildKategorieLookup(XmlElement xmlElement)
    {
        var entity = new BildKategorieLookup();
        {
            entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeBildKategorieLookup(XmlDocument xmlDoc, BildKategorieLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BildKategorieLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte code, required Text and optional Text_UBA, handled like AbflussregimeLookup.
    /// </summary>
    private BioregionLookup DeserializeBioregionLookup(XmlElement xmlElement)
    {
        var entity = new BioregionLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeBioregionLookup(XmlDocument xmlDoc, BioregionLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BioregionLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Two independent optional attributes, each checked on its own, so any combination of
    /// BundeslandNr and Text_UBA being present or absent is accepted.
    /// </summary>
    private BundeslandLookup DeserializeBundeslandLookup(XmlElement xmlElement)
    {
        var entity = new BundeslandLookup();
        {
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("BundeslandNr"))
            {
                entity.BundeslandNr = (string)ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string));
            }

            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Example: an entity with BundeslandNr null and Text_UBA set yields an element with Code, Text
    /// and Text_UBA. Reading that element back leaves BundeslandNr at its constructed value.
    /// </summary>
    private void SerializeBundeslandLookup(XmlDocument xmlDoc, BundeslandLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("BundeslandLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.BundeslandNr != null)
        {
            xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
        }

        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Short-coded lookup, so the same boxed-short requirement on ConvertTo applies as for
    /// BildKategorieLookup.
    /// </summary>
    private DatenquelleLookup DeserializeDatenquelleLookup(XmlElement xmlElement)
    {
        var entity = new DatenquelleLookup();
        {
            entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeDatenquelleLookup(XmlDocument xmlDoc, DatenquelleLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("DatenquelleLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private DivVarianzLookup DeserializeDivVarianzLookup(XmlElement xmlElement)
    {
        var entity = new DivVarianzLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeDivVarianzLookup(XmlDocument xmlDoc, DivVarianzLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("DivVarianzLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Short code plus a required bool ExportXML, which is read without a HasAttribute guard.
    /// </summary>
    private ErhebungsGrundLookup DeserializeErhebungsGrundLookup(XmlElement xmlElement)
    {
        var entity = new ErhebungsGrundLookup();
        {
            entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            entity.ExportXML = (bool)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof(bool));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeErhebungsGrundLookup(XmlDocument xmlDoc, ErhebungsGrundLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("ErhebungsGrundLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        // ExportXML is always written, false included, so files written here always carry the
        // attribute that the unguarded bool read expects.
        xmlElement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private ErhebungsTypLookup DeserializeErhebungsTypLookup(XmlElement xmlElement)
    {
        var entity = new ErhebungsTypLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeErhebungsTypLookup(XmlDocument xmlDoc, ErhebungsTypLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("ErhebungsTypLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private ErlaubnisKategorieLookup DeserializeErlaubnisKategorieLookup(XmlElement xmlElement)
    {
        var entity = new ErlaubnisKategorieLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeErlaubnisKategorieLookup(XmlDocument xmlDoc, ErlaubnisKategorieLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("ErlaubnisKategorieLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte-coded lookup with required Code and Text.
    /// </summary>
    private ErscheinungsBildLookup DeserializeErscheinungsBildLookup(XmlElement xmlElement)
    {
        var entity = new ErscheinungsBildLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeErscheinungsBildLookup(XmlDocument xmlDoc, ErscheinungsBildLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("ErscheinungsBildLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// Byte code, required Text and optional Text_UBA.
    /// </summary>
    private EZGKlasseLookup DeserializeEZGKlasseLookup(XmlElement xmlElement)
    {
        var entity = new EZGKlasseLookup();
        {
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    private void SerializeEZGKlasseLookup(XmlDocument xmlDoc, EZGKlasseLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("EZGKlasseLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

    /// <summary>
    /// The short Code differs from BundeslandLookup, whose Code is a string. This entity has the
    /// optional BundeslandNr but no Text_UBA.
    /// </summary>
    private FDAFDBAuftraggeberLookup DeserializeFDAFDBAuftraggeberLookup(XmlElement xmlElement)
    {
        var entity = new FDAFDBAuftraggeberLookup();
        {
            entity.Code = (short)ConvertTo(xmlElement.GetAttribute("Code"), typeof(short));
            entity.Text = (string)ConvertTo(xmlElement.GetAttribute("Text"), typeof(string));
            if (xmlElement.HasAttribute("BundeslandNr"))
            {
                entity.BundeslandNr = (string)ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof(string));
            }
        }
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes BundeslandNr only when non-null, matching the HasAttribute check in
    /// DeserializeFDAFDBAuftraggeberLookup.
    /// </summary>
    private void SerializeFDAFDBAuftraggeberLookup(XmlDocument xmlDoc, FDAFDBAuftraggeberLookup entity)
    {
        var xmlElement = xmlDoc.CreateElement("FDAFDBAuftraggeberLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("Text", ConvertToString(entity.Text));
        if (entity.BundeslandNr != null)
        {
            xmlElement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }

}
