/*
 * Keeps license state in two places: an XML Data record in kml.lic inside a kmlmanager folder
 * under the user's Personal folder, and a trial start date plus version in the current user's
 * registry. getFilePath creates the folder, and a default record with an empty key when the file
 * is missing, so the read in getLc and setLc finds a file. isValid accepts a non-empty key that
 * passes an arithmetic check. For an empty key, it accepts a trial window that isRegExpired
 * measures from the registry date, and that window restarts when the stored version differs from
 * the running assembly's.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace KMLConverterLib.LC
{
	public class LC {
		
		private const string foldername = "kmlmanager";
		
		public LC()
		{
		}
		
		public Data getLc() {
			string path = getFilePath();
			Data d = read(path);
			return d;
		}
		
		/// <summary>
		/// Read-modify-write: only the key changes, while Valid, AlreadyExpired and the version
		/// string are kept from the stored record.
		/// </summary>
		public void setLc(string lc) {
			string path = getFilePath();
			Data d = read(path);
			d.LCData = lc;
			write(d,path);
		}
		
		/// <summary>
		/// Results come back through the ref flags, which are both reset to false first. An
		/// exception, such as a null record or key, a key without '-' or non-numeric parts, leaves
		/// them false. temp marks a trial rather than a keyed license.
		/// </summary>
		public void isValid(Data lc, int span, ref bool valid, ref bool temp) {
			valid = false;
			temp = false;
			
			try {
				if (lc.LCData.Length == 0) {
					Version assemblyVersion = this.GetType().Assembly.GetName().Version;
					
					bool expired = isRegExpired(span, assemblyVersion);
					
					if (!expired) {
						valid = true;
						temp = true;
					}
				} else {
				
					// A key is two numbers joined by '-', and any further parts are ignored. The
					// second number must equal (4 × first² + 1034) × 14 + 235, compared as doubles
					// with exact equality.
					string[] part = lc.LCData.Split('-');
					double undvl = double.Parse(part[0]);
					double dvl = double.Parse(part[1]);
					
					if (((4*Math.Pow(undvl,2) + 1034) * 14 + 235) == dvl) {
						valid = true;
					}
				}
			} catch(Exception) {
			}
		}
		
		/// <summary>
		/// Returns true only when the registry holds a day|month|year date more than span days old
		/// together with a major|minor|build version equal to the running one. Missing or malformed
		/// values are rewritten with today's date and the current version, which starts a new
		/// window. An old date stored under a different version resets the window the same way. A
		/// failure in the outer block counts as not expired.
		/// </summary>
		private bool isRegExpired(int span, Version version) {
			
			bool expired = false;
			
			try {
			
				RegistryKey rk = Registry.CurrentUser;
				// CreateSubKey opens the key or creates it, so the inner reads fail only when the
				// values are missing; GetValue then yields null and ToString throws into the inner
				// catch.
				rk = rk.CreateSubKey(@"Software\obvaria\kmlmanager");
				try {
					
					string item = rk.GetValue("data").ToString();
					string item2 = rk.GetValue("data2").ToString();;
					
					string[] datepart = item.Split('|');
					string[] versionpart = item2.Split('|');
					int day = int.Parse(datepart[0]);
					int month = int.Parse(datepart[1]);
					int year = int.Parse(datepart[2]);
					
					int major = int.Parse(versionpart[0]);
					int minor = int.Parse(versionpart[1]);
					int build = int.Parse(versionpart[2]);
					
					DateTime savedata = new DateTime(year,month,day);
					// Example: with span 30, a date saved 31 days ago gives TotalDays just over
					// 31, which is greater than 30, so the window has passed.
					TimeSpan ts = DateTime.Now - savedata;
					
					
					if (ts.TotalDays > span) {					
						if (!(major == version.Major &&
						    minor == version.Minor &&
						    build == version.Build)) {
							
							
							this.writeReg(version, rk, "data","data2");
						
						} else {
							// the registry entry is found and date is expired
							expired = true;
						}

					} 
				} catch (Exception) {
					// any exception will be interpreted as there is no registry date setting.
					
					this.writeReg(version, rk,"data","data2");
				}

			
			} catch (Exception) {
				// any exception means that no temporary license is found and is
				// interpreted as the license is ok.
				expired = false;
			}
			
			return expired;
			
		}
		
		/// <summary>
		/// Writes the two '|'-separated layouts that isRegExpired splits. The version drops its
		/// revision, so a revision-only change neither differs in the comparison nor resets the
		/// window.
		/// </summary>
		private void writeReg(Version version, RegistryKey regKey, 
		                      string regvalue, string regvalue2) {
			DateTime now = DateTime.Now;
			
			int year = now.Year;
			int month = now.Month;
			int day = now.Day;
			
			string item = day.ToString() + "|" + month.ToString() + "|" + year.ToString();
			regKey.SetValue(regvalue,item);
			
			string item2 = version.Major.ToString() + "|" + 
						version.Minor.ToString() + "|" + 
						version.Build.ToString();
			
			regKey.SetValue(regvalue2,item2);
			
		}
		
		
		/// <summary>
		/// Builds the path to kml.lic and creates the folder if needed. When the file is missing,
		/// it also writes a default record with the current time, an empty key and the assembly
		/// version.
		/// </summary>
		private string getFilePath() {

			string myDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			string kmlmanagerPath = myDocumentPath + Path.DirectorySeparatorChar + foldername;
			
			if (!Directory.Exists(kmlmanagerPath)) {
				
				System.IO.Directory.CreateDirectory(kmlmanagerPath);
				
			}
			
			string lclicense = kmlmanagerPath + Path.DirectorySeparatorChar + "kml.lic";
			
			if (!File.Exists(lclicense))
			   {			
				DateTime datetime = DateTime.Now;
				Data d = new Data();
				d.Valid = datetime;
				d.LCData = "";
				d.AlreadyExpired = false;
				d.TestMyChange = this.GetType().Assembly.GetName().Version.ToString();
				
				write(d,lclicense);
				
			}
				
			return lclicense;
		}
	
		private void write(Data dt, string path) {
			

			// FileMode.Create truncates an existing file, so each write replaces the whole record.
			Stream stream = new FileStream(path, FileMode.Create);
            XmlSerializer formatter = new XmlSerializer(typeof(Data));
            formatter.Serialize(stream, dt);
            stream.Flush();            
            stream.Close();
			

		}
		
		/// <summary>
		/// Throws if the file is missing or is not a Data document; callers go through getFilePath
		/// first, which creates the file.
		/// </summary>
		private Data read(string path) {
			
            Stream stream = new FileStream(path, FileMode.Open);
            XmlSerializer formatter = new XmlSerializer(typeof(Data));
            Data dt = (Data) formatter.Deserialize(stream);
            stream.Close();

            return dt;
		}
	}
}
