using System;
using System.Collections.Generic;
                       
namespace KMLConverterLib.kml.sorter 
{
	public class PlacemarkIntSorter  : System.Collections.IComparer
	{
		public int Compare(Object one, Object two)
		{
				
			Placemark a = (Placemark) one;
			Placemark b = (Placemark) two;
			// Numbered placemarks come first, in order; names that are not integers follow and
			// compare as equal among themselves.
			try
			{
			 	int x, y;
				if (!Int32.TryParse(a.getName(), out x)) return Int32.TryParse(b.getName(), out y) ? 1 : 0;
				if (!Int32.TryParse(b.getName(), out y)) return -1;
				
				if (x < y) return -1;
				if (y < x) return 1;
				
			
			}
			catch (Exception) { return 0;}
			return 0;
		}
	
	}
}
