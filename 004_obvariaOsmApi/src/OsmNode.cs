using System;

namespace obvaria.OsmApi
{
	/// <summary>
	/// A node found by the XAPI search: its position and the text shown for it.
	/// </summary>
	public class OsmNode
	{
		private double longitude;
		private double latitude;
		private String name;
		
		public OsmNode(double longitude, double latitude, String name)
		{
			this.longitude = longitude;
			this.latitude = latitude;
			this.name = name;
		}
		
		public double Longitude {
			get { return longitude; }
		}
		
		public double Latitude {
			get { return latitude; }
		}
		
		public String Name {
			get { return name; }
		}
	}
}
