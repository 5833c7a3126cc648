using System.Collections.Generic;

using KMLConverterLib.calculator;
using KMLConverterLib.converter;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;

namespace KMLConverterLib.kml
{
	/// <summary>
	/// Every optional export throws GeoNotSupportedException unless a subclass overrides it, so
	/// callers should check the supports methods before calling.
	/// </summary>
	public abstract class AbstractExporter : IExporter
	{
		
		
		/// <summary>
		/// If converDataToUtm is switched to true data is converted from WGS84 for example
		/// to UTM when export is run.
		/// </summary>
		protected bool convertDataToUtm;
		
		/// <summary>
		/// Returns true if the exporting format supports tracks and routes
		/// otherwise false.
		/// </summary>
		public abstract bool differencTracksAndRoutes();
		
		/// <summary>
		/// Returns true if the exporting format supports only waypoints
		/// otherwise false.
		/// </summary>
		public abstract bool supportsOnlyWaypoints();
		
		/// <summary>
		/// Returns true if the exporting format supports descriptions
		/// otherwise false.
		/// </summary>
		public abstract bool supportsDescription();
		
		/// <summary>
		/// The request is honoured only when supportsUTMConversion is true. Otherwise the flag is
		/// forced off, whatever utm says.
		/// </summary>
		public virtual void convertToUtm(bool utm) {
			if (this.supportsUTMConversion()) {
				convertDataToUtm = utm;
				return;
			}
			convertDataToUtm = false;
		}
		
		public virtual bool supportsUTMConversion() {
			return false;
		}
		
		public abstract string getFileFilter();
		public abstract void exportWaypoints(List<Placemark> placemarks, string filename);
		
		
		/// <summary>
		/// Exports the data from the provided list as route.
		/// </summary>
		public virtual void exportRoute(List<Placemark> placemarks, string filename, string name) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Exports the data from the provded linestring as route. 
		/// </summary>
		public virtual void exportRoute(Placemark pl, string filename, string name) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Exports the data from the provded linestring as track. 
		/// </summary>
		public virtual void exportTrack(Placemark linestring, string filename, string name) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Exports the data from the provided list as track.
		/// </summary>
		public virtual void exportTrack(List<Placemark> placemarks, string filename, string name) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Export a complete document.
		/// </summary>
		public virtual void exportCompleteDocument(IGeoDocument doc, string filename) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Export a complete document typed with a document type.
		/// </summary>
		public virtual void exportCompleteDocument(IGeoDocument doc, int type, string filename) {
			throw new GeoNotSupportedException();
		}
		
		/// <summary>
		/// Splits one placemark's linestring into point placemarks and exports them through the
		/// list overload.
		/// </summary>
		public virtual void exportWaypoints(Placemark pl, string filename) {
			List<Placemark> jsonpoints = PlacemarkUtils.getPlacemarklist(pl.getLinestring());
			this.exportWaypoints(jsonpoints,filename);
		}
		
		
		protected UTM getAsUTM(Placemark pl) {
			
			// Latitude is passed before longitude. The first argument goes to LLtoUTM unchanged.
			UTM utm = LatLongUTMConversion.LLtoUTM(23,pl.Latitute,pl.Longitude);
			
			return utm;
		}
		
		/// <summary>
		/// Text holding a comma, a quote or a line break is quoted, its quotes doubled, so that a
		/// CSV row keeps its columns.
		/// </summary>
		protected static string quoteCsv(string text) {
			// For example, a"b,c becomes "a""b,c". Null, and text without these characters, come
			// back unchanged.
			if (text == null || text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0) return text;
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}
		
		
	}
}
