/*
 * Orders Track objects by their CATEGORY string using string.CompareTo, for non-generic sorts that
 * take an IComparer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace KMLConverterLib.kml
{
	public class TrackCategoryComparer : IComparer
	{

		#region IComparer Members

		int IComparer.Compare(object a, object b)
		{
			Track o1 = (Track)a;
			Track o2 = (Track)b;
			return o1.CATEGORY.CompareTo(o2.CATEGORY);
		}

		#endregion
	}
}
