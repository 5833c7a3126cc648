using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;
using KMLConverterLib.kml;
using ICSharpCode.SharpZipLib.Zip;

namespace KMLConverterLib.parser
{
    /// <summary>
    /// This Parser decodes .kml-files, according to version 2.1 of the KML standard
    /// As per now we can use the SharpZipLib package to handle files in the KMZ-Format
    /// At the moment this is a bad hack to do so.
    /// </summary>
    public class KMLParser:IParser
    {
        /// <summary>
        /// We treat KMZ-graphic files as KML Files. So we use the ZipLibrary to recognize all
        /// KML Files stored in a KMZ-archive and proceed with them.
        /// </summary>
        /// <param name="filename">A KMZ File containing KML Contents</param>
        /// <returns>a KMLDocument</returns>
        public IGeoDocument parse(String filename)
        {
            // For .kmz input, the first .kml entry is parsed. Otherwise a repaired working copy is
            // deserialized, and any failure falls back to building folders by hand.
            KmlType kmltype = null;

            XmlSerializer ser = new XmlSerializer(typeof(KmlType));

                //KMZ handling:
            if (filename.ToLower().EndsWith(".kmz"))
            {
                // The test is on the extension in any case, as in ParserFactory, so ".kmz" and
                // ".KMZ" take this branch. The archive is closed on every way out.
                using (ZipFile file = new ZipFile(filename))
                foreach (ZipEntry entry in file)
                {
                    // Only the first entry whose name contains ".kml" is read. An archive without
                    // one returns null.
                    if (entry.IsFile && entry.Name.Contains(".kml"))
                    {
                        Stream stream = file.GetInputStream(entry);
                        TextReader tr = new StreamReader(stream);
                       // The entry is written to a temporary .kml file and that path is parsed, so
                       // the recursion goes only one level deep.
                       return parse(tr);
                    }

                }
                return null;
            }

            IGeoDocument doc = null;
            // This is either the original path or the repaired work.kml copy.
            String path = getPath(filename);
            XmlTextReader r=null;
            bool error=false;
            try
            {
                FileStream re = new FileStream(path, FileMode.Open, FileAccess.Read);
                r = new XmlTextReader(re);
                // A null resolver means no external DTDs or entities are fetched while reading.
                r.XmlResolver = null;
                kmltype = (KmlType)ser.Deserialize(r);
            }
            catch(Exception)
            {
                error = true;
            }
            finally
            {
                try
                {
                    // If the file could not be opened, r is still null. The exception from closing
                    // it is swallowed here.
                    r.Close();
                }
                catch(Exception)
                {

                }
            }
            if (error)
            {
                // The fallback reads the original file, not the repaired copy. If that content is
                // not well-formed XML, LoadXml throws to the caller.
                kmltype = new KmlType();
                createKmlManual(ref kmltype, filename);
            }
            doc = new KML21Document(kmltype);
            return doc;
        }

        public IGeoDocument parse(TextReader reader)
        {
            try
            {
                String kml = reader.ReadToEnd();
                // The name is fixed, so each call overwrites the previous temporary file.
                string filename = FileUtils.getWorkPath("tempdoc.kml");
                FileUtils.writeContentToFile(filename, kml);
                return parse(filename);
            }
            finally
            {

                // The reader is closed even when parsing throws.
                reader.Close();
            }
        }

        public void export(String filename, IGeoDocument kml)
        {

            XmlSerializer ser = new XmlSerializer(typeof(KmlType));
            XmlWriterSettings set = new XmlWriterSettings();
                set.Indent = true;
                set.Encoding = Encoding.UTF8;
            using (XmlWriter xw = XmlWriter.Create(filename,set))
            {
                // Only KML21Document is accepted. Any other document type throws
                // InvalidCastException, and the writer is still closed.
                KML21Document k = (KML21Document)kml;
                KmlType doc = k.KML;
                ser.Serialize(xw, doc);
                xw.Flush();
                xw.Close();
            }
        }
        public void exportToKML(String filename, IGeoDocument exportdoc)
        {
            export(filename, exportdoc);
        }
        /// <summary>
        /// Collects folders that sit directly under the root or directly inside a Document element.
        /// Placemarks outside any folder are not collected.
        /// </summary>
        private void createKmlManual(ref KmlType kmltype, String filename)
        {
            DocumentType doc = new DocumentType();
            kmltype.Item = doc;
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            String content = FileUtils.getFileContent(filename);
            xd.LoadXml(content);
            XmlNamespaceManager ns = new XmlNamespaceManager(xd.NameTable);                   
            // The prefix maps to the root's namespace. An XPath name without a prefix matches only
            // elements in no namespace, so it would miss KML in a default namespace.
            ns.AddNamespace("myprefix", xd.DocumentElement.NamespaceURI);
            XmlNodeList list = xd.DocumentElement.ChildNodes;
            List<FolderType> folders = new List<FolderType>();
            foreach(XmlNode node in list)
            {
                // Names are compared lower-cased, so "Folder" and "folder" both match. Node.Name
                // includes any prefix, so "kml:Folder" does not.
                if (node.Name.ToLower().Equals("folder"))
                {
                    FolderType f = getFolder(node, ns);
                    folders.Add(f);
                    
                }
                else if (node.Name.ToLower().Equals("document"))
                {
                    XmlNodeList nodelist = node.ChildNodes;
                    foreach (XmlNode n in nodelist)
                    {
                        if (n.Name.ToLower().Equals("folder"))
                        {
                            FolderType t = getFolder(n, ns);
                            folders.Add(t);
                        }
                    }
                }                
            }
            doc.Items1 = new FeatureType[folders.Count];
            for (int i = 0; i < folders.Count; ++i)
            {
                FolderType folder = folders[i];
                doc.Items1[i] = folder;
            }
        }

        private void appendToParentElement(FolderType parentfolder, XmlNode placemarknode)
        {

           
        }

        private FolderType getFolder(XmlNode folder, XmlNamespaceManager mgr)
        {
            FolderType f= new FolderType();
            try
            {
                // If there is no name element, the NullReferenceException leads to the name
                // "Folder".
                XmlNode namenode = folder.SelectSingleNode("myprefix:name", mgr);
                f.name = namenode.InnerText;

            }
            catch (Exception)
            {
                f.name = "Folder";
            }
            try
            {
                XmlNodeList folderlist = folder.SelectNodes("myprefix:Placemark", mgr);
                XmlNodeList subfolderlist = folder.SelectNodes("myprefix:Folder", mgr);
                // The array holds the placemarks first and then the subfolders, each group in
                // document order. Interleaving between the two kinds is not kept.
                f.Items1 = new FeatureType[folderlist.Count+subfolderlist.Count];
                int pos = 0;
                for (; pos < folderlist.Count; ++pos)
                {
                    XmlNode node = folderlist.Item(pos);
                    PlacemarkType p = new PlacemarkType();

                    //some tools export kml-Files that contain configured Placemarks. With this
                    //Data the program fairly fails, so I outsourced this section.
                    try
                    {
                        // Each field is read in its own try, so a missing field stays null without
                        // losing the others.
                        p.name = node.SelectSingleNode("myprefix:name", mgr).InnerText;

                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        p.description = node.SelectSingleNode("myprefix:description", mgr).InnerText;

                    }
                    catch (Exception)
                    {

                    }
                    
                    
                    
                    //is it a location?
                    try
                    {
                        //yes, so we have a location

                        XmlNode pointnode = node.SelectSingleNode("myprefix:Point", mgr);
                        String coordinate = pointnode.SelectSingleNode("myprefix:coordinates", mgr).InnerText;
                        PointType po = new PointType();
                        po.coordinates = coordinate;
                        p.Item1 = po;


                    }
                    //its no location:
                    catch (Exception)
                    {

                    }

                    try
                    {
                    	//but a  route
                        XmlNode linestrings = node.SelectSingleNode("myprefix:LineString", mgr);
                        String coordinate =linestrings.SelectSingleNode("myprefix:coordinates", mgr).InnerText;
                        LineStringType po = new LineStringType();
                        po.coordinates = coordinate;
                        // When a placemark has both a Point and a LineString, the LineString wins
                        // because it is assigned last.
                        p.Item1 = po;
                    }
                    catch (Exception)
                    {

                    }

                    // If an exception ends the loop early, the remaining slots stay null and the
                    // folder is still returned.
                    f.Items1[pos]=p;
                }
                foreach(XmlNode n in subfolderlist)
                {
                    FolderType fldr = getFolder(n, mgr);
                    f.Items1[pos] = fldr;
                    ++pos;
                }
            }
            catch (Exception)
            {

            }
            return f;
        }
        /// <summary>
        /// Copies the file to work.kml and applies text repairs. Returns the path that should be
        /// deserialized.
        /// </summary>
        private String getPath(String filename)
        {
            String content = FileUtils.getFileContent(filename);
            String filename2 = FileUtils.getWorkPath("work.kml");
            // The copy overwrites any earlier work.kml, and the name is fixed for every call.
            File.Copy(filename, filename2, true);

            // we were able to determine some side-effects, so we first assert all ok
            // then we open the xml doc and try to find lacking nodes

            // error#1 tags that should be removed:
            if (!content.Contains("xmlns=\"http://earth.google.com/kml/2.1\""))
            {
                // Only files without the KML 2.1 namespace declaration lose their tilt and heading
                // tags. Only then does the returned path switch to the copy.
                String[] tags = { "tilt", "heading" };
                XmlUtils.removeTag(ref content, tags, "http://earth.google.com/kml/2.1");
                FileUtils.writeContentToFile(filename2, content);
                filename = filename2;
            }

            // error#2 document tags should be converted to folders
            try
            {
                // Only the start and end tags are replaced, so "Document" in names and
                // descriptions stays.
                content = content.Replace("<Document", "<Folder").Replace("</Document", "</Folder");
                FileUtils.writeContentToFile(filename2, content);
            }
            catch(Exception)
            {

            }
            // error#3 no document-node means we have to add this element
            try
            {
                
                String regex = "<DOCUMENT[^>]*";
                // search for document-Tag. If nothing is found, add a default
                // structuring element
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches
                    (content.ToUpper(), regex);
                if (mc.Count != 1)
                {
                    // try to get the element
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // Reloading from the copy keeps the earlier repairs.
                    content = FileUtils.getFileContent(filename2);
                    doc.LoadXml(content);
                    XmlNodeList nl = doc.DocumentElement.GetElementsByTagName("Document");
                    // GetElementsByTagName matches "Document" case-sensitively at any depth.
                    if (nl.Count < 1)
                    {
                        // Wrap a default element around the streamdata...
                        String innercontent = doc.DocumentElement.InnerXml;
                        // template.kml in the application folder must contain a Document element.
                        // Every such element receives the root's inner XML.
                        String defaultfilecontent = FileUtils.getFileContent(FileUtils.getAppPath("template.kml"));
                        XmlDocument doc2 = new XmlDocument();
                        doc2.XmlResolver = null;
                        doc2.LoadXml(defaultfilecontent);
                        XmlNodeList nl2 = doc2.DocumentElement.GetElementsByTagName("Document");
                        foreach (XmlNode n in nl2)
                        {
                            n.InnerXml = innercontent;
                        }
                        // OuterXml of the root element leaves out the XML declaration.
                        content = doc2.DocumentElement.OuterXml;
                        FileUtils.writeContentToFile(filename2, content);
                        filename = filename2;
                    }
                }
            }
            catch (Exception e)
            {
                // A failed repair is only logged. The path chosen so far is still returned.
                Console.WriteLine(e.Message);
            }
            return filename;

        }
    }
}
