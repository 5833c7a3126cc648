/*
 * Parses comma-separated files whose lines carry latitude then longitude, with no name, altitude
 * or description columns, into a CSVDocument. Line parsing itself is done by the inherited
 * getPlacemarkFromLine, using the controler set in the constructor.
 */
using System.Collections.Generic;
using KMLConverterLib.csv;
using KMLConverterLib.kml;
using System.IO;

namespace KMLConverterLib.parser
{
    public class KompassParser : CSVParser
    {

        public KompassParser()
        {
            settings = new CSVSetting();
            settings.LatLong = true;
            // Comma separated, no optional columns; the wizard is not run, so the controler is set here.
            controler = new CSVWizardControler();
            controler.SEPARATOR = ",";
            // With LatLong true, latitude is column 0 and longitude column 1; -1 marks a column as
            // absent.
            controler.LATITUDE = settings.LatLong ? 0 : 1;
            controler.LONGITUDE = settings.LatLong ? 1 : 0;
            controler.ALTITUDE = controler.NAME = controler.DESCRIPTION = -1;

        }

        public override IGeoDocument parse(string filename)
        {

            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            TextReader fileStreamReader = new StreamReader(fileStream);




            List<string> lines = new List<string>();
            string line = fileStreamReader.ReadLine();
            while (line != null)
            {
                lines.Add(line);
                line = fileStreamReader.ReadLine();
            }
            // Closing the reader also closes the FileStream; all lines are read before any is
            // parsed.
            fileStreamReader.Close();
            fileStreamReader.Dispose();

            List<Placemark> placemarks = new List<Placemark>();
            int linecnt = 0;
            foreach (string l in lines)
            {
                // The counter is 1-based and rises for every line, including lines that give no
                // placemark.
                linecnt++;
                Placemark placemark = getPlacemarkFromLine(l, linecnt);
                // A null result means the line held no point, so it is dropped.
                if (placemark != null)
                {
                    placemarks.Add(placemark);
                }
            }

            IGeoDocument geodoc = new CSVDocument(placemarks);
            return geodoc;
        }
    }
}
