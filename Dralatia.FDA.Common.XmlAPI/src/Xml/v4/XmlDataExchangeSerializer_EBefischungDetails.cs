/*
 * Reads an EBefischungDetails entity from an XML element, where only IdBefischung and Timestamp
 * are read unconditionally and every other field is optional. Each optional attribute is converted
 * and assigned only when present, so missing attributes leave properties at their initial values.
 * The parsed entity is attached to the provider and returned. The blob reader parameter is not
 * used by any field read here.
 */
using System;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataExchangeSerializer
    {


        private EBefischungDetails DeserializeEBefischungDetails (XmlElement xmlElement, IBlobReader blobReader)
        {
            var entity = new EBefischungDetails();

            // IdBefischung is read without a presence check; for a missing attribute, GetAttribute
            // supplies an empty string to ConvertTo.
            entity.IdBefischung = (int)ConvertTo(xmlElement.GetAttribute("IdBefischung"), typeof(int));

            // IdBeprobungsart is read as a string rather than a number, unlike the other Id fields
            // here.
            if (xmlElement.HasAttribute("IdBeprobungsart"))
            {
                entity.IdBeprobungsart = (string)ConvertTo(xmlElement.GetAttribute("IdBeprobungsart"), typeof(string));

            }
            // Anodenrechen and Anodenring are parsed as bool only when present. An absent flag
            // keeps its initial value instead of being assigned false here.
            if (xmlElement.HasAttribute("Anodenrechen"))
            {
                entity.Anodenrechen = (bool)ConvertTo(xmlElement.GetAttribute("Anodenrechen"), typeof(bool));

            }
            if (xmlElement.HasAttribute("Anodenring"))
            {
                entity.Anodenring = (bool)ConvertTo(xmlElement.GetAttribute("Anodenring"), typeof(bool));

            }
            // AnzahlPole and IdStromart are parsed as byte, which limits them to 0 through 255.
            if (xmlElement.HasAttribute("AnzahlPole"))
            {
                entity.AnzahlPole = (byte)ConvertTo(xmlElement.GetAttribute("AnzahlPole"), typeof(byte));

            }
            if (xmlElement.HasAttribute("IdStromart"))
            {
                entity.IdStromart = (byte)ConvertTo(xmlElement.GetAttribute("IdStromart"), typeof(byte));

            }
            if (xmlElement.HasAttribute("Zeitpunkt"))
            {
                // Zeitpunkt is converted with typeof(DateTime), the same path Besatzdaten and Bild
                // use for their Datum fields.
                entity.Zeitpunkt = (DateTime)ConvertTo(xmlElement.GetAttribute("Zeitpunkt"), typeof(DateTime));

            }
            // The start and end coordinates are four independent doubles, and any subset may be
            // present. For example, XAnfang and YAnfang can be set without XEnde and YEnde.
            if (xmlElement.HasAttribute("XAnfang"))
            {
                entity.XAnfang = (double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));

            }
            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));

            }
            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));

            }
            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));

            }
            // The electrical readings form four groups of Leistung, Stromstaerke, Spannung and
            // Ausgangsspannung: the unsuffixed names are the first group, and _2, _3 and _4 are
            // the following ones. Each of the sixteen float attributes is checked on its own, so a
            // group may be only partly filled.
            if (xmlElement.HasAttribute("Leistung"))
            {
                entity.Leistung = (float)ConvertTo(xmlElement.GetAttribute("Leistung"), typeof(float));

            }
            if (xmlElement.HasAttribute("Stromstaerke"))
            {
                entity.Stromstaerke = (float)ConvertTo(xmlElement.GetAttribute("Stromstaerke"), typeof(float));

            }
            if (xmlElement.HasAttribute("Spannung"))
            {
                entity.Spannung = (float)ConvertTo(xmlElement.GetAttribute("Spannung"), typeof(float));

            }
            if (xmlElement.HasAttribute("Ausgangsspannung"))
            {
                entity.Ausgangsspannung = (float)ConvertTo(xmlElement.GetAttribute("Ausgangsspannung"), typeof(float));

            }
            // Second group of readings: the same four float attributes with the _2 suffix.
            if (xmlElement.HasAttribute("Leistung_2"))
            {
                entity.Leistung_2 = (float)ConvertTo(xmlElement.GetAttribute("Leistung_2"), typeof(float));

            }
            if (xmlElement.HasAttribute("Stromstaerke_2"))
            {
                entity.Stromstaerke_2 = (float)ConvertTo(xmlElement.GetAttribute("Stromstaerke_2"), typeof(float));

            }
            if (xmlElement.HasAttribute("Spannung_2"))
            {
                entity.Spannung_2 = (float)ConvertTo(xmlElement.GetAttribute("Spannung_2"), typeof(float));

            }
            if (xmlElement.HasAttribute("Ausgangsspannung_2"))
            {
                entity.Ausgangsspannung_2 = (float)ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_2"), typeof(float));

            }
            // Third group of readings, with the _3 suffix.
            if (xmlElement.HasAttribute("Leistung_3"))
            {
                entity.Leistung_3 = (float)ConvertTo(xmlElement.GetAttribute("Leistung_3"), typeof(float));

            }
            if (xmlElement.HasAttribute("Stromstaerke_3"))
            {
                entity.Stromstaerke_3 = (float)ConvertTo(xmlElement.GetAttribute("Stromstaerke_3"), typeof(float));

            }
            if (xmlElement.HasAttribute("Spannung_3"))
            {
                entity.Spannung_3 = (float)ConvertTo(xmlElement.GetAttribute("Spannung_3"), typeof(float));

            }
            if (xmlElement.HasAttribute("Ausgangsspannung_3"))
            {
                entity.Ausgangsspannung_3 = (float)ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_3"), typeof(float));

            }
            // Fourth and last group, with the _4 suffix; an attribute with any higher suffix is
            // not read.
            if (xmlElement.HasAttribute("Leistung_4"))
            {
                entity.Leistung_4 = (float)ConvertTo(xmlElement.GetAttribute("Leistung_4"), typeof(float));

            }
            if (xmlElement.HasAttribute("Stromstaerke_4"))
            {
                entity.Stromstaerke_4 = (float)ConvertTo(xmlElement.GetAttribute("Stromstaerke_4"), typeof(float));

            }
            if (xmlElement.HasAttribute("Spannung_4"))
            {
                entity.Spannung_4 = (float)ConvertTo(xmlElement.GetAttribute("Spannung_4"), typeof(float));

            }
            if (xmlElement.HasAttribute("Ausgangsspannung_4"))
            {
                entity.Ausgangsspannung_4 = (float)ConvertTo(xmlElement.GetAttribute("Ausgangsspannung_4"), typeof(float));

            }
            // NatuerlAbsperrung, AbgesperrtNetz and AbgesperrtElektr are bools read independently
            // of each other.
            if (xmlElement.HasAttribute("NatuerlAbsperrung"))
            {
                entity.NatuerlAbsperrung = (bool)ConvertTo(xmlElement.GetAttribute("NatuerlAbsperrung"), typeof(bool));

            }
            if (xmlElement.HasAttribute("AbgesperrtNetz"))
            {
                entity.AbgesperrtNetz = (bool)ConvertTo(xmlElement.GetAttribute("AbgesperrtNetz"), typeof(bool));

            }
            // Maschenweite is read as a float whenever its attribute exists, whether or not
            // AbgesperrtNetz is present or true.
            if (xmlElement.HasAttribute("Maschenweite"))
            {
                entity.Maschenweite = (float)ConvertTo(xmlElement.GetAttribute("Maschenweite"), typeof(float));

            }
            if (xmlElement.HasAttribute("AbgesperrtElektr"))
            {
                entity.AbgesperrtElektr = (bool)ConvertTo(xmlElement.GetAttribute("AbgesperrtElektr"), typeof(bool));

            }
             // Timestamp is the only field besides IdBefischung read without a presence check.
             entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));


            // Attachment comes last, after every present attribute has been applied to the entity.
            m_provider.AttachEntity(entity, false);

            return entity;
        }
    }
}
