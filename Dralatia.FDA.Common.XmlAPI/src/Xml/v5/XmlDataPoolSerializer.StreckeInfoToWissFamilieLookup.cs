/*
 * Converts StreckeInfo records, their StreckePosition and StreckeSee parts, and a run of code/text
 * lookup types between object-model instances and XML elements. Serialize methods emit one element
 * per entity, with values as attributes (optional ones only when non-null), and append it to
 * xmlDoc.LastChild. Deserialize methods read the same attributes back, guarding optional ones with
 * HasAttribute. StreckeInfo's associations travel as named wrapper elements nested in its element:
 * SerializeStreckeInfo creates the wrappers and passes each to SerializeAssociation.
 * DeserializeStreckeInfoAssociations matches wrappers by name and calls DeserializeAssociation on
 * each wrapper's first child. Each entity deserializer queues an element that has child nodes in
 * m_associcationList.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
    internal partial class XmlDataPoolSerializer
    {

        /// <summary>
        /// IdStrecke, StreckenName, Laenge, Breite and Timestamp are read unconditionally; every
        /// other value is read only when its attribute exists. Optional values are cast with plain
        /// unboxing such as (System.Int32). That cast throws NullReferenceException if ConvertTo
        /// returns null, and InvalidCastException if it returns any other boxed type.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StreckeInfo DeserializeStreckeInfo(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StreckeInfo();
            entity.IdStrecke = (System.Int32) this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            if (xmlElement.HasAttribute("Detailwasserkoerper"))
            {
                entity.Detailwasserkoerper = (System.Int32) this.ConvertTo(xmlElement.GetAttribute("Detailwasserkoerper"), typeof(System.Int32)) ;
            }
            // StreckenName is required: an absent attribute still reaches ConvertTo, as the empty
            // string that GetAttribute returns.
            entity.StreckenName = (System.String) this.ConvertTo(xmlElement.GetAttribute("StreckenName"), typeof(System.String));
            if (xmlElement.HasAttribute("FlusskmAnfang"))
            {
                entity.FlusskmAnfang = (System.Single) this.ConvertTo(xmlElement.GetAttribute("FlusskmAnfang"), typeof(System.Single)) ;
            }
            if (xmlElement.HasAttribute("FlusskmEnde"))
            {
                entity.FlusskmEnde = (System.Single) this.ConvertTo(xmlElement.GetAttribute("FlusskmEnde"), typeof(System.Single)) ;
            }
            // Laenge and Breite are required singles, unboxed with (System.Single), so ConvertTo
            // must return a boxed float for them.
            entity.Laenge = (System.Single) this.ConvertTo(xmlElement.GetAttribute("Laenge"), typeof(System.Single));
            entity.Breite = (System.Single) this.ConvertTo(xmlElement.GetAttribute("Breite"), typeof(System.Single));
            if (xmlElement.HasAttribute("IdGewCharakter"))
            {
                entity.IdGewCharakter = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("IdGewCharakter"), typeof(System.Byte)) ;
            }
            if (xmlElement.HasAttribute("IdGeschiebefuehrung"))
            {
                entity.IdGeschiebefuehrung = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("IdGeschiebefuehrung"), typeof(System.Byte)) ;
            }
            if (xmlElement.HasAttribute("IdFischRegion"))
            {
                entity.IdFischRegion = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("IdFischRegion"), typeof(System.Byte)) ;
            }
            if (xmlElement.HasAttribute("IdAnzeigebild"))
            {
                entity.IdAnzeigebild = (System.Int32) this.ConvertTo(xmlElement.GetAttribute("IdAnzeigebild"), typeof(System.Int32)) ;
            }
            // Timestamp is required and cast to byte[]. The conversion between attribute text and
            // bytes is left to ConvertTo here and ConvertToString in SerializeStreckeInfo, and the
            // two must agree for a value to survive a round trip.
            entity.Timestamp = (System.Byte[]) this.ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(System.Byte[]));
            if (xmlElement.HasAttribute("FlusskmMitte"))
            {
                entity.FlusskmMitte = (System.Single) this.ConvertTo(xmlElement.GetAttribute("FlusskmMitte"), typeof(System.Single)) ;
            }
            if (xmlElement.HasAttribute("Bemerkung"))
            {
                entity.Bemerkung = (System.String) this.ConvertTo(xmlElement.GetAttribute("Bemerkung"), typeof(System.String)) ;
            }
            // SerializeStreckeInfo always writes four association wrappers, so any StreckeInfo
            // element it produced has at least four child nodes and is always queued here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Resolves StreckeInfo's associations from a child list such as the one
        /// DeserializeStreckeInfo queues. Each child element is tested against all five wrapper
        /// names in turn, case-insensitively. A name can match at most one test, and unknown names
        /// are ignored. The foreach casts every node to XmlElement, so a non-element node in the
        /// list throws InvalidCastException.
        /// </summary>
        private void DeserializeStreckeInfoAssociations(Dralatia.FDA.Common.ObjectModel.StreckeInfo entity, System.Xml.XmlNodeList xmlNodeList)
        {
            foreach (System.Xml.XmlElement xmlSubElement in xmlNodeList)
            {
                if (string.Compare(xmlSubElement.Name, "FliessGewaesser", true) == 0)
                {
                    // Only the wrapper's first child is passed on. A null result keeps whatever
                    // FliessGewaesser the entity already has, and a repeated wrapper overwrites an
                    // earlier non-null result.
                    var child = this.DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.FliessGewaesser>(xmlSubElement.FirstChild);
                    if (child != null)
                    {
                        entity.FliessGewaesser = child;
                    }
                }
                if (string.Compare(xmlSubElement.Name, "StreckePosition", true) == 0)
                {
                    // Same pattern for StreckePosition: the wrapper's first child is deserialized
                    // and assigned only when the result is non-null.
                    var child = this.DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.StreckePosition>(xmlSubElement.FirstChild);
                    if (child != null)
                    {
                        entity.StreckePosition = child;
                    }
                }
                if (string.Compare(xmlSubElement.Name, "StreckeSee", true) == 0)
                {
                    var child = this.DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.StreckeSee>(xmlSubElement.FirstChild);
                    if (child != null)
                    {
                        entity.StreckeSee = child;
                    }
                }
                // The wrapper name StreckeDetail is also the element name SerializeStreckeDetail
                // uses for the entity itself. This loop only sees StreckeInfo's own children, so
                // here the name always means the wrapper.
                if (string.Compare(xmlSubElement.Name, "StreckeDetail", true) == 0)
                {
                    var child = this.DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.StreckeDetail>(xmlSubElement.FirstChild);
                    if (child != null)
                    {
                        entity.StreckeDetail = child;
                    }
                }
                // The wrapper is named HydrografieAktuell while the payload type is Hydrografie.
                // Renaming the wrapper means changing both this comparison and the element name in
                // SerializeStreckeInfo.
                if (string.Compare(xmlSubElement.Name, "HydrografieAktuell", true) == 0)
                {
                    var child = this.DeserializeAssociation<Dralatia.FDA.Common.ObjectModel.Hydrografie>(xmlSubElement.FirstChild);
                    if (child != null)
                    {
                        entity.HydrografieAktuell = child;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the entity element with the attributes that DeserializeStreckeInfo reads, then
        /// adds association wrappers as child elements. The element is appended to the document
        /// before the wrappers are filled, so xmlDoc.LastChild stays the caller's container while
        /// SerializeAssociation runs.
        /// </summary>
        private void SerializeStreckeInfo(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StreckeInfo entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StreckeInfo");
            xmlElement.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            if (entity.Detailwasserkoerper != null)
            {
                xmlElement.SetAttribute("Detailwasserkoerper", this.ConvertToString(entity.Detailwasserkoerper));
            }
            // StreckenName is written without a null check, matching its unconditional read.
            xmlElement.SetAttribute("StreckenName", this.ConvertToString(entity.StreckenName));
            if (entity.FlusskmAnfang != null)
            {
                xmlElement.SetAttribute("FlusskmAnfang", this.ConvertToString(entity.FlusskmAnfang));
            }
            if (entity.FlusskmEnde != null)
            {
                xmlElement.SetAttribute("FlusskmEnde", this.ConvertToString(entity.FlusskmEnde));
            }
            // Laenge and Breite are written every time, as their readers expect.
            xmlElement.SetAttribute("Laenge", this.ConvertToString(entity.Laenge));
            xmlElement.SetAttribute("Breite", this.ConvertToString(entity.Breite));
            if (entity.IdGewCharakter != null)
            {
                xmlElement.SetAttribute("IdGewCharakter", this.ConvertToString(entity.IdGewCharakter));
            }
            if (entity.IdGeschiebefuehrung != null)
            {
                xmlElement.SetAttribute("IdGeschiebefuehrung", this.ConvertToString(entity.IdGeschiebefuehrung));
            }
            if (entity.IdFischRegion != null)
            {
                xmlElement.SetAttribute("IdFischRegion", this.ConvertToString(entity.IdFischRegion));
            }
            if (entity.IdAnzeigebild != null)
            {
                xmlElement.SetAttribute("IdAnzeigebild", this.ConvertToString(entity.IdAnzeigebild));
            }
            // Timestamp has no null check either, so it is always written, pairing with the
            // unconditional byte[] read.
            xmlElement.SetAttribute("Timestamp", this.ConvertToString(entity.Timestamp));
            if (entity.FlusskmMitte != null)
            {
                xmlElement.SetAttribute("FlusskmMitte", this.ConvertToString(entity.FlusskmMitte));
            }
            if (entity.Bemerkung != null)
            {
                xmlElement.SetAttribute("Bemerkung", this.ConvertToString(entity.Bemerkung));
            }

            // Any element under which this one lands must accept it directly. An empty document
            // makes LastChild null and this call throws NullReferenceException.
            xmlDoc.LastChild.AppendChild(xmlElement);

            {
                // The FliessGewaesser, StreckePosition, StreckeSee and StreckeDetail wrappers are
                // created without a null check, so each wrapper exists even when its property is
                // null, and SerializeAssociation receives that null value. The braces scope each
                // reuse of the xmlAssociationElement name.
                System.Xml.XmlElement xmlAssociationElement = xmlDoc.CreateElement("FliessGewaesser");
                xmlElement.AppendChild(xmlAssociationElement);
                this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.FliessGewaesser);
            }

            {
                // The wrapper is appended to the StreckeInfo element before SerializeAssociation
                // fills it, so it sits in the tree, in this order, whatever the payload turns out
                // to be.
                System.Xml.XmlElement xmlAssociationElement = xmlDoc.CreateElement("StreckePosition");
                xmlElement.AppendChild(xmlAssociationElement);
                this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.StreckePosition);
            }

            {
                System.Xml.XmlElement xmlAssociationElement = xmlDoc.CreateElement("StreckeSee");
                xmlElement.AppendChild(xmlAssociationElement);
                this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.StreckeSee);
            }

            {
                // This wrapper carries the same name as the StreckeDetail entity element;
                // DeserializeStreckeInfoAssociations tells them apart only by their position
                // inside StreckeInfo.
                System.Xml.XmlElement xmlAssociationElement = xmlDoc.CreateElement("StreckeDetail");
                xmlElement.AppendChild(xmlAssociationElement);
                this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.StreckeDetail);
            }

            // HydrografieAktuell is the only association guarded by a null check. A null value
            // produces no wrapper at all, and on read the HydrografieAktuell property is then
            // never assigned.
            if (entity.HydrografieAktuell != null)
            {
                System.Xml.XmlElement xmlAssociationElement = xmlDoc.CreateElement("HydrografieAktuell");
                xmlElement.AppendChild(xmlAssociationElement);
                this.SerializeAssociation(xmlDoc, xmlAssociationElement, entity.HydrografieAktuell);
            }
        }
        
        /// <summary>
        /// Only IdStrecke is required. The six coordinates are independent optional doubles, so
        /// nothing here requires an X value to come with its matching Y value. An element with just
        /// IdStrecke yields a position with no coordinates assigned.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StreckePosition DeserializeStreckePosition(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StreckePosition();
            entity.IdStrecke = (System.Int32) this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            if (xmlElement.HasAttribute("XAnfang"))
            {
                // Unboxed with (System.Double), so ConvertTo must return a boxed double for each
                // coordinate that is present.
                entity.XAnfang = (System.Double) this.ConvertTo(xmlElement.GetAttribute("XAnfang"), typeof(System.Double)) ;
            }
            if (xmlElement.HasAttribute("YAnfang"))
            {
                entity.YAnfang = (System.Double) this.ConvertTo(xmlElement.GetAttribute("YAnfang"), typeof(System.Double)) ;
            }
            if (xmlElement.HasAttribute("XMitte"))
            {
                entity.XMitte = (System.Double) this.ConvertTo(xmlElement.GetAttribute("XMitte"), typeof(System.Double)) ;
            }
            if (xmlElement.HasAttribute("YMitte"))
            {
                entity.YMitte = (System.Double) this.ConvertTo(xmlElement.GetAttribute("YMitte"), typeof(System.Double)) ;
            }
            if (xmlElement.HasAttribute("XEnde"))
            {
                entity.XEnde = (System.Double) this.ConvertTo(xmlElement.GetAttribute("XEnde"), typeof(System.Double)) ;
            }
            if (xmlElement.HasAttribute("YEnde"))
            {
                entity.YEnde = (System.Double) this.ConvertTo(xmlElement.GetAttribute("YEnde"), typeof(System.Double)) ;
            }
            // SerializeStreckePosition writes no child elements, so a position it produced is
            // never queued here.
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Coordinates are written in start, middle and end order, each only when non-null. The
        /// order has no effect on reading because attributes are looked up by name.
        /// </summary>
        private void SerializeStreckePosition(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StreckePosition entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StreckePosition");
            xmlElement.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            if (entity.XAnfang != null)
            {
                xmlElement.SetAttribute("XAnfang", this.ConvertToString(entity.XAnfang));
            }
            if (entity.YAnfang != null)
            {
                xmlElement.SetAttribute("YAnfang", this.ConvertToString(entity.YAnfang));
            }
            if (entity.XMitte != null)
            {
                xmlElement.SetAttribute("XMitte", this.ConvertToString(entity.XMitte));
            }
            if (entity.YMitte != null)
            {
                xmlElement.SetAttribute("YMitte", this.ConvertToString(entity.YMitte));
            }
            if (entity.XEnde != null)
            {
                xmlElement.SetAttribute("XEnde", this.ConvertToString(entity.XEnde));
            }
            if (entity.YEnde != null)
            {
                xmlElement.SetAttribute("YEnde", this.ConvertToString(entity.YEnde));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Reads two parallel groups of optional values: SeeFlussauf, SeeName and DistSee, and
        /// SeeFlussab, SeeFlussabName and DistSeeFlussab. Each value is optional on its own, so a
        /// name may be present without its flag or distance. Only IdStrecke is required.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StreckeSee DeserializeStreckeSee(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StreckeSee();
            entity.IdStrecke = (System.Int32) this.ConvertTo(xmlElement.GetAttribute("IdStrecke"), typeof(System.Int32));
            if (xmlElement.HasAttribute("SeeFlussauf"))
            {
                // Flags are unboxed with (System.Boolean). An attribute that exists with empty
                // text still goes to ConvertTo, because HasAttribute is true for it.
                entity.SeeFlussauf = (System.Boolean) this.ConvertTo(xmlElement.GetAttribute("SeeFlussauf"), typeof(System.Boolean)) ;
            }
            if (xmlElement.HasAttribute("SeeName"))
            {
                entity.SeeName = (System.String) this.ConvertTo(xmlElement.GetAttribute("SeeName"), typeof(System.String)) ;
            }
            if (xmlElement.HasAttribute("DistSee"))
            {
                entity.DistSee = (System.Single) this.ConvertTo(xmlElement.GetAttribute("DistSee"), typeof(System.Single)) ;
            }
            if (xmlElement.HasAttribute("SeeFlussab"))
            {
                entity.SeeFlussab = (System.Boolean) this.ConvertTo(xmlElement.GetAttribute("SeeFlussab"), typeof(System.Boolean)) ;
            }
            if (xmlElement.HasAttribute("SeeFlussabName"))
            {
                entity.SeeFlussabName = (System.String) this.ConvertTo(xmlElement.GetAttribute("SeeFlussabName"), typeof(System.String)) ;
            }
            if (xmlElement.HasAttribute("DistSeeFlussab"))
            {
                entity.DistSeeFlussab = (System.Single) this.ConvertTo(xmlElement.GetAttribute("DistSeeFlussab"), typeof(System.Single)) ;
            }
            // StreckeSee defines no association wrappers, yet any child node still causes the
            // element to be queued.
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Each of the six optional values is written only when non-null, the same set that
        /// DeserializeStreckeSee tests with HasAttribute, so absent and null map to each other in
        /// both directions.
        /// </summary>
        private void SerializeStreckeSee(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StreckeSee entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StreckeSee");
            xmlElement.SetAttribute("IdStrecke", this.ConvertToString(entity.IdStrecke));
            if (entity.SeeFlussauf != null)
            {
                xmlElement.SetAttribute("SeeFlussauf", this.ConvertToString(entity.SeeFlussauf));
            }
            if (entity.SeeName != null)
            {
                xmlElement.SetAttribute("SeeName", this.ConvertToString(entity.SeeName));
            }
            if (entity.DistSee != null)
            {
                xmlElement.SetAttribute("DistSee", this.ConvertToString(entity.DistSee));
            }
            if (entity.SeeFlussab != null)
            {
                xmlElement.SetAttribute("SeeFlussab", this.ConvertToString(entity.SeeFlussab));
            }
            if (entity.SeeFlussabName != null)
            {
                xmlElement.SetAttribute("SeeFlussabName", this.ConvertToString(entity.SeeFlussabName));
            }
            if (entity.DistSeeFlussab != null)
            {
                xmlElement.SetAttribute("DistSeeFlussab", this.ConvertToString(entity.DistSeeFlussab));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// A byte Code and TextDE are required and TextEN is optional. For example, an element with
        /// Code and TextDE but no TextEN gives an object whose TextEN is never assigned.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup DeserializeStroemungsGeschwLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            // No associations are read for lookups, but an element with any child node is still
            // queued with its ChildNodes.
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        /// <summary>
        /// Writes Code and TextDE always and TextEN only when non-null, the exact inverse of
        /// DeserializeStroemungsGeschwLookup.
        /// </summary>
        private void SerializeStroemungsGeschwLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StroemungsGeschwLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            // The element lands under xmlDoc.LastChild, so consecutive calls for one lookup table
            // all go to the same container only if nothing else is appended to the document in
            // between.
            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Same shape as StroemungsGeschwLookup: a byte Code, a required TextDE and an optional
        /// TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup DeserializeStroemungsgildeLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeStroemungsgildeLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StroemungsgildeLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Same byte-coded layout; the cast to System.Byte needs ConvertTo to return a boxed byte
        /// for Code.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StromartLookup DeserializeStromartLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StromartLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeStromartLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StromartLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StromartLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// A byte Code, a required TextDE and an optional TextEN, mirrored by
        /// SerializeStrukturgueteLookup.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup DeserializeStrukturgueteLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeStrukturgueteLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("StrukturgueteLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Both text attributes are optional on this type, so only Code is required, and an element
        /// carrying Code alone is valid input.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.ToleranzLookup DeserializeToleranzLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.ToleranzLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            if (xmlElement.HasAttribute("TextDE"))
            {
                entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String)) ;
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeToleranzLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.ToleranzLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("ToleranzLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            // TextDE gets a null check here, unlike in the lookups around it, matching the
            // HasAttribute test in DeserializeToleranzLookup.
            if (entity.TextDE != null)
            {
                xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            }
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// A byte Code, a required TextDE and an optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.TruebungLookup DeserializeTruebungLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.TruebungLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeTruebungLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.TruebungLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("TruebungLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Same required/optional split as TruebungLookup; the serializer below writes exactly
        /// these three attributes.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.UferBestockungLookup DeserializeUferBestockungLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.UferBestockungLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeUferBestockungLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.UferBestockungLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("UferBestockungLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// The element name written in SerializeUferseiteLookupLookup is this type name exactly.
        /// Code is a byte, TextDE is required and TextEN is optional.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup DeserializeUferseiteLookupLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeUferseiteLookupLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("UferseiteLookupLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Code is a string here, requested from ConvertTo as typeof(System.String), so no unboxing
        /// takes place and an absent Code still yields whatever ConvertTo returns for an empty
        /// string.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup DeserializeUferVerbLateralLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup();
            entity.Code = (System.String) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.String));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeUferVerbLateralLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("UferVerbLateralLookup");
            // The string Code is written without a null check, so it is treated as required, like
            // the byte codes of the other lookups.
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// A byte Code, a required TextDE and an optional TextEN, mirrored by
        /// SerializeUnplausibelUrsacheLookup.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup DeserializeUnplausibelUrsacheLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeUnplausibelUrsacheLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("UnplausibelUrsacheLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
        
        /// <summary>
        /// Same byte-coded layout with an optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup DeserializeWanderhindernisTypLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeWanderhindernisTypLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("WanderhindernisTypLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Another string-coded lookup: the (string) cast here is the same type as System.String,
        /// so it behaves like UferVerbLateralLookup's Code.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup DeserializeWasserFuehrungLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup();
            entity.Code = (string) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeWasserFuehrungLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("WasserFuehrungLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// A byte Code, a required TextDE and an optional TextEN.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.WasserGueteLookup DeserializeWasserGueteLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.WasserGueteLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeWasserGueteLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.WasserGueteLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("WasserGueteLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Same layout as WasserGueteLookup; SerializeWassertiefeLookup writes exactly these
        /// attributes.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.WassertiefeLookup DeserializeWassertiefeLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.WassertiefeLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeWassertiefeLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.WassertiefeLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("WassertiefeLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }

        /// <summary>
        /// Adds an optional Sortierung to the usual Code, TextDE and TextEN. Sortierung is cast to
        /// byte?, which accepts either a boxed byte or a null from ConvertTo, whereas the plain
        /// (System.Byte) cast on Code throws for null.
        /// </summary>
        private Dralatia.FDA.Common.ObjectModel.WissFamilieLookup DeserializeWissFamilieLookup(System.Xml.XmlElement xmlElement)
        {
            var entity = new Dralatia.FDA.Common.ObjectModel.WissFamilieLookup();
            entity.Code = (System.Byte) this.ConvertTo(xmlElement.GetAttribute("Code"), typeof(System.Byte));
            entity.TextDE = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(System.String));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (System.String) this.ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(System.String)) ;
            }
            if (xmlElement.HasAttribute("Sortierung"))
            {
                entity.Sortierung = (byte?) this.ConvertTo(xmlElement.GetAttribute("Sortierung"), typeof(byte)) ;
            }
            if (xmlElement.ChildNodes.Count > 0)
            {
                this.m_associcationList.Add(entity, xmlElement.ChildNodes);
            }
            return entity;
        }

        private void SerializeWissFamilieLookup(System.Xml.XmlDocument xmlDoc, Dralatia.FDA.Common.ObjectModel.WissFamilieLookup entity)
        {
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("WissFamilieLookup");
            xmlElement.SetAttribute("Code", this.ConvertToString(entity.Code));
            xmlElement.SetAttribute("TextDE", this.ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                xmlElement.SetAttribute("TextEN", this.ConvertToString(entity.TextEN));
            }
            // Sortierung is written only when non-null, pairing with the HasAttribute test on
            // read. A value of 0 is not null and is still written.
            if (entity.Sortierung != null)
            {
                xmlElement.SetAttribute("Sortierung", this.ConvertToString(entity.Sortierung));
            }

            xmlDoc.LastChild.AppendChild(xmlElement);
        }
    }
}
