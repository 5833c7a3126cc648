/*
 * An XML-serializable record holding the license key text, a creation time, an assembly version
 * string and an expiry flag; LC stores it in kml.lic and reads it back.
 */
using System;

namespace KMLConverterLib.LC
{
    [Serializable]
	public class Data   {
		
		private string datastr;
		private DateTime valid;
		private string testchange;
		private bool alreadyexpired;
		
		public Data()
		{
		}
		
		public DateTime Valid {
			get {return valid;}
			set {valid = value;}
		}
		
		public string LCData {
			get { return datastr; }
			set {datastr = value;}
		}
		
		public string TestMyChange {
			get { return testchange; }
			set { testchange = value; }
		}
		
		public bool AlreadyExpired {
			get { return alreadyexpired; }
			set { alreadyexpired = value; }
		}
		
	}
}
