/*
 * Converts between XmlElement records and object-model entities: one group of stream-section
 * records (StreckeInfo with its StreckePosition and StreckeSee parts) and a series of code/text
 * lookup tables. Each Deserialize method reads an element's attributes through ConvertTo and
 * unboxes the results into a new entity. Any element that has child nodes is recorded, together
 * with those nodes, in the shared m_associcationList instead of being resolved on the spot.
 * DeserializeStreckeInfoAssociations later turns such child nodes into references. Each Serialize
 * method does the reverse through ConvertToString and appends its element under the document's
 * current last top-level node, so the caller must place the container there first.
 */
using Dralatia.FDA.Common.ObjectModel;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Xml;
using System.Xml.Serialization;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    internal partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// Builds a StreckeInfo from one element's attributes. Attributes read without a
        /// HasAttribute guard are the ones SerializeStreckeInfo always writes; guarded ones are
        /// written only when non-null. Each `(T)ConvertTo(...)` is an unboxing cast, so ConvertTo
        /// must return a boxed value of exactly type T for the requested Type, or the cast throws.
        /// </summary>
        private StreckeInfo DeserializeStreckeInfo(XmlElement xmlElement)
		{
            StreckeInfo newObj = new StreckeInfo();
            // IdStrecke is treated as required: it is read with no HasAttribute check, matching
            // the serializer, which writes it unconditionally.
            newObj.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            // Optional-attribute pattern: when the attribute is absent, the property is left at
            // whatever the new StreckeInfo holds. An entity serialized with a null
            // Detailwasserkoerper therefore comes back with the attribute missing, and the
            // property is never assigned here.
            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                newObj.Detailwasserkoerper = (int)ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(int));
            }
            // StreckenName is read unguarded, in the same way SerializeStreckeInfo writes it
            // without a null check.
            newObj.StreckenName = (string)ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(string));
            // FlusskmAnfang and FlusskmEnde are read on their own. For example, an element
            // carrying only FlusskmAnfang sets that property and leaves FlusskmEnde unassigned.
            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                newObj.FlusskmAnfang = (float)ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(float));
            }
            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                newObj.FlusskmEnde = (float)ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(float));
            }
            // Laenge and Breite are required on this path, the counterpart of the unguarded float
            // writes in SerializeStreckeInfo.
            newObj.Laenge = (float)ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(float));
            newObj.Breite = (float)ConvertTo(xmlElement.GetAttribute("Breite"), typeof(float));
            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                // The three Id* byte attributes are unboxed as byte, so the requested Type and the
                // cast must stay in step if the property type ever changes.
                newObj.IdGewCharakter = (byte)ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                newObj.IdGeschiebefuehrung = (byte)ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                newObj.IdFischRegion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                // IdAnzeigebild is unboxed as int, unlike the byte-typed Id* attributes above it.
                newObj.IdAnzeigebild = (int)ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(int));
            }
            // Timestamp is requested as byte[] and read unconditionally; the serializer writes it
            // for every entity.
            newObj.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));
            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                newObj.FlusskmMitte = (float)ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(float));
            }
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                newObj.Bemerkung = (string)ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(string));
            }
			// The entity is registered only when the element has child nodes, so an element with
			// no children is never added to m_associcationList by this method.
			if(xmlElement.ChildNodes.Count > 0)
			{
				// Stores the entity with its raw child nodes. The pair has the same shape as the
				// parameters of DeserializeStreckeInfoAssociations, which knows how to read these
				// nodes. Each call adds a freshly created object.
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Resolves the association wrappers under a StreckeInfo element. Each child's name is
        /// compared case-insensitively against the five known role names; the wrapper's first child
        /// goes to DeserializeAssociation&lt;T&gt; for the matching type, and a non-null result is
        /// assigned to the property. Unrecognised child names fall through every test and are
        /// ignored. If a role name appears twice, the later non-null result overwrites the earlier
        /// one.
        /// </summary>
        private void DeserializeStreckeInfoAssociations(StreckeInfo entity, XmlNodeList xmlNodeList)
        {
            // The foreach casts every node in the list to XmlElement, so the list must contain
            // only elements; a text, whitespace or comment node would raise InvalidCastException.
            foreach (XmlElement xmlElement in xmlNodeList)
            {
                //child node FliessGewaesser
                if (string.Compare(xmlElement.Name, "FliessGewaesser", true)==0)
                {
                    // The reference is expected as the first child of the wrapper element, which
                    // is where SerializeStreckeInfo has SerializeAssociation write it. An empty
                    // wrapper passes null as FirstChild.
                    var associationEntityIdentifiableItem = DeserializeAssociation<FliessGewaesser>(xmlElement.FirstChild);
                    // A null result leaves FliessGewaesser as it was rather than clearing it.
                    if (associationEntityIdentifiableItem != null)
                    {
                        entity.FliessGewaesser = associationEntityIdentifiableItem;
                    }
                    // Skips the remaining name comparisons once a wrapper has been handled.
                    continue;
                }
                //child node StreckePosition
                if (string.Compare(xmlElement.Name, "StreckePosition", true)==0)
                {
                    // Same pattern for the StreckePosition reference, using the wrapper's first
                    // child.
                    var associationEntityIdentifiableItem = DeserializeAssociation<StreckePosition>(xmlElement.FirstChild);
                    if (associationEntityIdentifiableItem != null)
                    {
                        // Assigned only when DeserializeAssociation produced a value.
                        entity.StreckePosition = associationEntityIdentifiableItem;
                    }
                    continue;
                }
                //child node StreckeSee
                if (string.Compare(xmlElement.Name, "StreckeSee", true)==0)
                {
                    // Same pattern for StreckeSee.
                    var associationEntityIdentifiableItem = DeserializeAssociation<StreckeSee>(xmlElement.FirstChild);
                    if (associationEntityIdentifiableItem != null)
                    {
                        entity.StreckeSee = associationEntityIdentifiableItem;
                    }
                    continue;
                }
                //child node StreckeDetail
                if (string.Compare(xmlElement.Name, "StreckeDetail", true)==0)
                {
                    // Same pattern for StreckeDetail.
                    var associationEntityIdentifiableItem = DeserializeAssociation<StreckeDetail>(xmlElement.FirstChild);
                    if (associationEntityIdentifiableItem != null)
                    {
                        entity.StreckeDetail = associationEntityIdentifiableItem;
                    }
                    continue;
                }
                //child node HydrografieAktuell
                if (string.Compare(xmlElement.Name, "HydrografieAktuell", true)==0)
                {
                    // The element name is the role HydrografieAktuell, but the resolved type is
                    // Hydrografie. Renaming either side must keep this mapping and the matching
                    // element name in SerializeStreckeInfo in step.
                    var associationEntityIdentifiableItem = DeserializeAssociation<Hydrografie>(xmlElement.FirstChild);
                    if (associationEntityIdentifiableItem != null)
                    {
                        // The serializer emits this wrapper only for a non-null reference, so an
                        // element without it leaves HydrografieAktuell unassigned.
                        entity.HydrografieAktuell = associationEntityIdentifiableItem;
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Writes one StreckeInfo element with its attributes and then its association wrapper
        /// elements. Nullable properties become attributes only when they have a value; the rest
        /// are written unconditionally, which matches the required reads in DeserializeStreckeInfo.
        /// </summary>
        private void SerializeStreckeInfo(XmlDocument xmlDoc, StreckeInfo entity)
        {
            // CreateElement only creates the node; it is not attached to the document until the
            // AppendChild call further down.
            var newElement = xmlDoc.CreateElement("StreckeInfo");
            newElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // The null check decides whether the attribute exists at all; the cast on the next
            // line unwraps the value once it is known to be present.
            if (entity.Detailwasserkoerper != null)
            {
                newElement.SetAttribute("Detailwasserkoerper",
                    ConvertToString((int)entity.Detailwasserkoerper));
            }
            // StreckenName is written with no null check, so it is required on the reading side.
            newElement.SetAttribute("StreckenName",
                ConvertToString(entity.StreckenName));
            // Example: with FlusskmAnfang set and FlusskmEnde null, only the FlusskmAnfang
            // attribute is written, and DeserializeStreckeInfo then leaves FlusskmEnde unassigned.
            if (entity.FlusskmAnfang != null)
            {
                newElement.SetAttribute("FlusskmAnfang",
                    ConvertToString((float)entity.FlusskmAnfang));
            }
            if (entity.FlusskmEnde != null)
            {
                newElement.SetAttribute("FlusskmEnde",
                    ConvertToString((float)entity.FlusskmEnde));
            }
            // Laenge and Breite are written without a null check; the reader treats both as
            // required.
            newElement.SetAttribute("Laenge",
                ConvertToString((float)entity.Laenge));
            newElement.SetAttribute("Breite",
                ConvertToString((float)entity.Breite));
            // The byte casts match the byte unboxing in DeserializeStreckeInfo for the same
            // attributes.
            if (entity.IdGewCharakter != null)
            {
                newElement.SetAttribute("IdGewCharakter",
                    ConvertToString((byte)entity.IdGewCharakter));
            }
            if (entity.IdGeschiebefuehrung != null)
            {
                newElement.SetAttribute("IdGeschiebefuehrung",
                    ConvertToString((byte)entity.IdGeschiebefuehrung));
            }
            if (entity.IdFischRegion != null)
            {
                newElement.SetAttribute("IdFischRegion",
                    ConvertToString((byte)entity.IdFischRegion));
            }
            if (entity.IdAnzeigebild != null)
            {
                newElement.SetAttribute("IdAnzeigebild",
                    ConvertToString((int)entity.IdAnzeigebild));
            }
            // Timestamp is always written, and the reader always expects it.
            newElement.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));
            if (entity.FlusskmMitte != null)
            {
                newElement.SetAttribute("FlusskmMitte",
                    ConvertToString((float)entity.FlusskmMitte));
            }
            if (entity.Bemerkung != null)
            {
                newElement.SetAttribute("Bemerkung",
                    ConvertToString(entity.Bemerkung));
            }
            // Attaches the record under the document's last top-level node. The caller must have
            // made the intended container the document's last child. Association wrappers added to
            // newElement afterwards still appear, because newElement is already in the tree.
            xmlDoc.LastChild.AppendChild(newElement);
			
			//associations
            //association FliessGewaesser(* - 1)
            var associationFliessGewaesser = xmlDoc.CreateElement("FliessGewaesser");
            // The four wrappers below are created even when the referenced entity is null. What
            // ends up inside a wrapper for a null reference is decided by SerializeAssociation.
            newElement.AppendChild(associationFliessGewaesser);
            // SerializeAssociation writes the reference into the wrapper;
            // DeserializeStreckeInfoAssociations later reads it back from the wrapper's
            // FirstChild.
            SerializeAssociation(xmlDoc, associationFliessGewaesser, entity.FliessGewaesser);
            //association StreckePosition(* - 1)
            var associationStreckePosition = xmlDoc.CreateElement("StreckePosition");
            newElement.AppendChild(associationStreckePosition);
            // StreckePosition wrapper, written unconditionally like the FliessGewaesser wrapper
            // above.
            SerializeAssociation(xmlDoc, associationStreckePosition, entity.StreckePosition);
            //association StreckeSee(* - 1)
            var associationStreckeSee = xmlDoc.CreateElement("StreckeSee");
            newElement.AppendChild(associationStreckeSee);
            // StreckeSee wrapper, again written whether or not the reference is set.
            SerializeAssociation(xmlDoc, associationStreckeSee, entity.StreckeSee);
            //association StreckeDetail(* - 1)
            var associationStreckeDetail = xmlDoc.CreateElement("StreckeDetail");
            newElement.AppendChild(associationStreckeDetail);
            // StreckeDetail wrapper, the last of the four unconditional wrappers.
            SerializeAssociation(xmlDoc, associationStreckeDetail, entity.StreckeDetail);
            //association HydrografieAktuell(* - 1)
            if (entity.HydrografieAktuell != null)
            {
                // Unlike the other four roles, this wrapper exists only for a non-null
                // HydrografieAktuell, so the element's absence in the XML means null.
                var associationHydrografieAktuell = xmlDoc.CreateElement("HydrografieAktuell");
                newElement.AppendChild(associationHydrografieAktuell);
                SerializeAssociation(xmlDoc, associationHydrografieAktuell, entity.HydrografieAktuell);
            }
        }

        /// <summary>
        /// Builds a StreckePosition from IdStrecke plus six optional double coordinates for start,
        /// middle and end. Each coordinate is set only when its attribute is present and is unboxed
        /// as double.
        /// </summary>
        private StreckePosition DeserializeStreckePosition(XmlElement xmlElement)
		{
            StreckePosition newObj = new StreckePosition();
            // IdStrecke is the only required attribute of this record.
            newObj.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("XAnfang"))
            {
                newObj.XAnfang = (double)ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("YAnfang"))
            {
                newObj.YAnfang = (double)ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(double));
            }
            if (xmlElement.HasAttribute("XMitte"))
            {
                newObj.XMitte = (double)ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(double));
            }
            if (xmlElement.HasAttribute("YMitte"))
            {
                newObj.YMitte = (double)ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(double));
            }
            if (xmlElement.HasAttribute("XEnde"))
            {
                newObj.XEnde = (double)ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(double));
            }
            if (xmlElement.HasAttribute("YEnde"))
            {
                newObj.YEnde = (double)ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(double));
            }
			// The association check is kept even though SerializeStreckePosition writes no child
			// elements; only an element that does carry children gets registered.
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes the StreckePosition element. It has no association wrappers, so an element
        /// produced here has no child nodes and is not added to m_associcationList when read back.
        /// </summary>
        private void SerializeStreckePosition(XmlDocument xmlDoc, StreckePosition entity)
        {
            var newElement = xmlDoc.CreateElement("StreckePosition");
            newElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            // Example: XAnfang set, YAnfang set and all others null gives an element with only
            // IdStrecke, XAnfang and YAnfang attributes.
            if (entity.XAnfang != null)
            {
                newElement.SetAttribute("XAnfang",
                    ConvertToString((double)entity.XAnfang));
            }
            if (entity.YAnfang != null)
            {
                newElement.SetAttribute("YAnfang",
                    ConvertToString((double)entity.YAnfang));
            }
            if (entity.XMitte != null)
            {
                newElement.SetAttribute("XMitte",
                    ConvertToString((double)entity.XMitte));
            }
            if (entity.YMitte != null)
            {
                newElement.SetAttribute("YMitte",
                    ConvertToString((double)entity.YMitte));
            }
            if (entity.XEnde != null)
            {
                newElement.SetAttribute("XEnde",
                    ConvertToString((double)entity.XEnde));
            }
            if (entity.YEnde != null)
            {
                newElement.SetAttribute("YEnde",
                    ConvertToString((double)entity.YEnde));
            }
            // Same precondition as the other serializers: the document's last top-level node must
            // be the container for these records.
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Builds a StreckeSee from IdStrecke plus optional upstream and downstream lake data: a
        /// bool flag, a name and a float distance for each direction.
        /// </summary>
        private StreckeSee DeserializeStreckeSee(XmlElement xmlElement)
		{
            StreckeSee newObj = new StreckeSee();
            newObj.IdStrecke = (int)ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(int));
            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                // Unboxed as bool, so ConvertTo must return a boxed bool for typeof(bool).
                newObj.SeeFlussauf = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(bool));
            }
            if (xmlElement.HasAttribute("SeeName"))
            {
                newObj.SeeName = (string)ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(string));
            }
            if (xmlElement.HasAttribute("DistSee"))
            {
                // DistSee and DistSeeFlussab are unboxed as float, matching the float casts in
                // SerializeStreckeSee.
                newObj.DistSee = (float)ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(float));
            }
            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                newObj.SeeFlussab = (bool)ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(bool));
            }
            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                newObj.SeeFlussabName = (string)ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(string));
            }
            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                newObj.DistSeeFlussab = (float)ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(float));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes the StreckeSee element, with each nullable field as an attribute only when set.
        /// For example, SeeFlussauf true with SeeName null writes SeeFlussauf but no SeeName.
        /// </summary>
        private void SerializeStreckeSee(XmlDocument xmlDoc, StreckeSee entity)
        {
            var newElement = xmlDoc.CreateElement("StreckeSee");
            newElement.SetAttribute("IdStrecke", ConvertToString(entity.IdStrecke));
            if (entity.SeeFlussauf != null)
            {
                newElement.SetAttribute("SeeFlussauf",
                    ConvertToString((bool)entity.SeeFlussauf));
            }
            if (entity.SeeName != null)
            {
                newElement.SetAttribute("SeeName",
                    ConvertToString(entity.SeeName));
            }
            if (entity.DistSee != null)
            {
                newElement.SetAttribute("DistSee",
                    ConvertToString((float)entity.DistSee));
            }
            if (entity.SeeFlussab != null)
            {
                newElement.SetAttribute("SeeFlussab",
                    ConvertToString((bool)entity.SeeFlussab));
            }
            if (entity.SeeFlussabName != null)
            {
                newElement.SetAttribute("SeeFlussabName",
                    ConvertToString(entity.SeeFlussabName));
            }
            if (entity.DistSeeFlussab != null)
            {
                newElement.SetAttribute("DistSeeFlussab",
                    ConvertToString((float)entity.DistSeeFlussab));
            }
            // Appended under the document's last top-level node with no association children.
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Builds one code/text lookup entry: a byte Code and TextDE, both required, plus an
        /// optional TextEN. The lookup methods below follow this same shape, except where noted.
        /// </summary>
        private StroemungsGeschwLookup DeserializeStroemungsGeschwLookup(XmlElement xmlElement)
		{
            StroemungsGeschwLookup newObj = new StroemungsGeschwLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes Code and TextDE unconditionally and TextEN only when non-null, mirroring
        /// DeserializeStroemungsGeschwLookup.
        /// </summary>
        private void SerializeStroemungsGeschwLookup(XmlDocument xmlDoc, StroemungsGeschwLookup entity)
        {
            var newElement = xmlDoc.CreateElement("StroemungsGeschwLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape: byte Code, required TextDE, optional TextEN.
        /// </summary>
        private StroemungsgildeLookup DeserializeStroemungsgildeLookup(XmlElement xmlElement)
		{
            StroemungsgildeLookup newObj = new StroemungsgildeLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Counterpart of DeserializeStroemungsgildeLookup, with TextEN omitted when null.
        /// </summary>
        private void SerializeStroemungsgildeLookup(XmlDocument xmlDoc, StroemungsgildeLookup entity)
        {
            var newElement = xmlDoc.CreateElement("StroemungsgildeLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing a StromartLookup.
        /// </summary>
        private StromartLookup DeserializeStromartLookup(XmlElement xmlElement)
		{
            StromartLookup newObj = new StromartLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a StromartLookup element with the same attribute rules.
        /// </summary>
        private void SerializeStromartLookup(XmlDocument xmlDoc, StromartLookup entity)
        {
            var newElement = xmlDoc.CreateElement("StromartLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing a StrukturgueteLookup.
        /// </summary>
        private StrukturgueteLookup DeserializeStrukturgueteLookup(XmlElement xmlElement)
		{
            StrukturgueteLookup newObj = new StrukturgueteLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a StrukturgueteLookup element; only TextEN is conditional.
        /// </summary>
        private void SerializeStrukturgueteLookup(XmlDocument xmlDoc, StrukturgueteLookup entity)
        {
            var newElement = xmlDoc.CreateElement("StrukturgueteLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Differs from the other lookups: TextDE is optional here as well, so both text attributes
        /// are guarded and only Code is required.
        /// </summary>
        private ToleranzLookup DeserializeToleranzLookup(XmlElement xmlElement)
		{
            ToleranzLookup newObj = new ToleranzLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            if (xmlElement.HasAttribute("TextDE"))
            {
                newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Both TextDE and TextEN are written only when non-null, matching the two guarded reads in
        /// DeserializeToleranzLookup.
        /// </summary>
        private void SerializeToleranzLookup(XmlDocument xmlDoc, ToleranzLookup entity)
        {
            var newElement = xmlDoc.CreateElement("ToleranzLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            if (entity.TextDE != null)
            {
                newElement.SetAttribute("TextDE",
                    ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing a TruebungLookup.
        /// </summary>
        private TruebungLookup DeserializeTruebungLookup(XmlElement xmlElement)
		{
            TruebungLookup newObj = new TruebungLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a TruebungLookup element; only TextEN is conditional.
        /// </summary>
        private void SerializeTruebungLookup(XmlDocument xmlDoc, TruebungLookup entity)
        {
            var newElement = xmlDoc.CreateElement("TruebungLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing an UferBestockungLookup.
        /// </summary>
        private UferBestockungLookup DeserializeUferBestockungLookup(XmlElement xmlElement)
		{
            UferBestockungLookup newObj = new UferBestockungLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes an UferBestockungLookup element with the same attribute rules.
        /// </summary>
        private void SerializeUferBestockungLookup(XmlDocument xmlDoc, UferBestockungLookup entity)
        {
            var newElement = xmlDoc.CreateElement("UferBestockungLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing an UferseiteLookupLookup; the element name repeats "Lookup"
        /// exactly as the serializer writes it.
        /// </summary>
        private UferseiteLookupLookup DeserializeUferseiteLookupLookup(XmlElement xmlElement)
		{
            UferseiteLookupLookup newObj = new UferseiteLookupLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// The element name here must stay identical to the type name used when reading.
        /// </summary>
        private void SerializeUferseiteLookupLookup(XmlDocument xmlDoc, UferseiteLookupLookup entity)
        {
            var newElement = xmlDoc.CreateElement("UferseiteLookupLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same shape, but Code is a string rather than a byte, so it is requested and unboxed as
        /// string.
        /// </summary>
        private UferVerbLateralLookup DeserializeUferVerbLateralLookup(XmlElement xmlElement)
		{
            UferVerbLateralLookup newObj = new UferVerbLateralLookup();
            newObj.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// The string Code is passed to ConvertToString without a cast, unlike the byte codes
        /// elsewhere.
        /// </summary>
        private void SerializeUferVerbLateralLookup(XmlDocument xmlDoc, UferVerbLateralLookup entity)
        {
            var newElement = xmlDoc.CreateElement("UferVerbLateralLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing an UnplausibelUrsacheLookup.
        /// </summary>
        private UnplausibelUrsacheLookup DeserializeUnplausibelUrsacheLookup(XmlElement xmlElement)
		{
            UnplausibelUrsacheLookup newObj = new UnplausibelUrsacheLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes an UnplausibelUrsacheLookup element; only TextEN is conditional.
        /// </summary>
        private void SerializeUnplausibelUrsacheLookup(XmlDocument xmlDoc, UnplausibelUrsacheLookup entity)
        {
            var newElement = xmlDoc.CreateElement("UnplausibelUrsacheLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing a WanderhindernisTypLookup.
        /// </summary>
        private WanderhindernisTypLookup DeserializeWanderhindernisTypLookup(XmlElement xmlElement)
		{
            WanderhindernisTypLookup newObj = new WanderhindernisTypLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a WanderhindernisTypLookup element with the same attribute rules.
        /// </summary>
        private void SerializeWanderhindernisTypLookup(XmlDocument xmlDoc, WanderhindernisTypLookup entity)
        {
            var newElement = xmlDoc.CreateElement("WanderhindernisTypLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Another lookup whose Code is a string rather than a byte.
        /// </summary>
        private WasserFuehrungLookup DeserializeWasserFuehrungLookup(XmlElement xmlElement)
		{
            WasserFuehrungLookup newObj = new WasserFuehrungLookup();
            newObj.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes the string Code, the required TextDE and the optional TextEN.
        /// </summary>
        private void SerializeWasserFuehrungLookup(XmlDocument xmlDoc, WasserFuehrungLookup entity)
        {
            var newElement = xmlDoc.CreateElement("WasserFuehrungLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape with a byte Code, producing a WasserGueteLookup.
        /// </summary>
        private WasserGueteLookup DeserializeWasserGueteLookup(XmlElement xmlElement)
		{
            WasserGueteLookup newObj = new WasserGueteLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a WasserGueteLookup element; only TextEN is conditional.
        /// </summary>
        private void SerializeWasserGueteLookup(XmlDocument xmlDoc, WasserGueteLookup entity)
        {
            var newElement = xmlDoc.CreateElement("WasserGueteLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Same lookup shape, producing a WassertiefeLookup.
        /// </summary>
        private WassertiefeLookup DeserializeWassertiefeLookup(XmlElement xmlElement)
		{
            WassertiefeLookup newObj = new WassertiefeLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes a WassertiefeLookup element with the same attribute rules.
        /// </summary>
        private void SerializeWassertiefeLookup(XmlDocument xmlDoc, WassertiefeLookup entity)
        {
            var newElement = xmlDoc.CreateElement("WassertiefeLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            xmlDoc.LastChild.AppendChild(newElement);
        }

        /// <summary>
        /// Lookup shape with one more optional attribute, Sortierung, read as a byte into a
        /// nullable property.
        /// </summary>
        private WissFamilieLookup DeserializeWissFamilieLookup(XmlElement xmlElement)
		{
            WissFamilieLookup newObj = new WissFamilieLookup();
            newObj.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            newObj.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                newObj.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }
            if (xmlElement.HasAttribute("Sortierung"))
            {
                // The cast is to byte? rather than byte: unboxing a boxed byte into byte?
                // succeeds, and a null from ConvertTo would give null instead of throwing.
                newObj.Sortierung = (byte?)ConvertTo(xmlElement.GetAttribute("Sortierung"), typeof(byte));
            }
			if(xmlElement.ChildNodes.Count > 0)
			{
				m_associcationList.Add(newObj, xmlElement.ChildNodes);
			}
            return newObj;
		}

        /// <summary>
        /// Writes the WissFamilieLookup element; TextEN and Sortierung are each written only when
        /// non-null.
        /// </summary>
        private void SerializeWissFamilieLookup(XmlDocument xmlDoc, WissFamilieLookup entity)
        {
            var newElement = xmlDoc.CreateElement("WissFamilieLookup");
            newElement.SetAttribute("Code", ConvertToString(entity.Code));
            newElement.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                newElement.SetAttribute("TextEN",
                    ConvertToString(entity.TextEN));
            }
            // When Sortierung is null the attribute is left out, so DeserializeWissFamilieLookup
            // skips it and leaves the property unassigned.
            if (entity.Sortierung != null)
            {
                newElement.SetAttribute("Sortierung",
                    ConvertToString(entity.Sortierung));
            }
            // Like every serializer in this class, it relies on the caller having made the target
            // container the document's last top-level node.
            xmlDoc.LastChild.AppendChild(newElement);
        }
    }
}
