/*
 * Maps lookup-table and species entities to and from flat XML elements, one element per entity,
 * with each field stored as an attribute named after its property. Each Deserialize method builds
 * a new entity from one element. It reads required attributes unconditionally and optional ones
 * only when present, and it records the element's child nodes against the entity in
 * m_associcationList whenever there are any. ApplyAssociations later walks those recorded pairs
 * and passes only FliessGewaesser, LeitbildKatalog, StreckeDetail and StreckeInfo entries to their
 * own handlers, so it has work only after the Deserialize methods have run. Each Serialize method
 * mirrors its Deserialize counterpart: it always writes required attributes, writes optional ones
 * only when non-null, and appends the new element to the document's last child, so the caller must
 * put the container node there first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer
    {

        /// <summary>
        /// Second pass over the entity-to-child-nodes pairs gathered while deserializing. Matching
        /// uses GetType() == typeof(...), an exact type test, so an instance of a subclass of one
        /// of the four types matches none of the branches. A key of any other type, including every
        /// lookup type read in this file, falls through all four tests and is left untouched by
        /// this loop.
        /// </summary>
        private void ApplyAssociations()
        {
            // Each pair holds the entity as Key and, as Value, the XmlNodeList of its element's
            // children, exactly as one of the Deserialize methods stored it.
            foreach (var assocList in m_associcationList)
            {
                if (assocList.Key.GetType() == typeof(FliessGewaesser))
                {
                    // The continue skips the remaining type tests once a handler has run. Because
                    // the tests compare exact types, at most one branch can match a given key, so
                    // the continues only save the extra comparisons and do not change the result.
                    DeserializeFliessGewaesserAssociations((FliessGewaesser) assocList.Key, assocList.Value);
                    continue;
                }

                if (assocList.Key.GetType() == typeof(LeitbildKatalog))
                {
                    DeserializeLeitbildKatalogAssociations((LeitbildKatalog) assocList.Key, assocList.Value);
                    continue;
                }

                if (assocList.Key.GetType() == typeof(StreckeDetail))
                {
                    DeserializeStreckeDetailAssociations((StreckeDetail) assocList.Key, assocList.Value);
                    continue;
                }

                // This last test needs no continue, because nothing follows it in the loop body.
                if (assocList.Key.GetType() == typeof(StreckeInfo))
                {
                    DeserializeStreckeInfoAssociations((StreckeInfo) assocList.Key, assocList.Value);
                }
            }
        }
        
        /// <summary>
        /// Builds an AbflussregimeLookup from one element and returns it without attaching it to
        /// anything. Code and TextDE are read even when they are absent: XmlElement.GetAttribute
        /// returns an empty string for a missing attribute, and the result then depends entirely on
        /// ConvertTo.
        /// </summary>
        private AbflussregimeLookup DeserializeAbflussregimeLookup(System.Xml.XmlElement xmlElement)
        {
          AbflussregimeLookup _element =  new AbflussregimeLookup();
          // Code is a Byte property for this lookup, so only values from 0 to 255 can be stored in
          // it.
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          // Text_UBA and TextEN are optional. When the attribute is absent, the HasAttribute test
          // leaves the property as the new instance had it, so an omitted attribute stays distinct
          // from one that is present with an empty value.
          if (xmlElement.HasAttribute("Text_UBA"))
          {
            _element.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          // ChildNodes counts every node type, so text or whitespace nodes kept in the document
          // also cause the element to be recorded. The stored value is the element's live
          // XmlNodeList, so the element's children must stay in place until ApplyAssociations
          // reads them.
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Writes one AbflussregimeLookup as an element named after the type. For an entity whose
        /// Text_UBA is null and whose TextEN is set, the element gets Code, TextDE and TextEN but
        /// no Text_UBA attribute, and DeserializeAbflussregimeLookup then leaves Text_UBA unset
        /// when it reads the element back.
        /// </summary>
        private void SerializeAbflussregimeLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup entity)
        {
          XmlElement _abflussregimelookupelement = xmlDoc.CreateElement("AbflussregimeLookup");
          _abflussregimelookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _abflussregimelookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.Text_UBA != null)
          {
            _abflussregimelookupelement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
          }
          if(entity.TextEN != null)
          {
            _abflussregimelookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          // XmlDocument.LastChild is the document's last top-level node, not the element written
          // last, so the container node must be the document's last node when this runs, and
          // entities end up under it in call order. On a document with no children, LastChild is
          // null and this call throws a NullReferenceException.
          xmlDoc.LastChild.AppendChild(_abflussregimelookupelement);
        }
        /// <summary>
        /// Follows the same pattern as DeserializeAbflussregimeLookup but has no Text_UBA
        /// attribute. Code, a Byte, and TextDE are read unconditionally, and only TextEN is
        /// optional.
        /// </summary>
        private AbwasserArtLookup DeserializeAbwasserArtLookup(System.Xml.XmlElement xmlElement)
        {
          AbwasserArtLookup _element =  new AbwasserArtLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          // The entry is recorded the same way as for every other type here, but ApplyAssociations
          // has no branch for AbwasserArtLookup, so that pass skips it.
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Writes exactly the attribute set that DeserializeAbwasserArtLookup reads back. TextEN is
        /// left out when it is null, so on reading it comes back unset rather than as an empty
        /// string.
        /// </summary>
        private void SerializeAbwasserArtLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup entity)
        {
          XmlElement _abwasserartlookupelement = xmlDoc.CreateElement("AbwasserArtLookup");
          _abwasserartlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _abwasserartlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _abwasserartlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_abwasserartlookupelement);
        }
        /// <summary>
        /// Unlike the Byte-coded lookups, Code is read as a String here, so any attribute text
        /// reaches ConvertTo. That includes the empty string GetAttribute yields when Code is
        /// missing. Text_UBA and TextEN are optional, as in DeserializeAbflussregimeLookup.
        /// </summary>
        private AktBelastungscharakterLookup DeserializeAktBelastungscharakterLookup(System.Xml.XmlElement xmlElement)
        {
          AktBelastungscharakterLookup _element =  new AktBelastungscharakterLookup();
          _element.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.String));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("Text_UBA"))
          {
            _element.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Code is a String for this type and is written unconditionally, so a null Code still goes
        /// through ConvertToString. The optional Text_UBA and TextEN are instead skipped when null.
        /// </summary>
        private void SerializeAktBelastungscharakterLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup entity)
        {
          XmlElement _aktbelastungscharakterlookupelement = xmlDoc.CreateElement("AktBelastungscharakterLookup");
          _aktbelastungscharakterlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _aktbelastungscharakterlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.Text_UBA != null)
          {
            _aktbelastungscharakterlookupelement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
          }
          if(entity.TextEN != null)
          {
            _aktbelastungscharakterlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_aktbelastungscharakterlookupelement);
        }
        /// <summary>
        /// A String-coded lookup with a single optional attribute, TextEN. Code and TextDE are read
        /// whether or not the element carries them.
        /// </summary>
        private AktGefaehrdungLookup DeserializeAktGefaehrdungLookup(System.Xml.XmlElement xmlElement)
        {
          AktGefaehrdungLookup _element =  new AktGefaehrdungLookup();
          _element.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.String));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Mirror of DeserializeAktGefaehrdungLookup. The attribute names written here must match
        /// the names read there exactly, or the round trip loses the value.
        /// </summary>
        private void SerializeAktGefaehrdungLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup entity)
        {
          XmlElement _aktgefaehrdunglookupelement = xmlDoc.CreateElement("AktGefaehrdungLookup");
          _aktgefaehrdunglookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _aktgefaehrdunglookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _aktgefaehrdunglookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_aktgefaehrdunglookupelement);
        }
        /// <summary>
        /// Same shape as DeserializeAktBelastungscharakterLookup: a String Code, a required TextDE,
        /// and optional Text_UBA and TextEN.
        /// </summary>
        private AktStreckencharakterLookup DeserializeAktStreckencharakterLookup(System.Xml.XmlElement xmlElement)
        {
          AktStreckencharakterLookup _element =  new AktStreckencharakterLookup();
          _element.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.String));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("Text_UBA"))
          {
            _element.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Attributes are written in the order the deserializer reads them. XML attribute order
        /// carries no meaning, though, and the reader looks each attribute up by name.
        /// </summary>
        private void SerializeAktStreckencharakterLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup entity)
        {
          XmlElement _aktstreckencharakterlookupelement = xmlDoc.CreateElement("AktStreckencharakterLookup");
          _aktstreckencharakterlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _aktstreckencharakterlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.Text_UBA != null)
          {
            _aktstreckencharakterlookupelement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
          }
          if(entity.TextEN != null)
          {
            _aktstreckencharakterlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_aktstreckencharakterlookupelement);
        }
        /// <summary>
        /// Unlike the lookups, AndereArt is identified by the string ArtCode and also carries
        /// WissName, an optional NameDt, three Boolean flags and a Timestamp. Every attribute
        /// except NameDt is read unconditionally, so an element that lacks one of the flags or the
        /// Timestamp passes an empty string to ConvertTo.
        /// </summary>
        private AndereArt DeserializeAndereArt(System.Xml.XmlElement xmlElement)
        {
          AndereArt _element =  new AndereArt();
          _element.ArtCode = (System.String)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof (System.String));
          _element.WissName = (System.String)ConvertTo(xmlElement.GetAttribute("WissName"), typeof (System.String));
          if (xmlElement.HasAttribute("NameDt"))
          {
            _element.NameDt = (System.String)ConvertTo(xmlElement.GetAttribute("NameDt"), typeof (System.String));
          }
          // The three flags are converted to Boolean. Which spellings are accepted depends on
          // ConvertTo, and which are produced depends on what ConvertToString writes in
          // SerializeAndereArt.
          _element.IstParasit = (System.Boolean)ConvertTo(xmlElement.GetAttribute("IstParasit"), typeof (System.Boolean));
          _element.IstBeifangart = (System.Boolean)ConvertTo(xmlElement.GetAttribute("IstBeifangart"), typeof (System.Boolean));
          _element.IstFischpreadator = (System.Boolean)ConvertTo(xmlElement.GetAttribute("IstFischpreadator"), typeof (System.Boolean));
          // Timestamp is rebuilt as a byte array from a single attribute string. Its text form is
          // whatever ConvertToString produced for the array when the element was written.
          _element.Timestamp = (System.Byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof (System.Byte[]));
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Always writes ArtCode, WissName, the three flags and Timestamp, and writes NameDt only
        /// when it is non-null, matching the single HasAttribute test in DeserializeAndereArt.
        /// </summary>
        private void SerializeAndereArt(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.AndereArt entity)
        {
          XmlElement _andereartelement = xmlDoc.CreateElement("AndereArt");
          _andereartelement.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
          _andereartelement.SetAttribute("WissName", ConvertToString(entity.WissName));
          if(entity.NameDt != null)
          {
            _andereartelement.SetAttribute("NameDt", ConvertToString(entity.NameDt));
          }
          _andereartelement.SetAttribute("IstParasit", ConvertToString(entity.IstParasit));
          _andereartelement.SetAttribute("IstBeifangart", ConvertToString(entity.IstBeifangart));
          _andereartelement.SetAttribute("IstFischpreadator", ConvertToString(entity.IstFischpreadator));
          // ConvertToString turns the byte-array Timestamp into one attribute string, which
          // DeserializeAndereArt converts back by asking ConvertTo for typeof(System.Byte[]).
          _andereartelement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
          xmlDoc.LastChild.AppendChild(_andereartelement);
        }
        /// <summary>
        /// A Byte-coded lookup with a required TextDE and an optional TextEN. If the element has
        /// child nodes, they are kept in m_associcationList like those of every other type here.
        /// </summary>
        private BefischbarkeitLookup DeserializeBefischbarkeitLookup(System.Xml.XmlElement xmlElement)
        {
          BefischbarkeitLookup _element =  new BefischbarkeitLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is non-null.
        /// </summary>
        private void SerializeBefischbarkeitLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup entity)
        {
          XmlElement _befischbarkeitlookupelement = xmlDoc.CreateElement("BefischbarkeitLookup");
          _befischbarkeitlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _befischbarkeitlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _befischbarkeitlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_befischbarkeitlookupelement);
        }
        /// <summary>
        /// The only lookup in this group whose TextDE is optional. Besides TextEN, TextDE is also
        /// read only when the attribute exists, while the String Code stays required.
        /// </summary>
        private BeprobungsartLookup DeserializeBeprobungsartLookup(System.Xml.XmlElement xmlElement)
        {
          BeprobungsartLookup _element =  new BeprobungsartLookup();
          _element.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.String));
          if (xmlElement.HasAttribute("TextDE"))
          {
            _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        private void SerializeBeprobungsartLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup entity)
        {
          XmlElement _beprobungsartlookupelement = xmlDoc.CreateElement("BeprobungsartLookup");
          _beprobungsartlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          // TextDE is skipped when null, matching the HasAttribute test in
          // DeserializeBeprobungsartLookup. Writing it unconditionally would turn a null TextDE
          // into an attribute that reads back as set.
          if(entity.TextDE != null)
          {
            _beprobungsartlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          }
          if(entity.TextEN != null)
          {
            _beprobungsartlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_beprobungsartlookupelement);
        }
        /// <summary>
        /// Read exactly like DeserializeBefischbarkeitLookup: a Byte Code and TextDE are required,
        /// and TextEN is optional.
        /// </summary>
        private BerechnungsTypLookup DeserializeBerechnungsTypLookup(System.Xml.XmlElement xmlElement)
        {
          BerechnungsTypLookup _element =  new BerechnungsTypLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Code and TextDE are written every time, and TextEN only when it is non-null.
        /// </summary>
        private void SerializeBerechnungsTypLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup entity)
        {
          XmlElement _berechnungstyplookupelement = xmlDoc.CreateElement("BerechnungsTypLookup");
          _berechnungstyplookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _berechnungstyplookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _berechnungstyplookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_berechnungstyplookupelement);
        }
        /// <summary>
        /// A Byte-coded lookup with a required TextDE and an optional TextEN, read the same way as
        /// the other single-language-extension lookups above.
        /// </summary>
        private BeschattungLookup DeserializeBeschattungLookup(System.Xml.XmlElement xmlElement)
        {
          BeschattungLookup _element =  new BeschattungLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Mirror of DeserializeBeschattungLookup. Only TextEN depends on a null test.
        /// </summary>
        private void SerializeBeschattungLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BeschattungLookup entity)
        {
          XmlElement _beschattunglookupelement = xmlDoc.CreateElement("BeschattungLookup");
          _beschattunglookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _beschattunglookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _beschattunglookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_beschattunglookupelement);
        }
        /// <summary>
        /// Code is an Int16 for this lookup, so it can hold values from -32768 to 32767, a wider
        /// range than the Byte-coded lookups allow.
        /// </summary>
        private BildKategorieLookup DeserializeBildKategorieLookup(System.Xml.XmlElement xmlElement)
        {
          BildKategorieLookup _element =  new BildKategorieLookup();
          _element.Code = (System.Int16)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Int16));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// The Int16 Code goes through the same ConvertToString call as the Byte and String codes
        /// of the other lookups.
        /// </summary>
        private void SerializeBildKategorieLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BildKategorieLookup entity)
        {
          XmlElement _bildkategorielookupelement = xmlDoc.CreateElement("BildKategorieLookup");
          _bildkategorielookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _bildkategorielookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _bildkategorielookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_bildkategorielookupelement);
        }
        /// <summary>
        /// A Byte Code with the same optional Text_UBA and TextEN pair as AbflussregimeLookup.
        /// </summary>
        private BioregionLookup DeserializeBioregionLookup(System.Xml.XmlElement xmlElement)
        {
          BioregionLookup _element =  new BioregionLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("Text_UBA"))
          {
            _element.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Each of Text_UBA and TextEN is written only when non-null, so either one can be absent
        /// on its own.
        /// </summary>
        private void SerializeBioregionLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BioregionLookup entity)
        {
          XmlElement _bioregionlookupelement = xmlDoc.CreateElement("BioregionLookup");
          _bioregionlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _bioregionlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.Text_UBA != null)
          {
            _bioregionlookupelement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
          }
          if(entity.TextEN != null)
          {
            _bioregionlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_bioregionlookupelement);
        }
        /// <summary>
        /// A String Code and a required TextDE, plus three optional attributes: BundeslandNr, which
        /// is read as a String rather than a number, Text_UBA and TextEN.
        /// </summary>
        private BundeslandLookup DeserializeBundeslandLookup(System.Xml.XmlElement xmlElement)
        {
          BundeslandLookup _element =  new BundeslandLookup();
          _element.Code = (System.String)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.String));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("BundeslandNr"))
          {
            _element.BundeslandNr = (System.String)ConvertTo(xmlElement.GetAttribute("BundeslandNr"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("Text_UBA"))
          {
            _element.Text_UBA = (System.String)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof (System.String));
          }
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Each of the three optional attributes is written only when non-null. A BundeslandLookup
        /// with all three null therefore produces an element with only Code and TextDE.
        /// </summary>
        private void SerializeBundeslandLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.BundeslandLookup entity)
        {
          XmlElement _bundeslandlookupelement = xmlDoc.CreateElement("BundeslandLookup");
          _bundeslandlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _bundeslandlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.BundeslandNr != null)
          {
            _bundeslandlookupelement.SetAttribute("BundeslandNr", ConvertToString(entity.BundeslandNr));
          }
          if(entity.Text_UBA != null)
          {
            _bundeslandlookupelement.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
          }
          if(entity.TextEN != null)
          {
            _bundeslandlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_bundeslandlookupelement);
        }
        /// <summary>
        /// Code is an Int16, as in DeserializeBildKategorieLookup. TextDE is required and TextEN is
        /// optional.
        /// </summary>
        private DatenquelleLookup DeserializeDatenquelleLookup(System.Xml.XmlElement xmlElement)
        {
          DatenquelleLookup _element =  new DatenquelleLookup();
          _element.Code = (System.Int16)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Int16));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is non-null.
        /// </summary>
        private void SerializeDatenquelleLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.DatenquelleLookup entity)
        {
          XmlElement _datenquellelookupelement = xmlDoc.CreateElement("DatenquelleLookup");
          _datenquellelookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _datenquellelookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _datenquellelookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_datenquellelookupelement);
        }
        /// <summary>
        /// A Byte-coded lookup with a required TextDE and an optional TextEN.
        /// </summary>
        private DivVarianzLookup DeserializeDivVarianzLookup(System.Xml.XmlElement xmlElement)
        {
          DivVarianzLookup _element =  new DivVarianzLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Mirror of DeserializeDivVarianzLookup. The attribute names must stay in step with the
        /// reader.
        /// </summary>
        private void SerializeDivVarianzLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.DivVarianzLookup entity)
        {
          XmlElement _divvarianzlookupelement = xmlDoc.CreateElement("DivVarianzLookup");
          _divvarianzlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _divvarianzlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _divvarianzlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_divvarianzlookupelement);
        }
        /// <summary>
        /// Carries a required Boolean ExportXML flag alongside its Int16 Code and TextDE. Only
        /// TextEN is optional.
        /// </summary>
        private ErhebungsGrundLookup DeserializeErhebungsGrundLookup(System.Xml.XmlElement xmlElement)
        {
          ErhebungsGrundLookup _element =  new ErhebungsGrundLookup();
          _element.Code = (System.Int16)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Int16));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          // ExportXML is read without a HasAttribute test, so an element that lacks it passes an
          // empty string to ConvertTo for a Boolean.
          _element.ExportXML = (System.Boolean)ConvertTo(xmlElement.GetAttribute("ExportXML"), typeof (System.Boolean));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        private void SerializeErhebungsGrundLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ErhebungsGrundLookup entity)
        {
          XmlElement _erhebungsgrundlookupelement = xmlDoc.CreateElement("ErhebungsGrundLookup");
          _erhebungsgrundlookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _erhebungsgrundlookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          // A Boolean cannot be null, so ExportXML is always written, which keeps the
          // unconditional read in DeserializeErhebungsGrundLookup supplied with a value.
          _erhebungsgrundlookupelement.SetAttribute("ExportXML", ConvertToString(entity.ExportXML));
          if(entity.TextEN != null)
          {
            _erhebungsgrundlookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_erhebungsgrundlookupelement);
        }
        /// <summary>
        /// A Byte-coded lookup with a required TextDE and an optional TextEN.
        /// </summary>
        private ErhebungsTypLookup DeserializeErhebungsTypLookup(System.Xml.XmlElement xmlElement)
        {
          ErhebungsTypLookup _element =  new ErhebungsTypLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Writes Code and TextDE every time and TextEN only when it is non-null.
        /// </summary>
        private void SerializeErhebungsTypLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup entity)
        {
          XmlElement _erhebungstyplookupelement = xmlDoc.CreateElement("ErhebungsTypLookup");
          _erhebungstyplookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _erhebungstyplookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _erhebungstyplookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_erhebungstyplookupelement);
        }
        /// <summary>
        /// A Byte-coded lookup read the same way as DeserializeErhebungsTypLookup. If the element
        /// has child nodes, they are stored for ApplyAssociations, which has no branch for this
        /// type.
        /// </summary>
        private ErlaubnisKategorieLookup DeserializeErlaubnisKategorieLookup(System.Xml.XmlElement xmlElement)
        {
          ErlaubnisKategorieLookup _element =  new ErlaubnisKategorieLookup();
          _element.Code = (System.Byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof (System.Byte));
          _element.TextDE = (System.String)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof (System.String));
          if (xmlElement.HasAttribute("TextEN"))
          {
            _element.TextEN = (System.String)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof (System.String));
          }
          if (xmlElement.ChildNodes.Count != 0)
            m_associcationList.Add(_element, xmlElement.ChildNodes);
          return _element;
        }
        
        
        /// <summary>
        /// Like the other serializers, it appends to xmlDoc.LastChild and returns nothing, so the
        /// caller gets no reference to the element it wrote.
        /// </summary>
        private void SerializeErlaubnisKategorieLookup(XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup entity)
        {
          XmlElement _erlaubniskategorielookupelement = xmlDoc.CreateElement("ErlaubnisKategorieLookup");
          _erlaubniskategorielookupelement.SetAttribute("Code", ConvertToString(entity.Code));
          _erlaubniskategorielookupelement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
          if(entity.TextEN != null)
          {
            _erlaubniskategorielookupelement.SetAttribute("TextEN", ConvertToString(entity.TextEN));
          }
          xmlDoc.LastChild.AppendChild(_erlaubniskategorielookupelement);
        }
    }
}
