/*
 * Writes the selected placemarks to an .xls workbook, one row per point with longitude, latitude
 * and altitude, and declares itself waypoint-only, with no description or UTM support.
 */
using System;
using System.Collections.Generic;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary.CompoundDocumentFormat;


namespace KMLConverterLib.kml
{
    public class ExcelExporter : AbstractExporter
    {
        public override bool differencTracksAndRoutes()
        {
            return false;
        }

        public override bool supportsUTMConversion()
        {
            return false;
        }

        public override bool supportsDescription()
        {
            return false;
        }


        public override bool supportsOnlyWaypoints()
        {
            return true;
        }

        public override String getFileFilter()
        {
            return "Excel (*.xls)|*.xls";
        }

        public override void exportWaypoints(List<Placemark> placemarks, String filename)
        {
            Workbook workbook = new Workbook();
            Worksheet worksheet = new Worksheet("First Sheet");

            // Data starts at row index 3 and column index 1; the rows and the column before them
            // stay empty.
            int line = 3;
            // Every value cell uses this number format, showing up to six decimal places.
            CellFormat format = new CellFormat(CellFormatType.Number, "##.######");


            foreach (Placemark placemark in placemarks)
            {
                // Unselected placemarks leave no gap, because line only advances for rows actually
                // written.
                if (placemark.isSelected())
                {
                    worksheet.Cells[line, 1] = new Cell((Object)placemark.Longitude, format);
                    worksheet.Cells[line, 2] = new Cell((Object)placemark.Latitute, format);
                    worksheet.Cells[line, 3] = new Cell((Object)placemark.Altitude, format);
                    line++;
                }
            }

            workbook.Worksheets.Add(worksheet);
            // The sheet is added to the workbook before saving, so Save writes it to filename.
            workbook.Save(filename);

        }

    }
}
