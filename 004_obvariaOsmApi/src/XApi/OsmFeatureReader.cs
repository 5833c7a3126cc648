/*
 * Deserializes the embedded osmfeatures XML resource into an OsmFeatures list and can sort it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using obvaria.OsmApi.Resources;
using log4net;

namespace obvaria.OsmApi.XApi
{
	public class OsmFeatureReader
	{
		protected static readonly ILog log =
            LogManager.GetLogger(typeof(OsmFeatureReader));
		
		public OsmFeatureReader()
		{
		}
		
		/// <summary>
		/// Returns null if deserialization fails, because the error is logged, not thrown. Sorting
		/// uses OsmTag.CompareTo, which orders entries by their ValueDescription.
		/// </summary>
		public static OsmFeatures getOsmFeatures(bool sort) {
			
			OsmFeatures features = null;
			
			try {
				String featurexml = Resource.osmfeatures;
				TextReader reader = new StringReader(featurexml);
				XmlSerializer serializer = new XmlSerializer(typeof(OsmFeatures));
				features = (OsmFeatures) serializer.Deserialize(reader);
				
				if (sort) {
					features.Osmlist.Sort();
				}
			} catch (Exception ex) {
				log.Error(ex.Message);
			}
			
			return features;
		}
	}
}
