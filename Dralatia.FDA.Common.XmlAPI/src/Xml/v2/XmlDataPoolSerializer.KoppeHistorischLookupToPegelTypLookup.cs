/*
 * Converts lookup and catalog entities of the object model to and from XML elements, mostly as
 * Deserialize and Serialize pairs, with LeitbildKatalog also handling its associations. Each
 * Deserialize method builds a new entity from the element's attributes. Required attributes are
 * read unconditionally, optional ones only when HasAttribute finds them, and any child nodes are
 * parked in m_associcationList for a later association pass. Each Serialize method writes
 * properties as attributes, leaves out null optional values and appends the new element to the
 * document's last child, so the caller must already have placed the intended container there.
 * Attribute names are identical on both sides, so a written entity reads back into the same
 * properties.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v2;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// Code and TextDE are read unconditionally. If either attribute is missing, GetAttribute hands
    /// ConvertTo an empty string rather than skipping the property, and the outcome then depends on
    /// ConvertTo.
    /// </summary>
    private KoppeHistorischLookup DeserializeKoppeHistorischLookup(XmlElement xmlElement)
    {
        var entity = new KoppeHistorischLookup();

        entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        // Text_UBA and TextEN are optional. When absent, the property keeps the value a freshly
        // constructed entity has, which mirrors the serializer omitting these attributes when they
        // are null.
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(System.String));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Child elements are not parsed here. The entity and its raw node list are stored in
        // m_associcationList so references can be resolved once other entities exist. An element
        // without children adds no entry.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Code and TextDE are always written; Text_UBA and TextEN only when non-null. A null text
    /// therefore round-trips as an absent attribute, not as an empty one.
    /// </summary>
    private void SerializeKoppeHistorischLookup(XmlDocument xmlDoc, KoppeHistorischLookup entity)
    {
        var xmlKoppeHistorischLookupElement = xmlDoc.CreateElement("KoppeHistorischLookup");
        xmlKoppeHistorischLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlKoppeHistorischLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlKoppeHistorischLookupElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlKoppeHistorischLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        // The parent is whatever node is xmlDoc.LastChild at call time, not a parameter. If
        // something else was appended last, the element lands under that node instead.
        xmlDoc.LastChild.AppendChild(xmlKoppeHistorischLookupElement);
    }

    /// <summary>
    /// Unlike KoppeHistorischLookup, Code is cast to Byte here, so it holds 0 to 255 and ConvertTo
    /// must return a boxed Byte for the unboxing cast to succeed.
    /// </summary>
    private KruemmungserosionLookup DeserializeKruemmungserosionLookup(XmlElement xmlElement)
    {
        var entity = new KruemmungserosionLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Same deferral as in the other lookups: child nodes are kept for the association pass and
        // not read here.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Code is written from a Byte through ConvertToString, the counterpart of the Byte conversion
    /// on the reading side. Only TextEN is optional for this type.
    /// </summary>
    private void SerializeKruemmungserosionLookup(XmlDocument xmlDoc, KruemmungserosionLookup entity)
    {
        var xmlKruemmungserosionLookupElement = xmlDoc.CreateElement("KruemmungserosionLookup");
        xmlKruemmungserosionLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlKruemmungserosionLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlKruemmungserosionLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        // Appends under xmlDoc.LastChild, so the order in which the caller builds the document
        // decides the parent.
        xmlDoc.LastChild.AppendChild(xmlKruemmungserosionLookupElement);
    }

    /// <summary>
    /// Byte Code and required TextDE, with TextEN as the only optional attribute.
    /// </summary>
    private LaichgildeFIALookup DeserializeLaichgildeFIALookup(XmlElement xmlElement)
    {
        var entity = new LaichgildeFIALookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // An element with child nodes is registered for the association pass along with this
        // entity.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Code and TextDE are always emitted; TextEN only when it is non-null.
    /// </summary>
    private void SerializeLaichgildeFIALookup(XmlDocument xmlDoc, LaichgildeFIALookup entity)
    {
        var xmlLaichgildeFIALookupElement = xmlDoc.CreateElement("LaichgildeFIALookup");
        xmlLaichgildeFIALookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlLaichgildeFIALookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlLaichgildeFIALookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlLaichgildeFIALookupElement);
    }

    /// <summary>
    /// Same attribute layout as LaichgildeFIALookup: a Byte Code, a required TextDE and an optional
    /// TextEN.
    /// </summary>
    private LaichgildeLookup DeserializeLaichgildeLookup(XmlElement xmlElement)
    {
        var entity = new LaichgildeLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Children are left for the association pass rather than read now.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes Code and TextDE, then TextEN only when set, and appends under the document's current
    /// last child.
    /// </summary>
    private void SerializeLaichgildeLookup(XmlDocument xmlDoc, LaichgildeLookup entity)
    {
        var xmlLaichgildeLookupElement = xmlDoc.CreateElement("LaichgildeLookup");
        xmlLaichgildeLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlLaichgildeLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlLaichgildeLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlLaichgildeLookupElement);
    }

    /// <summary>
    /// LeitbildArt has no optional attributes. All four are read unconditionally, including
    /// Timestamp, which ConvertTo must turn into a byte array. A missing attribute still reaches
    /// ConvertTo as an empty string.
    /// </summary>
    private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
    {
        var entity = new LeitbildArt();

        entity.IdLeitbildkatalog = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(System.Int32));
        entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(System.String));
        entity.IdStatus = (string)ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(System.String));
        entity.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
        // A LeitbildArt written by SerializeLeitbildArt has no child elements, so this branch is
        // only taken for input that carries children.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// There are no null checks here, so ConvertToString receives every property as it stands,
    /// including a null ArtCode, IdStatus or Timestamp.
    /// </summary>
    private void SerializeLeitbildArt(XmlDocument xmlDoc, LeitbildArt entity)
    {
        var xmlLeitbildArtElement = xmlDoc.CreateElement("LeitbildArt");
        xmlLeitbildArtElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
        xmlLeitbildArtElement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
        xmlLeitbildArtElement.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
        xmlLeitbildArtElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // Only attributes are written. Nothing links back to the owning catalog beyond the
        // IdLeitbildkatalog value.
        xmlDoc.LastChild.AppendChild(xmlLeitbildArtElement);
    }

    /// <summary>
    /// IdLeitbildkatalog and Timestamp are required; ten further attributes are read only when
    /// present. For example, an element carrying just those two attributes yields an entity whose
    /// ten optional properties keep their initial values.
    /// </summary>
    private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
    {
        var entity = new LeitbildKatalog();

        entity.IdLeitbildkatalog = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(System.Int32));
        if (xmlElement.HasAttribute("IdFischregion"))
        {
            // IdFischregion is a Byte, while IdGewaesser below is an Int32; each cast must match
            // exactly what ConvertTo returns for the requested type.
            entity.IdFischregion = (System.Byte)ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(System.Byte));
        }
        if (xmlElement.HasAttribute("IdFischbioregion"))
        {
            entity.IdFischbioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(System.String));
        }
        if (xmlElement.HasAttribute("IdGewaesser"))
        {
            entity.IdGewaesser = (System.Int32)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(System.Int32));
        }
        if (xmlElement.HasAttribute("Abschnitt"))
        {
            entity.Abschnitt = (string)ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(System.String));
        }
        if (xmlElement.HasAttribute("FlussKmVon"))
        {
            // FlussKmVon and FlussKmBis are read as Single independently. No check here relates
            // one to the other.
            entity.FlussKmVon = (System.Single)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(System.Single));
        }
        if (xmlElement.HasAttribute("FlussKmBis"))
        {
            entity.FlussKmBis = (System.Single)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(System.Single));
        }
        if (xmlElement.HasAttribute("Beleg"))
        {
            entity.Beleg = (string)ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(System.String));
        }
        if (xmlElement.HasAttribute("Datum"))
        {
            // Datum and DatumAenderung are read as DateTime and Adaptiert as Boolean. Which text
            // formats are accepted is decided by ConvertTo.
            entity.Datum = (System.DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(System.DateTime));
        }
        if (xmlElement.HasAttribute("Adaptiert"))
        {
            entity.Adaptiert = (System.Boolean)ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(System.Boolean));
        }
        if (xmlElement.HasAttribute("DatumAenderung"))
        {
            entity.DatumAenderung = (System.DateTime)ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(System.DateTime));
        }
        // Timestamp is required even though it follows the optional block.
        entity.Timestamp = (Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
        // A catalog serialized with a FliessGewaesser or LeitbildArtSet wrapper has children, so
        // it is registered here. Those wrappers are resolved later by
        // DeserializeLeitbildKatalogAssociations, not inside this method.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Resolves a catalog's wrapper elements into its FliessGewaesser reference and LeitbildArtSet
    /// collection. Every node in the list must be an element, because foreach casts each one to
    /// XmlElement. Names are compared ignoring case, and elements with any other name are passed
    /// over.
    /// </summary>
    private void DeserializeLeitbildKatalogAssociations(LeitbildKatalog entity, XmlNodeList xmlNodeList)
    {
        foreach (XmlElement entityElement in xmlNodeList)
        {
            if (string.Compare(entityElement.Name, "FliessGewaesser", true) == 0)
            {
                // The FliessGewaesser wrapper holds a single reference, so only its first child is
                // used. A null result leaves the property as it was.
                var associationItem = DeserializeAssociation<FliessGewaesser>(entityElement.FirstChild);
                if (associationItem != null)
                {
                    entity.FliessGewaesser = associationItem;
                }
            }
            else if (string.Compare(entityElement.Name, "LeitbildArtSet", true) == 0)
            {
                // Each child of the LeitbildArtSet wrapper is one LeitbildArt reference. Children
                // that resolve to null are dropped rather than added.
                foreach (XmlElement associationElement in entityElement.ChildNodes)
                {
                    var item = this.DeserializeAssociation<LeitbildArt>(associationElement);
                    if (item != null)
                    {
                        entity.LeitbildArtSet.Add(item);
                    }
                }

                // The collection is marked loaded after the loop even if the wrapper was empty or
                // every item resolved to null. Callers then treat the set as complete rather than
                // still to be fetched.
                entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
            }
        }
    }

    /// <summary>
    /// Writes the catalog's attributes first, then its association wrappers as child elements. Each
    /// nullable property is emitted only when it has a value, matching the HasAttribute checks on
    /// the reading side.
    /// </summary>
    private void SerializeLeitbildKatalog(XmlDocument xmlDoc, LeitbildKatalog entity)
    {
        var xmlLeitbildKatalogElement = xmlDoc.CreateElement("LeitbildKatalog");
        xmlLeitbildKatalogElement.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
        // Each of the ten optional properties is compared with null on its own, so any subset may
        // appear. For example, a catalog with only FlussKmVon set among them writes
        // IdLeitbildkatalog, FlussKmVon and Timestamp.
        if (entity.IdFischregion != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
        }
        if (entity.IdFischbioregion != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
        }
        if (entity.IdGewaesser != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
        }
        if (entity.Abschnitt != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
        }
        if (entity.FlussKmVon != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
        }
        if (entity.FlussKmBis != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
        }
        if (entity.Beleg != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("Beleg", ConvertToString(entity.Beleg));
        }
        if (entity.Datum != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("Datum", ConvertToString(entity.Datum));
        }
        if (entity.Adaptiert != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
        }
        if (entity.DatumAenderung != null)
        {
            xmlLeitbildKatalogElement.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
        }
        // Timestamp is written unconditionally, matching its unconditional read in
        // DeserializeLeitbildKatalog.
        xmlLeitbildKatalogElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
        // The catalog element is attached to xmlDoc.LastChild before its wrappers are built. The
        // wrappers are appended to the catalog element itself, so they do not depend on which node
        // is last in the document.
        xmlDoc.LastChild.AppendChild(xmlLeitbildKatalogElement);
        // The wrapper name FliessGewaesser is exactly what DeserializeLeitbildKatalogAssociations
        // looks for, and there only the wrapper's first child is read back.
        if (entity.FliessGewaesser != null)
        {
            var xmlAssociationElement = xmlDoc.CreateElement("FliessGewaesser");
            xmlLeitbildKatalogElement.AppendChild(xmlAssociationElement);
            SerializeAssociation(xmlDoc, xmlAssociationElement, entity.FliessGewaesser);
        }
        // Count is read directly, so LeitbildArtSet must not be null. An empty set writes no
        // wrapper. Two items, for instance, give one LeitbildArtSet element and two
        // SerializeAssociation calls sharing it.
        if (entity.LeitbildArtSet.Count > 0)
        {
            var xmlAssociationElement = xmlDoc.CreateElement("LeitbildArtSet");
            xmlLeitbildKatalogElement.AppendChild(xmlAssociationElement);
            foreach (var item in entity.LeitbildArtSet)
            {
                SerializeAssociation(xmlDoc, xmlAssociationElement, item);
            }
        }
    }

    /// <summary>
    /// LeitbildStatusLookup uses a string Code, unlike the Byte-coded lookups, with a required
    /// TextDE and an optional TextEN.
    /// </summary>
    private LeitbildStatusLookup DeserializeLeitbildStatusLookup(XmlElement xmlElement)
    {
        var entity = new LeitbildStatusLookup();

        entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Child nodes are kept for the association pass.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// TextEN is written only when non-null; Code and TextDE are always written, even when null.
    /// </summary>
    private void SerializeLeitbildStatusLookup(XmlDocument xmlDoc, LeitbildStatusLookup entity)
    {
        var xmlLeitbildStatusLookupElement = xmlDoc.CreateElement("LeitbildStatusLookup");
        xmlLeitbildStatusLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlLeitbildStatusLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlLeitbildStatusLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlLeitbildStatusLookupElement);
    }

    /// <summary>
    /// Same string-coded layout as LeitbildStatusLookup.
    /// </summary>
    private LinienfuehrungLookup DeserializeLinienfuehrungLookup(XmlElement xmlElement)
    {
        var entity = new LinienfuehrungLookup();

        entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // An element with children is registered together with this entity for later resolution.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The element is appended under the document's current last child, so call order decides where
    /// it goes.
    /// </summary>
    private void SerializeLinienfuehrungLookup(XmlDocument xmlDoc, LinienfuehrungLookup entity)
    {
        var xmlLinienfuehrungLookupElement = xmlDoc.CreateElement("LinienfuehrungLookup");
        xmlLinienfuehrungLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlLinienfuehrungLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlLinienfuehrungLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlLinienfuehrungLookupElement);
    }

    /// <summary>
    /// Code is a Byte, so the value from ConvertTo must be a boxed Byte for the cast to succeed.
    /// </summary>
    private MengeVorhandenLookup DeserializeMengeVorhandenLookup(XmlElement xmlElement)
    {
        var entity = new MengeVorhandenLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Children are deferred to the association pass.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the Byte Code through ConvertToString, then TextDE, and TextEN only when set.
    /// </summary>
    private void SerializeMengeVorhandenLookup(XmlDocument xmlDoc, MengeVorhandenLookup entity)
    {
        var xmlMengeVorhandenLookupElement = xmlDoc.CreateElement("MengeVorhandenLookup");
        xmlMengeVorhandenLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlMengeVorhandenLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlMengeVorhandenLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlMengeVorhandenLookupElement);
    }

    /// <summary>
    /// MessStelleLookup is string-coded; only TextEN is optional.
    /// </summary>
    private MessStelleLookup DeserializeMessStelleLookup(XmlElement xmlElement)
    {
        var entity = new MessStelleLookup();

        entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Child nodes go to m_associcationList instead of being parsed here.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// An absent TextEN on reading and a null TextEN on writing correspond, so the value
    /// round-trips as missing.
    /// </summary>
    private void SerializeMessStelleLookup(XmlDocument xmlDoc, MessStelleLookup entity)
    {
        var xmlMessStelleLookupElement = xmlDoc.CreateElement("MessStelleLookup");
        xmlMessStelleLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlMessStelleLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlMessStelleLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlMessStelleLookupElement);
    }

    /// <summary>
    /// Byte Code, required TextDE, optional TextEN, the same shape as the other Byte-coded lookups.
    /// </summary>
    private MethodeLookup DeserializeMethodeLookup(XmlElement xmlElement)
    {
        var entity = new MethodeLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Any children are left for the association pass.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The parent is xmlDoc.LastChild at the moment of the call.
    /// </summary>
    private void SerializeMethodeLookup(XmlDocument xmlDoc, MethodeLookup entity)
    {
        var xmlMethodeLookupElement = xmlDoc.CreateElement("MethodeLookup");
        xmlMethodeLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlMethodeLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlMethodeLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlMethodeLookupElement);
    }

    /// <summary>
    /// Reads a Byte Code and TextDE unconditionally, then TextEN only if the attribute exists.
    /// </summary>
    private MorphologieRestwLookup DeserializeMorphologieRestwLookup(XmlElement xmlElement)
    {
        var entity = new MorphologieRestwLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // The entity is registered with its node list only when the element has children.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// TextEN is left out when null; the other two attributes are always present.
    /// </summary>
    private void SerializeMorphologieRestwLookup(XmlDocument xmlDoc, MorphologieRestwLookup entity)
    {
        var xmlMorphologieRestwLookupElement = xmlDoc.CreateElement("MorphologieRestwLookup");
        xmlMorphologieRestwLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlMorphologieRestwLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlMorphologieRestwLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlMorphologieRestwLookupElement);
    }

    /// <summary>
    /// Same Byte-coded lookup layout as MethodeLookup.
    /// </summary>
    private NahrungsgildeLookup DeserializeNahrungsgildeLookup(XmlElement xmlElement)
    {
        var entity = new NahrungsgildeLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Child nodes are deferred rather than read.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Appended under the document's current last child, like every other serializer here.
    /// </summary>
    private void SerializeNahrungsgildeLookup(XmlDocument xmlDoc, NahrungsgildeLookup entity)
    {
        var xmlNahrungsgildeLookupElement = xmlDoc.CreateElement("NahrungsgildeLookup");
        xmlNahrungsgildeLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNahrungsgildeLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNahrungsgildeLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlNahrungsgildeLookupElement);
    }

    /// <summary>
    /// A Byte Code, so a valid value lies between 0 and 255 once ConvertTo has produced it.
    /// </summary>
    private NetzTypLookup DeserializeNetzTypLookup(XmlElement xmlElement)
    {
        var entity = new NetzTypLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Children are stored for the association pass.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Code and TextDE are always written, and TextEN only when it is not null.
    /// </summary>
    private void SerializeNetzTypLookup(XmlDocument xmlDoc, NetzTypLookup entity)
    {
        var xmlNetzTypLookupElement = xmlDoc.CreateElement("NetzTypLookup");
        xmlNetzTypLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNetzTypLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNetzTypLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlNetzTypLookupElement);
    }

    /// <summary>
    /// Another Byte-coded lookup with an optional TextEN.
    /// </summary>
    private OekoRegionLookup DeserializeOekoRegionLookup(XmlElement xmlElement)
    {
        var entity = new OekoRegionLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Child nodes are kept with the entity for later resolution.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The parent is whatever node is last in the document when this runs.
    /// </summary>
    private void SerializeOekoRegionLookup(XmlDocument xmlDoc, OekoRegionLookup entity)
    {
        var xmlOekoRegionLookupElement = xmlDoc.CreateElement("OekoRegionLookup");
        xmlOekoRegionLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlOekoRegionLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlOekoRegionLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlOekoRegionLookupElement);
    }

    /// <summary>
    /// Reads a Byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private PegelFlusspositionLookup DeserializePegelFlusspositionLookup(XmlElement xmlElement)
    {
        var entity = new PegelFlusspositionLookup();

        entity.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // Children are registered for the association pass, not parsed here.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// TextEN is written only when set, so a null value reads back as an absent attribute.
    /// </summary>
    private void SerializePegelFlusspositionLookup(XmlDocument xmlDoc, PegelFlusspositionLookup entity)
    {
        var xmlPegelFlusspositionLookupElement = xmlDoc.CreateElement("PegelFlusspositionLookup");
        xmlPegelFlusspositionLookupElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlPegelFlusspositionLookupElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlPegelFlusspositionLookupElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }
        xmlDoc.LastChild.AppendChild(xmlPegelFlusspositionLookupElement);
    }

    /// <summary>
    /// String-coded like MessStelleLookup. Code and TextDE are read unconditionally, and TextEN
    /// only when the attribute is present.
    /// </summary>
    private PegelTypLookup DeserializePegelTypLookup(XmlElement xmlElement)
    {
        var entity = new PegelTypLookup();

        entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
        entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String));
        }
        // As in the other lookups, child nodes go to m_associcationList together with the entity
        // and are not read here.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }
}
