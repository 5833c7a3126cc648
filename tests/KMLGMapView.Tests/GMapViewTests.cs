/*
 * Tests the height-profile window, the map page export and the key dialog of the map view, with
 * four fixed placemarks from Points, three of them ticked. The height profile is checked in this
 * process by reading the first curve of its graph control and the difference label. The export and
 * key-dialog jobs run in a child process: Run starts this same assembly under mono with arguments,
 * Main branches on the first one, and the test compares what the child printed. WithSettingsKept
 * puts back the settings file in the work folder that the child overwrites.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using KMLConverterLib.calculator;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLGMapView;
using Xunit;
using ZedGraph;

public class GMapViewTests
{
    public GMapViewTests()
    {
        // Every test instance calls getLc on a new LC first, as Main does in the child process.
        new KMLConverterLib.LC.LC().getLc();
    }

    /// <summary>
    /// The selected flag is the tick; the tests expect only ticked points in the profile and in the
    /// exported marker list.
    /// </summary>
    private static Placemark P(double lon, double lat, double alt, bool ticked)
    {
        Placemark p = new Placemark("p", "");
        p.setPlacemarkpoint(new PlacemarkPoint(lon, lat, alt));
        p.setSelected(ticked);
        return p;
    }

    private static List<Placemark> Points()
    {
        // The three ticked points lie on longitude 11.5 at latitudes 48.1, 48.11 and 48.12 with
        // altitudes 500, 560 and 530; the unticked one at 12/49/900 must not show up in any
        // result.
        return new List<Placemark> { P(11.5, 48.1, 500, true), P(12, 49, 900, false), P(11.5, 48.11, 560, true), P(11.5, 48.12, 530, true) };
    }

    [Fact]
    public void HeightProfileShowsTickedPointsAndAltitudeDifference()
    {
        HeightProfileForm form = new HeightProfileForm();
        // The profile is computed from all four points, yet the graph is expected to hold only the
        // three ticked ones.
        form.updateData(new Calculator().getAltitudeProfile(Points()));

        // X of each curve point is the distance in km, counted from the first point, and Y is the
        // altitude in m.
        IPointList pts = ((ZedGraphControl)form.Controls["heightProfileControle"]).GraphPane.CurveList[0].Points;
        Assert.Equal(3, pts.Count);
        Assert.Equal(new[] { 0.0, 500 }, new[] { pts[0].X, pts[0].Y });
        // A degree of latitude is about 111.2 km, so 0.01 degree gives 1.11 km, and the third
        // point, 0.02 degree away, gives 2.22 km.
        Assert.Equal(1.11, pts[1].X, 2);   // km: 0.01 degree of latitude
        Assert.Equal(2.22, pts[2].X, 2);
        Assert.Equal(new[] { 560.0, 530 }, new[] { pts[1].Y, pts[2].Y });
        // The expected 90 m equals the climb from 500 to 560 plus the drop from 560 to 530 (60 +
        // 30), not the highest minus the lowest altitude (60).
        Assert.Equal("90 m", form.Controls["labelAltitudeDifference"].Text);
    }

    // GMapExporter copies its pages from Application.StartupPath, which under the test host is
    // the SDK's folder; so the jobs that build a GMapExporter run in this assembly started as its
    // own program (Main below), with the pages beside it.
    [Theory]
    [InlineData(true, "frame_waypoints.html", "daten_waypoints.html", "daten.html")]
    [InlineData(false, "frame.html", "daten.html", "daten_waypoints.html")]
    public void ShowWritesTickedPointsAndFillsThePages(bool waypoints, string frame, string daten, string other)
    {
        // The child prints nothing when show succeeds; any output, or the null of a timed-out run,
        // fails the comparison.
        WithSettingsKept(() => Assert.Equal("", Run("show " + waypoints)));

        // data.xml lists only the ticked points, in list order, with lat before lng and one marker
        // per line.
        Assert.Equal("<markers><marker lat=\"48.1\" lng=\"11.5\" />" + Environment.NewLine
            + "<marker lat=\"48.11\" lng=\"11.5\" />" + Environment.NewLine
            + "<marker lat=\"48.12\" lng=\"11.5\" />" + Environment.NewLine + "</markers>",
            File.ReadAllText(FileUtils.getWorkPath("data.xml")));
        // The frame page of the chosen mode must load the data page of the same mode.
        Assert.Contains("src=\"" + daten + "\"", File.ReadAllText(FileUtils.getWorkPath(frame)));
        string page = File.ReadAllText(FileUtils.getWorkPath(daten));
        Assert.Contains("LatLng(48.1 , 11.5)", page);
        // TESTKEY was written into the settings file by Main before show, and must replace the key
        // placeholder in the page.
        Assert.Contains("key=TESTKEY&", page);
        Assert.DoesNotContain("_my_google_map_key_", page);
        // The page of the other mode keeps its placeholder, so only the page of the chosen mode is
        // expected to be filled.
        Assert.Contains("LatLng(_first_entry_)", File.ReadAllText(FileUtils.getWorkPath(other)));
    }

    [Fact]
    public void KeyDialogOkSavesAndCancelLeavesTheKey()
    {
        // OK with NEWKEY typed, then a reopened dialog shows NEWKEY; Cancel with OTHER typed, then
        // the dialog still shows NEWKEY.
        WithSettingsKept(() => Assert.Equal("OK|NEWKEY|Cancel|NEWKEY|", Run("key")));
    }

    private static void WithSettingsKept(Action action)
    {
        string path = FileUtils.getWorkPath("gmapsettings.dat");
        // null marks a file that did not exist, so the finally block deletes the file the job
        // created instead of writing it back.
        byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
        try { action(); }
        finally { if (kept != null) File.WriteAllBytes(path, kept); else File.Delete(path); }
    }

    private static string Run(string args)
    {
        // CodeBase is a URI; LocalPath turns it into the file path that mono is given.
        string exe = new Uri(typeof(GMapViewTests).Assembly.CodeBase).LocalPath;
        // The path is quoted so a folder name with spaces stays one argument.
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        Process p = Process.Start(psi);
        // Reading asynchronously bounds the wait: after 120 s the child is killed and Run returns
        // null.
        var output = p.StandardOutput.ReadToEndAsync();
        if (!output.Wait(120000)) p.Kill();
        return output.IsCompleted ? output.Result : null;
    }

    [STAThread]
    static void Main(string[] args)
    {
        new KMLConverterLib.LC.LC().getLc();
        if (args[0] == "show")
        {
            GMapSettings settings = new GMapSettings();
            settings.GoogleAPIKey = "TESTKEY";
            // The settings are written before show so the exported page can carry TESTKEY.
            new GMapExporter(null).write(settings, FileUtils.getWorkPath("gmapsettings.dat"));
            // args[1] is the text of a bool ("True" or "False"), which bool.Parse reads back.
            new GMapExporter(null).show(Points(), bool.Parse(args[1]));
        }
        else
        {
            // Each pair first answers the dialog and then opens it again to read the key it shows;
            // the separators build the string the key test expects.
            Console.Write(Dialog("NEWKEY", "button1") + "|" + Dialog(null, null) + "|");
            Console.Write(Dialog("OTHER", "Cancel") + "|" + Dialog(null, null) + "|");
        }
    }

    // Opens the key dialog, types the key and clicks the button; without a button it returns the
    // key the dialog shows.
    private static string Dialog(string key, string button)
    {
        GMapKeyForm form = new GMapKeyForm();
        if (button == null) return form.Controls["textBox1"].Text;
        // Shown fires once the modal dialog is up, so the typing and the click happen inside
        // ShowDialog, which returns the result the button sets.
        form.Shown += (s, e) => { form.Controls["textBox1"].Text = key; ((Button)form.Controls[button]).PerformClick(); };
        return form.ShowDialog().ToString();
    }
}
