/*
 * Continues the per-entity XML mapping for more lookup tables and for the Hydrografie and Kontakt
 * records. Each Deserialize method fills a new object from the element's attributes, reading
 * required ones directly and optional ones behind HasAttribute. Any element with child nodes is
 * queued in m_associcationList under that object. Each Serialize method writes required attributes
 * unconditionally and optional ones only when non-null, then appends the element to
 * xmlDoc.LastChild. No Serialize method here writes nested children, so elements these methods
 * produce have none and are not queued when read back.
 */
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5;

/// <summary>
/// Used to Serialize / Deserialize DataPool
/// </summary>
internal partial class XmlDataPoolSerializer
{

    /// <summary>
    /// Code is unboxed as byte, so ConvertTo must return a boxed byte. TextDE is required and
    /// TextEN optional. The plain (string) casts here behave at runtime exactly like (string?)
    /// casts; only the nullable annotation differs.
    /// </summary>
    private FWFunktionLookup DeserializeFWFunktionLookup(XmlElement xmlElement)
    {
        FWFunktionLookup fWFunktionLookup = new FWFunktionLookup();
        fWFunktionLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        fWFunktionLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            fWFunktionLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        // Testing Count > 0 is equivalent to testing Count != 0, because a node count is never
        // negative.
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(fWFunktionLookup, xmlElement.ChildNodes);
        }
        
        return fWFunktionLookup;
    }

    /// <summary>
    /// Writes Code and TextDE always and TextEN only when it is set, so a TextEN that was missing
    /// on read is still missing after writing.
    /// </summary>
    private void SerializeFWFunktionLookup(XmlDocument xmlDoc, FWFunktionLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("FWFunktionLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        // This depends on the container element already being the last child of xmlDoc; otherwise
        // the lookup lands under whatever node is last.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Same three-attribute lookup shape as FWFunktionLookup: a byte Code, a required TextDE and an
    /// optional TextEN.
    /// </summary>
    private GenetEinstufungLookup DeserializeGenetEinstufungLookup(XmlElement xmlElement)
    {
        GenetEinstufungLookup genetEinstufungLookup = new GenetEinstufungLookup();
        genetEinstufungLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        genetEinstufungLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            genetEinstufungLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(genetEinstufungLookup, xmlElement.ChildNodes);
        }
        
        return genetEinstufungLookup;
    }

    /// <summary>
    /// Writes the GenetEinstufungLookup attributes, skipping TextEN when it is null.
    /// </summary>
    private void SerializeGenetEinstufungLookup(XmlDocument xmlDoc, GenetEinstufungLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("GenetEinstufungLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Adds an optional Text_UBA to the basic lookup shape. Each optional property keeps its
    /// default when its attribute is missing.
    /// </summary>
    private GeolTypologieLookup DeserializeGeolTypologieLookup(XmlElement xmlElement)
    {
        GeolTypologieLookup geolTypologieLookup = new GeolTypologieLookup();
        geolTypologieLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        geolTypologieLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            geolTypologieLookup.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            geolTypologieLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(geolTypologieLookup, xmlElement.ChildNodes);
        }
        
        return geolTypologieLookup;
    }

    /// <summary>
    /// Text_UBA and TextEN are each written only when non-null, independently of one another.
    /// </summary>
    private void SerializeGeolTypologieLookup(XmlDocument xmlDoc, GeolTypologieLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("GeolTypologieLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Lookup with a byte Code, a required TextDE and optional Text_UBA and TextEN, read by
    /// attribute name in any order.
    /// </summary>
    private GeschiebefuehrungLookup DeserializeGeschiebefuehrungLookup(XmlElement xmlElement)
    {
        GeschiebefuehrungLookup geschiebefuehrungLookup = new GeschiebefuehrungLookup();
        geschiebefuehrungLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        geschiebefuehrungLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            geschiebefuehrungLookup.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            geschiebefuehrungLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(geschiebefuehrungLookup, xmlElement.ChildNodes);
        }
        
        return geschiebefuehrungLookup;
    }

    /// <summary>
    /// Writes Code and TextDE, plus Text_UBA and TextEN when set, in the same order as the reader.
    /// </summary>
    private void SerializeGeschiebefuehrungLookup(XmlDocument xmlDoc, GeschiebefuehrungLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("GeschiebefuehrungLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Code is a string here rather than a byte, so the cast is a reference conversion and no
    /// unboxing takes place.
    /// </summary>
    private GeschlechtLookup DeserializeGeschlechtLookup(XmlElement xmlElement)
    {
        GeschlechtLookup geschlechtLookup = new GeschlechtLookup();
        geschlechtLookup.Code = (string) ConvertTo(xmlElement.GetAttribute("Code"), typeof (string));
        geschlechtLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            geschlechtLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(geschlechtLookup, xmlElement.ChildNodes);
        }
        
        return geschlechtLookup;
    }

    /// <summary>
    /// Code is written as text through ConvertToString like the numeric codes elsewhere, so the
    /// reader gets it back as the same string.
    /// </summary>
    private void SerializeGeschlechtLookup(XmlDocument xmlDoc, GeschlechtLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("GeschlechtLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Follows the Code, TextDE, Text_UBA, TextEN pattern with a byte Code.
    /// </summary>
    private GewCharakterLookup DeserializeGewCharakterLookup(XmlElement xmlElement)
    {
        GewCharakterLookup gewCharakterLookup = new GewCharakterLookup();
        gewCharakterLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        gewCharakterLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("Text_UBA"))
        {
            gewCharakterLookup.Text_UBA = (string) ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (string));
        }
        if (xmlElement.HasAttribute("TextEN"))
        {
            gewCharakterLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(gewCharakterLookup, xmlElement.ChildNodes);
        }
        
        return gewCharakterLookup;
    }

    /// <summary>
    /// Writes the GewCharakterLookup attributes and omits the two optional texts when null.
    /// </summary>
    private void SerializeGewCharakterLookup(XmlDocument xmlDoc, GewCharakterLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("GewCharakterLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.Text_UBA != null)
        {
            xmlElement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
        }
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup with a byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private HabitattypLookup DeserializeHabitattypLookup(XmlElement xmlElement)
    {
        HabitattypLookup habitattypLookup = new HabitattypLookup();
        habitattypLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        habitattypLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            habitattypLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(habitattypLookup, xmlElement.ChildNodes);
        }
        
        return habitattypLookup;
    }

    /// <summary>
    /// Writes the HabitattypLookup attributes; TextEN appears only when set.
    /// </summary>
    private void SerializeHabitattypLookup(XmlDocument xmlDoc, HabitattypLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("HabitattypLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup shape; only TextEN is optional.
    /// </summary>
    private HaeufigkeitLookup DeserializeHaeufigkeitLookup(XmlElement xmlElement)
    {
        HaeufigkeitLookup haeufigkeitLookup = new HaeufigkeitLookup();
        haeufigkeitLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        haeufigkeitLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            haeufigkeitLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(haeufigkeitLookup, xmlElement.ChildNodes);
        }
        
        return haeufigkeitLookup;
    }

    /// <summary>
    /// Writes the HaeufigkeitLookup attributes, dropping TextEN when it is null.
    /// </summary>
    private void SerializeHaeufigkeitLookup(XmlDocument xmlDoc, HaeufigkeitLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("HaeufigkeitLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup shape with a byte Code. This table's codes are byte-typed, as FischArt's
    /// IdHistGefaehrdung is read.
    /// </summary>
    private HistGefaehrdungLookup DeserializeHistGefaehrdungLookup(XmlElement xmlElement)
    {
        HistGefaehrdungLookup histGefaehrdungLookup = new HistGefaehrdungLookup();
        histGefaehrdungLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        histGefaehrdungLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            histGefaehrdungLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(histGefaehrdungLookup, xmlElement.ChildNodes);
        }
        
        return histGefaehrdungLookup;
    }

    /// <summary>
    /// Writes the HistGefaehrdungLookup attributes, dropping TextEN when it is null.
    /// </summary>
    private void SerializeHistGefaehrdungLookup(XmlDocument xmlDoc, HistGefaehrdungLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("HistGefaehrdungLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// IdHydrografie, IdStrecke and Timestamp are required; the six Pegel attributes are optional.
    /// Each optional value is unboxed to its exact type first (int, string, float, byte or
    /// DateTime), so ConvertTo must return precisely that boxed type for the matching typeof
    /// argument.
    /// </summary>
    private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
    {
        Hydrografie hydrografie = new Hydrografie();
        hydrografie.IdHydrografie = (int) ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof (int));
        hydrografie.IdStrecke = (int) ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof (int));
        if (xmlElement.HasAttribute("PegelNr"))
        {
            // The value is unboxed as int and then assigned to the property; unboxing a boxed long
            // or short here would throw InvalidCastException.
            hydrografie.PegelNr = (int) ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof (int));
        }
        if (xmlElement.HasAttribute("IdPegelTyp"))
        {
            hydrografie.IdPegelTyp = (string) ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof (string));
        }
        if (xmlElement.HasAttribute("PegelAbstandStrecke"))
        {
            hydrografie.PegelAbstandStrecke = (float) ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof (float));
        }
        if (xmlElement.HasAttribute("IdPegelFlussposition"))
        {
            hydrografie.IdPegelFlussposition = (byte) ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof (byte));
        }
        if (xmlElement.HasAttribute("Pegelname"))
        {
            hydrografie.Pegelname = (string) ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof (string));
        }
        if (xmlElement.HasAttribute("PegelBis"))
        {
            // PegelBis must come back from ConvertTo as a boxed System.DateTime. Its text layout
            // is whatever ConvertTo and ConvertToString agree on, so changing one requires
            // changing the other.
            hydrografie.PegelBis = (System.DateTime) ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof (System.DateTime));
        }
        hydrografie.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(hydrografie, xmlElement.ChildNodes);
        }
        
        return hydrografie;
    }

    /// <summary>
    /// Mirrors DeserializeHydrografie attribute for attribute. Each optional Pegel value is skipped
    /// when null, which reproduces the missing attribute on the next read.
    /// </summary>
    private void SerializeHydrografie(XmlDocument xmlDoc, Hydrografie entity) 
    {
        var xmlElement = xmlDoc.CreateElement("Hydrografie");
        xmlElement.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
        xmlElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
        if (entity.PegelNr != null)
        {
            xmlElement.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
        }
        if (entity.IdPegelTyp != null)
        {
            xmlElement.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
        }
        if (entity.PegelAbstandStrecke != null)
        {
            xmlElement.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
        }
        if (entity.IdPegelFlussposition != null)
        {
            xmlElement.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
        }
        if (entity.Pegelname != null)
        {
            xmlElement.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
        }
        if (entity.PegelBis != null)
        {
            xmlElement.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
        }
        // Timestamp is written unconditionally because the reader converts it without a
        // HasAttribute check.
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup with a byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private KandidatLookup DeserializeKandidatLookup(XmlElement xmlElement)
    {
        KandidatLookup kandidatLookup = new KandidatLookup();
        kandidatLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        kandidatLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            kandidatLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(kandidatLookup, xmlElement.ChildNodes);
        }
        
        return kandidatLookup;
    }

    /// <summary>
    /// Writes the KandidatLookup attributes; TextEN appears only when set.
    /// </summary>
    private void SerializeKandidatLookup(XmlDocument xmlDoc, KandidatLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("KandidatLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup shape with a byte Code; TextEN is the only optional attribute.
    /// </summary>
    private KathodePositionLookup DeserializeKathodePositionLookup(XmlElement xmlElement)
    {
        KathodePositionLookup kathodePositionLookup = new KathodePositionLookup();
        kathodePositionLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        kathodePositionLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            kathodePositionLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(kathodePositionLookup, xmlElement.ChildNodes);
        }
        
        return kathodePositionLookup;
    }

    /// <summary>
    /// Writes the KathodePositionLookup attributes, skipping TextEN when it is null.
    /// </summary>
    private void SerializeKathodePositionLookup(XmlDocument xmlDoc, KathodePositionLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("KathodePositionLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup with a byte Code, a required TextDE and an optional TextEN.
    /// </summary>
    private KlaeranlageLookup DeserializeKlaeranlageLookup(XmlElement xmlElement)
    {
        KlaeranlageLookup klaeranlageLookup = new KlaeranlageLookup();
        klaeranlageLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        klaeranlageLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            klaeranlageLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(klaeranlageLookup, xmlElement.ChildNodes);
        }
        
        return klaeranlageLookup;
    }

    /// <summary>
    /// Writes the KlaeranlageLookup attributes, omitting TextEN when it is null.
    /// </summary>
    private void SerializeKlaeranlageLookup(XmlDocument xmlDoc, KlaeranlageLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("KlaeranlageLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Basic lookup shape; the reader and writer below agree on the attribute names Code, TextDE
    /// and TextEN.
    /// </summary>
    private KoederLookup DeserializeKoederLookup(XmlElement xmlElement)
    {
        KoederLookup koederLookup = new KoederLookup();
        koederLookup.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (byte));
        koederLookup.TextDE = (string) ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (string));
        if (xmlElement.HasAttribute("TextEN"))
        {
            koederLookup.TextEN = (string) ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (string));
        }
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(koederLookup, xmlElement.ChildNodes);
        }
        
        return koederLookup;
    }

    /// <summary>
    /// Writes the KoederLookup attributes, dropping TextEN when it is null.
    /// </summary>
    private void SerializeKoederLookup(XmlDocument xmlDoc, KoederLookup entity) 
    {
        var xmlElement = xmlDoc.CreateElement("KoederLookup");
        xmlElement.SetAttribute("Code", ConvertToString(entity.Code));
        xmlElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
        if (entity.TextEN != null)
        {
            xmlElement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
        }

        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
    /// <summary>
    /// Only IdKontakt, the five Ist* flags and Timestamp are required. UniqueID and all the name,
    /// address and contact-detail attributes are optional and leave their properties untouched when
    /// missing.
    /// </summary>
    private Kontakt DeserializeKontakt(XmlElement xmlElement)
    {
        Kontakt kontakt = new Kontakt();
        kontakt.IdKontakt = (int) ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof (int));
        if (xmlElement.HasAttribute("UniqueID"))
        {
            // UniqueID is unboxed as System.Guid, so ConvertTo must return a boxed Guid when given
            // typeof(System.Guid).
            kontakt.UniqueID = (System.Guid) ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof (System.Guid));
        }
        if (xmlElement.HasAttribute("Institution"))
        {
            kontakt.Institution = (string) ConvertTo(xmlElement.GetAttribute("Institution"), typeof (string));
        }
        if (xmlElement.HasAttribute("Anrede"))
        {
            kontakt.Anrede = (string) ConvertTo(xmlElement.GetAttribute("Anrede"), typeof (string));
        }
        if (xmlElement.HasAttribute("Titel"))
        {
            kontakt.Titel = (string) ConvertTo(xmlElement.GetAttribute("Titel"), typeof (string));
        }
        if (xmlElement.HasAttribute("Vorname"))
        {
            kontakt.Vorname = (string) ConvertTo(xmlElement.GetAttribute("Vorname"), typeof (string));
        }
        if (xmlElement.HasAttribute("Nachname"))
        {
            kontakt.Nachname = (string) ConvertTo(xmlElement.GetAttribute("Nachname"), typeof (string));
        }
        if (xmlElement.HasAttribute("IdStaat"))
        {
            kontakt.IdStaat = (string) ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof (string));
        }
        if (xmlElement.HasAttribute("PLZ"))
        {
            kontakt.PLZ = (string) ConvertTo(xmlElement.GetAttribute("PLZ"), typeof (string));
        }
        if (xmlElement.HasAttribute("Ort"))
        {
            kontakt.Ort = (string) ConvertTo(xmlElement.GetAttribute("Ort"), typeof (string));
        }
        if (xmlElement.HasAttribute("Strasse"))
        {
            kontakt.Strasse = (string) ConvertTo(xmlElement.GetAttribute("Strasse"), typeof (string));
        }
        if (xmlElement.HasAttribute("Email1"))
        {
            kontakt.Email1 = (string) ConvertTo(xmlElement.GetAttribute("Email1"), typeof (string));
        }
        if (xmlElement.HasAttribute("Email2"))
        {
            kontakt.Email2 = (string) ConvertTo(xmlElement.GetAttribute("Email2"), typeof (string));
        }
        if (xmlElement.HasAttribute("Mobil"))
        {
            kontakt.Mobil = (string) ConvertTo(xmlElement.GetAttribute("Mobil"), typeof (string));
        }
        if (xmlElement.HasAttribute("Tel1"))
        {
            kontakt.Tel1 = (string) ConvertTo(xmlElement.GetAttribute("Tel1"), typeof (string));
        }
        if (xmlElement.HasAttribute("Tel2"))
        {
            kontakt.Tel2 = (string) ConvertTo(xmlElement.GetAttribute("Tel2"), typeof (string));
        }
        if (xmlElement.HasAttribute("Fax"))
        {
            kontakt.Fax = (string) ConvertTo(xmlElement.GetAttribute("Fax"), typeof (string));
        }
        // The five flags are read without a HasAttribute guard, so each must be present in a form
        // ConvertTo turns into a boxed bool; any other boxed type makes the cast throw.
        kontakt.IstFBerechtigter = (bool) ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof (bool));
        kontakt.IstFAusuebungsBer = (bool) ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof (bool));
        kontakt.IstUrheber = (bool) ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof (bool));
        kontakt.IstAuftraggeber = (bool) ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof (bool));
        kontakt.IstProjektBearbeiter = (bool) ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof (bool));
        kontakt.Timestamp = (byte[]) ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (byte[]));
        
        if (xmlElement.ChildNodes.Count > 0)
        {
            m_associcationList.Add(kontakt, xmlElement.ChildNodes);
        }
        
        return kontakt;
    }

    /// <summary>
    /// Writes IdKontakt, the five flags and Timestamp unconditionally and each optional text field
    /// only when non-null. This keeps the attribute set matched to what DeserializeKontakt requires
    /// and accepts.
    /// </summary>
    private void SerializeKontakt(XmlDocument xmlDoc, Kontakt entity) 
    {
        var xmlElement = xmlDoc.CreateElement("Kontakt");
        xmlElement.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
        if (entity.UniqueID != null)
        {
            xmlElement.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
        }
        if (entity.Institution != null)
        {
            xmlElement.SetAttribute("Institution", ConvertToString(entity.Institution));
        }
        if (entity.Anrede != null)
        {
            xmlElement.SetAttribute("Anrede", ConvertToString(entity.Anrede));
        }
        if (entity.Titel != null)
        {
            xmlElement.SetAttribute("Titel", ConvertToString(entity.Titel));
        }
        if (entity.Vorname != null)
        {
            xmlElement.SetAttribute("Vorname", ConvertToString(entity.Vorname));
        }
        if (entity.Nachname != null)
        {
            xmlElement.SetAttribute("Nachname", ConvertToString(entity.Nachname));
        }
        if (entity.IdStaat != null)
        {
            xmlElement.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
        }
        if (entity.PLZ != null)
        {
            xmlElement.SetAttribute("PLZ", ConvertToString(entity.PLZ));
        }
        if (entity.Ort != null)
        {
            xmlElement.SetAttribute("Ort", ConvertToString(entity.Ort));
        }
        if (entity.Strasse != null)
        {
            xmlElement.SetAttribute("Strasse", ConvertToString(entity.Strasse));
        }
        if (entity.Email1 != null)
        {
            xmlElement.SetAttribute("Email1", ConvertToString(entity.Email1));
        }
        if (entity.Email2 != null)
        {
            xmlElement.SetAttribute("Email2", ConvertToString(entity.Email2));
        }
        if (entity.Mobil != null)
        {
            xmlElement.SetAttribute("Mobil", ConvertToString(entity.Mobil));
        }
        if (entity.Tel1 != null)
        {
            xmlElement.SetAttribute("Tel1", ConvertToString(entity.Tel1));
        }
        if (entity.Tel2 != null)
        {
            xmlElement.SetAttribute("Tel2", ConvertToString(entity.Tel2));
        }
        if (entity.Fax != null)
        {
            xmlElement.SetAttribute("Fax", ConvertToString(entity.Fax));
        }
        // The flags are written even when false, because the reader converts each of them
        // unconditionally.
        xmlElement.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
        xmlElement.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
        xmlElement.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
        xmlElement.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
        xmlElement.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
        xmlElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

        // Appends the finished Kontakt element to the current last top-level node of the document,
        // like every other Serialize method in this class.
        xmlDoc.LastChild.AppendChild(xmlElement);
    }
    
}
