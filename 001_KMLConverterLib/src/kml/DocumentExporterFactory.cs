/*
 * Maps integer codes to exporter objects. The caller passes one of the exporter-type properties to
 * getDocumentExporter, which checks the code against each value in turn and returns a new
 * exporter, or throws GeoNotSupportedException. A second group of codes, TRACKS to COMPLETE,
 * selects which part of a document gets written; KMLDocumentIExporter reads ROUTE and TRACKS from
 * it. Every call builds a fresh instance, so callers share no exporter state.
 */
using KMLConverterLib.kml;

namespace KMLConverterLib.kml
{
	///<summary>
  	///This is a factory that provides many different Exporter IDocumentExporter
  	///</summary>
	public class DocumentExporterFactory
	{
		//some constants
		public static int TRACKS {get{return 0;}}
		/// <summary>
		/// The section codes (0 to 3) and the exporter codes (100 and up) do not overlap, so
		/// passing a section code to getDocumentExporter throws.
		/// </summary>
		public static int WAYPOINTS {get{return 1;}}
		public static int ROUTE {get{return 2;}}
		public static int COMPLETE {get{return 3;}}
		//
		//types of exporter
		public static int GPX_EXPORTER	{get {return 100;}}
		public static int KML_EXPORTER	{get {return 101;}}
		public static int ASC_EXPORTER	{get {return 102;}}
		public static int CSV_EXPORTER	{get {return 103;}}
		public static int XML_EXPORTER	{get {return 104;}}
		public static int OVL_EXPORTER	{get {return 105;}}
		public static int ITN_EXPORTER	{get {return 106;}}
		public static int PTH_EXPORTER	{get {return 107;}}
		public static int GPX_MAPSOURCE_EXPORTER {get {return 108;}}
		public static int OV2_EXPORTER	{get {return 109;}}
		public static int GOPAL_TRACK_EXPORTER	{get {return 110;}}
		public static int GOPAL_ROUTE_EXPORTER	{get {return 111;}}
		public static int GARMIN_POI_LOADER_EXPORT {get {return 112;}}
		public static int NOKIA_LMX_EXPORTER {get {return 113;}}
		public static int NAVIGON_6_EXPORTER {get {return 114;}}
		public static int NAVIGON_5_EXPORTER {get {return 115;}}
		public static int OPEN_OFFICE_CALC_EXPORTER {get {return 116;}}
		/// <summary>
		/// The codes jump from 116 to 118, so 117 matches no branch and ends in
		/// GeoNotSupportedException.
		/// </summary>
		public static int OSMOSIS_POLYLINE_EXPORTER {get {return 118;}}
		public static int EXCEL_EXPORTER {get {return 119;}}
		public static int JOSM_EXPORTER {get {return 120;}}
		
		/// <summary>
		/// Every code has its own value, so the order of the else-if chain does not matter. For
		/// example, 108 reaches GPXMapSourceDocumentExporter even though it is tested near the end.
		/// </summary>
		public static IExporter getDocumentExporter(int type)
		{
			IExporter exporter = null;
			if (type == GPX_EXPORTER) exporter = new GPXDocumentIExporter();
			else if (type == KML_EXPORTER) exporter = new KMLDocumentIExporter();
			else if (type == ASC_EXPORTER) exporter = new AscDocumentIExporter();
			else if (type == CSV_EXPORTER) exporter = new CsvDocumentIExporter();
			else if (type == XML_EXPORTER) exporter = new XMLDocumentIExporter();
			else if (type == OVL_EXPORTER) exporter = new OvlDocumentIExporter();
			else if (type == ITN_EXPORTER) exporter = new ItnDocumentIExporter();
			else if (type == PTH_EXPORTER) exporter = new PthExporter();
			else if (type == OV2_EXPORTER) exporter = new Ov2DocumentExporter();
			else if (type == GOPAL_TRACK_EXPORTER) exporter = new GoPalTrackDocumentExporter();
			else if (type == GOPAL_ROUTE_EXPORTER) exporter = new GoPalRouteDocumentExporter();
			else if (type == GARMIN_POI_LOADER_EXPORT) exporter = new GarminPOILoaderExporter();
			else if (type == NOKIA_LMX_EXPORTER) exporter = new NokiaLmxExporter();
			else if (type == NAVIGON_6_EXPORTER) exporter = new NavigonExporter6();
			else if (type == NAVIGON_5_EXPORTER) exporter = new NavigonExporter5();
			else if (type == GPX_MAPSOURCE_EXPORTER) exporter = new GPXMapSourceDocumentExporter();
			else if (type == OPEN_OFFICE_CALC_EXPORTER) exporter = new OpenOfficeExporter();
			else if (type == OSMOSIS_POLYLINE_EXPORTER) exporter = new OsmosisPolygonExporter();
			else if (type == EXCEL_EXPORTER) exporter = new ExcelExporter();
			else if (type == JOSM_EXPORTER) exporter = new JosmExporter();
			else throw new GeoNotSupportedException();
		
			// This return is reached only after a branch has assigned an exporter, because every
			// unmatched code throws first.
			return exporter;
			
		}
		
		
	}
}
