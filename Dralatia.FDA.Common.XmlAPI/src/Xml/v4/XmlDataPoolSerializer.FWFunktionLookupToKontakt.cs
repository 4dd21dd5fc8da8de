/*
 * Converts between v4 XML elements and object-model entities. Each Deserialize method builds a new
 * entity from one element's attributes, and each Serialize method writes one entity as a new
 * element appended to the document's last child. Required properties are read and written without
 * checks. Optional properties are read only when their attribute exists and written only when the
 * property is non-null, so a null value round-trips as an absent attribute. All conversion between
 * text and values goes through the shared ConvertTo and ConvertToString helpers of the partial
 * class. Deserialization does not parse child nodes; it passes any non-empty child list to the
 * shared m_associcationList together with the new entity.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataPoolSerializer
    {

        #region Entities

        #region FWFunktionLookup

        /// <summary>
        /// Builds a FWFunktionLookup from the Code, TextDE and optional TextEN attributes. Code and
        /// TextDE are read without a HasAttribute check. If either attribute is absent, ConvertTo
        /// receives the empty string that XmlElement.GetAttribute returns for a missing name, and
        /// ConvertTo decides what happens then.
        /// </summary>
        private FWFunktionLookup DeserializeFWFunktionLookup(XmlElement xmlElement)
        {
            var entity = new FWFunktionLookup();

            // The cast unboxes the object returned by ConvertTo. It succeeds only when ConvertTo
            // returns a boxed byte for typeof(byte); a boxed int or any other type raises
            // InvalidCastException here.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            // The HasAttribute guard leaves TextEN unassigned when the attribute is missing. This
            // mirrors SerializeFWFunktionLookup, which omits TextEN when it is null.
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            // Child nodes are not read here. The entity and its child node list go into
            // m_associcationList, which every Deserialize method in this file shares. An element
            // without children adds no entry.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes one FWFunktionLookup as an element with the same name as the type. For example,
        /// Code 3 with TextDE set and TextEN null gives an element with only the Code and TextDE
        /// attributes. Reading that element back with DeserializeFWFunktionLookup leaves TextEN
        /// unassigned.
        /// </summary>
        private void SerializeFWFunktionLookup(XmlDocument xmlDoc, FWFunktionLookup entity)
        {
            var node = xmlDoc.CreateElement("FWFunktionLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // The element is attached to whatever node is the document's last child at the time of
            // the call, so the caller must create that container first. If the document has no
            // child yet, LastChild is null and this line throws NullReferenceException. Repeated
            // calls append siblings in call order.
            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region GenetEinstufungLookup

        /// <summary>
        /// Same shape as DeserializeFWFunktionLookup: Code is read as a byte, TextDE is required,
        /// TextEN is read only when present, and child nodes are handed to m_associcationList.
        /// </summary>
        private GenetEinstufungLookup DeserializeGenetEinstufungLookup(XmlElement xmlElement)
        {
            var entity = new GenetEinstufungLookup();

            // The unboxing cast needs a boxed byte from ConvertTo; any other boxed type throws
            // InvalidCastException.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Emits a GenetEinstufungLookup element. Code and TextDE are always written and TextEN
        /// only when non-null, which keeps the attribute set in step with
        /// DeserializeGenetEinstufungLookup.
        /// </summary>
        private void SerializeGenetEinstufungLookup(XmlDocument xmlDoc, GenetEinstufungLookup entity)
        {
            var node = xmlDoc.CreateElement("GenetEinstufungLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region GeolTypologieLookup

        /// <summary>
        /// This lookup carries a third, optional text, Text_UBA, beside TextDE and TextEN. Text_UBA
        /// and TextEN are each assigned only when their own attribute exists, so either can stay
        /// unassigned independently of the other.
        /// </summary>
        private GeolTypologieLookup DeserializeGeolTypologieLookup(XmlElement xmlElement)
        {
            var entity = new GeolTypologieLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA") == true)
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            // The child list is stored under this entity in m_associcationList; the children
            // themselves stay unparsed here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Attributes are written in the order Code, TextDE, Text_UBA, TextEN. The reader looks
        /// attributes up by name, so deserialization does not depend on this order.
        /// </summary>
        private void SerializeGeolTypologieLookup(XmlDocument xmlDoc, GeolTypologieLookup entity)
        {
            var node = xmlDoc.CreateElement("GeolTypologieLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            // Text_UBA and TextEN are checked separately. An entity with only TextEN set produces
            // an element with Code, TextDE and TextEN but no Text_UBA.
            if (entity.Text_UBA != null)
            {
                node.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region GeschiebefuehrungLookup

        /// <summary>
        /// Reads the same four attributes as DeserializeGeolTypologieLookup: a required byte Code,
        /// a required TextDE, and optional Text_UBA and TextEN.
        /// </summary>
        private GeschiebefuehrungLookup DeserializeGeschiebefuehrungLookup(XmlElement xmlElement)
        {
            var entity = new GeschiebefuehrungLookup();

            // A Code attribute that is absent or whose text ConvertTo turns into anything other
            // than a boxed byte makes this cast fail.
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA") == true)
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Mirrors DeserializeGeschiebefuehrungLookup. The null checks on Text_UBA and TextEN
        /// decide whether those attributes appear at all, and Code and TextDE are always emitted.
        /// </summary>
        private void SerializeGeschiebefuehrungLookup(XmlDocument xmlDoc, GeschiebefuehrungLookup entity)
        {
            var node = xmlDoc.CreateElement("GeschiebefuehrungLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null)
            {
                node.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region GeschlechtLookup

        /// <summary>
        /// This is the only lookup in this file whose Code is a string rather than a byte.
        /// ConvertTo is asked for typeof(string), and the cast is a reference conversion instead of
        /// an unboxing.
        /// </summary>
        private GeschlechtLookup DeserializeGeschlechtLookup(XmlElement xmlElement)
        {
            var entity = new GeschlechtLookup();

            // Code is still read without HasAttribute, so a missing Code attribute is passed to
            // ConvertTo as an empty string rather than skipped.
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Code is written unconditionally, like TextDE, even though its type is string; only
        /// TextEN is guarded by a null check.
        /// </summary>
        private void SerializeGeschlechtLookup(XmlDocument xmlDoc, GeschlechtLookup entity)
        {
            var node = xmlDoc.CreateElement("GeschlechtLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region GewCharakterLookup

        /// <summary>
        /// Same four-attribute layout as GeolTypologieLookup and GeschiebefuehrungLookup: a byte
        /// Code, a required TextDE, and optional Text_UBA and TextEN.
        /// </summary>
        private GewCharakterLookup DeserializeGewCharakterLookup(XmlElement xmlElement)
        {
            var entity = new GewCharakterLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            // An attribute that is present but empty still counts for HasAttribute, so its
            // converted value is assigned.
            if (xmlElement.HasAttribute("Text_UBA") == true)
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes GewCharakterLookup with Code and TextDE always present, and Text_UBA and TextEN
        /// each only when non-null.
        /// </summary>
        private void SerializeGewCharakterLookup(XmlDocument xmlDoc, GewCharakterLookup entity)
        {
            var node = xmlDoc.CreateElement("GewCharakterLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null)
            {
                node.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region HabitattypLookup

        /// <summary>
        /// A two-text lookup like FWFunktionLookup: a byte Code, a required TextDE, an optional
        /// TextEN, and child nodes handed to m_associcationList.
        /// </summary>
        private HabitattypLookup DeserializeHabitattypLookup(XmlElement xmlElement)
        {
            var entity = new HabitattypLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Emits Code and TextDE always and TextEN only when non-null, then appends to the
        /// document's last child like every Serialize method here.
        /// </summary>
        private void SerializeHabitattypLookup(XmlDocument xmlDoc, HabitattypLookup entity)
        {
            var node = xmlDoc.CreateElement("HabitattypLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region HaeufigkeitLookup

        /// <summary>
        /// Reads Code as a byte and TextDE without guards. TextEN is set only when its attribute
        /// exists.
        /// </summary>
        private HaeufigkeitLookup DeserializeHaeufigkeitLookup(XmlElement xmlElement)
        {
            var entity = new HaeufigkeitLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// The absence of a TextEN attribute in the output is how a null TextEN is represented;
        /// DeserializeHaeufigkeitLookup relies on HasAttribute to restore it as unassigned.
        /// </summary>
        private void SerializeHaeufigkeitLookup(XmlDocument xmlDoc, HaeufigkeitLookup entity)
        {
            var node = xmlDoc.CreateElement("HaeufigkeitLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region HistGefaehrdungLookup

        /// <summary>
        /// Same pattern as the other two-text lookups. A missing Code or TextDE is not detected
        /// here and is left to ConvertTo and the casts.
        /// </summary>
        private HistGefaehrdungLookup DeserializeHistGefaehrdungLookup(XmlElement xmlElement)
        {
            var entity = new HistGefaehrdungLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes HistGefaehrdungLookup. TextEN is emitted only when non-null, and the element is
        /// appended to the document's last child.
        /// </summary>
        private void SerializeHistGefaehrdungLookup(XmlDocument xmlDoc, HistGefaehrdungLookup entity)
        {
            var node = xmlDoc.CreateElement("HistGefaehrdungLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region Hydrografie

        /// <summary>
        /// Builds a Hydrografie from two required int keys, six optional attributes and a required
        /// Timestamp byte array. The optional numeric and date attributes are requested from
        /// ConvertTo with their non-nullable type and cast to the nullable type. A boxed int,
        /// float, byte or DateTime unboxes to the matching Nullable, so these casts work whenever
        /// ConvertTo returns exactly the requested type.
        /// </summary>
        private Hydrografie DeserializeHydrografie(XmlElement xmlElement)
        {
            var entity = new Hydrografie();

            // IdHydrografie and IdStrecke are unboxed directly to int. ConvertTo must return a
            // boxed int, or the cast throws InvalidCastException.
            entity.IdHydrografie = (int)ConvertTo(xmlElement.GetAttribute("IdHydrografie"), typeof(int));
            entity.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("PegelNr") == true)
            {
                // When PegelNr has no attribute it is not assigned, and SerializeHydrografie omits
                // the attribute again while the property is null.
                entity.PegelNr = (int?)ConvertTo(xmlElement.GetAttribute("PegelNr"), typeof(int));
            }
            if (xmlElement.HasAttribute("IdPegelTyp") == true)
            {
                entity.IdPegelTyp = (string)ConvertTo(xmlElement.GetAttribute("IdPegelTyp"), typeof(string));
            }
            if (xmlElement.HasAttribute("PegelAbstandStrecke") == true)
            {
                // A boxed double or another numeric type would not unbox to float?; only a boxed
                // float or null passes this cast.
                entity.PegelAbstandStrecke = (float?)ConvertTo(xmlElement.GetAttribute("PegelAbstandStrecke"), typeof(float));
            }
            if (xmlElement.HasAttribute("IdPegelFlussposition") == true)
            {
                entity.IdPegelFlussposition = (byte?)ConvertTo(xmlElement.GetAttribute("IdPegelFlussposition"), typeof(byte));
            }
            if (xmlElement.HasAttribute("Pegelname") == true)
            {
                entity.Pegelname = (string)ConvertTo(xmlElement.GetAttribute("Pegelname"), typeof(string));
            }
            if (xmlElement.HasAttribute("PegelBis") == true)
            {
                // PegelBis is read only when present. Turning its text into a DateTime is left
                // entirely to ConvertTo with typeof(DateTime).
                entity.PegelBis = (DateTime?)ConvertTo(xmlElement.GetAttribute("PegelBis"), typeof(DateTime));
            }
            // Timestamp is required and is read after the optional attributes. Attributes are
            // looked up by name, so this position does not affect the result.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // Any child nodes of a Hydrografie element are recorded in m_associcationList rather
            // than parsed here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a Hydrografie element. For example, IdHydrografie 7, IdStrecke 12, PegelNr 4711
        /// and every other optional property null give the attributes IdHydrografie, IdStrecke,
        /// PegelNr and Timestamp only.
        /// </summary>
        private void SerializeHydrografie(XmlDocument xmlDoc, Hydrografie entity)
        {
            var node = xmlDoc.CreateElement("Hydrografie");

            node.SetAttribute("IdHydrografie", ConvertToString(entity.IdHydrografie));
            node.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // A nullable value property compares equal to null exactly when it has no value, so
            // only values that are set are written.
            if (entity.PegelNr != null)
            {
                node.SetAttribute("PegelNr", ConvertToString(entity.PegelNr));
            }
            if (entity.IdPegelTyp != null)
            {
                node.SetAttribute("IdPegelTyp", ConvertToString(entity.IdPegelTyp));
            }
            if (entity.PegelAbstandStrecke != null)
            {
                node.SetAttribute("PegelAbstandStrecke", ConvertToString(entity.PegelAbstandStrecke));
            }
            if (entity.IdPegelFlussposition != null)
            {
                node.SetAttribute("IdPegelFlussposition", ConvertToString(entity.IdPegelFlussposition));
            }
            if (entity.Pegelname != null)
            {
                node.SetAttribute("Pegelname", ConvertToString(entity.Pegelname));
            }
            if (entity.PegelBis != null)
            {
                node.SetAttribute("PegelBis", ConvertToString(entity.PegelBis));
            }
            // Timestamp is written without a null check; ConvertToString receives the array as it
            // is.
            node.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Appended as the last child of the document's last node, after any elements written
            // by earlier calls.
            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region KandidatLookup

        private KandidatLookup DeserializeKandidatLookup(XmlElement xmlElement)
        {
            var entity = new KandidatLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeKandidatLookup(XmlDocument xmlDoc, KandidatLookup entity)
        {
            var node = xmlDoc.CreateElement("KandidatLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region KathodePositionLookup

        private KathodePositionLookup DeserializeKathodePositionLookup(XmlElement xmlElement)
        {
            var entity = new KathodePositionLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeKathodePositionLookup(XmlDocument xmlDoc, KathodePositionLookup entity)
        {
            var node = xmlDoc.CreateElement("KathodePositionLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region KlaeranlageLookup

        private KlaeranlageLookup DeserializeKlaeranlageLookup(XmlElement xmlElement)
        {
            var entity = new KlaeranlageLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeKlaeranlageLookup(XmlDocument xmlDoc, KlaeranlageLookup entity)
        {
            var node = xmlDoc.CreateElement("KlaeranlageLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region KoederLookup

        private KoederLookup DeserializeKoederLookup(XmlElement xmlElement)
        {
            var entity = new KoederLookup();

            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN") == true)
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        private void SerializeKoederLookup(XmlDocument xmlDoc, KoederLookup entity)
        {
            var node = xmlDoc.CreateElement("KoederLookup");

            node.SetAttribute("Code", ConvertToString(entity.Code));
            node.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                node.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #region Kontakt

        /// <summary>
        /// Builds a Kontakt from one required int key, an optional Guid, fifteen optional string
        /// attributes, five required bool flags and a required Timestamp. Only the optional
        /// attributes are guarded by HasAttribute; everything else must be present for ConvertTo
        /// and the casts to succeed.
        /// </summary>
        private Kontakt DeserializeKontakt(XmlElement xmlElement)
        {
            var entity = new Kontakt();

            entity.IdKontakt = (int)ConvertTo(xmlElement.GetAttribute("IdKontakt"), typeof(int));
            if (xmlElement.HasAttribute("UniqueID") == true)
            {
                // UniqueID is requested as Guid and cast to Guid?, which unboxes a boxed Guid. An
                // absent attribute leaves UniqueID unassigned.
                entity.UniqueID = (Guid?)ConvertTo(xmlElement.GetAttribute("UniqueID"), typeof(Guid));
            }
            if (xmlElement.HasAttribute("Institution") == true)
            {
                // Each optional string is assigned only when its attribute exists. An attribute
                // that is present but empty is still converted and assigned, while an absent one
                // is not assigned.
                entity.Institution = (string)ConvertTo(xmlElement.GetAttribute("Institution"), typeof(string));
            }
            if (xmlElement.HasAttribute("Anrede") == true)
            {
                entity.Anrede = (string)ConvertTo(xmlElement.GetAttribute("Anrede"), typeof(string));
            }
            if (xmlElement.HasAttribute("Titel") == true)
            {
                entity.Titel = (string)ConvertTo(xmlElement.GetAttribute("Titel"), typeof(string));
            }
            if (xmlElement.HasAttribute("Vorname") == true)
            {
                entity.Vorname = (string)ConvertTo(xmlElement.GetAttribute("Vorname"), typeof(string));
            }
            if (xmlElement.HasAttribute("Nachname") == true)
            {
                entity.Nachname = (string)ConvertTo(xmlElement.GetAttribute("Nachname"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdStaat") == true)
            {
                entity.IdStaat = (string)ConvertTo(xmlElement.GetAttribute("IdStaat"), typeof(string));
            }
            if (xmlElement.HasAttribute("PLZ") == true)
            {
                entity.PLZ = (string)ConvertTo(xmlElement.GetAttribute("PLZ"), typeof(string));
            }
            if (xmlElement.HasAttribute("Ort") == true)
            {
                entity.Ort = (string)ConvertTo(xmlElement.GetAttribute("Ort"), typeof(string));
            }
            if (xmlElement.HasAttribute("Strasse") == true)
            {
                entity.Strasse = (string)ConvertTo(xmlElement.GetAttribute("Strasse"), typeof(string));
            }
            if (xmlElement.HasAttribute("Email1") == true)
            {
                entity.Email1 = (string)ConvertTo(xmlElement.GetAttribute("Email1"), typeof(string));
            }
            if (xmlElement.HasAttribute("Email2") == true)
            {
                entity.Email2 = (string)ConvertTo(xmlElement.GetAttribute("Email2"), typeof(string));
            }
            if (xmlElement.HasAttribute("Mobil") == true)
            {
                entity.Mobil = (string)ConvertTo(xmlElement.GetAttribute("Mobil"), typeof(string));
            }
            if (xmlElement.HasAttribute("Tel1") == true)
            {
                entity.Tel1 = (string)ConvertTo(xmlElement.GetAttribute("Tel1"), typeof(string));
            }
            if (xmlElement.HasAttribute("Tel2") == true)
            {
                entity.Tel2 = (string)ConvertTo(xmlElement.GetAttribute("Tel2"), typeof(string));
            }
            if (xmlElement.HasAttribute("Fax") == true)
            {
                entity.Fax = (string)ConvertTo(xmlElement.GetAttribute("Fax"), typeof(string));
            }
            // The five flags have no HasAttribute guard, so each Kontakt element must carry all of
            // them. ConvertTo must return a boxed bool for each one, or the unboxing cast throws
            // InvalidCastException.
            entity.IstFBerechtigter = (bool)ConvertTo(xmlElement.GetAttribute("IstFBerechtigter"), typeof(bool));
            entity.IstFAusuebungsBer = (bool)ConvertTo(xmlElement.GetAttribute("IstFAusuebungsBer"), typeof(bool));
            entity.IstUrheber = (bool)ConvertTo(xmlElement.GetAttribute("IstUrheber"), typeof(bool));
            entity.IstAuftraggeber = (bool)ConvertTo(xmlElement.GetAttribute("IstAuftraggeber"), typeof(bool));
            entity.IstProjektBearbeiter = (bool)ConvertTo(xmlElement.GetAttribute("IstProjektBearbeiter"), typeof(bool));
            // Timestamp is read unconditionally, like the flags, and cast to byte[] as a reference
            // conversion.
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            // Kontakt children are handled like those of every other entity in this file: the node
            // list is stored with the entity in m_associcationList.
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
        }

        /// <summary>
        /// Writes a Kontakt. For example, IdKontakt 5 with only Nachname set and all five flags
        /// false gives IdKontakt, Nachname, the five flag attributes and Timestamp, and no other
        /// attributes.
        /// </summary>
        private void SerializeKontakt(XmlDocument xmlDoc, Kontakt entity)
        {
            var node = xmlDoc.CreateElement("Kontakt");

            node.SetAttribute("IdKontakt", ConvertToString(entity.IdKontakt));
            // UniqueID is a nullable Guid and is written only when it has a value.
            if (entity.UniqueID != null)
            {
                node.SetAttribute("UniqueID", ConvertToString(entity.UniqueID));
            }
            // Each string property is written only when non-null. An empty string is not null, so
            // its attribute is still emitted, and DeserializeKontakt later finds it through
            // HasAttribute.
            if (entity.Institution != null)
            {
                node.SetAttribute("Institution", ConvertToString(entity.Institution));
            }
            if (entity.Anrede != null)
            {
                node.SetAttribute("Anrede", ConvertToString(entity.Anrede));
            }
            if (entity.Titel != null)
            {
                node.SetAttribute("Titel", ConvertToString(entity.Titel));
            }
            if (entity.Vorname != null)
            {
                node.SetAttribute("Vorname", ConvertToString(entity.Vorname));
            }
            if (entity.Nachname != null)
            {
                node.SetAttribute("Nachname", ConvertToString(entity.Nachname));
            }
            if (entity.IdStaat != null)
            {
                node.SetAttribute("IdStaat", ConvertToString(entity.IdStaat));
            }
            if (entity.PLZ != null)
            {
                node.SetAttribute("PLZ", ConvertToString(entity.PLZ));
            }
            if (entity.Ort != null)
            {
                node.SetAttribute("Ort", ConvertToString(entity.Ort));
            }
            if (entity.Strasse != null)
            {
                node.SetAttribute("Strasse", ConvertToString(entity.Strasse));
            }
            if (entity.Email1 != null)
            {
                node.SetAttribute("Email1", ConvertToString(entity.Email1));
            }
            if (entity.Email2 != null)
            {
                node.SetAttribute("Email2", ConvertToString(entity.Email2));
            }
            if (entity.Mobil != null)
            {
                node.SetAttribute("Mobil", ConvertToString(entity.Mobil));
            }
            if (entity.Tel1 != null)
            {
                node.SetAttribute("Tel1", ConvertToString(entity.Tel1));
            }
            if (entity.Tel2 != null)
            {
                node.SetAttribute("Tel2", ConvertToString(entity.Tel2));
            }
            if (entity.Fax != null)
            {
                node.SetAttribute("Fax", ConvertToString(entity.Fax));
            }
            // The flags are value types and are always written, which matches the unguarded reads
            // in DeserializeKontakt.
            node.SetAttribute("IstFBerechtigter", ConvertToString(entity.IstFBerechtigter));
            node.SetAttribute("IstFAusuebungsBer", ConvertToString(entity.IstFAusuebungsBer));
            node.SetAttribute("IstUrheber", ConvertToString(entity.IstUrheber));
            node.SetAttribute("IstAuftraggeber", ConvertToString(entity.IstAuftraggeber));
            node.SetAttribute("IstProjektBearbeiter", ConvertToString(entity.IstProjektBearbeiter));
            node.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // The Kontakt element joins the container that is the document's last child, so that
            // container must exist before this method runs.
            xmlDoc.LastChild.AppendChild(node);
        }

        #endregion

        #endregion
    }
}
