// Stand-in for the AODL OpenDocument library (no registry serves it): only the members
// OpenOfficeExporter calls. Writes a real OpenDocument spreadsheet (.ods): a zip holding
// "mimetype" first and stored, META-INF/manifest.xml and content.xml with the table, its rows
// and its cells. Row and column indices of InsertCellAt count from 0; gaps become empty cells.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using AODL.Document.Content.Tables;
using AODL.Document.Content.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace AODL.Document.SpreadsheetDocuments
{
	public class SpreadsheetDocument
	{
		const string MimeType = "application/vnd.oasis.opendocument.spreadsheet";
		const string Office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
		const string TableNs = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
		const string TextNs = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
		const string StyleNs = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
		const string ManifestNs = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";

		private List<Table> tables = new List<Table>();

		public List<Table> TableCollection { get { return tables; } }

		public void New() { tables = new List<Table>(); }

		public void SaveTo(string filename)
		{
			using (ZipOutputStream zip = new ZipOutputStream(File.Create(filename))) {
				zip.UseZip64 = UseZip64.Off;
				byte[] mime = Encoding.ASCII.GetBytes(MimeType);
				Crc32 crc = new Crc32();
				crc.Update(mime);
				ZipEntry entry = new ZipEntry("mimetype");
				entry.CompressionMethod = CompressionMethod.Stored;
				entry.Size = mime.Length;
				entry.Crc = crc.Value;
				zip.PutNextEntry(entry);
				zip.Write(mime, 0, mime.Length);
				Put(zip, "META-INF/manifest.xml", WriteManifest);
				Put(zip, "content.xml", WriteContent);
			}
		}

		private static void Put(ZipOutputStream zip, string name, System.Action<XmlWriter> write)
		{
			zip.PutNextEntry(new ZipEntry(name));
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.CloseOutput = false;
			using (XmlWriter w = XmlWriter.Create(zip, settings)) {
				w.WriteStartDocument();
				write(w);
				w.WriteEndDocument();
			}
			zip.CloseEntry();
		}

		private void WriteManifest(XmlWriter w)
		{
			w.WriteStartElement("manifest", "manifest", ManifestNs);
			w.WriteAttributeString("manifest", "version", ManifestNs, "1.2");
			string[,] files = { { "/", MimeType }, { "content.xml", "text/xml" } };
			for (int i = 0; i < files.GetLength(0); i++) {
				w.WriteStartElement("manifest", "file-entry", ManifestNs);
				w.WriteAttributeString("manifest", "full-path", ManifestNs, files[i, 0]);
				if (i == 0) w.WriteAttributeString("manifest", "version", ManifestNs, "1.2");
				w.WriteAttributeString("manifest", "media-type", ManifestNs, files[i, 1]);
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		private void WriteContent(XmlWriter w)
		{
			w.WriteStartElement("office", "document-content", Office);
			w.WriteAttributeString("xmlns", "style", null, StyleNs);
			w.WriteAttributeString("xmlns", "table", null, TableNs);
			w.WriteAttributeString("xmlns", "text", null, TextNs);
			w.WriteAttributeString("office", "version", Office, "1.2");
			w.WriteStartElement("automatic-styles", Office);
			foreach (Table table in tables) {
				w.WriteStartElement("style", "style", StyleNs);
				w.WriteAttributeString("style", "name", StyleNs, table.StyleName);
				w.WriteAttributeString("style", "family", StyleNs, "table");
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteStartElement("body", Office);
			w.WriteStartElement("spreadsheet", Office);
			foreach (Table table in tables) {
				w.WriteStartElement("table", "table", TableNs);
				w.WriteAttributeString("table", "name", TableNs, table.Name);
				w.WriteAttributeString("table", "style-name", TableNs, table.StyleName);
				foreach (List<Cell> row in table.Rows) {
					w.WriteStartElement("table", "table-row", TableNs);
					if (row.Count == 0) w.WriteElementString("table", "table-cell", TableNs, null);
					foreach (Cell cell in row) {
						w.WriteStartElement("table", "table-cell", TableNs);
						if (cell != null && cell.OfficeValueType != null)
							w.WriteAttributeString("office", "value-type", Office, cell.OfficeValueType);
						if (cell != null)
							foreach (Paragraph par in cell.Content) {
								w.WriteStartElement("text", "p", TextNs);
								foreach (SimpleText text in par.TextContent) w.WriteString(text.Text);
								w.WriteEndElement();
							}
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndElement();
		}
	}
}

namespace AODL.Document.Content.Tables
{
	using AODL.Document.SpreadsheetDocuments;

	public class Table
	{
		internal readonly string Name, StyleName;
		internal readonly List<List<Cell>> Rows = new List<List<Cell>>();

		public Table(SpreadsheetDocument document, string name, string styleName)
		{
			Name = name;
			StyleName = styleName;
		}

		public Cell CreateCell() { return new Cell(); }

		public void InsertCellAt(int rowIndex, int columnIndex, Cell cell)
		{
			while (Rows.Count <= rowIndex) Rows.Add(new List<Cell>());
			List<Cell> row = Rows[rowIndex];
			while (row.Count <= columnIndex) row.Add(null);
			row[columnIndex] = cell;
		}
	}

	public class Cell
	{
		private readonly List<Paragraph> content = new List<Paragraph>();
		public string OfficeValueType { get; set; }
		public List<Paragraph> Content { get { return content; } }
	}
}

namespace AODL.Document.Content.Text
{
	using AODL.Document.SpreadsheetDocuments;

	public class Paragraph
	{
		private readonly List<SimpleText> textContent = new List<SimpleText>();
		public List<SimpleText> TextContent { get { return textContent; } }
	}

	public static class ParagraphBuilder
	{
		public static Paragraph CreateSpreadsheetParagraph(SpreadsheetDocument document) { return new Paragraph(); }
	}

	public class SimpleText
	{
		internal readonly string Text;
		public SimpleText(SpreadsheetDocument document, string text) { Text = text; }
	}
}
