/*
 * Writes the longitude and latitude of placemarks into a one-table ODS spreadsheet using the AODL
 * library. The flags report that only waypoints are exported, with no description, no UTM
 * conversion and no split between tracks and routes. exportWaypoints creates a new document, fills
 * a header row and one row per placemark through the two createCell overloads, then adds the table
 * and saves it under the file name.
 */
using System;
using System.Collections.Generic;
using KMLConverterLib.kml;
using KMLConverterLib.kml.serializer.kml21;
using KMLConverterLib.kml.utils;
using ICSharpCode.SharpZipLib.Zip;

namespace KMLConverterLib.kml {
	/// <summary>
	/// Export of given placemarks to an OOo ods (spreadsheet) file
	/// </summary>
	public class OpenOfficeExporter : AbstractExporter  {

		#region IExporter Members
		public override bool differencTracksAndRoutes() {
			return false;
		}

		public override bool supportsUTMConversion() {
			return false;
		}

		public override bool supportsDescription() {
			return false;
		}

		public override bool supportsOnlyWaypoints() {
			return true;
		}
		#endregion
		
		#region AbstractExporter Members
		public override string getFileFilter() {
			return "Open Office Calc (*.ods)|*.ods";
		}

		public override void exportWaypoints(List<Placemark> placemarks, String filename) {
			AODL.Document.SpreadsheetDocuments.SpreadsheetDocument oooCalcDoc= new AODL.Document.SpreadsheetDocuments.SpreadsheetDocument ();
			oooCalcDoc.New();
			
			
			AODL.Document.Content.Tables.Table table= new AODL.Document.Content.Tables.Table(oooCalcDoc,"First","tablefirst");
	
			// Headers go in row 1, columns 2 and 3, above the data cells written below.
			createCell(ref table, ref oooCalcDoc, "Longitude",1,2);
			createCell(ref table, ref oooCalcDoc, "Latitude",1,3);
			
			// Every placemark is written, selected or not; placemark i goes to row i+2, so the
			// first lands in row 2 under the headers.
			for (int i = 0; i < placemarks.Count; i++) {
				createCell(ref table, ref oooCalcDoc,placemarks[i].getPlacemarkpoint().getLongitude(),i+2,2);
				createCell(ref table, ref oooCalcDoc,placemarks[i].getPlacemarkpoint().getLatitude(),i+2,3);
			}
			oooCalcDoc.TableCollection.Add(table);
			oooCalcDoc.SaveTo(filename);
		}
		
		
		/// <summary>
		/// Both overloads mark the cell as a string, so the spreadsheet holds text rather than
		/// numbers; this overload turns the number into text with ToString in the current culture.
		/// </summary>
		protected void createCell ( ref AODL.Document.Content.Tables.Table table,
			ref AODL.Document.SpreadsheetDocuments.SpreadsheetDocument spreadsheetDocument,double value, int 
			rowIndex, int columnIndex) 
		{
			AODL.Document.Content.Tables.Cell cell = table.CreateCell ();
			cell.OfficeValueType = "string";
			AODL.Document.Content.Text.Paragraph par = AODL.Document.Content.Text.ParagraphBuilder.CreateSpreadsheetParagraph(spreadsheetDocument);
			par.TextContent.Add(new AODL.Document.Content.Text.SimpleText(spreadsheetDocument,value.ToString()) );
			cell.Content.Add(par);
			table.InsertCellAt (rowIndex,columnIndex,cell);	
		}
		
		
		protected void createCell ( ref AODL.Document.Content.Tables.Table table,
			ref AODL.Document.SpreadsheetDocuments.SpreadsheetDocument spreadsheetDocument,string value, int 
			rowIndex, int columnIndex) 
		{
			AODL.Document.Content.Tables.Cell cell = table.CreateCell ();
			cell.OfficeValueType = "string";
			AODL.Document.Content.Text.Paragraph par = AODL.Document.Content.Text.ParagraphBuilder.CreateSpreadsheetParagraph(spreadsheetDocument);
			par.TextContent.Add(new AODL.Document.Content.Text.SimpleText(spreadsheetDocument,value) );
			cell.Content.Add(par);
			table.InsertCellAt (rowIndex,columnIndex,cell);	
		}

		#endregion

	
	}
}
