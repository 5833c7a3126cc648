/*
 * Reads NMEA text and turns each $GPRMC sentence into a placemark with altitude 0, named by a
 * running count. parseNMEA throws NMEAProtocollException for every other sentence, and parse
 * catches it to skip the line. parseGPRMC reshapes the coordinate fields into the degree text that
 * Calculator.getDecimalValue parses.
 */
using System;
using System.IO;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.calculator;

namespace KMLConverterLib.parser
{
	
	public class NMEAParser : CSVParser, IParser
	{	
		
		public NMEAParser()
		{ }
		
		public IGeoDocument parse(String filename)
		{
			FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			TextReader reader = new StreamReader(fs);
			List<Placemark> placemarklist = new List<Placemark>();
			try
			{
				string line = "";
				int count = 0;
				while(line != null)
				{
					// After the last line ReadLine returns null. parseNMEA then fails on null,
					// that exception is swallowed, and the while condition ends the loop.
					line = reader.ReadLine();
					try{
						Placemark pl = parseNMEA(line);
						// The count rises only for accepted sentences, so names run 1, 2, 3 over
						// valid fixes only.
						count++;
						pl.PlacemarkName = count.ToString();
						pl.Altitude = 0.0;
						placemarklist.Add(pl);
					}catch (NMEAProtocollException) {}			
				}		
			}finally
			{
				try {reader.Close();}catch(Exception) {}
				try {fs.Close();}catch(Exception) {}
			}
			IGeoDocument geodoc = new nmea.NMEADocument(placemarklist);
			return geodoc;
		}
		
		protected Placemark parseNMEA(string line)
		{
			try
			{
				string[] pointarr = line.Split(',');
				Placemark pl = new Placemark();
				switch (pointarr[0].Trim())
				{
					case "$GPRMC":
						parseGPRMC(ref pl, pointarr);
						break;
					default:
						throw new NMEAProtocollException();
				}
					
						
				return pl;
				
				
			}catch(Exception) 
			{
				// Any failure, including index errors on short sentences, becomes
				// NMEAProtocollException, so the caller needs to catch just that one type.
				throw new NMEAProtocollException();
			}
			
		}
		
		protected void parseGPRMC(ref Placemark pl, string[] line)
		{
			// Example: "4807.038" and "N" give 48°07.038"N. getDecimalValue splits this into 48,
			// 07, 038 and N and returns 48 + 7.038/60 ≈ 48.1173. A malformed field makes
			// getDecimalValue return 0.0 instead of throwing.
			string lat = line[3].Substring(0,2) + "°";
			lat += line[3].Substring(2) + "\"";
			lat += line[4];
			
			// Longitude has three degree digits: "01131.000" and "E" give 11 + 31/60 ≈ 11.5167.
			string lon = line[5].Substring(0,3) + "°";
			lon += line[5].Substring(3) + "\"";
			lon += line[6];
			double longitude = Calculator.getDecimalValue(lon);
			double latitude = Calculator.getDecimalValue(lat);
			PlacemarkPoint point = new PlacemarkPoint(longitude, latitude);
			
			pl.setPlacemarkpoint(point);
			
		
		}
		
		
		
	}
	
	public class NMEAProtocollException : ApplicationException
	{
	
		public NMEAProtocollException() : base() {}
		
	}
}
