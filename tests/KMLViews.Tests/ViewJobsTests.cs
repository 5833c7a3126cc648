/*
 * Drives the two views inside one host window, reaching their private grids, tree and toolbar
 * items through reflection and running handlers with PerformClick. Click starts a 100 ms WinForms
 * timer before the click; while a handler's modal dialog runs its own message loop, the timer
 * ticks and answers it. The answers come from the shared fields reply and saveAs, and messages
 * collects the text of each message box for the assertions. Each test gets a new instance with the
 * Tour folder selected, and Dispose closes the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using KMLConverterLib.kml;
using KMLConverterLib.kml.utils;
using KMLViews;
using OsmApi;
using OsmServer;
using Xunit;

/// <summary>
/// The jobs of the point view and the line view, run through the views as the start hosts them:
/// both in one window, the parsed document handed over with setGeodocument, ChangedEvent wired to
/// the line view, a folder selected and the toolbar items clicked. The dialogs the handlers open
/// are answered by a timer, as a user would answer them.
/// </summary>
public class ViewJobsTests : IDisposable
{
    private readonly Form host = new Form();
    private readonly PlacemarkView points = new PlacemarkView();
    private readonly LinestringView lines = new LinestringView();
    private readonly DataGridView grid;
    private readonly DataGridView lineGrid;
    /// <summary>
    /// Texts of the message boxes answered during Click, in order; the tests compare the whole
    /// list.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Button text pressed on message boxes; a box without such a button gets OK.
    /// </summary>
    private string reply = "Yes";
    /// <summary>
    /// File name typed into the empty combo box of a save dialog; it stays null until an export
    /// test sets it.
    /// </summary>
    private string saveAs;

    public ViewJobsTests()
    {
        KMLConverterLib.Tests.TestHost.Begin();
        // tour.kml is read from the data folder beside the test binaries.
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "tour.kml");
        IGeoDocument doc = new KMLConverterLib.parser.ParserFactory().getParser(file).parse(file);
        SplitContainer split = new SplitContainer();
        split.Dock = DockStyle.Fill;
        split.Orientation = Orientation.Horizontal;
        points.Dock = DockStyle.Fill;
        lines.Dock = DockStyle.Fill;
        split.Panel1.Controls.Add(points);
        split.Panel2.Controls.Add(lines);
        host.Controls.Add(split);
        // The line view hears the point view's changes, which the append test needs to see the new
        // line listed.
        points.ChangedEvent += new DataChangedEventHandler(lines.dataChangedHandler);
        // The host is shown before the documents are set, so the controls have handles when the
        // grids fill and when ClickCell asks for cell rectangles.
        host.Show();
        points.setGeodocument(doc);
        lines.setGeodocument(doc);
        grid = Field<DataGridView>(points, "dataGridViewPlacemarks");
        lineGrid = Field<DataGridView>(lines, "dataGridView");
        // Selecting Tour fills the point grid, so every test starts with its four points 10, 2, 33
        // and 1.
        Select("Tour");
    }

    public void Dispose()
    {
        host.Dispose();
    }

    private static T Field<T>(object o, string name)
    {
        // Only non-public instance fields are searched; an unknown name makes GetField return null
        // and this line throw a NullReferenceException.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    private void Select(string folder)
    {
        TreeView tree = Field<TreeView>(points, "treeViewKmlDocument");
        // The tests expect the tree's selection change to refill the point grid.
        tree.SelectedNode = Find(tree.Nodes, folder);
    }

    private static TreeNode Find(TreeNodeCollection nodes, string text)
    {
        foreach (TreeNode n in nodes)
        {
            // Depth first, and the first node with the text in tree order wins, so a deeper node
            // with the same text is never reached.
            TreeNode hit = n.Text == text ? n : Find(n.Nodes, text);
            if (hit != null) return hit;
        }
        return null;
    }

    private List<string> Names(DataGridView g)
    {
        List<string> names = new List<string>();
        // The column name is the grid's designer name for the placemark name column.
        foreach (DataGridViewRow row in g.Rows) names.Add((string)row.Cells["placemarkNameDataGridViewTextBoxColumn"].Value);
        return names;
    }

    private List<Placemark> Listed()
    {
        // The tests change ticks through this list before clicking, and expect the view to read
        // those same placemark objects.
        return (List<Placemark>)grid.DataSource;
    }

    /// <summary>
    /// Clicks the view's toolbar item; meanwhile message boxes get the reply (their text is kept),
    /// a save dialog gets saveAs, and any other window goes to other (closed after it when it
    /// returns true).
    /// </summary>
    private void Click(Control view, string item, Func<Form, bool> other = null)
    {
        // A WinForms timer ticks on the UI thread only while messages are pumped, which the modal
        // loop of an open dialog does.
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            List<Form> open = new List<Form>();
            // The open forms are copied into a list because closing or clicking changes
            // Application.OpenForms; the host and hidden forms are left out.
            foreach (Form f in Application.OpenForms) if (f != host && f.Visible) open.Add(f);
            foreach (Form f in open)
            {
                string type = f.GetType().Name;
                // Message boxes and file dialogs are matched by type name, as they are internal
                // classes of the WinForms implementation.
                if (type == "MessageBoxForm")
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    (Button(f, reply) ?? Button(f, "OK")).PerformClick();
                    // One box is answered per tick; a box opened after it is handled by a later
                    // tick.
                    return;
                }
                if (type == "DialogForm")
                {
                    // The empty combo box is the file name box; the dialog adds the filter's
                    // extension to saveAs.
                    foreach (Control c in f.Controls) if (c.GetType() == typeof(ComboBox) && c.Text == "") c.Text = saveAs;
                    Button(f, "Save").PerformClick();
                    return;
                }
            }
            // other is called on every tick for every open form until the handler returns, so it
            // must cope with being called again for the same form.
            foreach (Form f in open) if (other != null && other(f)) f.Close();
        };
        timer.Start();
        // PerformClick returns only after the handler, and any modal dialog it opened, has
        // finished; handlers that open a plain window return at once.
        Field<ToolStripItem>(view, item).PerformClick();
        // Disposing the timer stops its ticks, so a later Click does not run two timers.
        timer.Dispose();
    }

    private static Button Button(Control form, string text)
    {
        // Only direct children are searched, and the first button with the text wins.
        foreach (Control c in form.Controls) if (c is Button && c.Text == text) return (Button)c;
        return null;
    }

    [Fact]
    public void SelectingAFolderListsItsPoints()
    {
        // The point names come in the folder's document order.
        Assert.Equal(new[] { "10", "2", "33", "1" }, Names(grid));
        // The first toolbar item is enabled while the folder lists points.
        Assert.True(Field<ToolStrip>(points, "toolStrip1").Items[0].Enabled);

        // The document node holds folders but no points of its own: empty list, toolbar off.
        Select("Munich");
        Assert.Empty(Names(grid));
        Assert.False(Field<ToolStrip>(points, "toolStrip1").Items[0].Enabled);
    }

    /// <summary>
    /// Numeric order 1, 2, 10, 33 against text order 1, 10, 2, 33 tells the integer sort from the
    /// alphabetical one; the reverse sort gives the numeric order backwards, not the starting order
    /// reversed.
    /// </summary>
    [Theory]
    [InlineData("toolStripButtonIntSorter", new[] { "1", "2", "10", "33" })]
    [InlineData("toolStripButtonReverseSorter", new[] { "33", "10", "2", "1" })]
    [InlineData("toolStripButtonSortABC", new[] { "1", "10", "2", "33" })]
    public void SortButtonsOrderTheListedPoints(string button, string[] expected)
    {
        Click(points, button);
        Assert.Equal(expected, Names(grid));
    }

    /// <summary>A mouse click in the middle of a cell (row -1: the column header).</summary>
    private void ClickCell(int column, int row)
    {
        Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
        // The click lands in the centre of the cell.
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        // OnMouseDown, OnMouseUp and OnMouseClick are protected members of Control, invoked
        // through reflection so the grid reacts as to a real left click.
        foreach (string on in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        // DoEvents handles the messages the click posted before the assertions read the ticks.
        Application.DoEvents();
    }

    [Fact]
    public void TickingThroughTheHeaderAndACell()
    {
        // Header: every point takes the inverse of the first one's state.
        ClickCell(0, -1);
        Assert.All(Listed(), p => Assert.False(p.isSelected()));
        // The tick cell of the third row: only that point.
        ClickCell(0, 2);
        // After the first header click all four are off, so a click in the third row turns on only
        // that point.
        Assert.Equal(new[] { false, false, true, false }, Listed().ConvertAll(p => p.isSelected()));
        // The first point is now off, so the header click turns all four on.
        ClickCell(0, -1);
        Assert.All(Listed(), p => Assert.True(p.isSelected()));
    }

    [Fact]
    public void DistanceOfTheTickedPointsAndOfTheSelectedLine()
    {
        // The fourth point, 1, is unticked, leaving 10, 2 and 33 for the calculation.
        Listed()[3].setSelected(false);
        Click(points, "toolStripButtonCalculator");
        lineGrid.Rows[0].Selected = true;
        Click(lines, "toolStripButtonCalc");
        // The first message comes from the point calculator and the second from the line
        // calculator, in click order.
        Assert.Equal(new[] { "5.7 km", "2.08 km" }, messages);
    }

    [Fact]
    public void HeightProfileOfTheTickedPointsAndOfTheSelectedLine()
    {
        Listed()[3].setSelected(false);
        List<string> shown = new List<string>();
        lineGrid.Rows[0].Selected = true;
        foreach (Control view in new Control[] { points, lines })
        {
            Click(view, "toolStripButtonHeight");   // opened beside the view, not as a dialog
            // The profile window is found by its type and closed, so the next view's window is the
            // only one found.
            foreach (Form f in Application.OpenForms)
                if (f is KMLGMapView.HeightProfileForm) { shown.Add(f.Controls["labelAltitudeDifference"].Text); f.Close(); break; }
        }
        // 14 m from the three ticked points, 4 m from the selected first line.
        Assert.Equal(new[] { "14 m", "4 m" }, shown);
    }

    [Fact]
    public void SpecificWritesTheFirstLinesGaussKruegerCoordinates()
    {
        string file = @"C:\temp\test.hoe";   // the fixed name; under Mono a file of that name here
        Click(lines, "hToolStripMenuItem");
        string[] rows = File.ReadAllLines(file);
        File.Delete(file);
        // Each row holds the easting right-aligned in 13 characters with two decimals, a tab, then
        // the northing; one row per point of the first line.
        Assert.Equal(new[] { "   4468401.99\t5333215.09", "   4468972.33\t5334090.32", "   4469646.12\t5334864.99" }, rows);
    }

    [Fact]
    public void AppendAddsTheLineAndTheLineViewRefreshes()
    {
        Listed()[3].setSelected(false);
        string name = null;
        // Setting DialogResult closes the modal dialog; returning false keeps Click from closing
        // it as well.
        Click(points, "toolStripButtonAppend", f =>
        {
            LinestringName dialog = (LinestringName)f;
            name = dialog.Linestring;
            dialog.DialogResult = DialogResult.OK;
            return false;
        });
        Assert.Equal("Tour", name);   // the folder's name is offered
        // The appended line is listed without a new setGeodocument, so it reached the line view
        // through ChangedEvent.
        Assert.Equal(new[] { "Tour", "Walk" }, Names(lineGrid));
        Placemark line = (Placemark)lineGrid.Rows[0].DataBoundItem;
        // The three ticked points 10, 2 and 33 become the three points of the new line.
        Assert.Equal(3, PlacemarkUtils.getPlacemarklist(line.getLinestring()).Count);
        Assert.Equal(new[] { "The points were appended to the document as a new line." }, messages);
    }

    [Fact]
    public void OsmMapWindowGetsTheTickedPointsAsMarkersAndTheLineAsPath()
    {
        // The second point, 2, is unticked, leaving points 10, 33 and 1 as markers.
        Listed()[1].setSelected(false);
        Control map = null;
        // Returning true lets Click close the map window, which is not modal.
        Func<Form, bool> keep = f => { map = Field<Control>(f, "osmControl"); return true; };
        Click(points, "openstreetmapToolStripMenuItem", keep);
        Assert.Equal(new[] { 48.1371, 48.174, 48.13 }, Field<double[]>(map, "lats"));
        Assert.Equal(new[] { 11.5754, 11.556, 11.56 }, Field<double[]>(map, "lons"));
        Assert.False(Field<bool>(map, "path"));

        lineGrid.Rows[0].Selected = true;
        Click(lines, "openstreetmapToolStripMenuItem", keep);
        // The selected first line gives its own three coordinates, drawn as a path.
        Assert.Equal(new[] { 48.1371, 48.145, 48.152 }, Field<double[]>(map, "lats"));
        Assert.True(Field<bool>(map, "path"));
    }

    /// <summary>
    /// The reply answers the export's question: for CSV from the point view Yes picks UTM, and for
    /// GPX from the line view Yes gives a track and No a route.
    /// </summary>
    [Theory]
    [InlineData(true, "gPXToolStripMenuItem", "Yes", "<wpt lat=\"48.174\" lon=\"11.556\">")]
    [InlineData(true, "cSVToolStripMenuItem", "Yes", "32U")]                     // UTM chosen
    [InlineData(true, "cSVToolStripMenuItem", "No", "11.5754")]
    [InlineData(false, "gPXToolStripMenuItem", "Yes", "<trkpt lat=\"48.145\" lon=\"11.583\">")]
    [InlineData(false, "gPXToolStripMenuItem", "No", "<rtept lat=\"48.145\" lon=\"11.583\">")]
    [InlineData(false, "aSCToolStripMenuItem", "Yes", "11.583,48.145")]          // waypoints only
    [InlineData(false, "josmOSMXMLToolStripMenuItem", "Yes", "<nd ref=")]        // as route
    public void ExportWritesTheListedPointsOrTheSelectedLine(bool pointView, string item, string answer, string expected)
    {
        // A new folder per run, so its single file is the export.
        string folder = Path.Combine(Path.GetTempPath(), "kmlviews-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        saveAs = Path.Combine(folder, "export");   // the dialog adds the filter's extension
        reply = answer;
        // The first line is selected so that line-view exports have a line to write.
        lineGrid.Rows[0].Selected = true;
        Click(pointView ? (Control)points : lines, item);
        // The file is found by listing the folder, as the extension comes from the dialog's
        // filter.
        string written = File.ReadAllText(Directory.GetFiles(folder)[0]);
        Directory.Delete(folder, true);
        Assert.Contains(expected, written);
    }

    [Fact]
    public void UploadSendsTheTickedPointsAsNodesAndTheLineAsAWay()
    {
        // Port 0 lets the server take a free port, read back through Port.
        OsmApiServer server = new OsmApiServer(0, "mapper", "secret");
        server.Start();
        string file = FileUtils.getWorkPath("osmsettings.dat");
        // The user's upload settings are kept and restored in the finally block.
        byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
        try
        {
            OsmApiSettings settings = new OsmApiSettings();
            settings.Server = "http://127.0.0.1:" + server.Port;
            settings.Username = "mapper";
            settings.Password = "secret";
            OsmApiSettings.writeSettings(settings, file);
            // The first point, 10, is unticked and the second, 2, gets a name with a control
            // character, so only 33 and 1 can be created.
            Listed()[0].setSelected(false);
            Listed()[1].PlacemarkName = "bad\u0001";   // its request body is no XML: not created
            reply = "No";                                // do not open the error report
            List<int> progress = new List<int>();
            Func<Form, bool> user = f =>
            {
                // Start is pressed once it is enabled; when the Close button is enabled instead,
                // the upload has finished and the bar is read before closing.
                if (Field<Button>(f, "buttonStart").Enabled) Field<Button>(f, "buttonStart").PerformClick();
                else if (Field<Button>(f, "buttonClose").Enabled)   // the upload has finished
                {
                    ProgressBar bar = Field<ProgressBar>(f, "progressBar1");
                    progress.AddRange(new[] { bar.Value, bar.Maximum });
                    Field<Button>(f, "buttonClose").PerformClick();   // leave it as a user does
                }
                return false;
            };
            Click(points, "uploadOSMToolStripMenuItem1", user);
            lineGrid.Rows[0].Selected = true;
            Click(lines, "uploadOSMToolStripMenuItem", user);
            // Both upload windows are closed, and the host must take input again.
            Assert.True(host.Enabled);   // the main window takes input again

            // The point upload reports its two nodes and then asks about the error report
            // (answered No); the line upload reports its three.
            Assert.Equal(new[] { "Uploaded points: 2", "Errors occurred during the upload. Open the error report?", "Uploaded points: 3" }, messages);
            // The point upload's bar stops at 2 of 3 because the bad point added no step; the
            // line's bar reaches 3 of 3.
            Assert.Equal(new[] { 2, 3, 3, 3 }, progress);   // one step per point
            // The first two nodes come from points 33 and 1, the last three from the line.
            Assert.Equal(new[] { 48.174, 48.13, 48.1371, 48.145, 48.152 }, server.Nodes.ConvertAll(n => n.Lat));
            Assert.Single(server.Ways);
            // The way refers to the last three nodes, in the line's order.
            Assert.Equal(server.Nodes.GetRange(2, 3).ConvertAll(n => n.Id), server.Ways[0].Refs);

            // Closing the window while the upload waits for a server that does not answer stops
            // the upload.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            // The system accepts connections to this port, but nothing reads or answers, so the
            // upload waits.
            silent.Start();
            settings.Server = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
            OsmApiSettings.writeSettings(settings, file);
            OsmUploadForm closed = null;
            List<object> thrown = new List<object>();
            UnhandledExceptionEventHandler unhandled = (o, e) => thrown.Add(e.ExceptionObject);
            AppDomain.CurrentDomain.UnhandledException += unhandled;
            Click(points, "uploadOSMToolStripMenuItem1", f =>
            {
                closed = (OsmUploadForm)f;
                // Once Start is disabled the upload is running; returning true makes Click close
                // the window in the middle of it.
                if (!Field<Button>(f, "buttonStart").Enabled) return true;   // the close box
                Field<Button>(f, "buttonStart").PerformClick();
                return false;
            });
            // The listener stops only after the window has closed.
            silent.Stop();
            System.Threading.Thread upload = Field<System.Threading.Thread>(closed, "uploadThread");
            DateTime until = DateTime.Now.AddSeconds(30);
            while (upload.IsAlive && DateTime.Now < until) Application.DoEvents();
            AppDomain.CurrentDomain.UnhandledException -= unhandled;
            Assert.False(upload.IsAlive);
            Assert.Empty(thrown);   // an exception on the upload thread ends the program
            // The stopped upload adds no message to the three from before.
            Assert.Equal(3, messages.Count);   // no report of the stopped upload
        }
        finally
        {
            server.Stop();
            if (kept != null) File.WriteAllBytes(file, kept); else File.Delete(file);
        }
    }
}
