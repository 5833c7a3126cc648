/*
 * Imports a delimited text file through a five-page wizard and exports documents as KML. parse
 * reads every line and hands the joined text to a CSVWizardControler that the wizard pages share.
 * After an OK, it turns each line into a Placemark using the separator and column numbers left in
 * the controler. Lines that fail are dropped, and on cancel the document is empty. exportToKML
 * fills a template KML file with the document's placemarks and lines and writes it out; subclasses
 * override parse or getPlacemarkFromLine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using KMLConverterLib.csv;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;
using obvariaControls.Wizard.Forms;
using KMLConverterLib.parser;
using System.Globalization;
using System.Text.RegularExpressions;

namespace KMLConverterLib.parser {

	public class CSVParser : AbstractParser,IParser {

		protected CSVSetting settings;
        
		protected CSVWizardControler controler;
        /// <summary>
        /// en-US culture, so a longitude is read with a decimal point whatever the machine's
        /// culture.
        /// </summary>
        protected readonly IFormatProvider myformat = new System.Globalization.CultureInfo("en-US", true);

		public CSVParser () {
			// read settins to create parser
			settings = CSVSettingHelper.readSettings ();
		}

        public virtual IGeoDocument parse(String filename) {
    		// Datei einlesen
            FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            TextReader reader = new StreamReader(fstream);

			StringBuilder completetext = new StringBuilder();
			List<string> linesInFile= new List<string>();
			
			// Lines are kept one by one for the import and also joined with \n for the wizard's
			// text.
			string line = reader.ReadLine();
			while(line!=null) {
				linesInFile.Add(line);
				completetext.Append(line);
				completetext.Append("\n");
				line=reader.ReadLine();
			} 
			
			reader.Close();
			reader.Dispose();
			
			// conver line list to list of placemarks
			controler = new CSVWizardControler ();
			// The controler is created anew on each call, so the choices from an earlier import
			// don't carry over.
			controler.Filetext = completetext.ToString();
			
			WizardForm form = new WizardForm();
	
			IntroCSVControl introstep = new IntroCSVControl();
			introstep.setText(Resource.csvintro);
			
			PreviewCSVControl prestep = new PreviewCSVControl();
			prestep.setControler(controler);
			
			SelectSeparatorStepControl sepstep = new SelectSeparatorStepControl();
			sepstep.setControler(controler);
			
			SelectColumnsControl columnstep = new SelectColumnsControl();
			columnstep.setControler(controler);
			
			FinalCSVStepControl finalstep = new FinalCSVStepControl();
			finalstep.setText(Resource.csvfinal);
			
			List<AWizardStep> stepList = new List<AWizardStep>();
			stepList.Add(introstep);
			stepList.Add(prestep);
			stepList.Add(sepstep);
			stepList.Add(columnstep);
			stepList.Add(finalstep);
			
			form.Steplist = stepList;
	
			// Blocks until the wizard closes; the results are read afterwards from controler, not
			// from the form.
			DialogResult result = form.ShowDialog();
			form.Dispose();
	
			List<Placemark> list = new List<Placemark>();
			int counter = 0;
			// After OK, the column numbers become array indexes: a stored 3 selects strarray[2],
			// and a stored 0 or less drops below 0, which the optional columns treat as unused.
			if (result == DialogResult.OK) {
			
				// change multikey by one -1 
				controler.DESCRIPTION--;
				controler.ALTITUDE--;
				controler.LATITUDE--;
				controler.LONGITUDE--;
				controler.NAME--;
				
				foreach (string str in linesInFile) {
					// counter counts every line, including skipped ones, so a placemark's name is
					// its line number in the file; after a header line, the first data row is
					// named 2.
					counter++;
					Placemark placemark = getPlacemarkFromLine(str, counter);
					if (placemark != null) {
						list.Add (placemark);
					}
				}
			}
				
		    IGeoDocument document = new CSVDocument(list);
			return document;
		}
        public IGeoDocument parse(System.IO.TextReader reader) {
            return null;
        }

        public void export(String filename, IGeoDocument kml) {
			exportToKML (filename, kml);
		}
	
		public void exportToKML(String filename,IGeoDocument exportdoc) {
        	// Read in the template file
       		String currentFile = FileUtils.getAppPath ("template.kml");
        	// template.kml is read from the application folder; its Item must be a DocumentType or
        	// the cast throws.
        	KML21Document kml21document = deserializeKML21Document (currentFile);

        	KmlType kmlTyp1 = kml21document.KML;
        	DocumentType currentDocumentType = (DocumentType)kmlTyp1.Item;
        	List<Placemark> placemarkList = exportdoc.getAllPlacemarks ();
        	List<Placemark> linestringList = exportdoc.getAllLinestrings ();
        	// Placemarks take slots 0 to n-1 and the lines follow: with 3 placemarks and 2 lines
        	// the array has 5 entries, with the lines at 3 and 4.
        	FeatureType[] types = new FeatureType[placemarkList.Count + linestringList.Count];
	        	
	        int count = 0;
			for (int i = 0; i< placemarkList.Count; i++) {
				Placemark pl = (Placemark)placemarkList[i];							 	
				PlacemarkType type = new PlacemarkType ();
				type.name = pl.getName();
				type.description = pl.PlacemarkDescription;
				PointType point = new PointType ();
				point.coordinates = pl.getPlacemarkpoint ().getCoordinate ();
				type.Item1 = point;
				types [i] = type;
				count++;
			}
			
        	foreach (Placemark pl in linestringList) {
  						 	
				PlacemarkType type = new PlacemarkType ();
				type.name = pl.getName();
				LineStringType point = new LineStringType ();
				point.coordinates = pl.getLinestring ();
				type.Item1 = point;
				types [count] = type;
				count++;
			}

			currentDocumentType.Items1 =  types;

			serializeKML21Document (kmlTyp1, filename);
		}
		
		 
        protected virtual Placemark getPlacemarkFromLine(string line, int counter) {
        	Placemark placemark = new Placemark (counter.ToString (), "");
			try {
                // The separator is used as a regular expression, so characters such as . or | act
                // as pattern syntax.
                String[] strarray = Regex.Split(line, controler.SEPARATOR);
                
                String strlongitude = strarray [controler.LONGITUDE];
                String strlatitude = strarray [controler.LATITUDE];
                // A longitude that is not an en-US number throws here and drops the whole line,
                // which is how a text header row gets skipped.
                Double longitude = Double.Parse(strlongitude, myformat);
                
                
              	// The coordinates keep the original strings; the latitude is never checked as a
              	// number.
              	PlacemarkPoint coordinates = new PlacemarkPoint (strlongitude, strlatitude);
                
                if (controler.ALTITUDE > -1) {
                	String stralt = strarray [controler.ALTITUDE];
                	coordinates.setAltitude (stralt);
                }
                
                if (controler.DESCRIPTION > -1) {
                    String description = strarray[controler.DESCRIPTION];
                	placemark.PlacemarkDescription = description;
                }
                
                if (controler.NAME > -1) {
                	String name = strarray [controler.NAME];
                	placemark.PlacemarkName = name;
                }
                
                placemark.setPlacemarkpoint(coordinates);                
			} catch (Exception ) {
				// skip this intem
				placemark = null;
			}
			// Null for any line that threw, including one with too few fields for a chosen column.
			return placemark;
        }
	
	}
}
