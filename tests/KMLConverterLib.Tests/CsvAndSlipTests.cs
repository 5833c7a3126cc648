/*
 * Opens sample files from the data folder the way the program does, through ParserFactory, after
 * copying them to a temp folder. The CSV tests start the real import wizard dialog and drive it
 * from an Application.Idle handler. That handler finds the visible WizardForm, unhooks itself and
 * runs the test's clicks, while Open blocks until the dialog closes. The other tests check several
 * format readers for signs, coordinate order, digit counts, file-name case and files held open
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.parser;
using obvariaControls.Wizard.Forms;
using Xunit;

namespace KMLConverterLib.Tests
{
    /// <summary>
    /// The CSV import wizard driven through its real form, and the formats whose readers had
    /// slips (.tk, .itn, iBlue 747 log, .kmz in any case, .ovl without a last line end).
    /// </summary>
    public class CsvAndSlipTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so TestHost.Begin runs before each one.
        /// </summary>
        public CsvAndSlipTests()
        {
            TestHost.Begin();
        }

        /// <summary>
        /// Copies a data file to a temp path whose folder is not all lower case, as users' are.
        /// </summary>
        private static string Copy(string name, string as_ = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "CsvSlips");
            Directory.CreateDirectory(dir);
            // as_ renames the copy, for example slip.kmz to SLIP.KMZ, so an upper-case extension
            // is exercised. The copy overwrites any earlier one of the same name.
            string file = Path.Combine(dir, as_ ?? name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), file, true);
            return file;
        }

        /// <summary>
        /// Opens a data file as the program does, while another program holds it open for
        /// reading when held is set.
        /// </summary>
        private static List<Placemark> Open(string name, string as_ = null, bool held = false)
        {
            string file = Copy(name, as_);
            // using accepts null, so nothing is disposed when held is false. When held is true,
            // the read handle stays open until parse returns, so the parser must open the file
            // with sharing that still allows this other reader.
            using (held ? File.OpenRead(file) : null)
                return new ParserFactory().getParser(file).parse(file).getAllPlacemarks();
        }

        private static void AssertPoint(Placemark p, double lon, double lat)
        {
            // Both axes are compared after rounding to five decimals.
            Assert.Equal(lon, p.Longitude, 5);
            Assert.Equal(lat, p.Latitute, 5);
        }

        /// <summary>
        /// Runs the wizard's clicks once its dialog is up; a failing click closes the dialog
        /// so the test ends.
        /// </summary>
        private static List<Placemark> OpenWithWizard(string name, Action<WizardForm> clicks, bool held = false)
        {
            // An exception from the clicks is kept here and rethrown once Open returns, so it
            // fails the test only after the dialog has closed.
            Exception failure = null;
            // The handler has to refer to itself to unhook, so the variable is declared before the
            // delegate is assigned.
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    WizardForm wizard = f as WizardForm;
                    // Idle also fires for other forms and before the wizard is shown. Those passes
                    // are skipped and the handler stays hooked.
                    if (wizard == null || !wizard.Visible)
                        continue;
                    // Unhooking before the clicks stops later idle passes, including those raised
                    // while the clicks are processed, from running the clicks a second time.
                    Application.Idle -= idle;
                    // Setting DialogResult on the modal wizard closes it, so Open can return and
                    // the stored failure can be rethrown.
                    try { clicks(wizard); }
                    catch (Exception e) { failure = e; wizard.DialogResult = DialogResult.Cancel; }
                    return;
                }
            };
            Application.Idle += idle;
            // Open returns only after the wizard dialog has been closed, whether by Finish, Cancel
            // or the failure path.
            List<Placemark> result = Open(name, null, held);
            // Unhooking again covers a run where the wizard never appeared, so the handler does
            // not stay attached for later tests.
            Application.Idle -= idle;
            if (failure != null)
                throw failure;
            return result;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls recursively and takes the first match. A missing name makes
            // the indexer throw, which fails the test at the lookup.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CsvWizardWithSeparatorAndColumnsGivesPlacemarks(bool heldOpenElsewhere)
        {
            List<Placemark> list = OpenWithWizard("wizard.csv", delegate (WizardForm w)
            {
                Click(w, "nextButton");   // intro -> preview
                Click(w, "nextButton");   // preview -> separator
                Find<RadioButton>(w, "radioButtonSemikolon").Checked = true;
                Click(w, "nextButton");   // separator -> columns
                // Each box maps one placemark field to a column of the semicolon-separated line.
                Find<NumericUpDown>(w, "nAMENumericUpDown").Value = 1;
                Find<NumericUpDown>(w, "lATITUDENumericUpDown").Value = 2;
                Find<NumericUpDown>(w, "lONGITUDENumericUpDown").Value = 3;
                Find<NumericUpDown>(w, "aLTITUDENumericUpDown").Value = 4;
                Click(w, "nextButton");   // columns -> final
                Click(w, "finishButton");
            }, heldOpenElsewhere);

            Assert.Equal(2, list.Count);  // the header line is skipped
            Assert.Equal("Berlin", list[0].getName());
            AssertPoint(list[0], 13.405, 52.52);
            Assert.Equal(34, list[0].Altitude);
            Assert.Equal("Rio", list[1].getName());
            // Negative values in both columns check that the minus sign survives the wizard's
            // number reading.
            AssertPoint(list[1], -43.2, -22.9);
        }

        [Fact]
        public void CsvWizardStaysOnSeparatorStepUntilOneIsChosenAndCancelGivesNothing()
        {
            bool stayed = false;
            string message = null;
            List<Placemark> list = OpenWithWizard("wizard.csv", delegate (WizardForm w)
            {
                Click(w, "nextButton");
                Click(w, "nextButton");
                // The separator page's Komma button still being present after this Next shows that
                // the wizard stayed on that step.
                Click(w, "nextButton");   // no separator chosen
                stayed = w.Controls.Find("radioButtonKomma", true).Length == 1;
                // The message label must give some text when the step is refused.
                message = Find<Label>(w, "messageLabel").Text;
                // Cancel closes the dialog, and the parse must then yield an empty list rather
                // than throw.
                Click(w, "cancelButton");
            });

            Assert.True(stayed);
            Assert.NotEmpty(message);
            Assert.Empty(list);
        }

        [Fact]
        public void KompassTkReadsLatitudeThenLongitude()
        {
            // The .tk reader takes latitude before longitude; otherwise 48.5 and 9.25 would come
            // back swapped. Points are named by their running number from 1.
            List<Placemark> list = Open("slip.tk");
            Assert.Equal(2, list.Count);
            Assert.Equal("1", list[0].getName());
            AssertPoint(list[0], 9.25, 48.5);
            AssertPoint(list[1], -70.75, -33.5);
        }

        [Fact]
        public void ItnKeepsSignAndAnyNumberOfDigits()
        {
            // The place name lands in the description. The third point has five decimals and
            // negative signs on both axes, so neither a fixed digit count nor a dropped sign would
            // pass.
            List<Placemark> list = Open("slip.itn");
            Assert.Equal(3, list.Count);
            Assert.Equal("Berlin", list[0].PlacemarkDescription);
            AssertPoint(list[0], 13.405, 52.52);
            AssertPoint(list[1], -43.2, -22.9);
            AssertPoint(list[2], -123.45678, -34.56789);
        }

        [Fact]
        public void IBlue747LogIsRecognisedAndSouthWestAreNegative()
        {
            // For this .csv the factory must choose IBlue747CsvParser, not the wizard-driven CSV
            // reader.
            Assert.IsType<IBlue747CsvParser>(new ParserFactory().getParser(Copy("iblue747.csv")));

            // Southern and western hemispheres must come out negative: latitude -33.8688 for the
            // second point and longitude -74.006 for the third.
            List<Placemark> list = Open("iblue747.csv");
            Assert.Equal(3, list.Count);
            AssertPoint(list[0], 11.579475, 48.1447);
            Assert.Equal(523.5, list[0].Altitude);
            AssertPoint(list[1], 151.2093, -33.8688);
            AssertPoint(list[2], -74.006, 40.7128);
        }

        [Fact]
        public void KmzOpensInAnyCase()
        {
            // Copied as SLIP.KMZ so that an upper-case extension still reaches the zipped KML
            // reader.
            List<Placemark> list = Open("slip.kmz", "SLIP.KMZ");
            Assert.Single(list);
            Assert.Equal("Zipped", list[0].getName());
            AssertPoint(list[0], 8.5, 47.25);
        }

        /// <summary>
        /// The KML 2.2 reader, plain or zipped in any case, closes the file once it is read.
        /// </summary>
        [Theory]
        [InlineData("kml22.kml", "kml22.kml")]
        [InlineData("slip.kmz", "SLIP.KMZ")]
        public void Kml22ReaderReadsAndReleasesTheFile(string name, string as_)
        {
            string file = Copy(name, as_);
            Assert.Single(new KML22Parser().parse(file).getAllPlacemarks());
            // Opening with FileShare.None fails if the reader still holds any handle, so reaching
            // Close shows the file was released.
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void OvlLastValueWithoutLineEndIsRead()
        {
            // The last value in the file has no line end after it and must still be read as
            // -40.25.
            List<Placemark> list = Open("slip.ovl");
            Assert.Equal(2, list.Count);
            AssertPoint(list[0], 9.12819155, 48.712452432);
            AssertPoint(list[1], -3.5, -40.25);
        }
    }
}
