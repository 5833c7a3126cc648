using System;
using System.Collections.Generic;
                       
namespace KMLConverterLib.kml.sorter 
{
	public class PlacemarkIntReverseSorter  : System.Collections.IComparer
	{
		public int Compare(Object one, Object two)
		{
				
			Placemark a = (Placemark) one;
			Placemark b = (Placemark) two;
			// Same as the ascending sorter with the signs swapped; unparsable names still compare
			// as equal.
			try
			{
			 	int x = Int32.Parse(a.getName());
				int y = Int32.Parse(b.getName());
				
				if (x < y) return 1;
				if (y < x) return -1;
				
			
			}
			catch (Exception) { return 0;}
			return 0;
		}
	
	}
}
