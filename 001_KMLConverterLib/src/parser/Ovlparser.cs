using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using KMLConverterLib.csv;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml.serializer.kml21;
using obvariaControls.Wizard.Forms;
using KMLConverterLib.parser;
using KMLConverterLib.ovl;

namespace KMLConverterLib.parser {
    public class OvlParser : CSVParser, IParser {
/// <summary>
/// parse is modified for particular ovl waypoint format
///    [MapLarge]
///		MapName=Advanced
///		DimmFc=100
///		ZoomFc=100
///		CenterLat=48.712452432
///		CenterLong=9.128191550
///		RefOn=0
///		RefLat=48.712452432
///		RefLong=9.128191550
///		[Symbol 1]
///		Typ=3
///		Art=1
///		Col=3
///		Zoom=100
///		Size=100
///		Punkte=1
///		XKoord0=9.128191550
///		YKoord0=48.712452432
/// </summary>
		public IGeoDocument parse(String filename) {
			// Finds each XKoord/YKoord pair by text search; section headers and other keys are
			// ignored.
			FileStream fstream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            TextReader reader = new StreamReader(fstream);
            List<Placemark> list = new List<Placemark> ();
            try {
                
				String completetext = reader.ReadToEnd ();
				// Lowercasing makes key matching case-insensitive, and line breaks become spaces
				// so a value always ends at a space (one is added at the end).
				completetext = completetext.ToLower();
				completetext = completetext.Replace ("\r", " ");
				completetext = completetext.Replace ("\n", " ") + " ";
				// Starting at 1 skips a match at the very first character, which would be a key
				// with no section before it.
				int index1 = 1, index2=1, index3=1, index4=1;
				int count = 0;
				do {
					count ++;
					index2 = completetext.IndexOf ("xkoord", index1);
					// IndexOf returns -1 when no further key exists, which is below index1 and
					// ends the loop.
					if(index2 < index1) break;
					index2 = completetext.IndexOf ("=", index2+1);
					index3 = completetext.IndexOf (" ", index2+1);
					// The substring runs one character past the value to take in the trailing
					// space; a space appended to the text ends the last value too.
					String xk = completetext.Substring(index2+1, index3-index2);
					
					// The Y value is the first ykoord after the X value, so the pairs are matched
					// by order, not by their index numbers; an X value with none after it ends the loop.
					index3 = completetext.IndexOf ("ykoord", index2);
					if(index3 < index2) break;
					index3 = completetext.IndexOf ("=", index3+1);
					index4 = completetext.IndexOf (" ", index3+1);
					
					String yk = completetext.Substring (index3 +1, index4-index3);
					
					// Placemarks are named by their position, starting at "1".
					Placemark placemark = new Placemark ( count.ToString(), " ");
					placemark.setPlacemarkpoint( new PlacemarkPoint (xk,yk));
					list.Add (placemark);
					index1 = index2+1;
				}while(index2 != -1);
                
		    }
            finally {
                // Each close is guarded on its own so a failure in one still lets the other run.
                try{
					reader.Close();
                } catch (Exception ){
                         // swallow
                }
                try{
					fstream.Close();
                } catch (Exception ){
                         // swallow
                }
             }
             IGeoDocument document = new OvlDocument ( list);
             return document;
        }
  
	}
}
