/*
 * Records whether CSV coordinates come longitude first or latitude first. Each setter sets the
 * other flag to the opposite value, so exactly one flag is true, and longitude-first is the
 * default.
 */
using System;

namespace KMLConverterLib.parser {
	/// <summary>
	/// Summary description for CSVSetting.
	/// </summary>
	[Serializable]
	public class CSVSetting {
		
		private bool latlong = false;
		private bool longlat = true;


		public CSVSetting() {
		}

		public bool LongLat {
			get {
				return longlat;
			}
			set {
				longlat = value;
				latlong = !value;
			}
		}


		public bool LatLong {
			get {
				return latlong;
			}
			set {
				latlong = value;
				longlat = !value;
			}
		}

	}
}
