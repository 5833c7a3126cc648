/*
 * Reads a BCR file line by line. The text after the first "=" on each line is taken as
 * comma-separated Mercator x and y values. These are converted to WGS84 with Wgs84Calculator, and
 * each line becomes one placemark in a BcrDocument. Lines that have no "=" or that hold values
 * that won't parse are skipped.
 */
using System;
using System.IO;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.bcr;
using KMLConverterLib.calculator;
using KMLConverterLib.kml.utils;
using System.Xml.Serialization;
using System.Globalization;

namespace KMLConverterLib.parser
{
	///<summary>
	///Parser for a BCR File. The coordinates follow a "=" and are separated with ,
	///</summary>
	public class BcrParser : CSVParser, IParser
	{
		/// <summary>
		/// Fixed en-US culture, so "." is read as the decimal separator whatever the machine's
		/// culture is.
		/// </summary>
		private readonly CultureInfo cultureInfo = new CultureInfo("en-US");
		
		public IGeoDocument parse(string filename)
		{
		
			List<Placemark> placemarklist = new List<Placemark>();
			
			try
			{
				List<string> lines = FileUtils.getSingleLinesOfFile(filename);
				foreach (string line in lines)
				{
					try
					{
						int index = line.IndexOf("=");
						if (index != -1)
						{
							
							string cutted = line.Substring(index + 1);
							string[] cordas = cutted.Split(',');
							if (cordas.Length > 0)
							{
								
								Placemark pl = new Placemark();
								// Split always returns at least one element, so the Length check
								// filters nothing. A line with a single field throws here instead,
								// and the inner catch skips it.
								double y = double.Parse(cordas[1], cultureInfo);
								double x = double.Parse(cordas[0], cultureInfo);
								
								// Both values are truncated to long first. The variable lat holds
								// the longitude from x and lon the latitude from y; PlacemarkPoint
								// gets them in (longitude, latitude) order.
								double lat = Wgs84Calculator.xToLongitude((long)x);	
								double lon = Wgs84Calculator.yToLatitude((long)y);
								PlacemarkPoint point = new PlacemarkPoint(lat,lon);
								pl.setPlacemarkpoint(point);
								placemarklist.Add(pl);	
							
							}
						
						}
					
					}
					catch (Exception) {}
						
					
				}
			
			}
			catch (Exception) {}
			
			
			// If reading the file fails, the outer catch keeps whatever was collected, so an empty
			// or partial document is returned instead of an error.
			IGeoDocument geodoc = new BcrDocument(placemarklist);
			return geodoc;
		}
		

	}
}
