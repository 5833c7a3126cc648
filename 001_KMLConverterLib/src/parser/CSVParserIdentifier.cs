/*
 * Chooses the parser for a CSV file. It returns IBlue747CsvParser when the upper-cased text from
 * FileUtils.getFileContent contains the iBlue column header, and CSVParser otherwise.
 */
using System;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.csv;

namespace KMLConverterLib.parser{
	/// <summary>
	/// Summary description for CSVParserIdentifier.
	/// </summary>
	public class CSVParserIdentifier
	{
		public static IParser getParserForFile(string filename) {
			IParser result = null;
			bool done = false;

			try {
				string firstline = FileUtils.getFileContent(filename);

				if(firstline.ToUpper().Contains("INDEX,RCR,DATE,TIME,VALID,LATITUDE,N/S,LONGITUDE,E/W,HEIGHT,SPEED,PDOP,HDOP,VDOP")) {
					result = new IBlue747CsvParser();
					done = true;
				}
			} catch (Exception ex) {
				// A read error is shown to the user, but done stays false, so the generic
				// CSVParser is still returned.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			if(!done) {
				result = new CSVParser();
			}
			

			return result;
		}
	}
}
