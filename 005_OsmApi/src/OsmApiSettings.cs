/*
 * Holds the server address and Basic-auth credentials that the API classes read, and stores them
 * in a file with BinaryFormatter. readSettings never throws for a bad or missing file. Any
 * failure, including a type rejected by the nested binder, yields a fresh object with the default
 * server and empty credentials. writeSettings replaces the file's content with the serialized
 * object, password included.
 */
using System;
using System.IO;

namespace OsmApi
{
    /// <summary>
    /// BinaryFormatter requires this attribute to write the three private fields.
    /// </summary>
    [Serializable()]
    public class OsmApiSettings
    {
        private String serverurl;
        private String username;
        private String password;

        /// <summary>
        /// readSettings returns exactly these defaults whenever a file cannot be read.
        /// </summary>
        public OsmApiSettings()
        {
            this.serverurl = "https://www.openstreetmap.org";
            this.username = "";
            this.password = "";
        }

        public String Server
        {
            get { return serverurl; }
            set { serverurl = value; }
        }

        public String Username
        {
            get { return username; }
            set { username = value; }
        }

        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        public static OsmApiSettings readSettings(String path)
        {
            OsmApiSettings settings = null;
            Stream openfileStream = null;

            try
            {
                openfileStream = new FileStream(path, FileMode.Open);
                System.Runtime.Serialization.IFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder is set before Deserialize, so type names in the stream are checked
                // against OsmApiSettings while it reads.
                deserializer.Binder = new SettingsBinder();
                OsmApiSettings osmapisettings = (OsmApiSettings)deserializer.Deserialize(openfileStream);
                openfileStream.Close();
                settings = osmapisettings;
            }
            catch (Exception e)
            {
                settings = new OsmApiSettings();
            }
            finally
            {
                if (openfileStream != null) openfileStream.Close();
            }

            return settings;
        }

        public static void writeSettings(OsmApiSettings settings, String path)
        {
            // FileMode.Create truncates an existing file or creates a new one. Unlike
            // readSettings, exceptions from opening or serializing reach the caller.
            Stream savefileStream = new FileStream(path, FileMode.Create);
            System.Runtime.Serialization.IFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            serializer.Serialize(savefileStream, settings);
            savefileStream.Close();
        }

        /// <summary>
        /// Compares only the full type name and ignores the recorded assembly name. Any other name
        /// throws, and readSettings turns that into the default settings.
        /// </summary>
        private sealed class SettingsBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(OsmApiSettings).FullName)
                {
                    return typeof(OsmApiSettings);
                }
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in settings file: " + typeName);
            }
        }
    }
}
