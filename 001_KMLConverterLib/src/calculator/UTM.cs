/*
 * Carries a northing, an easting and a zone string, set once in the constructor and only read back
 * through getters, with no setters.
 */
using System;

namespace KMLConverterLib.calculator {
	public class UTM {

		private double northing;
		private double easting;
		private String zone;

		public UTM(double northing, double easting, String zone) {
			this.northing = northing;
			this.easting = easting;
			this.zone = zone;
		}

		public double getNorthing() {
			return northing;
		}

		public double getEasting() {
			return easting;
		}

		public String getZone() {
			return zone;
		}


	}
}
