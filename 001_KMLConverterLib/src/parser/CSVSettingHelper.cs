/*
 * Stores a CSVSetting as XML in csvsettings.dat under the work path. readSettings deserializes the
 * file; when that fails, it returns the defaults and writes them back, so the next read finds a
 * readable file. writeSettings replaces the file.
 */
using System;

namespace KMLConverterLib.parser {

	using System.Xml;
	using System.Xml.Serialization;
	using System.IO;
	using KMLConverterLib.kml.utils;

	/// <summary>
	/// Summary description for CSVSettingHelper.
	/// </summary>
	public class CSVSettingHelper
	{
		/// <summary>
		/// reads the settings from file
		/// </summary>
		public static CSVSetting readSettings() {
			CSVSetting result;
			try {
				String filename = FileUtils.getWorkPath("csvsettings.dat");
				using(Stream stream = new FileStream(filename, FileMode.Open)) {
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					// DTDs are prohibited and no resolver is set, so no external entities or
					// documents are loaded while the file is parsed.
					readerSettings.DtdProcessing = DtdProcessing.Prohibit;
					readerSettings.XmlResolver = null;
					using(XmlReader reader = XmlReader.Create(stream, readerSettings)) {
						XmlSerializer serializer = new XmlSerializer(typeof(CSVSetting));
						// settings deserialisieren
						CSVSetting setting = (CSVSetting)serializer.Deserialize(reader);
						result =  setting;
					}
				}
			} catch(Exception) {
				// Any failure lands here, such as a missing file or malformed XML. An exception
				// thrown by writeSettings is not caught and escapes from readSettings.
				result = new CSVSetting();
				CSVSettingHelper.writeSettings(result);	
			}
			return result;
		}

		/// <summary>
		/// writes the settings to file
		/// </summary>
		public static void writeSettings(CSVSetting setting) {
			
			
			String filename = FileUtils.getWorkPath("csvsettings.dat");
			using(Stream stream = new FileStream(filename, FileMode.Create)) {
				XmlSerializer serializer = new XmlSerializer(typeof(CSVSetting));
				// settings serialisieren
				serializer.Serialize(stream, setting);
					
				stream.Flush();
			}
		}
	}
}
