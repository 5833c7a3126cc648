/*
 * Writes KML for whole documents, waypoint lists and routes. Each entry point either builds a
 * KmlType tree in memory, wraps it in a KML21Document and passes it to export, or first reduces a
 * copy of the input with getClone and keepLinestrings or keepLinstringsAndPOI. The IParser that
 * ParserFactory returns for the document's type does the actual writing. The filtering happens on
 * a clone made by a round trip through a temp file, so the caller's document is not trimmed. Track
 * export throws GeoNotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using KMLConverterLib.parser;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;

namespace KMLConverterLib.kml
{

	public class KMLDocumentIExporter : AbstractExporter
	{
		public override bool differencTracksAndRoutes()
		{ return false; }
			
		public override bool supportsUTMConversion()
		{ return false; }
		public override bool supportsDescription()
		{ return true; }
		public override bool supportsOnlyWaypoints()
		{ return false; }
		public override string getFileFilter()
		{ return "Goolge Earth (*.kml)|*.kml"; }
		
		public override void exportCompleteDocument(IGeoDocument doc, String filename)
		{
			export(filename, doc);
		}
		
		public override void exportCompleteDocument(IGeoDocument doc, int type, String filename)
		{
			//make a clone of the document
			IGeoDocument clone = getClone(doc);
			
			// Only ROUTE and TRACKS reduce the document to linestrings. Every other value,
			// including WAYPOINTS and COMPLETE, keeps linestrings and POI.
			if (type == DocumentExporterFactory.ROUTE || type == DocumentExporterFactory.TRACKS) clone.keepLinestrings();
			else clone.keepLinstringsAndPOI();
			export(filename, clone);
		}
		
		public override void exportWaypoints(List<Placemark> placemarks, String filename)
		{
		
			KmlType kml = new KmlType();
			DocumentType doc = new DocumentType();
			kml.Item = doc;
			FolderType folder = new FolderType();
			// The folder holds one slot per placemark and is filled by index, so an empty list
			// writes an empty folder. Each placemark must carry a point, or
			// getPlacemarkpoint().getCoordinate() throws.
			folder.Items1 = new FeatureType[placemarks.Count];

			doc.Items1 = new FeatureType[1];
			doc.Items1[0] = folder;
			for (int i=0; i < placemarks.Count; i++)
			{
				Placemark pl = placemarks[i];
				PointType point = new PointType();
				point.coordinates = pl.getPlacemarkpoint().getCoordinate();
				PlacemarkType placemark = new PlacemarkType();
				placemark.Item1 = point;
				placemark.name = pl.getName();
				placemark.description = pl.PlacemarkDescription;
				
				folder.Items1[i] = placemark;
			
			}
			
			
			IGeoDocument doct = new KML21Document(kml);
			export(filename, doct);
			
			
		}
		
		public override void exportWaypoints(Placemark pl, String filename)
		{
			// Splits the placemark's linestring into one placemark per coordinate and writes those
			// as single waypoints.
			List<Placemark> placemarklist = PlacemarkUtils.getPlacemarklist(pl.getLinestring());
			exportWaypoints(placemarklist, filename);
		
		}
		
		public override void exportRoute(List<Placemark> placemarks, String filename, String name)
		{	
			// Joins the placemarks' points into one coordinate string and reuses the Placemark
			// overload through a temporary placemark.
			String linestring = PlacemarkUtils.getLinestring(placemarks);
			Placemark tmppl = new Placemark();
			tmppl.setLinestring(linestring);
			exportRoute(tmppl, filename,name);
		}
		
		public override void exportRoute(Placemark pl, String filename, String name)
		{
			KmlType kml = new KmlType();
			DocumentType doc = new DocumentType();
			kml.Item = doc;
			FolderType folder = new FolderType();
			folder.Items1 = new FeatureType[1];
			folder.name = name;
			doc.Items1 = new FeatureType[1];
			doc.Items1[0] = folder;
			LineStringType linestring = new LineStringType();
			linestring.coordinates = pl.getLinestring();
			PlacemarkType placemark = new PlacemarkType();
			placemark.name = name;
			placemark.Item1 = linestring;
			
			folder.Items1[0] = placemark;
			
			IGeoDocument tmpdoc = new KML21Document(kml);
			// The document built here already holds only the one linestring, but it still goes
			// through exportOnlyLinestrings, which clones and filters it again.
			exportOnlyLinestrings(filename, tmpdoc);
			
			
			
		}
		
		public override void exportTrack(Placemark linestring, String filename, String name)
		{ throw new GeoNotSupportedException(); }
		public override void exportTrack(List<Placemark> placemarks, String filename, String name)
		{ throw new GeoNotSupportedException(); }
		
		
		protected void export(string filename, IGeoDocument geodocument)
		{
			
			ParserFactory factory = new ParserFactory();
 			IParser parser = factory.getParser(geodocument.getDocumentType());
			parser.export(filename, geodocument); 
			
			
			
			
		}
		
		protected void exportOnlyLinestrings(string filename, IGeoDocument doc)
		{
			IGeoDocument clone = getClone(doc);
			clone.keepLinestrings();
			ParserFactory factory = new ParserFactory();
 			IParser parser = factory.getParser(clone.getDocumentType());
			parser.export(filename, clone); 
		}
		
		protected void exportLinestringsAndPOI(string filename, IGeoDocument doc)
		{
			IGeoDocument clone = getClone(doc);
			clone.keepLinstringsAndPOI();
			ParserFactory factory = new ParserFactory();
 			IParser parser = factory.getParser(clone.getDocumentType());
			parser.export(filename, clone); 
		}

		protected IGeoDocument getClone(IGeoDocument doc)
		{
			// The document is written to the temp file in its own format and then read back with
			// the KML parser. This turns any input type into a parsed KML document before
			// filtering. The temp file is deleted after parsing.
			string tmppath = FileUtils.getWorkPath("tempobj.dat");
			//save the document to a temp file
			ParserFactory factory = new ParserFactory();
 			IParser tmpparser = factory.getParser(doc.getDocumentType());
			tmpparser.export(tmppath, doc);
			IParser parser = factory.getParser(ParserFactory.KML);
			IGeoDocument kmldoc = parser.parse(tmppath);
			File.Delete(tmppath);
			return kmldoc;
		
		}
	}
}
