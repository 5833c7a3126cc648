/*
 * Parses an XML string, deletes every element whose name matches any given tag, can replace the
 * root's attributes with a single xmlns, and writes the result back through the ref string.
 */
using System;
using System.IO.Compression;
using System.Xml;

namespace KMLConverterLib.kml.utils
{
    public class XmlUtils
    {
        public static void removeTag(ref String xmlcontent, string[] tag, String replacenamespace)
        {
            //remove unused namespaces
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xmlcontent);
            for (int i = 0; i < tag.Length; i++)
            {
                XmlNodeList nl = xdoc.GetElementsByTagName(tag[i]);
                // GetElementsByTagName returns a live list that shrinks as nodes are removed, so
                // walking backwards keeps the remaining indices valid.
                for (int j = nl.Count - 1; j >= 0; j--)
                {
                    XmlNode node = nl.Item(j);
                    node.ParentNode.RemoveChild(node);
                }
            }
            if (replacenamespace!= null)
            {
                XmlAttribute ns = xdoc.CreateAttribute("xmlns");
                ns.Value = replacenamespace;
                // Every root attribute is removed, including other namespace declarations, before
                // the new default namespace is added.
                xdoc.DocumentElement.Attributes.RemoveAll();
                xdoc.DocumentElement.Attributes.Append(ns);
            }
            xmlcontent = xdoc.InnerXml;
        }
    }
}
