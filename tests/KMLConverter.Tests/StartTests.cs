using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using KMLConverter;
using KMLConverterLib.kml;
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

        [Theory]
        [InlineData(0, true)]
        [InlineData(29, true)]
        [InlineData(31, false)]
        public void TrialStartsOnlyWithinItsSpan(int daysAgo, bool starts)
        {
            RegistryKey key = trialKey();
            object date = key.GetValue("data");
            DateTime start = DateTime.Now.AddDays(-daysAgo);
            key.SetValue("data", start.Day + "|" + start.Month + "|" + start.Year);
            try
            {
                bool temp = false;
                Assert.Equal(starts, Program.isLicenceValid(new Data { LCData = "" }, ref temp));
                Assert.Equal(starts, temp);
            }
            finally
            {
                key.SetValue("data", date);
            }
        }

        [Fact]
        public void WrongKeyRefuses()
        {
            foreach (string key in new string[] { "12-34", "nokey" })
            {
                bool temp = true;
                Assert.False(Program.isLicenceValid(new Data { LCData = key }, ref temp));
                Assert.False(temp);
            }
        }

        private static IGeoDocument documentOf(AbstractControl view)
        {
            return (IGeoDocument)typeof(AbstractControl).GetField("geodocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        private static int linesShown(LinestringView view)
        {
            DataGridView grid = (DataGridView)typeof(LinestringView).GetField("dataGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            return ((IList)grid.DataSource).Count;
        }

        [Fact]
        public void OpenFileHandsTheDocumentToBothViews()
        {
            MainForm form = new MainForm();
            form.openFile(sample);
            IGeoDocument doc = documentOf(form.placemarkView);
            Assert.Same(doc, documentOf(form.linestringView));
            Assert.Equal(3, doc.getAllPlacemarks().Count);
            Assert.Equal(1, linesShown(form.linestringView));
        }

        [Fact]
        public void AppendedLineReachesTheLineView()
        {
            MainForm form = new MainForm();
            form.openFile(sample);
            IGeoDocument doc = documentOf(form.placemarkView);
            object root = doc.getDocumentTreeNodes("POINT_TYPE").getFeatureType();
            doc.appendLinestringFromPlacemarks(doc.getListForFolder(root, "POINT_TYPE"), "appended", root);
            // PlacemarkView raises ChangedEvent after an append; raised here the way it does.
            DataChangedEventHandler changed = (DataChangedEventHandler)typeof(PlacemarkView).GetField("ChangedEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.placemarkView);
            changed(form.placemarkView, new EventArgs());
            Assert.Equal(2, linesShown(form.linestringView));
        }

        [Fact]
        public void OsmSettingsWrittenAreRead()
        {
            string path = Path.GetTempFileName();
            OsmApiSettings settings = new OsmApiSettings();
            settings.Server = "http://127.0.0.1:8111";
            settings.Username = "user";
            settings.Password = "secret";
            OsmApiSettings.writeSettings(settings, path);
            OsmApiSettings read = OsmApiSettings.readSettings(path);
            File.Delete(path);
            Assert.Equal(new string[] { "http://127.0.0.1:8111", "user", "secret" }, new string[] { read.Server, read.Username, read.Password });
        }
    }
}
