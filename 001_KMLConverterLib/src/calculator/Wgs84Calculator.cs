using System;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
namespace KMLConverterLib.calculator
{
	///<summary>
	///Convert Earth's Latitude and Longitude into Mercator coordinates and back.
	///</summary>	
	public class Wgs84Calculator
	{
		private const double RADIUS = 6371000;
		
		/// <summary>
		/// Rounds away from zero by sign of the WGS84 value: 1.2 becomes 2 for a positive input,
		/// -1.2 becomes -2 otherwise.
		/// </summary>
		private static long round(double wgs84, double mercator)
		{
			if (wgs84 > 0) return (long) Math.Round(Math.Ceiling(mercator));
			return (long) Math.Round(Math.Floor(mercator));
		}
		
		private static double roundWgs84(double wgs84)
		{
			// Floor to five decimals truncates toward minus infinity, so -1.234567 becomes
			// -1.23457.
			return Math.Floor(wgs84 * 100000) / 100000;
		}
		
		///<summary>Convert Coordinates longitude in x</summary>
		///<returns>The corresponding x coordinate for the longitude</returns>
		public static long longitudeToX(double longitude)
		{
			
			double res = (((Double )longitude) * RADIUS * Math.PI) / 180;
			return round(longitude, res);
			
			
		}
		
		///<summary>Convert Coordinates latitude in y</summary>
		///<returns>The corresponding y coordinate for the latitude</returns>
		public static long latitudeToY(double latitude)
		{
		
			double res = Math.Log(Math.Tan(latitude * Math.PI / 360 + Math.PI / 4)) * RADIUS;
			return round(latitude, res);
			
		}
		
		///<summary>Convert x in longitude</summary>
		///<returns>The corresponding longitude for the x coordinate</returns>
		public static double xToLongitude(long x)
		{
			// The divisor is half the circumference of a sphere with RADIUS, so x of 20015086.796
			// maps to 180 degrees.
			double r = ((Double )x * 180) / 20015086.79602057;
			r = roundWgs84(r);
			return r;
		}
		
		///<summary>Convert y in latitude</summary>
		///<returns>The corresponding latitude for the y coordinate</returns>
		public static double yToLatitude(long y)
		{
			// Inverse of latitudeToY: lat = 2·atan(e^(y/R)) − pi/2, given in degrees.
			double r = (2 * (Math.Atan(Math.Exp((Double) y / RADIUS)) - Math.PI / 4) / Math.PI) * 180;
			r = roundWgs84(r);
			return r;
		}
		
		
		
		
		
	}
}
