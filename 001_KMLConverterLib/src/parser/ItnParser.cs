using KMLConverterLib.kml;
using System;
using System.Collections.Generic;

namespace KMLConverterLib.parser
{
	/// <summary>
	/// Summary description for ItnParser.
	/// </summary>
	public class ItnParser: CSVParser, IParser
	{
		public IGeoDocument parse(string filename)
		{
			List<string> lines = KMLConverterLib.kml.utils.FileUtils.getSingleLinesOfFile(filename);
			List<Placemark> placemarks = new List<Placemark>();
			int counter = 0;
			foreach(string line in lines)
			{
				// Each line holds lat|lon|name in that order.
				String[] numbers = line.Split('|');

				try
				{
					String lat = numbers[0];
					String lon = numbers[1];
					String name = numbers[2];
					
					lat = getNumber(lat);
					lon = getNumber(lon);

					// Numbered only after the coordinates parse, so lines skipped earlier leave no
					// gap.
					counter++;
					Placemark p = new Placemark(counter.ToString(), name);
					PlacemarkPoint pp = new PlacemarkPoint(lat, lon);
					p.setPlacemarkpoint(pp);

					placemarks.Add(p);
				}
				catch(Exception)
				{
					
				}
			}
			IGeoDocument document = new KMLConverterLib.tomtom.AscDocument(placemarks);
			return document;
		}

		private string getNumber(string input)
		{
			// Takes the first run of digits with its sign.
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(input, @"-?[0-9]+");
			string result = m.ToString();
			// The value is in 1/100000 degree ("5123456" → "51.23456", "-812345" → "-8.12345"). No
			// digits make Parse throw, and the line is skipped.
			result = (long.Parse(result) / 100000m).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}
	}
}
