using System;
using System.Collections.Generic;
using System.Globalization;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
namespace KMLConverterLib.calculator
{
	///<summary>
	///Represents a point in a diagram where you can display the velocity profile.
	///</summary>
	
	public class DistancePoint
	{
		private double distance;
		private double height;
		
		public DistancePoint (double d, double h)
		{
			distance = d;
			height = h;
		}
		public double Distance
		{get{return distance;}}
		
		public double Height
		{get{return height;}}
	
	}
	
	///<summary>
	///<para>This calculator is able to calculate the distances betweeen 
	///2 or more coordinates. To get the distance in all cases the
	///calculator uses the spherical law of cosines. </para>
	///</summary>
	public class Calculator
	{
		/* the radius where the calculation refers to */ 
		private const double RADIUS = 6378.137;
		//pi stuff psssssst ;)
		private const double PI2 = Math.PI / 2;
		private const double RAD = Math.PI / 180;
		/// <summary>
		/// DEG converts radians back to degrees; RADIUS is the equatorial radius in kilometres, so
		/// distances come out in km.
		/// </summary>
		private const double DEG = 1 / RAD;
		public Calculator () {}
		
		
		///<summary>Get the distance between 2 latitude and longitude values</summary>
		public double getDistance(double lonA, double latA, double lonB, double latB)
		{
		
		
		     //convert it into radians 
			double c1 = lonA * RAD;
			double d1 = latA * RAD;
			double c2 = lonB * RAD;
			double d2 = latB * RAD;
			
			//ok And now go to the problem   
			double res;
			// Spherical law of cosines: res is the cosine of the central angle between the two
			// points.
			res = Math.Sin(d1) * Math.Sin(d2) + Math.Cos(Math.Abs(c1 - c2)) * Math.Cos(d1) * Math.Cos(d2);
			// A cosine of magnitude 1 or more, from identical points or rounding, counts as zero
			// distance so Sqrt below never sees a negative.
			if ( res * res >= 1) 
			{res = 0;} 
			else if ((-(Math.Log(Math.Abs(res - 1)) / Math.Log(10))) > 12)
			{res = 0;}  
			else 
			{ res = (Math.Atan(-res / Math.Sqrt(-res * res + 1)) + PI2) * RADIUS;}

			res  = Math.Round(res, 2);
			return res;
			
		}
		
		
		
		///<summary>The distance of pm 1 to pm 2 and so on. The distance will always be back returned in kilometers!!</summary>
		public double getDistance(List<Placemark> placemarks)
		{
			// Only selected placemarks that have a point count; the distance of each consecutive
			// pair is added, so fewer than two give 0.
			double disance = 0.0;
			List<Placemark> placemarkarray = new List<Placemark>();
			foreach (Placemark pl in placemarks)
			{
				if (pl.isSelected() && pl.getPlacemarkpoint() != null) placemarkarray.Add(pl);
			}
			for (int i=0; i < placemarkarray.Count; i++)
			{
				if (i != (placemarkarray.Count - 1)) //just to inform, we don't want to get out of the box
				{
					Placemark pm = placemarkarray[i];
					Placemark pmnext = placemarkarray[i+1];
					PlacemarkPoint plM = pm.getPlacemarkpoint();
					PlacemarkPoint plNext = pmnext.getPlacemarkpoint();
					disance += getDistance(plM.getLongitude(), plM.getLatitude(), plNext.getLongitude(), plNext.getLatitude());
				}
			}
			
			return disance;
		}
		
		///<summary>Get the distance of the linestring!</summary>
		public double getDistance (string linestring)
		{
			List<Placemark> l = PlacemarkUtils.getPlacemarklist(linestring);
			return getDistance(l);
			
		}
		
		public List<DistancePoint> getAltitudeProfile(string linestring)
		{
			List<Placemark> l = PlacemarkUtils.getPlacemarklist(linestring);
			return getAltitudeProfile(l);
			
		}
		
		/// <summary>
		/// Sums absolute height changes, so climbing 100 m and descending 100 m gives 200, not 0.
		/// </summary>
		public double getAltitudeDifference(List<DistancePoint> list)
		{
			double a = 0.0;
			try
			{
				for (int i=0; i < list.Count; i++)
				{
					DistancePoint dp = list[i];
					
					if (i!= (list.Count - 1))
					{
						DistancePoint next = list[i+1];
						double diff = next.Height - dp.Height;
					
					
					
					
					if (diff < 0) diff *= -1;
					
					
						a+=diff;
					}
				}
			}
			catch (Exception ex) {}
			
			return a;
			
		}
		
		/// <summary>
		/// Each entry holds the running distance from the first selected point and that point's
		/// altitude, so the first entry is always at distance 0.
		/// </summary>
		public List<DistancePoint> getAltitudeProfile(List<Placemark> placemarks)
		{
			List<DistancePoint> distancepoints = new List<DistancePoint>();
			List<Placemark> placemarkarray = new List<Placemark>();
			foreach (Placemark pl in placemarks)
			{
				if (pl.isSelected() && pl.getPlacemarkpoint() != null) placemarkarray.Add(pl);
			}
			
			double d = 0.0;
			
			for (int i=0; i < placemarkarray.Count; i++)
			{
				
				if (i != 0) //just to inform, we don't want to get out of the box
				{
					Placemark pm = placemarkarray[i];
					Placemark pmnext = placemarkarray[i-1];
					PlacemarkPoint plM = pm.getPlacemarkpoint();
					PlacemarkPoint plNext = pmnext.getPlacemarkpoint();
					d += getDistance(plM.getLongitude(), plM.getLatitude(), plNext.getLongitude(), plNext.getLatitude());
				
					DistancePoint dp = new DistancePoint(d, plM.getAltitude());
					distancepoints.Add(dp);
				}
				else
				{
					Placemark pm = placemarkarray[i];
					PlacemarkPoint plM = pm.getPlacemarkpoint();
				
					DistancePoint dp = new DistancePoint(d, plM.getAltitude());
					distancepoints.Add(dp);
				}
				
	
			}
			return distancepoints;
		}
		
		
		///<summary>Convert a word like 48°12.664'N into 48.23536</summary>
		///<returns>The Decimal value for the String</returns>
		public static double getDecimalValue(string v)
		{
			
			double r = 0.0;
			
			// Minutes are rebuilt with a comma and parsed as de-DE, so the result does not depend
			// on the machine's culture.
			IFormatProvider provider = new CultureInfo("de-DE", true);
						
		   try 
		   { 
				// Expects degrees°minutes.fraction" then the hemisphere letter; for 48°12.664"N
				// this gives 48 + 12.664/60 = 48.21107.
				string[] parts = v.Split('°', '.', '"');
				double i = Double.Parse(parts[0]);
				string x = parts[1];
				string y = parts[2];
				string s = x  + ","  + y;
				double d = Double.Parse(s, provider);
				string w = parts[3];
				int mult = 1;
				// South and west become negative; any parse failure returns 0.0, which cannot be
				// told apart from a real zero.
				if ((w.ToLower().Equals("s")) || (w.ToLower().Equals("w"))) mult = -1;
				r = (i + d / 60) * mult;
				
			}catch (Exception ex) { r = 0.0; }
			return r;
		
		}
		
		

		
	}
}
