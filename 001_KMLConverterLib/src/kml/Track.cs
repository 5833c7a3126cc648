/*
 * A serializable track: a named, dated list of placemarks with an id, a category, an image id and
 * a POIS flag. POIS marks a track whose placemarks are separate points rather than a line. For
 * non-POI tracks, DISTANCE recalculates the length from the points on every read and keeps the
 * last value. SELECTEDPLACEMARKS counts the points that are selected. PlacemarkList derives from
 * Track and adds nothing.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.calculator;

namespace KMLConverterLib.kml
{
	[Serializable]
	public class Track
	{
		protected bool pois;
		protected string trackid = "";
		protected string name = "";
		protected string description = "";
		/// <summary>
		/// The date defaults to the moment the object is created.
		/// </summary>
		protected DateTime date = DateTime.Now;
		protected List<Placemark> placemarklist = new List<Placemark>();
		/// <summary>
		/// A value of -1 means the distance has not been computed. The field is excluded from
		/// serialization.
		/// </summary>
		[NonSerialized]
		protected double distance = -1;
		protected string imageid = "";
		protected string category = "";

		public Track()
		{
		}

		public string Name
		{
			get { return this.name; }
			set { name = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public DateTime Date
		{
			get { return this.date; }
			set { this.date = value; }
		}

		public string Trackid
		{
			get { return this.trackid; }
			set { this.trackid = value; }
		}

		public List<Placemark> Placemarklist
		{
			get { return this.placemarklist; }
			set { this.placemarklist = value; }
		}

		public bool POIS
		{
			get { return this.pois; }
			set { this.pois = value; }
		}

		public string CATEGORY
		{
			get { return this.category; }
			set { this.category = value; }
		}

		public double DISTANCE
		{
			get
			{
				// The distance is recomputed on every read and rounded to two decimals, so 12.3456
				// becomes 12.35. POI tracks skip this and return the stored value, which is -1
				// because nothing else sets it.
				if (!this.pois)
				{
					Calculator calculator = new Calculator();
					this.distance = calculator.getDistance(this.placemarklist);
					this.distance = Math.Round(this.distance, 2);
				}
				return this.distance;
			}
		}

		public int SELECTEDPLACEMARKS
		{
			get
			{
				int result = 0;

				// This is a full scan on every read, and it gives zero for an empty list.
				foreach (Placemark p in this.placemarklist)
				{
					if (p.isSelected())
					{
						result++;
					}
				}

				return result;
			}

		}

		public string IMAGEID
		{
			get { return imageid; }
			set { imageid = value; }
		}
	}

	[Serializable]
	public class PlacemarkList : Track
	{
		public PlacemarkList()
		{
		}
	}
}
