/*
 * Converts a set of lookup entities, plus the Hydrografie and Kontakt records, between objects and
 * XML elements, with one Deserialize and one Serialize method per type. Each reader takes required
 * attributes without a check and optional ones only when HasAttribute finds them. If the element
 * has child nodes, the reader stores the entity with those nodes in the shared m_associcationList
 * for a later pass, rather than reading them here. Each writer builds an element named after the
 * type, always writes the required attributes, writes optional ones only when set, and appends the
 * element to the document's last child. All value conversion goes through the class's ConvertTo
 * and ConvertToString helpers.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3;

internal partial class XmlDataPoolSerializer
{

    #region FWFunktionLookup

    /// <summary>
    /// Rebuilds a FWFunktionLookup from its element. Code and TextDE are always read, and TextEN
    /// only when the attribute exists, so an absent TextEN keeps whatever value the entity had when
    /// constructed. The (byte) cast unboxes the object that ConvertTo returns. It throws if
    /// ConvertTo hands back null or a boxed value of another type.
    /// </summary>
    private FWFunktionLookup DeserializeFWFunktionLookup(XmlElement xmlElement)
    {
        var entity = new FWFunktionLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        // HasAttribute is needed because GetAttribute alone cannot tell a missing attribute from
        // one that is present but empty. The check keeps "not given" apart from "given".
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        // An element with children carries nested data that this method does not parse. The entity
        // and its ChildNodes list are queued in m_associcationList for a later pass. A leaf
        // element is never added.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes one FWFunktionLookup as an element of the same name. TextEN is left out when null,
    /// and that absence is what the reader's HasAttribute check turns back into an unset TextEN.
    /// </summary>
    private void SerializeFWFunktionLookup(XmlDocument xmlDoc, FWFunktionLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("FWFunktionLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        // The element goes under xmlDoc.LastChild, so the caller must add the container element
        // first and must not add other nodes after it. On an empty document LastChild is null and
        // this line throws NullReferenceException. Elements appear in the order the serializers
        // are called.
        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region GenetEinstufungLookup

    /// <summary>
    /// Uses the same layout as the FWFunktionLookup reader: a byte Code, a required TextDE and an
    /// optional TextEN. Only the element and entity type differ, so a change to attribute handling
    /// here usually has to be repeated in each sibling reader.
    /// </summary>
    private GenetEinstufungLookup DeserializeGenetEinstufungLookup(XmlElement xmlElement)
    {
        var entity = new GenetEinstufungLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        // Example: an element with Code="2" and TextDE set but no child nodes gives Code 2 and no
        // m_associcationList entry. The same element with one child node is queued with that
        // one-node list.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The attribute names written here must match the ones DeserializeGenetEinstufungLookup reads.
    /// If TextEN is renamed on only one side, the value is lost on a round trip without any error,
    /// because the reader skips an absent optional attribute.
    /// </summary>
    private void SerializeGenetEinstufungLookup(XmlDocument xmlDoc, GenetEinstufungLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("GenetEinstufungLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region GeolTypologieLookup

    /// <summary>
    /// Adds the optional Text_UBA attribute to the common lookup layout. Text_UBA and TextEN are
    /// tested separately, so either, both or neither may be present.
    /// </summary>
    private GeolTypologieLookup DeserializeGeolTypologieLookup(XmlElement xmlElement)
    {
        var entity = new GeolTypologieLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes Code and TextDE always, and Text_UBA and TextEN each only when not null. This matches
    /// the two independent HasAttribute checks in DeserializeGeolTypologieLookup.
    /// </summary>
    private void SerializeGeolTypologieLookup(XmlDocument xmlDoc, GeolTypologieLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("GeolTypologieLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        // Text_UBA is written before TextEN. That order means nothing to the reader, which looks
        // up each attribute by name.
        if (entity.Text_UBA != null)
        {
            xmlNode.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region GeschiebefuehrungLookup

    /// <summary>
    /// Has the same attribute set as GeolTypologieLookup: a byte Code, a required TextDE and the
    /// optional Text_UBA and TextEN.
    /// </summary>
    private GeschiebefuehrungLookup DeserializeGeschiebefuehrungLookup(XmlElement xmlElement)
    {
        var entity = new GeschiebefuehrungLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        // Child nodes are queued rather than read here, so a GeschiebefuehrungLookup element with
        // nested content only gets its associations once m_associcationList is processed.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// A null Text_UBA with a set TextEN produces an element with three attributes: Code, TextDE
    /// and TextEN.
    /// </summary>
    private void SerializeGeschiebefuehrungLookup(XmlDocument xmlDoc, GeschiebefuehrungLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("GeschiebefuehrungLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlNode.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region GeschlechtLookup

    /// <summary>
    /// Unlike the other lookups here, Code is read as a string rather than a byte. It is therefore
    /// not held to the byte range 0 to 255 and is kept as text. The rest follows the common lookup
    /// pattern.
    /// </summary>
    private GeschlechtLookup DeserializeGeschlechtLookup(XmlElement xmlElement)
    {
        var entity = new GeschlechtLookup
        {
            Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Code is a string in this type, yet it is written without a null check, just like TextDE.
    /// Only TextEN is guarded.
    /// </summary>
    private void SerializeGeschlechtLookup(XmlDocument xmlDoc, GeschlechtLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("GeschlechtLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region GewCharakterLookup

    /// <summary>
    /// Has the same attribute set as GeolTypologieLookup: a byte Code, a required TextDE and the
    /// optional Text_UBA and TextEN.
    /// </summary>
    private GewCharakterLookup DeserializeGewCharakterLookup(XmlElement xmlElement)
    {
        var entity = new GewCharakterLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        // Queues the entity with its child nodes, as every reader here does, so associations for
        // this type are resolved in the later pass.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Leaves out each of the two optional texts on its own when it is null. This matches
    /// DeserializeGewCharakterLookup.
    /// </summary>
    private void SerializeGewCharakterLookup(XmlDocument xmlDoc, GewCharakterLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("GewCharakterLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlNode.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region HabitattypLookup

    /// <summary>
    /// Follows the basic lookup layout of byte Code, TextDE and optional TextEN. A Code outside 0
    /// to 255 cannot be held by the byte property, and the (byte) unboxing throws unless ConvertTo
    /// returns a byte.
    /// </summary>
    private HabitattypLookup DeserializeHabitattypLookup(XmlElement xmlElement)
    {
        var entity = new HabitattypLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// The written Code is whatever ConvertToString makes of a byte. The reader parses it back with
    /// ConvertTo(..., typeof(byte)), so the two helpers must agree on the format.
    /// </summary>
    private void SerializeHabitattypLookup(XmlDocument xmlDoc, HabitattypLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("HabitattypLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region HaeufigkeitLookup

    /// <summary>
    /// Reads a HaeufigkeitLookup element in the basic lookup layout. Example: Code="5" with TextDE
    /// and TextEN both present gives Code 5 with both texts set.
    /// </summary>
    private HaeufigkeitLookup DeserializeHaeufigkeitLookup(XmlElement xmlElement)
    {
        var entity = new HaeufigkeitLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the reverse of DeserializeHaeufigkeitLookup. A null TextEN yields an element with
    /// only Code and TextDE.
    /// </summary>
    private void SerializeHaeufigkeitLookup(XmlDocument xmlDoc, HaeufigkeitLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("HaeufigkeitLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region HistGefaehrdungLookup

    /// <summary>
    /// Reads a HistGefaehrdungLookup in the basic lookup layout. Code and TextDE have no existence
    /// check, so an element without them reaches ConvertTo without a guard.
    /// </summary>
    private HistGefaehrdungLookup DeserializeHistGefaehrdungLookup(XmlElement xmlElement)
    {
        var entity = new HistGefaehrdungLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Appends under the same container as every other serializer in this class, so this type's
    /// elements sit mixed with the others in call order.
    /// </summary>
    private void SerializeHistGefaehrdungLookup(XmlDocument xmlDoc, HistGefaehrdungLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("HistGefaehrdungLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region Hydrografie

    /// <summary>
    /// Reads a Hydrografie record. IdHydrografie, IdStrecke and Timestamp are required, and the six
    /// gauge attributes from PegelNr to PegelBis are optional. The optional numbers and the date
    /// are cast to nullable types while ConvertTo is asked for the non-nullable type. Unboxing a
    /// boxed int into int? is allowed, so a present attribute yields a value and an absent one
    /// leaves the property as constructed.
    /// </summary>
    private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
    {
        var entity = new Hydrografie
        {
            IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int)),
            IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int)),
        };
        if (xmlElement.HasAttribute("PegelNr"))
        {
            // Example: PegelNr="17" sets PegelNr to 17. Without the attribute the branch is
            // skipped and PegelNr keeps its initial value, which the writer then leaves out if it
            // has no value.
            entity.PegelNr = (int?)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
        }
        if (xmlElement.HasAttribute("IdPegelTyp"))
        {
            entity.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
        }
        if (xmlElement.HasAttribute("PegelAbstandStrecke"))
        {
            entity.PegelAbstandStrecke = (float?)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
        }
        if (xmlElement.HasAttribute("IdPegelFlussposition"))
        {
            // IdPegelFlussposition is a nullable byte. A present value must unbox as a byte, the
            // same as the lookup Code fields.
            entity.IdPegelFlussposition = (byte?)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
        }
        if (xmlElement.HasAttribute("Pegelname"))
        {
            entity.Pegelname = (string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
        }
        if (xmlElement.HasAttribute("PegelBis"))
        {
            entity.PegelBis = (DateTime?)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
        }
        // Timestamp is read with no HasAttribute check, so the reader expects it on every
        // Hydrografie element. It comes back as a byte array whose text form is whatever ConvertTo
        // and ConvertToString agree on.
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        // Follows the same child-node handling as the lookup readers, so a Hydrografie with nested
        // elements is queued for the later pass.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Mirrors DeserializeHydrografie. Nullable value-type members are tested with HasValue and
    /// reference members with != null, and only members that are set become attributes.
    /// </summary>
    private void SerializeHydrografie(XmlDocument xmlDoc, Hydrografie entity)
    {
        var xmlNode = xmlDoc.CreateElement("Hydrografie");
        xmlNode.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
        xmlNode.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        if (entity.PegelNr.HasValue)
        {
            // PegelNr is passed as int?. Because HasValue is true here, it boxes to a plain int,
            // so ConvertToString gets the same type the reader asks ConvertTo for.
            xmlNode.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
        }
        if (entity.IdPegelTyp != null)
        {
            xmlNode.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
        }
        if (entity.PegelAbstandStrecke.HasValue)
        {
            xmlNode.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
        }
        if (entity.IdPegelFlussposition.HasValue)
        {
            xmlNode.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
        }
        if (entity.Pegelname != null)
        {
            xmlNode.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
        }
        if (entity.PegelBis.HasValue)
        {
            xmlNode.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
        }
        // Timestamp is written without a check, matching the reader, which reads it without a
        // check.
        xmlNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region KandidatLookup

    /// <summary>
    /// Reads a KandidatLookup in the basic lookup layout. Only TextEN is optional.
    /// </summary>
    private KandidatLookup DeserializeKandidatLookup(XmlElement xmlElement)
    {
        var entity = new KandidatLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the reverse of DeserializeKandidatLookup. A missing container element causes the
    /// append to fail in the same way as in every other serializer here.
    /// </summary>
    private void SerializeKandidatLookup(XmlDocument xmlDoc, KandidatLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("KandidatLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region KathodePositionLookup

    /// <summary>
    /// Reads a KathodePositionLookup in the basic lookup layout, including the byte unboxing of
    /// Code and the queuing of child nodes.
    /// </summary>
    private KathodePositionLookup DeserializeKathodePositionLookup(XmlElement xmlElement)
    {
        var entity = new KathodePositionLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Produces an element that DeserializeKathodePositionLookup reads back to the same Code and
    /// texts, provided ConvertTo and ConvertToString round-trip their values.
    /// </summary>
    private void SerializeKathodePositionLookup(XmlDocument xmlDoc, KathodePositionLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("KathodePositionLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region KlaeranlageLookup

    /// <summary>
    /// Reads a KlaeranlageLookup in the basic lookup layout. Example: Code="0" with TextDE and no
    /// TextEN gives Code 0 with TextEN unset.
    /// </summary>
    private KlaeranlageLookup DeserializeKlaeranlageLookup(XmlElement xmlElement)
    {
        var entity = new KlaeranlageLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Omits TextEN when it is null, so that case round-trips through DeserializeKlaeranlageLookup.
    /// </summary>
    private void SerializeKlaeranlageLookup(XmlDocument xmlDoc, KlaeranlageLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("KlaeranlageLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region KoederLookup

    /// <summary>
    /// Reads a KoederLookup in the basic lookup layout of byte Code, TextDE and optional TextEN.
    /// </summary>
    private KoederLookup DeserializeKoederLookup(XmlElement xmlElement)
    {
        var entity = new KoederLookup
        {
            Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte)),
            TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string)),
        };
        if (xmlElement.HasAttribute("TextEN"))
        {
            entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
        }

        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the reverse of DeserializeKoederLookup.
    /// </summary>
    private void SerializeKoederLookup(XmlDocument xmlDoc, KoederLookup entity)
    {
        var xmlNode = xmlDoc.CreateElement("KoederLookup");
        xmlNode.SetAttribute("Code", ConvertToString(entity.Code));
        xmlNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
    #region Kontakt

    /// <summary>
    /// Reads a Kontakt. IdKontakt, the five Ist flags and Timestamp are required. UniqueID and the
    /// fifteen name, address and contact strings are optional, each guarded by HasAttribute.
    /// </summary>
    private Kontakt DeserializeKontakt(XmlElement xmlElement)
    {
        var entity = new Kontakt
        {
            IdKontakt = (int)ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int)),
        };
        if (xmlElement.HasAttribute("UniqueID"))
        {
            // UniqueID is requested as Guid and cast to Guid?, so a present attribute must unbox
            // as a Guid.
            entity.UniqueID = (Guid?)ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(Guid));
        }
        if (xmlElement.HasAttribute("Institution"))
        {
            entity.Institution = (string)ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
        }
        if (xmlElement.HasAttribute("Anrede"))
        {
            entity.Anrede = (string)ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
        }
        if (xmlElement.HasAttribute("Titel"))
        {
            entity.Titel = (string)ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
        }
        if (xmlElement.HasAttribute("Vorname"))
        {
            entity.Vorname = (string)ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
        }
        if (xmlElement.HasAttribute("Nachname"))
        {
            entity.Nachname = (string)ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
        }
        if (xmlElement.HasAttribute("IdStaat"))
        {
            entity.IdStaat = (string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
        }
        if (xmlElement.HasAttribute("PLZ"))
        {
            entity.PLZ = (string)ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
        }
        if (xmlElement.HasAttribute("Ort"))
        {
            entity.Ort = (string)ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
        }
        if (xmlElement.HasAttribute("Strasse"))
        {
            entity.Strasse = (string)ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
        }
        if (xmlElement.HasAttribute("Email1"))
        {
            entity.Email1 = (string)ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
        }
        if (xmlElement.HasAttribute("Email2"))
        {
            entity.Email2 = (string)ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
        }
        if (xmlElement.HasAttribute("Mobil"))
        {
            entity.Mobil = (string)ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
        }
        if (xmlElement.HasAttribute("Tel1"))
        {
            entity.Tel1 = (string)ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
        }
        if (xmlElement.HasAttribute("Tel2"))
        {
            entity.Tel2 = (string)ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
        }
        if (xmlElement.HasAttribute("Fax"))
        {
            entity.Fax = (string)ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
        }
        // The five flags have no HasAttribute guard and are unboxed with (bool). That throws if
        // ConvertTo returns null or a non-bool, so each Kontakt element must carry all five flags.
        entity.IstFBerechtigter = (bool)ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));
        entity.IstFAusuebungsBer = (bool)ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));
        entity.IstUrheber = (bool)ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));
        entity.IstAuftraggeber = (bool)ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));
        entity.IstProjektBearbeiter = (bool)ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));
        // Timestamp is required here too, as in Hydrografie, and is read as a byte array.
        entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

        // A Kontakt with child nodes is queued with them, so anything nested under it is handled
        // only in the later association pass.
        if (xmlElement.ChildNodes.Count != 0)
        {
            m_associcationList.Add(entity, xmlElement.ChildNodes);
        }

        return entity;
    }

    /// <summary>
    /// Writes the reverse of DeserializeKontakt. UniqueID is tested with HasValue and each optional
    /// string with != null, and only present values become attributes.
    /// </summary>
    private void SerializeKontakt(XmlDocument xmlDoc, Kontakt entity)
    {
        var xmlNode = xmlDoc.CreateElement("Kontakt");
        xmlNode.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
        if (entity.UniqueID.HasValue)
        {
            xmlNode.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
        }
        if (entity.Institution != null)
        {
            xmlNode.SetAttribute("Institution", ConvertToString(entity.Institution));
        }
        if (entity.Anrede != null)
        {
            xmlNode.SetAttribute("Anrede", ConvertToString(entity.Anrede));
        }
        if (entity.Titel != null)
        {
            xmlNode.SetAttribute("Titel", ConvertToString(entity.Titel));
        }
        if (entity.Vorname != null)
        {
            xmlNode.SetAttribute("Vorname", ConvertToString(entity.Vorname));
        }
        if (entity.Nachname != null)
        {
            xmlNode.SetAttribute("Nachname", ConvertToString(entity.Nachname));
        }
        if (entity.IdStaat != null)
        {
            xmlNode.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
        }
        if (entity.PLZ != null)
        {
            xmlNode.SetAttribute("PLZ", ConvertToString(entity.PLZ));
        }
        if (entity.Ort != null)
        {
            xmlNode.SetAttribute("Ort", ConvertToString(entity.Ort));
        }
        if (entity.Strasse != null)
        {
            xmlNode.SetAttribute("Strasse", ConvertToString(entity.Strasse));
        }
        if (entity.Email1 != null)
        {
            xmlNode.SetAttribute("Email1", ConvertToString(entity.Email1));
        }
        if (entity.Email2 != null)
        {
            xmlNode.SetAttribute("Email2", ConvertToString(entity.Email2));
        }
        if (entity.Mobil != null)
        {
            xmlNode.SetAttribute("Mobil", ConvertToString(entity.Mobil));
        }
        if (entity.Tel1 != null)
        {
            xmlNode.SetAttribute("Tel1", ConvertToString(entity.Tel1));
        }
        if (entity.Tel2 != null)
        {
            xmlNode.SetAttribute("Tel2", ConvertToString(entity.Tel2));
        }
        if (entity.Fax != null)
        {
            xmlNode.SetAttribute("Fax", ConvertToString(entity.Fax));
        }
        // The flags are plain bool members and are always written, including false values. The
        // reader needs this because it reads every flag without a check.
        xmlNode.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
        xmlNode.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
        xmlNode.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
        xmlNode.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
        xmlNode.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
        // Timestamp is written without a check to match the reader, which reads it without a
        // check.
        xmlNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        // Appends the Kontakt element to the document's last child, with the same ordering
        // requirement as every serializer here.
        xmlDoc.LastChild.AppendChild(xmlNode);
    }
    

    #endregion
}
