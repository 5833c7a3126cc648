/*
 * Builds local HTML map pages from the selected placemarks and opens them with the system's
 * default handler. prepare copies the frame and data templates for the plain and waypoint views
 * into the work folder and writes the stored map key into both data pages. show then writes the
 * selected coordinates to data.xml, puts the first coordinate into the matching data page and
 * opens the chosen frame page. read and write keep the settings in gmapsettings.dat through binary
 * serialization limited to GMapSettings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace KMLGMapView
{
    public class GMapExporter
    {
        private string datafilepath = "";
        private string datafilewaypointpath = "";
        private IFormatProvider format = new CultureInfo("en-GB", true);
        private KMLGForm gform;
        
        public GMapExporter(List<Placemark> placemarks)
        {
            gform = new KMLGForm();
            prepare();
        }

        private void prepare()
        {

            try
            {
                // The ping runs on its own background thread, so the copying below does not wait
                // for it.
                MyPing ping = new MyPing();
                datafilepath = FileUtils.getWorkPath("daten.html");
                datafilewaypointpath = FileUtils.getWorkPath("daten_waypoints.html");

                // Existing work files are overwritten, so each new exporter starts from unedited
                // templates with their placeholders intact.
                File.Copy(FileUtils.getAppPath("frame.html"), FileUtils.getWorkPath("frame.html"),true);
                
                File.Copy(FileUtils.getAppPath("daten.html"), datafilepath,true);
                File.Copy(FileUtils.getAppPath("frame_waypoints.html"), FileUtils.getWorkPath("frame_waypoints.html"), true);
                File.Copy(FileUtils.getAppPath("daten_waypoints.html"), datafilewaypointpath, true);
                
                // If the settings file is missing, read creates it with defaults first. If any
                // copy or read throws, the remaining steps are skipped and only the message is
                // shown.
                GMapSettings settings = read(FileUtils.getWorkPath("gmapsettings.dat"));
				replaceInFile("_my_google_map_key_",settings.GoogleAPIKey,datafilepath);
                replaceInFile("_my_google_map_key_", settings.GoogleAPIKey, datafilewaypointpath);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public void show(List<Placemark> placemarks,bool waypoints)
        {
            string dataxmlpath = FileUtils.getWorkPath("data.xml");
            StringBuilder sbuild = new StringBuilder("<markers>");
            String text = null;
            int count = 0;
            StringBuilder firstentry = new StringBuilder();
            // Only selected placemarks are written. With none selected, the file holds just the
            // empty markers element and firstentry stays empty.
            foreach(Placemark mark in placemarks)
            {
                if (mark.isSelected())
                {

                    sbuild.Append("<marker lat=\"");
                    text = mark.Latitute.ToString();
                    // A decimal comma becomes a point whatever the current culture, for example
                    // 48,137 becomes 48.137.
                    text = text.Replace(",", ".");
                    sbuild.Append(text);
                    // Only the first selected placemark feeds firstentry, which gives text such as
                    // "48.137 , 11.575".
                    if (count == 0)
                        firstentry.Append(text+" , ");
                    sbuild.Append("\" lng=\"");
                    text = mark.Longitude.ToString();
                    text = text.Replace(",", ".");
                    sbuild.Append(text);
                    if (count == 0)
                        firstentry.Append(text);
                    sbuild.Append("\" />");
                    sbuild.Append(Environment.NewLine);
                    count++;

                }
            }
            sbuild.Append("</markers>");
            
            writeContentToFile(dataxmlpath, sbuild.ToString());


            String path = "";
            if (waypoints)
            {
                path += FileUtils.getWorkPath("frame_waypoints.html");
            }
            else
            {
                path += FileUtils.getWorkPath("frame.html");
            }

            // The placeholder is replaced only while it is still in the file, which holds after
            // prepare copied a fresh template. The data page edited here matches the frame page
            // opened below.
            if (waypoints)
            {
                replaceInFile("_first_entry_", firstentry.ToString(), datafilewaypointpath);
            }
            else
            {
                replaceInFile("_first_entry_", firstentry.ToString(), datafilepath);
            }

            try
            {
                // Any failure to open the page is ignored.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Reads the whole file and closes it before rewriting it with every occurrence replaced.
        /// </summary>
        private void replaceInFile(String toreplace, String replace, String path)
        {
            FileStream fstream = File.OpenRead(path);
            StreamReader reader = new StreamReader(fstream);
            String content = reader.ReadToEnd();
            reader.Close();
            fstream.Close();
            content = content.Replace(toreplace, replace);
            writeContentToFile(path, content);
        }

        private void writeContentToFile(String path, String content)
        {
            KMLConverterLib.kml.utils.FileUtils.writeContentToFile(path, content);
        }

        /// <summary>
        /// Writing defaults for a missing file ensures there is always something to deserialize.
        /// The stream is closed even when deserialization throws, and the exception reaches the
        /// caller.
        /// </summary>
        public GMapSettings read(String path)
        {   
            if (!File.Exists(path))
            {
                GMapSettings settings = new GMapSettings();
                write(settings, path);
            }
            
            System.IO.Stream stream = new System.IO.FileStream(path,
            System.IO.FileMode.Open);

            System.Runtime.Serialization.IFormatter formatter
            = new BinaryFormatter();
            formatter.Binder = new SettingsBinder();

            GMapSettings settingsdt;
            try
            {
                settingsdt = (GMapSettings)formatter.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
            return settingsdt;
        }

        public void write(GMapSettings dt, String path)
        {
            System.IO.Stream stream = new System.IO.FileStream(path,
            FileMode.OpenOrCreate);

            System.Runtime.Serialization.IFormatter formatter
            = new BinaryFormatter();

            formatter.Serialize(stream, dt);
            stream.Flush();
            stream.Close();
        }

        /// <summary>
        /// Only the GMapSettings type name is accepted from the stream. Any other type name stops
        /// deserialization with a SerializationException.
        /// </summary>
        private sealed class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(GMapSettings).FullName)
                    return typeof(GMapSettings);
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }


    }
}
