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
			// Names that are not integers compare as equal, so their order against numbered
			// placemarks is left to the sort.
			try
			{
			 	int x = Int32.Parse(a.getName());
				int y = Int32.Parse(b.getName());
				
				if (x < y) return -1;
				if (y < x) return 1;
				
			
			}
			catch (Exception) { return 0;}
			return 0;
		}
	
	}
}
