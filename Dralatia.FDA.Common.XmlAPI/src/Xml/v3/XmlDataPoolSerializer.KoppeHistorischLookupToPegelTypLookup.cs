#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
	/// <summary>
	/// XmlDataPoolSerializer provides mechanisms for serializing and deserializing the XML data of all interface objects
    /// used for the XML API to/ from the business entities. The XmlDataPoolSerializer is used for the v3 API.
	/// </summary>
	internal partial class XmlDataPoolSerializer
	{

        #region Deserialization methods for KoppeHistorischLookup

        /// <summary>
        /// Deserializes an XmlElement into an KoppeHistorischLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>KoppeHistorischLookup entity</returns>
		private KoppeHistorischLookup DeserializeKoppeHistorischLookup(XmlElement xmlElement)
		{
            KoppeHistorischLookup entity = new KoppeHistorischLookup();
            
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("Text_UBA"))
            {
                entity.Text_UBA = (string)ConvertTo(xmlElement.GetAttribute("Text_UBA"), typeof(string));
            }
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an KoppeHistorischLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">KoppeHistorischLookup entity to be serialized</param>
        private void SerializeKoppeHistorischLookup(XmlDocument xmlDoc, KoppeHistorischLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("KoppeHistorischLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.Text_UBA != null)
            {
                currentNode.SetAttribute("Text_UBA", ConvertToString(entity.Text_UBA));
            }
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for KruemmungserosionLookup

        /// <summary>
        /// Deserializes an XmlElement into an KruemmungserosionLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>KruemmungserosionLookup entity</returns>
		private KruemmungserosionLookup DeserializeKruemmungserosionLookup(XmlElement xmlElement)
		{
            KruemmungserosionLookup entity = new KruemmungserosionLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an KruemmungserosionLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">KruemmungserosionLookup entity to be serialized</param>
        private void SerializeKruemmungserosionLookup(XmlDocument xmlDoc, KruemmungserosionLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("KruemmungserosionLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for LaichgildeFIALookup

        /// <summary>
        /// Deserializes an XmlElement into an LaichgildeFIALookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LaichgildeFIALookup entity</returns>
		private LaichgildeFIALookup DeserializeLaichgildeFIALookup(XmlElement xmlElement)
		{
            LaichgildeFIALookup entity = new LaichgildeFIALookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an LaichgildeFIALookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LaichgildeFIALookup entity to be serialized</param>
        private void SerializeLaichgildeFIALookup(XmlDocument xmlDoc, LaichgildeFIALookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LaichgildeFIALookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for LaichgildeLookup

        /// <summary>
        /// Deserializes an XmlElement into an LaichgildeLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LaichgildeLookup entity</returns>
		private LaichgildeLookup DeserializeLaichgildeLookup(XmlElement xmlElement)
		{
            LaichgildeLookup entity = new LaichgildeLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an LaichgildeLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LaichgildeLookup entity to be serialized</param>
        private void SerializeLaichgildeLookup(XmlDocument xmlDoc, LaichgildeLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LaichgildeLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for LeitbildArt

        /// <summary>
        /// Deserializes an XmlElement into an LeitbildArt entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LeitbildArt entity</returns>
		private LeitbildArt DeserializeLeitbildArt(XmlElement xmlElement)
		{
            LeitbildArt entity = new LeitbildArt();
            
            entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
            entity.ArtCode = (string)ConvertTo(xmlElement.GetAttribute("ArtCode"), typeof(string));
            entity.IdStatus = (string)ConvertTo(xmlElement.GetAttribute("IdStatus"), typeof(string));
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an LeitbildArt as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LeitbildArt entity to be serialized</param>
        private void SerializeLeitbildArt(XmlDocument xmlDoc, LeitbildArt entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LeitbildArt");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            currentNode.SetAttribute("ArtCode", ConvertToString(entity.ArtCode));
            currentNode.SetAttribute("IdStatus", ConvertToString(entity.IdStatus));
            currentNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for LeitbildKatalog

        /// <summary>
        /// Deserializes an XmlElement into an LeitbildKatalog entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LeitbildKatalog entity</returns>
		private LeitbildKatalog DeserializeLeitbildKatalog(XmlElement xmlElement)
		{
            LeitbildKatalog entity = new LeitbildKatalog();
            
            entity.IdLeitbildkatalog = (int)ConvertTo(xmlElement.GetAttribute("IdLeitbildkatalog"), typeof(int));
            if (xmlElement.HasAttribute("IdFischregion"))
            {
                entity.IdFischregion = (byte)ConvertTo(xmlElement.GetAttribute("IdFischregion"), typeof(byte));
            }
            if (xmlElement.HasAttribute("IdFischbioregion"))
            {
                entity.IdFischbioregion = (string)ConvertTo(xmlElement.GetAttribute("IdFischbioregion"), typeof(string));
            }
            if (xmlElement.HasAttribute("IdGewaesser"))
            {
                entity.IdGewaesser = (int)ConvertTo(xmlElement.GetAttribute("IdGewaesser"), typeof(int));
            }
            if (xmlElement.HasAttribute("Abschnitt"))
            {
                entity.Abschnitt = (string)ConvertTo(xmlElement.GetAttribute("Abschnitt"), typeof(string));
            }
            if (xmlElement.HasAttribute("FlussKmVon"))
            {
                entity.FlussKmVon = (float)ConvertTo(xmlElement.GetAttribute("FlussKmVon"), typeof(float));
            }
            if (xmlElement.HasAttribute("FlussKmBis"))
            {
                entity.FlussKmBis = (float)ConvertTo(xmlElement.GetAttribute("FlussKmBis"), typeof(float));
            }
            if (xmlElement.HasAttribute("Beleg"))
            {
                entity.Beleg = (string)ConvertTo(xmlElement.GetAttribute("Beleg"), typeof(string));
            }
            if (xmlElement.HasAttribute("Datum"))
            {
                entity.Datum = (DateTime)ConvertTo(xmlElement.GetAttribute("Datum"), typeof(DateTime));
            }
            if (xmlElement.HasAttribute("Adaptiert"))
            {
                entity.Adaptiert = (bool)ConvertTo(xmlElement.GetAttribute("Adaptiert"), typeof(bool));
            }
            if (xmlElement.HasAttribute("DatumAenderung"))
            {
                entity.DatumAenderung = (DateTime)ConvertTo(xmlElement.GetAttribute("DatumAenderung"), typeof(DateTime));
            }
            entity.Timestamp = (byte[])ConvertTo(xmlElement.GetAttribute("Timestamp"), typeof(byte[]));

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Deserialize the association of an LeitbildKatalog.
		/// </summary>
		/// <param name="entity">The Entity to deserialize associations for</param>
		/// <param name="xmlNodeList">XmlNodeList containing the associations as child nodes</param>
        private void DeserializeLeitbildKatalogAssociations(LeitbildKatalog entity, XmlNodeList xmlNodeList)
		{
			foreach(XmlElement currentNode in xmlNodeList)
			{

                if (string.Compare(currentNode.Name, "FliessGewaesser", true) == 0)
                {

                    // Assign single associated entity, needs just to be assigned (end of association)

                    FliessGewaesser fliessGewaesser = DeserializeAssociation<FliessGewaesser>(currentNode.FirstChild);
                    if (fliessGewaesser != null)
                    {
                        entity.FliessGewaesser = fliessGewaesser;
                    }
                }
                else if (string.Compare(currentNode.Name, "LeitbildArtSet", true) == 0)
                {
                    // Assign multiple associated entities, needs to be loaded and added
                    
					foreach (XmlElement childNode in currentNode.ChildNodes)
					{

						LeitbildArt leitbildArt = DeserializeAssociation<LeitbildArt>(childNode);
						if (leitbildArt != null)
						{
							entity.LeitbildArtSet.Add(leitbildArt);
						}
					}

				    entity.GetNavigationProperty("LeitbildArtSet").IsLoaded = true;
				}
			}
		}

		/// <summary>
		/// Serializes an LeitbildKatalog as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LeitbildKatalog entity to be serialized</param>
        private void SerializeLeitbildKatalog(XmlDocument xmlDoc, LeitbildKatalog entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LeitbildKatalog");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method

            currentNode.SetAttribute("IdLeitbildkatalog", ConvertToString(entity.IdLeitbildkatalog));
            if (entity.IdFischregion != null)
            {
                currentNode.SetAttribute("IdFischregion", ConvertToString(entity.IdFischregion));
            }
            if (entity.IdFischbioregion != null)
            {
                currentNode.SetAttribute("IdFischbioregion", ConvertToString(entity.IdFischbioregion));
            }
            if (entity.IdGewaesser != null)
            {
                currentNode.SetAttribute("IdGewaesser", ConvertToString(entity.IdGewaesser));
            }
            if (entity.Abschnitt != null)
            {
                currentNode.SetAttribute("Abschnitt", ConvertToString(entity.Abschnitt));
            }
            if (entity.FlussKmVon != null)
            {
                currentNode.SetAttribute("FlussKmVon", ConvertToString(entity.FlussKmVon));
            }
            if (entity.FlussKmBis != null)
            {
                currentNode.SetAttribute("FlussKmBis", ConvertToString(entity.FlussKmBis));
            }
            if (entity.Beleg != null)
            {
                currentNode.SetAttribute("Beleg", ConvertToString(entity.Beleg));
            }
            if (entity.Datum != null)
            {
                currentNode.SetAttribute("Datum", ConvertToString(entity.Datum));
            }
            if (entity.Adaptiert != null)
            {
                currentNode.SetAttribute("Adaptiert", ConvertToString(entity.Adaptiert));
            }
            if (entity.DatumAenderung != null)
            {
                currentNode.SetAttribute("DatumAenderung", ConvertToString(entity.DatumAenderung));
            }
            currentNode.SetAttribute("Timestamp", ConvertToString(entity.Timestamp));

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);

			/// Serialize entity association with FliessGewaesser

			if (entity.FliessGewaesser != null)
			{

				XmlElement removeThisElementLater = xmlDoc.CreateElement("FliessGewaesser");
				currentNode.AppendChild(removeThisElementLater);

				// Serialize association

                SerializeAssociation(xmlDoc, removeThisElementLater, entity.FliessGewaesser);
			}
			
			/// Serialize entity set association with LeitbildArt

			if (entity.LeitbildArtSet.Count > 0)
			{
				XmlElement removeThisElementLater = xmlDoc.CreateElement("LeitbildArtSet");
				currentNode.AppendChild(removeThisElementLater);

				// Serialize set of associations

				foreach (LeitbildArt leitbildArt in entity.LeitbildArtSet)
				{
                    SerializeAssociation(xmlDoc, removeThisElementLater, leitbildArt);
				}
			}
		}

		#endregion

        #region Deserialization methods for LeitbildStatusLookup

        /// <summary>
        /// Deserializes an XmlElement into an LeitbildStatusLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LeitbildStatusLookup entity</returns>
		private LeitbildStatusLookup DeserializeLeitbildStatusLookup(XmlElement xmlElement)
		{
            LeitbildStatusLookup entity = new LeitbildStatusLookup();
            
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an LeitbildStatusLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LeitbildStatusLookup entity to be serialized</param>
        private void SerializeLeitbildStatusLookup(XmlDocument xmlDoc, LeitbildStatusLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LeitbildStatusLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for LinienfuehrungLookup

        /// <summary>
        /// Deserializes an XmlElement into an LinienfuehrungLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>LinienfuehrungLookup entity</returns>
		private LinienfuehrungLookup DeserializeLinienfuehrungLookup(XmlElement xmlElement)
		{
            LinienfuehrungLookup entity = new LinienfuehrungLookup();
            
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an LinienfuehrungLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">LinienfuehrungLookup entity to be serialized</param>
        private void SerializeLinienfuehrungLookup(XmlDocument xmlDoc, LinienfuehrungLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("LinienfuehrungLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for MengeVorhandenLookup

        /// <summary>
        /// Deserializes an XmlElement into an MengeVorhandenLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>MengeVorhandenLookup entity</returns>
		private MengeVorhandenLookup DeserializeMengeVorhandenLookup(XmlElement xmlElement)
		{
            MengeVorhandenLookup entity = new MengeVorhandenLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an MengeVorhandenLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">MengeVorhandenLookup entity to be serialized</param>
        private void SerializeMengeVorhandenLookup(XmlDocument xmlDoc, MengeVorhandenLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("MengeVorhandenLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for MessStelleLookup

        /// <summary>
        /// Deserializes an XmlElement into an MessStelleLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>MessStelleLookup entity</returns>
		private MessStelleLookup DeserializeMessStelleLookup(XmlElement xmlElement)
		{
            MessStelleLookup entity = new MessStelleLookup();
            
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an MessStelleLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">MessStelleLookup entity to be serialized</param>
        private void SerializeMessStelleLookup(XmlDocument xmlDoc, MessStelleLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("MessStelleLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for MethodeLookup

        /// <summary>
        /// Deserializes an XmlElement into an MethodeLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>MethodeLookup entity</returns>
		private MethodeLookup DeserializeMethodeLookup(XmlElement xmlElement)
		{
            MethodeLookup entity = new MethodeLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an MethodeLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">MethodeLookup entity to be serialized</param>
        private void SerializeMethodeLookup(XmlDocument xmlDoc, MethodeLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("MethodeLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for MorphologieRestwLookup

        /// <summary>
        /// Deserializes an XmlElement into an MorphologieRestwLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>MorphologieRestwLookup entity</returns>
		private MorphologieRestwLookup DeserializeMorphologieRestwLookup(XmlElement xmlElement)
		{
            MorphologieRestwLookup entity = new MorphologieRestwLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an MorphologieRestwLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">MorphologieRestwLookup entity to be serialized</param>
        private void SerializeMorphologieRestwLookup(XmlDocument xmlDoc, MorphologieRestwLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("MorphologieRestwLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for NahrungsgildeLookup

        /// <summary>
        /// Deserializes an XmlElement into an NahrungsgildeLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>NahrungsgildeLookup entity</returns>
		private NahrungsgildeLookup DeserializeNahrungsgildeLookup(XmlElement xmlElement)
		{
            NahrungsgildeLookup entity = new NahrungsgildeLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an NahrungsgildeLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">NahrungsgildeLookup entity to be serialized</param>
        private void SerializeNahrungsgildeLookup(XmlDocument xmlDoc, NahrungsgildeLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("NahrungsgildeLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for NetzTypLookup

        /// <summary>
        /// Deserializes an XmlElement into an NetzTypLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>NetzTypLookup entity</returns>
		private NetzTypLookup DeserializeNetzTypLookup(XmlElement xmlElement)
		{
            NetzTypLookup entity = new NetzTypLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an NetzTypLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">NetzTypLookup entity to be serialized</param>
        private void SerializeNetzTypLookup(XmlDocument xmlDoc, NetzTypLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("NetzTypLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for OekoRegionLookup

        /// <summary>
        /// Deserializes an XmlElement into an OekoRegionLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>OekoRegionLookup entity</returns>
		private OekoRegionLookup DeserializeOekoRegionLookup(XmlElement xmlElement)
		{
            OekoRegionLookup entity = new OekoRegionLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an OekoRegionLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">OekoRegionLookup entity to be serialized</param>
        private void SerializeOekoRegionLookup(XmlDocument xmlDoc, OekoRegionLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("OekoRegionLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for PegelFlusspositionLookup

        /// <summary>
        /// Deserializes an XmlElement into an PegelFlusspositionLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>PegelFlusspositionLookup entity</returns>
		private PegelFlusspositionLookup DeserializePegelFlusspositionLookup(XmlElement xmlElement)
		{
            PegelFlusspositionLookup entity = new PegelFlusspositionLookup();
            
            entity.Code = (byte)ConvertTo(xmlElement.GetAttribute("Code"), typeof(byte));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		/// <summary>
		/// Serializes an PegelFlusspositionLookup as XML.
		/// </summary>
		/// <param name="xmlDoc">XmlDataPool object (XmlDocument)</param>
        /// <param name="entity">PegelFlusspositionLookup entity to be serialized</param>
        private void SerializePegelFlusspositionLookup(XmlDocument xmlDoc, PegelFlusspositionLookup entity)
		{

			// Create the current element node, add it to root

            XmlElement currentNode = xmlDoc.CreateElement("PegelFlusspositionLookup");

            // Add all attributes as we deal with basic properties that need
            // not accessed via a SQL get method
            
            currentNode.SetAttribute("Code", ConvertToString(entity.Code));
            currentNode.SetAttribute("TextDE", ConvertToString(entity.TextDE));
            if (entity.TextEN != null)
            {
                currentNode.SetAttribute("TextEN", ConvertToString(entity.TextEN));
            }

            // Finally, add it to the document root

            xmlDoc.LastChild.AppendChild(currentNode);
		}

		#endregion

        #region Deserialization methods for PegelTypLookup

        /// <summary>
        /// Deserializes an XmlElement into an PegelTypLookup entity.
        /// </summary>
        /// <param name="xmlElement">XmlElement object</param>
        /// <returns>PegelTypLookup entity</returns>
		private PegelTypLookup DeserializePegelTypLookup(XmlElement xmlElement)
		{
            PegelTypLookup entity = new PegelTypLookup();
            
            entity.Code = (string)ConvertTo(xmlElement.GetAttribute("Code"), typeof(string));
            entity.TextDE = (string)ConvertTo(xmlElement.GetAttribute("TextDE"), typeof(string));
            if (xmlElement.HasAttribute("TextEN"))
            {
                entity.TextEN = (string)ConvertTo(xmlElement.GetAttribute("TextEN"), typeof(string));
            }

            // Store the associations, they will be deserialized as soon as all objects are loaded
            if (xmlElement.ChildNodes.Count > 0)
            {
                m_associcationList.Add(entity, xmlElement.ChildNodes);
            }

            return entity;
		}

		#endregion
	}
}
