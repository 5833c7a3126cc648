using System;
using System.IO;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.csv;

namespace KMLConverterLib.parser {
	/// <summary>
	/// Summary description for IBlue747CsvParser.
	/// </summary>
	public class IBlue747CsvParser : CSVParser {

		public IBlue747CsvParser() {
			
		}


		/**
		 * parses the csv data file and constructs an IGeoDocument
		 * */
		public override IGeoDocument parse(String filename) {
			// The whole file is read into memory before any line is parsed.
			FileStream fos = new FileStream(filename, FileMode.Open, FileAccess.Read);
			TextReader tr = new StreamReader(fos);
			List<string> lines = new List<string>();

			String s = tr.ReadLine();
			while(s != null) {
				lines.Add(s);
				s = tr.ReadLine();
			}
			tr.Close();
			tr.Dispose();

			List<Placemark> placemarks = new List<Placemark>();

			int pCounter = 0;
			foreach(String line in lines) {
				// Counts every line, including the header and skipped lines, starting at 1.
				pCounter++;
				Placemark placemark = this.getPlacemarkFromLine(line, pCounter);
				if(placemark != null) {
					placemarks.Add(placemark);
				}
			}
			IGeoDocument document = new KMLConverterLib.csv.CSVDocument(placemarks);
			return document;
		}

		protected override Placemark getPlacemarkFromLine(String line, int counter) {
			Placemark resultPlacemark = null;
			try {
				// Fields are taken by position from the iBlue header: 5 latitude, 6 N/S, 7 longitude,
				// 8 E/W, 9 height. S and W make the value negative.
				string[] parts = line.Split(',');
				String lat = parts[6] == "S" ? "-" + parts[5] : parts[5];
				String lon = parts[8] == "W" ? "-" + parts[7] : parts[7];
				String height = parts[9];
				// The unit is replaced by a space, not removed, e.g. "123m" becomes "123 ".
				height = height.Replace('m', ' ');
				PlacemarkPoint point = new PlacemarkPoint(lon,lat);
				point.setAltitude (height);

				resultPlacemark = new Placemark();
				resultPlacemark.setPlacemarkpoint(point);


			} catch(Exception) {
				resultPlacemark = null;
			}
			return resultPlacemark;
		}

	}
}
