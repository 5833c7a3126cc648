/*
 * Writes placemarks as binary OV2 records and copies a bitmap beside the output file.
 * exportWaypoints calls save, which writes one record per placemark, built by getBinaryPlacemark,
 * and then derives the image name by swapping the extension. Each record is a type byte, a 4-byte
 * total length, longitude and latitude as 4-byte integers in hundred-thousandths of a degree, the
 * label bytes and a closing zero byte, all little-endian as BinaryWriter writes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace KMLConverterLib.kml {
	public class Ov2DocumentExporter: AbstractExporter {

		protected const byte mytype = 2; // OV2 = unsigned char
		protected const byte myzero = 0; // OV2 = unsigned char
		
		public override bool differencTracksAndRoutes() {
			return false;
		}

		public override bool supportsDescription() {
			return false;
		}

		public override bool supportsOnlyWaypoints() {
			return true;
		}

		public override String getFileFilter() {
			return "OV2 (*.ov2)|*.ov2";
		}

		public override void exportWaypoints(List<Placemark> placemarks, String filename) {
			save(placemarks, filename);
			// write this windrose to file
			int pointPosition = filename.LastIndexOf('.');
			// With no dot in the name no bitmap is written; for "a/pois.ov2" the copy goes to
			// "a/pois.bmp", overwriting any existing file.
			if (pointPosition != -1) {
				String imgFileName = filename.Substring(0, pointPosition);
				imgFileName += ".bmp";
				String windroseFile = utils.FileUtils.getAppPath("windrose.bmp");
				File.Copy(windroseFile, imgFileName, true);
			}

		}

		protected void save(List<Placemark> placemarks, String filename) {
			FileStream fs = null;
			try {
				fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
				BinaryWriter bw = new BinaryWriter(fs, System.Text.Encoding.Default);
				foreach (Placemark placemark in placemarks) {
					bw.Write(getBinaryPlacemark(placemark));
				}
			} finally {
				if (fs != null) {
					fs.Flush();
					fs.Close();
				}
			}
		}

		protected byte[] getBinaryPlacemark(Placemark pl) {
            // Scaling by 100000 and rounding gives integer units: 47.123456 becomes 4712346.
            int lat = (int)Math.Round(pl.Latitute * 100000,0);
            int lon = (int)Math.Round(pl.Longitude * 100000,0);
            String label = pl.getName();
			// Labels of 64 or more characters are cut to 63, and a null name becomes empty, so
			// every record still ends in one zero byte.
			if (label != null && label.Length >= 64) {
				label = label.Substring(0, 63);
			} else if (label == null) {
				label = "";
			}
			// The length covers the whole record: 1 type byte + 4 length + 4 lon + 4 lat = 13,
			// plus the label bytes and the zero, so the label "Hut" gives 17.
			int l = 0x0d + System.Text.Encoding.Default.GetByteCount(label) + 1; // 13 + label + 0x0
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms, System.Text.Encoding.Default);
			bw.Write(mytype);
			bw.Write(l);
			// each 4 bytes ?!
			bw.Write(lon);
			bw.Write(lat);
			bw.Write(label.ToCharArray());
			bw.Write(myzero);
			byte[] hex = ms.ToArray();
			ms.Close();
			return hex;
		}


	}
}
