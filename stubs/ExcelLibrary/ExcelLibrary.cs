// Stand-in for the ExcelLibrary spreadsheet library (no registry serves it): only the members
// ExcelExporter calls. Workbook.Save hands the sheets on to NPOI's HSSF (NuGet) and writes a real
// Excel 97-2003 .xls. Cells[row, col] count from 0, as in the sheet NPOI writes.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelLibrary.SpreadSheet
{
	public enum CellFormatType { Number }

	public class CellFormat
	{
		internal readonly CellFormatType Type;
		internal readonly string FormatString;

		public CellFormat(CellFormatType formatType, string formatString)
		{
			Type = formatType;
			FormatString = formatString;
		}
	}

	public class Cell
	{
		internal readonly object Value;
		internal readonly CellFormat Format;

		public Cell(object value, CellFormat format)
		{
			Value = value;
			Format = format;
		}
	}

	public class CellCollection
	{
		internal readonly SortedDictionary<int, SortedDictionary<int, Cell>> Rows = new SortedDictionary<int, SortedDictionary<int, Cell>>();

		public Cell this[int row, int col]
		{
			set
			{
				if (!Rows.ContainsKey(row)) Rows[row] = new SortedDictionary<int, Cell>();
				Rows[row][col] = value;
			}
		}
	}

	public class Worksheet
	{
		internal readonly string Name;
		private readonly CellCollection cells = new CellCollection();

		public Worksheet(string name) { Name = name; }

		public CellCollection Cells { get { return cells; } }
	}

	public class Workbook
	{
		private readonly List<Worksheet> worksheets = new List<Worksheet>();

		public List<Worksheet> Worksheets { get { return worksheets; } }

		public void Save(string file)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			Dictionary<CellFormat, ICellStyle> styles = new Dictionary<CellFormat, ICellStyle>();
			foreach (Worksheet worksheet in worksheets) {
				ISheet sheet = book.CreateSheet(worksheet.Name);
				foreach (KeyValuePair<int, SortedDictionary<int, Cell>> row in worksheet.Cells.Rows) {
					IRow sheetRow = sheet.CreateRow(row.Key);
					foreach (KeyValuePair<int, Cell> cell in row.Value) {
						ICell sheetCell = sheetRow.CreateCell(cell.Key);
						object value = cell.Value.Value;
						if (value is double || value is float || value is int || value is long || value is decimal)
							sheetCell.SetCellValue(Convert.ToDouble(value));
						else if (value != null)
							sheetCell.SetCellValue(value.ToString());
						if (cell.Value.Format == null) continue;
						if (!styles.ContainsKey(cell.Value.Format)) {
							ICellStyle style = book.CreateCellStyle();
							style.DataFormat = book.CreateDataFormat().GetFormat(cell.Value.Format.FormatString);
							styles[cell.Value.Format] = style;
						}
						sheetCell.CellStyle = styles[cell.Value.Format];
					}
				}
			}
			using (FileStream stream = File.Create(file)) book.Write(stream);
		}
	}
}

namespace ExcelLibrary.CompoundDocumentFormat
{
	// ExcelExporter imports this namespace; the compound document (OLE2) itself is written by
	// NPOI inside Workbook.Save, so nothing here is called.
	internal static class Namespace { }
}
