/*
 * Static helpers for file paths and text I/O. They build paths under a kmlmanager folder in the
 * user's personal folder or under the application's startup folder, read a whole file, write text
 * to a file, and read the lines of a file.
 */
using System;
using System.IO;
using System.Collections.Generic;



namespace KMLConverterLib.kml.utils
{
    public class FileUtils
    {

        /// <summary>
        /// "a.kml" becomes the personal folder, then kmlmanager, then a.kml, joined with the
        /// platform separator. The folder is not created here.
        /// </summary>
        public static String getWorkPath(String file)
        {
            String path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            path = path + Path.DirectorySeparatorChar;
            path += "kmlmanager";
            path = path + Path.DirectorySeparatorChar;
            path += file;
            return path;
        }

        public static String getAppPath(string file)
        {
            String path = System.Windows.Forms.Application.StartupPath;
            path = path + Path.DirectorySeparatorChar;
            path += file;
            return path;
        }

        public static String getFileContent(String file)
        {
            FileStream fs = File.OpenRead(file);
            StreamReader ts = new StreamReader(fs);
            String template = ts.ReadToEnd();
            ts.Close();
            fs.Close();
            return template;
        }

        public static void writeContentToFile(String path, String content)
        {
            // StreamWriter creates the file or overwrites it, using UTF-8 by default.
            TextWriter tw = new StreamWriter(path);
            tw.Write(content);
            tw.Close();
        }

        public static List<string> getSingleLinesOfFile(String path)
        {
            // FileMode.Open throws if the file does not exist, before the try block is entered.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            TextReader tr = new StreamReader(fs);
            List<String> strings = new List<string>();
            try
            {
                String line = tr.ReadLine();
                if (line != null)
                {
                    line = line.Trim();
                }
                while (line != null)
                {
                    // Empty lines and one-character lines are dropped, so lines "a", "" and "ab"
                    // yield only "ab".
                    if (line.Length > 1)
                    {
                        strings.Add(line);
                    }
                    line = tr.ReadLine();
                }
            }
            finally
            {
                // Errors from closing are swallowed, so an exception from the reading loop is not
                // replaced by one thrown in finally.
                try
                {
                    tr.Close();
                }
                catch (Exception)
                {
                }
                try
                {
                    fs.Close();
                }
                catch (Exception)
                {
                }
            }
            return strings;
        }
    }
}
