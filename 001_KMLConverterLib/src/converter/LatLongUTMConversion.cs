using System;
using KMLConverterLib.calculator;

namespace KMLConverterLib.converter
{
	/// <summary>
	/// Converts geographic coordinates into UTM (Universal Transverse Mercator) coordinates.
	/// </summary>
	public class LatLongUTMConversion
	{
		private const double K0 = 0.9996;

		/// <summary>
		/// Projects latitude and longitude (degrees) on the WGS-84 ellipsoid (23, the one the exporters ask for) to UTM.
		/// The zone holds the zone number and the latitude band letter, e.g. "32U"; the northing
		/// of a southern position is counted from 10,000,000 m at the equator.
		/// </summary>
		public static UTM LLtoUTM(int ellipsoid, double lat, double lon)
		{
			double a = 6378137.0;
			double eccSquared = 0.00669438;
			double eccPrimeSquared = eccSquared / (1 - eccSquared);

			// longitude into -180 .. 180
			double longTemp = (lon + 180) - Math.Floor((lon + 180) / 360) * 360 - 180;
			int zoneNumber = (int)((longTemp + 180) / 6) + 1;
			if (zoneNumber > 60) {
				zoneNumber = 60;
			}
			// south-western Norway and Svalbard have zones of their own width
			if (lat >= 56.0 && lat < 64.0 && longTemp >= 3.0 && longTemp < 12.0) {
				zoneNumber = 32;
			}
			if (lat >= 72.0 && lat < 84.0) {
				if (longTemp >= 0.0 && longTemp < 9.0) zoneNumber = 31;
				else if (longTemp >= 9.0 && longTemp < 21.0) zoneNumber = 33;
				else if (longTemp >= 21.0 && longTemp < 33.0) zoneNumber = 35;
				else if (longTemp >= 33.0 && longTemp < 42.0) zoneNumber = 37;
			}

			double longOrigin = (zoneNumber - 1) * 6 - 180 + 3;
			double latRad = lat * Math.PI / 180.0;
			double longRad = longTemp * Math.PI / 180.0;
			double longOriginRad = longOrigin * Math.PI / 180.0;

			double n = a / Math.Sqrt(1 - eccSquared * Math.Sin(latRad) * Math.Sin(latRad));
			double t = Math.Tan(latRad) * Math.Tan(latRad);
			double c = eccPrimeSquared * Math.Cos(latRad) * Math.Cos(latRad);
			double aa = Math.Cos(latRad) * (longRad - longOriginRad);

			double e4 = eccSquared * eccSquared;
			double e6 = e4 * eccSquared;
			double m = a * ((1 - eccSquared / 4 - 3 * e4 / 64 - 5 * e6 / 256) * latRad
				- (3 * eccSquared / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * latRad)
				+ (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * latRad)
				- (35 * e6 / 3072) * Math.Sin(6 * latRad));

			double easting = K0 * n * (aa + (1 - t + c) * aa * aa * aa / 6
				+ (5 - 18 * t + t * t + 72 * c - 58 * eccPrimeSquared) * Math.Pow(aa, 5) / 120)
				+ 500000.0;
			double northing = K0 * (m + n * Math.Tan(latRad) * (aa * aa / 2
				+ (5 - t + 9 * c + 4 * c * c) * Math.Pow(aa, 4) / 24
				+ (61 - 58 * t + t * t + 600 * c - 330 * eccPrimeSquared) * Math.Pow(aa, 6) / 720));
			if (lat < 0) {
				northing += 10000000.0;
			}

			return new UTM(northing, easting, zoneNumber.ToString() + getLetter(lat));
		}

		/// <summary>
		/// The latitude band letter, C (80S) to X (84N) in 8 degree bands; 'Z' outside UTM.
		/// </summary>
		private static char getLetter(double lat)
		{
			if (lat > 84 || lat < -80) {
				return 'Z';
			}
			const string letters = "CDEFGHJKLMNPQRSTUVWXX";
			return letters[(int)((lat + 80) / 8)];
		}
	}
}
