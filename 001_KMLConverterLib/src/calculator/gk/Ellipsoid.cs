using System;

namespace KMLConverterLib.calculator.gk
{

	/// <summary>
	/// Ellipsoid beshreibt ein Ellipsoid (z.B. WGS84) und stellt wichtige Variablen zur Berechnung der Gauß-Krüger-Koordinaten zur Verfügung.
	/// </summary>
	public class Ellipsoid
	{
		public string ellName;
	
		private double a;
		private double b;
		private bool isUTM;
		private int deg = 6;

		/// <summary>
		/// Degrees per radian (180/π), used to turn a latitude in degrees into radians.
		/// </summary>
		private readonly double roh = 57.29577951308232;

		/// <summary>
		/// Ellipsoid Konstruktor.
		/// </summary>
		/// <param name="ellName">Name des Ellipsoiden.</param>
		/// <param name="deg">Anzahl der Grad für die Berechung (3 oder 6°).</param>
		/// <param name="isUTM">Handelt es sich bei der Parametereinstellung um UTM?</param>
		public Ellipsoid(string ellName, int deg, bool isUTM)
		{
			this.ellName = ellName;
			// Any strip width other than 3 or 6 falls back to 6.
			this.deg = (deg == 3 || deg == 6) ? deg : 6;
			this.isUTM = isUTM;

			// Names are compared case-sensitively. Any other name leaves a and b at 0.0, and the
			// derived values below then divide by zero.
			if(this.ellName.Equals("Bessel"))
			{
				this.a = 6377397.15507605;
				this.b = 6356078.96289778;
			}
			else if(this.ellName.Equals("Krassowski"))
			{
				this.a = 6378245.0;
				this.b = 6356863.01877304;
			}
			else if(this.ellName.Equals("WGS84") || this.ellName.Equals("GRS80"))
			{
				this.a = 6378137.0;
				this.b = 6356752.31419275;
			}
			else if(this.ellName.Equals("Hayford"))
			{
				this.a = 6378388.0;
				this.b = 6356911.94612796;
			}
		}

		// Gibt an, ob die Parametereinstellung UTM entspricht.
		public bool getUTM()
		{
			return this.isUTM;
		}

		// Gibt die Streifenbreite (3 oder 6°) wieder.
		public int getDEG()
		{
			return this.deg;
		}

		// Gibt den Skalierungswert (UTM = 0.9996) wieder.
		public double getScale()
		{
			// UTM scales the central meridian by 0.9996; Gauss-Krüger uses 1.0.
			return (this.isUTM) ? 0.9996 : 1.0;
		}

		// Berechnung der grossen Halbachse.
		public double getA()
		{
			return this.a;
		}

		// Berechnung der kleinen Halbachse.
		public double getB()
		{
			return this.b;
		}

		// Berechnung der ersten Exzentrizität.
		public double getE1()
		{
			// First eccentricity e = sqrt((a²-b²)/a²), about 0.0818192 for WGS84.
			return System.Math.Sqrt((System.Math.Pow(this.getA(), 2.0) - System.Math.Pow(this.getB(), 2.0)) / System.Math.Pow(this.getA(), 2.0));
		}

		// Berechnung der zweiten Exzentrizität.
		public double getE2()
		{
			// Second eccentricity e' = sqrt((a²-b²)/b²), about 0.0820944 for WGS84.
			return System.Math.Sqrt((System.Math.Pow(this.getA(), 2.0) - System.Math.Pow(this.getB(), 2.0)) / System.Math.Pow(this.getB(), 2.0));
		}

		// Berechnung der Polkrümmung.
		public double getC()
		{
			// c = a²/b, about 6399593.6 m for WGS84.
			return System.Math.Pow(this.getA(), 2.0) / this.getB();
		}

		// Berechnung des Hilfswertes quer
		public double getN(double B)
		{
	  		// B is in degrees. At B = 0, eta equals e', so N = c·b/a = a, e.g. 6378137.0 m for
	  		// WGS84.
	  		return getC() / System.Math.Sqrt(1.0 + System.Math.Pow(getEta(B), 2.0));
		}

		// Berechnung des Hilfswertes eta
		public double getEta(double B)
		{
			return getE2() * System.Math.Cos(B / roh); 
		}
	}

}
