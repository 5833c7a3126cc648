/*
 * Tests the program's start-up paths: the trial and licence check in Program.isLicenceValid, which
 * keeps its trial start in the registry; MainForm.openFile handing one document to both views; an
 * appended line reaching the line view; and the OSM settings dialog. Private fields are read by
 * reflection. Each test fills or drives real WinForms controls after TestHost.Begin.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KMLConverter;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLConverterLib.LC;
using KMLViews;
using Microsoft.Win32;
using OsmApi;
using Xunit;

namespace KMLConverter.Tests
{
    public class StartTests
    {
        private static readonly string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.gpx");

        public StartTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one.
            KMLConverterLib.Tests.TestHost.Begin();
        }

        /// <summary>
        /// The key under Software where LC keeps the trial start ("data") and version ("data2");
        /// a first trial check creates it.
        /// </summary>
        private static RegistryKey trialKey()
        {
            bool temp = false;
            Program.isLicenceValid(new Data { LCData = "" }, ref temp);
            RegistryKey software = Registry.CurrentUser.OpenSubKey("Software");
            // Searches two levels under HKCU\Software and returns the first key holding a "data2"
            // value, opened writable; null if none is found.
            foreach (string vendor in software.GetSubKeyNames())
            {
                foreach (string app in software.OpenSubKey(vendor).GetSubKeyNames())
                {
                    RegistryKey key = software.OpenSubKey(vendor + "\\" + app, true);
                    if (key.GetValue("data2") != null)
                    {
                        return key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A start 29 days ago must still pass and 31 days ago must not, so the span's edge lies
        /// between them.
        /// </summary>
        [Theory]
        [InlineData(29, true)]
        [InlineData(31, false)]
        public void TrialStartsOnlyWithinItsSpan(int daysAgo, bool starts)
        {
            RegistryKey key = trialKey();
            object date = key.GetValue("data");
            DateTime start = DateTime.Now.AddDays(-daysAgo);
            // Writes day, month and year joined by "|", without zero padding.
            key.SetValue("data", start.Day + "|" + start.Month + "|" + start.Year);
            try
            {
                bool temp = false;
                Assert.Equal(starts, Program.isLicenceValid(new Data { LCData = "" }, ref temp));
                Assert.Equal(starts, temp);
            }
            finally
            {
                // Puts the saved start back so the test leaves the real trial state as it found
                // it.
                key.SetValue("data", date);
            }
        }

        [Fact]
        public void WrongKeyRefuses()
        {
            // Both a malformed key and a plain word must fail; temp starts true to show the method
            // sets it false.
            foreach (string key in new string[] { "12-34", "nokey" })
            {
                bool temp = true;
                Assert.False(Program.isLicenceValid(new Data { LCData = key }, ref temp));
                Assert.False(temp);
            }
        }

        private static T field<T>(object o, string name)
        {
            // Looks up a non-public instance field on the runtime type; a private field declared
            // only in a base class is not found this way.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static IGeoDocument documentOf(AbstractControl view)
        {
            return field<IGeoDocument>(view, "geodocument");
        }

        private static int linesShown(LinestringView view)
        {
            // The grid's DataSource is counted as a list; no source counts as zero lines.
            IList shown = (IList)field<DataGridView>(view, "dataGridView").DataSource;
            return shown == null ? 0 : shown.Count;
        }

        [Fact]
        public void OpenFileHandsTheDocumentToBothViews()
        {
            MainForm form = new MainForm();
            form.openFile(sample);
            IGeoDocument doc = documentOf(form.placemarkView);
            Assert.Same(doc, documentOf(form.linestringView));
            // The sample holds two placemarks, both of which are listed as lines.
            Assert.Equal(2, doc.getAllPlacemarks().Count);
            Assert.Equal(2, linesShown(form.linestringView));

            // Another file without lines leaves none of the first file's lines listed.
            string points = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gpx");
            // One waypoint and no track, so the document has one placemark and no lines.
            File.WriteAllText(points, "<?xml version=\"1.0\"?>\n<gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\"><wpt lat=\"49.5\" lon=\"8.25\"><name>A</name></wpt></gpx>");
            form.openFile(points);
            File.Delete(points);
            Assert.Single(documentOf(form.linestringView).getAllPlacemarks());
            Assert.Equal(0, linesShown(form.linestringView));
        }

        [Fact]
        public void AppendedLineReachesTheLineView()
        {
            MainForm form = new MainForm();
            form.openFile(sample);
            IGeoDocument doc = documentOf(form.placemarkView);
            // The feature type of the POINT_TYPE tree node serves as both the folder to read from
            // and the parent of the new line.
            object root = doc.getDocumentTreeNodes("POINT_TYPE").getFeatureType();
            doc.appendLinestringFromPlacemarks(doc.getListForFolder(root, "POINT_TYPE"), "appended", root);
            // PlacemarkView raises ChangedEvent after an append; raised here the way it does.
            field<DataChangedEventHandler>(form.placemarkView, "ChangedEvent")(form.placemarkView, new EventArgs());
            // The sample's two lines plus the appended one make three.
            Assert.Equal(3, linesShown(form.linestringView));
        }

        // Settings, OSM server and account: OK stores what the upload reads, Cancel leaves it.
        [Fact]
        public void OsmSettingsDialogOkStoresAndCancelLeaves()
        {
            string path = FileUtils.getWorkPath("osmsettings.dat");
            // Keeps any existing settings file so the finally block restores it, or deletes the
            // file the test created.
            byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                MainForm main = new MainForm();
                // The OK button's field is named button1.
                osmSettingsDialog(main, "http://127.0.0.1:8111", "button1");
                // A Cancel with another server must leave the first saved values as they were.
                osmSettingsDialog(main, "http://other", "Cancel");
                OsmApiSettings read = OsmApiSettings.readSettings(path);
                Assert.Equal(new string[] { "http://127.0.0.1:8111", "mapper", "secret" }, new string[] { read.Server, read.Username, read.Password });
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(path, kept); else File.Delete(path);
            }
        }

        // Opens the dialog from the main window's menu, types into it and clicks the button.
        private static void osmSettingsDialog(MainForm main, string server, string button)
        {
            // This timer ticks on the UI thread, so it can reach the dialog only while that thread
            // is pumping messages.
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                foreach (OsmSettingsForm f in Application.OpenForms.OfType<OsmSettingsForm>().ToArray())
                {
                    // Stopped before filling, so a later tick cannot fill and click a second time.
                    timer.Stop();
                    field<TextBox>(f, "textBoxServer").Text = server;
                    field<TextBox>(f, "textBoxUsername").Text = "mapper";
                    field<TextBox>(f, "textBoxPassword").Text = "secret";
                    field<Button>(f, button).PerformClick();
                }
            };
            timer.Start();
            field<ToolStripMenuItem>(main, "osmToolStripMenuItem").PerformClick();
            // Reached once the menu click returns; the timer is no longer needed.
            timer.Dispose();
        }
    }
}
