/*
 * Holds the settings a CSV import wizard collects: the raw file text, the separator, and the
 * column index chosen for each of longitude, latitude, altitude, name and description. The step
 * numbers are fixed constants. The properties only store and return values, with no checks.
 */
namespace KMLConverterLib.csv
{
	public class CSVWizardControler {
		
		public static readonly int INTRO_STEP = 1;
		
		public static readonly int PREVIEW_STEP = 2;
		// File preview
		
		public static readonly int SEPARATOR_STEP = 3;
		
		public static readonly int COLUMNS_STEP = 5;
		
		// Longitude, Latitude, Altitude, Name, Description 
		

		
		public static readonly int FINISH_STEP = 7;
		
		// Finish
		
		
		protected string filetext = "";
		/// <summary>
		/// Both strings start empty rather than null.
		/// </summary>
		protected string separator = "";
		
		/// <summary>
		/// Column indexes default to 0, which is the same value as the first column, until they are
		/// set.
		/// </summary>
		protected int longitude;
		
		protected int latitude;
		
		protected int altitude;
		
		protected int name;
		
		protected int description;
		
		
		public string Filetext  {
			get { return filetext;}
			set {filetext = value;}
		}
		
		public int LONGITUDE {
			get { return longitude;}
			set {longitude = value;}
		}
		
		public int LATITUDE {
			get { return latitude;}
			set {latitude = value;}
		}
		
		public int ALTITUDE {
			get { return altitude;}
			set {altitude = value;}
		}
		
		public int NAME {
			get { return name;}
			set {name = value;}
		}
		
		public int DESCRIPTION {
			get { return description;}
			set {description = value;}
		}
		
		public string SEPARATOR {
			get { return separator;}
			set {separator = value;}
		}
		
		public CSVWizardControler() {
		}
		
	}
}
