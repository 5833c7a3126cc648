/*
 * Reads comma-separated waypoint lines into a CSVDocument and writes documents back out as CSV.
 * parse puts a header placemark first, built by getHeader as an HTML table, then turns each usable
 * line into a placemark. Each description comes from getNiceDescription, which fills an HTML
 * template through expand. Lines that are too short or have fields that do not parse are skipped,
 * and the rest of the file is still read. exportToCsv goes the other way, writing one row per
 * placemark between text taken from Resource.
 */
using System.Collections.Generic;
using System.Text;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using System;
using System.IO;
using System.Globalization;

namespace KMLConverterLib.parser
{
    public class CSVParser : IParser
    {
        /// <summary>
        /// Reader for the file being parsed; each parse call sets it anew.
        /// </summary>
        private StreamReader mySR;
        private int fileSize;
        /// <summary>
        /// en-US culture used both for checking coordinate fields and for writing coordinates, so a
        /// point is the decimal separator on every machine.
        /// </summary>
        private readonly CultureInfo myCultureInfo = new CultureInfo("en-US");
        public IGeoDocument parse(String filename)
        {


            FileInfo f = new FileInfo(filename);
            IGeoDocument doc;
            // FileInfo.Length runs before the try, so a missing file throws FileNotFoundException
            // here.
            fileSize = (int)f.Length;
            try
            {
                this.mySR = File.OpenText(filename);

                List<Placemark> kmlist = new List<Placemark>();
                String line;
                // The header placemark always comes first, so the document holds one more
                // placemark than there were usable lines. Passing dat matches no language case and
                // selects the English default.
                kmlist.Add(getHeader("dat"));
                int i = 0;


                while (!this.mySR.EndOfStream)
                {
                    line = mySR.ReadLine();
                    // The split breaks on every comma and ignores quotes, so a comma inside a
                    // field shifts every later index.
                    String[] linearray = line.Split(',');
                    try
                    {
                        // validate and configure if the file has been manipulated
                        bool validate0 = String.IsNullOrEmpty(linearray[0].Trim());
                        bool validate1 = String.IsNullOrEmpty(linearray[1].Trim());
                        // This method indexes up to 24, and getNiceDescription up to 43, so a line
                        // needs at least 44 fields. Shorter lines throw IndexOutOfRangeException
                        // and are skipped by the catch.
                        bool validate22 = String.IsNullOrEmpty(linearray[22].Trim());
                        bool validate23 = String.IsNullOrEmpty(linearray[23].Trim());
                        bool validate24 = String.IsNullOrEmpty(linearray[24].Trim());
                        double d;
                        int nr;
                        // Field 22 holds latitude and field 23 longitude. A non-empty value must
                        // parse as an en-US number, or the line is skipped. An empty value passes
                        // here and is replaced by 0 below.
                        if (!string.IsNullOrEmpty(linearray[22].Trim()))
                        {
                           bool valid=double.TryParse(linearray[22].Trim(), NumberStyles.Any, myCultureInfo, out d);
                           if (!valid) continue;
                        }
                        if (!string.IsNullOrEmpty(linearray[23].Trim()))
                        {
                            bool valid = double.TryParse(linearray[23].Trim(), NumberStyles.Any, myCultureInfo, out d);
                            if (!valid) continue;
                        }
                        // Field 9, the waypoint number shown in the description, must be an
                        // integer; it is parsed with the current culture.
                        bool valid23 = int.TryParse(linearray[9].Trim(), out nr);
                        if (!valid23) continue;

                        // An empty altitude, longitude or latitude becomes 0, so a line with no
                        // position lands at 0,0. An empty second name part becomes an empty
                        // string.
                        if (validate24)
                            linearray[24] = "0";
                        if (validate23)
                            linearray[23] = "0";
                        if (validate22)
                            linearray[22] = "0";
                        if (validate1)
                            linearray[1] = "";
                        // end validation

                        Placemark k = new Placemark(linearray[0].Trim()
                            + ", " + linearray[1].Trim(),
                            getNiceDescription(linearray));
                        // Longitude comes from field 23, latitude from field 22 and altitude from
                        // field 24. PlacemarkPoint parses them again with en-GB, and any failure
                        // there also skips the line.
                        PlacemarkPoint l = new PlacemarkPoint(linearray[23].Trim(), linearray[22].Trim(), linearray[24].Trim());
                        k.setPlacemarkpoint(l);
                        kmlist.Add(k);
                    }
                    catch(Exception e)
                    {
                        // An exception while building one line drops only that line.
                        continue;
                    }
                      
                }

                mySR.Close();

                doc = new CSVDocument(filename, kmlist);
            }
            catch (IOException e)
            {
                throw e;
            }
            return doc;

        }
        /// <summary>
        /// lc selects the header language: deu, ita, tur or rus, with English for anything else.
        /// The result is a placemark named PlacemarkHeader at 0,0 whose description is the HTML
        /// column-heading table.
        /// </summary>
        private Placemark getHeader(String lc)
        {
            Placemark ret;
            StringBuilder description = new StringBuilder();

            switch (lc)
            {
                 case "deu": 
                {          
                   
                    description.Append("<table width=\"340\" cellpadding=\"2\" border=\"1\">");
                    description.Append("<tr><td colspan=\"5\"><center>FEATURE</center></td><td colspan=\"2\"><center>POSITION(Degree - Minutes) </center></td><td colspan=\"2\"><center> POSITION(Degree)</center></td><td colspan=\"3\"><center>UTM (AZIMUTH)</center></td><td rowspan=\"2\"><center>Symbol</center></td></tr>");
                    description.Append("<tr><td><center>Nr.</center></td><td> <center>Name</center></td><td><center>Bemerkungen</center></td><td><center>Höhe</center></td><td><center>Glgkt*</center></td> <td><center>°</center></td><td> <center>'</center></td><td><center> °</center></td><td><center> '</center></td><td><center>Zone</center></td><td><cente>Easting</center></td><td><center>Northing</center></td></tr>");
                    description.Append("</table>");
                } break; 
                 
                case "ita" :
                {  
                    description.Append("<table border=\"1\" width=\"340\" cellpadding=\"2\">");
                   
                    description.Append("<tr><td><center>N.</center></td><td><center> Camminamento </center></td><td><center> Waypoint</center></td><td><center> Annotazioni</center></td><td><center> Quota (m)</center></td><td><center> Pendenza</center></td><td><center> ù </center></td><td><center> ' </center></td><td><center> ù </center></td><td><center>' </center></td><td><center> Fuso</center></td><td><center> Coordinate Est</center></td><td><center> Coordinate Nord</center></td><td><center>UTM (AZIMUT)</center></td></tr>");
                    description.Append("</table>");
                  
                } break;
                case "tur":
                {
                    description.Append("<table width=\"340\" cellpadding=\"2\" border=\"1\">");
                    description.Append("<tr><td colspan=\"5\"><center>GÖRÜNÜS</center></td><td colspan=\"2\"><center>POZISYON (Derece-Dakika) </center></td><td colspan=\"2\"><center> POZISYON (Derece)</center></td><td colspan=\"3\"><center>UTM (AZIMUT)</center></td><td rowspan=\"2\"><center>Sembol</center></td></tr>");
                    description.Append("<tr><td><center>Nr.</center></td><td> <center>Adı</center></td><td><center>Remark</center></td><td><center>Yükseklik</center></td><td><center>Eğim*</center></td> <td><center>°</center></td><td> <center>'</center></td><td><center> °</center></td><td><center> '</center></td><td><center>Zone</center></td><td><cente>Easting</center></td><td><center>Northing</center></td></tr>");
                    description.Append("</table>");
                } break;

                case "rus":
                {
                    description.Append("<table width=\"340\" cellpadding=\"2\" border=\"1\">");
                    description.Append("<tr><td colspan=\"5\"><center>ОБЪЕКТ</center></td><td colspan=\"2\"><center>ПОЗИЦИЯ(Градус - Минута) </center></td><td colspan=\"2\"><center> ПОЗИЦИЯ(Градус)</center></td><td colspan=\"3\"><center>UTM (АЗИМУТ)</center></td><td rowspan=\"2\"><center>Символ</center></td></tr>");
                    description.Append("<tr><td><center>Их.</center></td><td> <center>Имя</center></td><td><center>Примечания</center></td><td><center>Высота</center></td><td><center>Улгт*</center></td> <td><center>°</center></td><td> <center>'</center></td><td><center> °</center></td><td><center> '</center></td><td><center>Зона</center></td><td><cente>Истинная долгота</center></td><td><center>Северная широта</center></td></tr>");
                    description.Append("</table>");
                }break;
                
                default :
                {
                                      description.Append("<table width=\"340\" cellpadding=\"2\" border=\"1\">");
                    description.Append("<tr><td colspan=\"5\"><center>FEATURE</center></td><td colspan=\"2\"><center>POSITION(Degree - Minutes) </center></td><td colspan=\"2\"><center> POSITION(Degree)</center></td><td colspan=\"3\"><center>UTM (AZIMUTH)</center></td><td rowspan=\"2\"><center>Symbol</center></td></tr>");
                    description.Append("<tr><td><center>Nr.</center></td><td> <center>Name</center></td><td><center>Remark</center></td><td><center>Altitude</center></td><td><center>Slope*</center></td> <td><center>°</center></td><td> <center>'</center></td><td><center> °</center></td><td><center> '</center></td><td><center>Zone</center></td><td><cente>Easting</center></td><td><center>Northing</center></td></tr>");
                    description.Append("</table>");
                }break;

                    
             }
            ret = new Placemark("PlacemarkHeader",description.ToString());
            PlacemarkPoint pp = new PlacemarkPoint("0.0,0.0");
            ret.setPlacemarkpoint(pp);

            return ret;
        }

        /// <summary>
        /// Writes Resource.csvintro once, then one row per placemark: name, 1, square, the
        /// description passed through FileUtils.doReplace, latitude and longitude, each followed by
        /// Resource.csv_separator, then Resource.csvfinal and a line break. Each placemark must
        /// have a point, or getPlacemarkpoint throws.
        /// </summary>
        public void exportToCsv(String filename,String desc,IGeoDocument doc)
        {
			List<Placemark> kmlist = doc.getAllPlacemarks();
			StringBuilder csv = new StringBuilder();
			csv.Append(Resource.csvintro);
			foreach(Placemark p in kmlist)
			{
				StringBuilder placemark_string = new StringBuilder(p.PlacemarkName);
				placemark_string.Append(Resource.csv_separator);
				placemark_string.Append("1");
				placemark_string.Append(Resource.csv_separator);
				placemark_string.Append("square");
                placemark_string.Append(Resource.csv_separator); ;

				placemark_string.Append(FileUtils.doReplace(p.PlacemarkDescription));
				placemark_string.Append(Resource.csv_separator);
				// Coordinates are written with a decimal point, whatever the machine's culture.
				placemark_string.Append(p.getPlacemarkpoint().getLatitude().ToString(myCultureInfo));
				placemark_string.Append(Resource.csv_separator);
				placemark_string.Append(p.getPlacemarkpoint().getLongitude().ToString(myCultureInfo));
				placemark_string.Append(Resource.csv_separator);
				placemark_string.Append(Resource.csvfinal);
				placemark_string.AppendLine();
				csv.Append(placemark_string.ToString());			
			}
			FileUtils.writeContentToFile(filename,csv.ToString());
		}

		/// <summary>
		/// Function ment for expand Tab-lines (#Line::description) in value-pairs like
		///"description=$Line"
		/// </summary>
		/// <param name="template"></param>
		/// <param name="variables"></param>
		/// <returns></returns>
		public String expand(String template, Dictionary<string,String> variables)
		{
			// Replaces each $Key with its value, one key at a time in dictionary order. If one key
			// were a prefix of another, such as A and AB, replacing $A first would also change
			// $AB. Placeholders with no entry stay as written.
			String result = template;
			foreach(KeyValuePair<String,String> kv in variables){
				result = result.Replace("$"+kv.Key, kv.Value);
			}
			return result;
		}

        /// <summary>
        /// Builds the variables from fixed field positions and expands them into template-gc.html
        /// from the application path when that file exists, otherwise into the built-in table. For
        /// example, field 10 of 1 and field 9 of 12 turn $WpType #$WpNr into waypoint #12; any
        /// other value in field 10 gives POI.
        /// </summary>
        private String getNiceDescription(String[] arr)
        {
            String[] description = new String[15];
			Dictionary<String,String> variables = new Dictionary<string, string>();
			String wpType;
			String osmID="";
			if(arr[10].Trim().Equals("1"))
				wpType="waypoint";
			else
				wpType="POI";
			// The OSM node id comes from field 26 only when the line has exactly 27 fields;
			// otherwise ID and the end of OsmLink are empty.
			if(arr.Length==27)
				osmID = arr[26];
				
            description[0]= wpType+" #"+arr[9];
			// Dictionary.Add throws on a duplicate key, so each variable name can be added only
			// once.
			variables.Add("WpType", wpType);
			variables.Add("WpNr", arr[9]);
            description[1] = arr[16];
			variables.Add("GcTotal", arr[16]);
            description[2] = arr[17];
			variables.Add("GcFound", arr[17]);
            description[3] = arr[18];
			variables.Add("GcNotFound",arr[18]);
            description[4] = arr[30].Trim();
			variables.Add("GcTerrain",arr[30].Trim());
            description[5] = arr[18];
			variables.Add("GcDifficulty",arr[31].Trim());
            description[6] = arr[32].Trim();
			variables.Add("GcSize",arr[32].Trim());
            description[7] = arr[36].Trim();
			variables.Add("GcHint",arr[36].Trim());
			variables.Add("ID",osmID);
			// OsmLink is the node page address with the id appended.
			variables.Add("OsmLink","http://www.openstreetmap.org/browse/node/"+osmID);
			description[8]= arr[2];
            description[9] = arr[0];
			variables.Add("GcID",arr[0]);
            description[10] = "ID:"+arr[19];
			variables.Add("GcFullID", "ID:"+arr[19]);
            description[11] = arr[20].Trim();
			variables.Add("GcOwner",arr[20].Trim());
            description[12] = arr[21].Trim();
			variables.Add("GcHidden",arr[21].Trim());
            description[13] = arr[43].Trim();
			variables.Add("GcCountry",arr[43].Trim());
			
			String template;
			// A template-gc.html file next to the application replaces the built-in layout. Its
			// placeholders must use the $ names added above.
			if(File.Exists(FileUtils.getAppPath("template-gc.html")))
			{
				template = FileUtils.getFileContent(FileUtils.getAppPath("template-gc.html"));
			}
			else
			{
				StringBuilder t = new StringBuilder();
				t.Append("<table width=\"340\" style=\"text-align:center\">");
				t.Append("<tr><td><center><b>$WpType #$WpNr</b></center></td><td><center><b> OC</b></center></td><td><center> <b> GC</b></center></td><td colspan = \"2\"><center><b>OSM</b></center></td></tr>");
				t.Append("<tr><td> </td><td><center><b>$GcDifficulty</b></center></td><td><center><b> /</b></center></td><td> <center>$GcTerrain</center></td><td><center> $GcSize</center></td></tr>");
				t.Append("<tr><td><center> $GcID</center></td><td><center> $GcTotal </center></td><td><center> a $GcFound / $GcNotFound</center></td><td colspan = \"2\"><center>ID: $ID</center></td></tr>");
				t.Append("<tr><td colspan = \"5\"><center> $GcFullID<a href=\"$OsmLink\">@OpenStreetMap</a></center></td></tr>");
				t.Append("<tr><td> </td><td colspan = \"2\"><center><b> $GcOwner </b></center></td><td colspan = \"2\"><center><b>$GcHidden</b></center> </td></tr>");
				t.Append("<tr><td colspan = \"5\"><center>$GcCountry </center></td></tr>");
				t.Append("</table>");   
				
				template = t.ToString();
			}
            return expand(template,variables);
       }
	
    }
}
