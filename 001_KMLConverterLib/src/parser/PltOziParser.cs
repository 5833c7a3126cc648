/*
 * Reads a line-based text file of coordinates into a list of point placemarks and wraps that list
 * in a PltDocument. Reading only from a file name is implemented; the TextReader overload throws
 * GeoNotSupportedException. Both export methods write KML through the inherited exportToKMLBase.
 */
using System;
using System.IO;
using System.Collections.Generic;
using KMLConverterLib.kml;
using System.Globalization;

namespace KMLConverterLib.parser
{
    public class PltOziParser:AbstractParser, IParser
    {
        /// <summary>
        /// Fixed en-US culture so that numbers with a decimal point parse the same way on any
        /// machine.
        /// </summary>
        private readonly CultureInfo cultureInfo = new CultureInfo("en-US");
        public IGeoDocument parse(string filename)
        {
            List<Placemark> placemarkList = new List<Placemark>();

            #region littleHack
            // workaround, read file without xmldocument
            FileStream fileStreamKML = new FileStream(filename, FileMode.Open, FileAccess.Read);
            TextReader textReaderKML = new StreamReader(fileStreamKML);
            string fileContent = null;
            int lineCount = 0;
            while ((fileContent = textReaderKML.ReadLine()) != null)
            {
                lineCount++;
                // The first six lines are a header and are never parsed.
                if (lineCount > 6)
                {
                    // Any line that has fewer than two fields or non-numeric values throws, and
                    // the catch drops that line without a message.
                    try
                    {
                        string[] split = fileContent.Trim().Split(',');
                        // The first field is parsed into lon and the second into lat;
                        // PlacemarkPoint then receives them as (lat, lon).
                        double lon = double.Parse(split[0], cultureInfo);
                        double lat = double.Parse(split[1], cultureInfo);

                        PlacemarkPoint ppoint = new PlacemarkPoint(lat, lon);
                        Placemark placemark = new Placemark();
                        placemark.setPlacemarkpoint(ppoint);
                        placemarkList.Add(placemark);
                    }
                    catch (Exception)
                    { }
                }
            }
            // Closing the StreamReader also closes the FileStream beneath it.
            textReaderKML.Close();
            #endregion
            IGeoDocument pltDoc = new KMLConverterLib.ozi.PltDocument(placemarkList);
            return pltDoc;
        }

        public IGeoDocument parse(TextReader reader)
        {
            throw new GeoNotSupportedException();
        }



        /// <summary>
        /// Every export from this parser goes out as KML, whatever the file name.
        /// </summary>
        public void export(string filename, IGeoDocument kml)
        {
            this.exportToKML(filename, kml);
        }

        public void exportToKML(string filename, IGeoDocument exportdoc)
        {
            base.exportToKMLBase(filename, exportdoc);
        }
    }
}
