/*
 * Drives the running program through its controls, menu items and handlers, and checks the lists,
 * title, status bar, saved files and painted map. Work that opens a modal dialog goes through
 * Answer, so the fixture's timer clicks through the dialog while Run waits. Files are read after
 * Run returns, once the UI thread has written them. Parallel runs are off for the assembly because
 * every test acts on the one form, its working directory and shared files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace reitaisai6map.Tests
{
    /// <summary>
    /// One test per use of the program, on the Form1 that Program started. They share that form, so each begins
    /// with a new list; the critical-error test ends the program and so runs last.
    /// </summary>
    [TestCaseOrderer("reitaisai6map.Tests.DeclarationOrderer", "reitaisai6map.Tests")]
    public class FormTests : IClassFixture<AppFixture>
    {
        private readonly AppFixture fx;
        /// <summary>
        /// Scratch folder for written files; the constructor creates it, so it need not exist
        /// beforehand.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "reitaisai6map-tests");

        public FormTests(AppFixture fx)
        {
            this.fx = fx;
            Directory.CreateDirectory(this.temp);
            // xUnit builds a new FormTests for every test, so this reset runs before each one:
            // clear_selected drops all marks and the zoom goes back to entry 2, so no test
            // inherits marks or a zoom level from the one before.
            fx.Run(() =>
            {
                fx.Call("clear_selected");
                fx.Get<ToolStripComboBox>("tscbZoom").SelectedIndex = 2;
            });
        }

        private string Temp(string name)
        {
            string path = Path.Combine(this.temp, name);
            // Removes a file left from an earlier run, so a check on the path sees only what this
            // test wrote; File.Delete does nothing when the file is absent.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void StartShowsMapFullListAndWindows()
        {
            this.fx.Run(() =>
            {
                ListView all = this.fx.Get<ListView>("lsvCircleList_All");
                // The full list is filled once at start: 2982 rows, from あ01a to ひ56b.
                Assert.Equal(2982, all.Items.Count);
                Assert.Equal("あ01a", all.Items[0].SubItems[1].Text);
                Assert.Equal("ひ56b", all.Items[2981].SubItems[1].Text);
                Assert.True(this.fx.Get<findForm>("searchForm").Visible);
                Assert.True(this.fx.Get<frmBrowser>("browserForm").Visible);

                // Paint draws into map_bmp and returns a copy, in which booth positions are offset
                // by bias; the top-left pixel of cc[0] and the pixel 15 in on both axes from
                // cc[1490] are expected to be unmarked gray.
                Bitmap map = this.fx.Paint();
                Point first = this.fx.Get<circleContainer>("cc")[0].Pos;
                Point last = this.fx.Get<circleContainer>("cc")[1490].Pos;
                Point bias = this.fx.Get<Point>("bias");
                Assert.Equal(Color.Gray.ToArgb(), map.GetPixel(first.X + bias.X, first.Y + bias.Y).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), map.GetPixel(last.X + bias.X + 15, last.Y + bias.Y + 15).ToArgb());
            });
        }

        [Fact]
        public void HoverShowsBoothInStatusBar()
        {
            this.fx.Run(() =>
            {
                PictureBox pb = this.fx.Get<PictureBox>("pbMain");
                Point p = this.fx.OnScreen("い03b");
                // A move over the booth's centre, scaled to pbMain's size, fills the three status
                // labels; in this data, names are the space followed by 会 or 作.
                AppFixture.CallOn(pb, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                Assert.Equal("い03b", this.fx.Get<ToolStripStatusLabel>("tslCircleSPC").Text);
                Assert.Equal("い03b会", this.fx.Get<ToolStripStatusLabel>("tslCircleName").Text);
                Assert.Equal("い03b作", this.fx.Get<ToolStripStatusLabel>("tslCirclePenName").Text);

                // (5, 2000) is expected to hit no booth, and the labels are cleared rather than
                // keeping the last booth.
                AppFixture.CallOn(pb, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 2000, 0));
                Assert.Equal("", this.fx.Get<ToolStripStatusLabel>("tslCircleSPC").Text);
                Assert.Equal("", this.fx.Get<ToolStripStatusLabel>("tslCircleName").Text);
            });
        }

        [Fact]
        public void SelectFromMapAndMarkedList()
        {
            this.fx.Run(() =>
            {
                PictureBox pb = this.fx.Get<PictureBox>("pbMain");
                ListView all = this.fx.Get<ListView>("lsvCircleList_All");
                Point p = this.fx.OnScreen("え10a");
                // A left click on a booth selects its row in the full list and fills the detail
                // boxes, the URI box from the row's tagged circle.
                AppFixture.CallOn(pb, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Assert.Equal("え10a", all.SelectedItems[0].SubItems[1].Text);
                Assert.Equal("え10a", this.fx.Get<TextBox>("txtCirclePos").Text);
                Assert.Equal("え10a会", this.fx.Get<TextBox>("txtCircleName").Text);
                Assert.Equal("え10a作", this.fx.Get<TextBox>("txtPenName").Text);
                Assert.Equal(((circle)all.SelectedItems[0].Tag).URI, this.fx.Get<TextBox>("txtURI").Text);

                // Clicking off every booth sets selectedCircle to the shared circle.NULLCircle
                // instance, not to null.
                AppFixture.CallOn(pb, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 2000, 0));
                Assert.Same(circle.NULLCircle, this.fx.Get<circle>("selectedCircle"));

                this.fx.Mark("お01a", 1);
                this.fx.Mark("お02b", 2);
                // Selecting row 0 of the marked list, お01a, selects the same booth in the full
                // list and shows its details.
                this.fx.Get<ListView>("lsvCircleList").Items[0].Selected = true;
                Assert.Equal("お01a", all.SelectedItems[0].SubItems[1].Text);
                Assert.Equal("お01a", this.fx.Get<TextBox>("txtCirclePos").Text);
            });
        }

        [Fact]
        public void MarkWithEveryColourMenuItemAndDigitKeys()
        {
            this.fx.Run(() =>
            {
                this.fx.Select("う05b");
                // Each colour item carries its digit as a string Tag. Colour 0 removes the booth
                // from the marked list, and any other digit leaves exactly one row for it, so all
                // items can be tried in turn on one booth.
                foreach (ToolStripMenuItem item in this.fx.Get<ContextMenuStrip>("cmsColor").Items.OfType<ToolStripMenuItem>())
                {
                    item.PerformClick();
                    string n = (string)item.Tag;
                    ListViewItem row = this.fx.Row("う05b");
                    Assert.Equal(n, row.SubItems[0].Text);
                    Assert.Equal(n, ((circle)row.Tag).ColorNum.ToString());
                    Assert.Equal(n == "0" ? new string[0] : new[] { n + "\tう05b" }, this.fx.Marked());
                }
                Assert.EndsWith("*", this.fx.Form.Text);

                this.fx.Get<ContextMenuStrip>("cmsColor").Items.OfType<ToolStripMenuItem>().First(i => (string)i.Tag == "2").PerformClick();
                ListView marked = this.fx.Get<ListView>("lsvCircleList");
                marked.Items[0].Selected = true;
                // A digit typed on a selected marked row recolours that booth too: 2 from the menu
                // becomes 6, still in a single row.
                AppFixture.CallOn(marked, "OnKeyPress", new KeyPressEventArgs('6'));
                Assert.Equal("6", this.fx.Row("う05b").SubItems[0].Text);
                Assert.Equal(new[] { "6\tう05b" }, this.fx.Marked());
            });
        }

        [Fact]
        public void DrawMarkedListOntoMap()
        {
            this.fx.Run(() =>
            {
                ToolStripMenuItem lr = this.fx.Get<ToolStripMenuItem>("mnuViewLRLayout");
                ToolStripMenuItem leader = this.fx.Get<ToolStripMenuItem>("mnuViewDrawLeaderLine");
                ToolStripMenuItem list = this.fx.Get<ToolStripMenuItem>("mnuViewDrawList");
                Rectangle left = new Rectangle(40, 48, 230, 30), right = new Rectangle(1300, 60, 230, 30), single = new Rectangle(1150, 75, 350, 30);
                // Reference images with nothing marked, one per layout; each view item toggles on
                // PerformClick, so lr is clicked twice to return.
                Bitmap plainLR = this.fx.Paint();
                lr.PerformClick();
                Bitmap plainOne = this.fx.Paint();
                lr.PerformClick();

                // With あ05a and ひ10a marked, both the left and the right areas change in the
                // two-sided layout.
                this.fx.Mark("あ05a", 1);
                this.fx.Mark("ひ10a", 2);
                Bitmap lrLeader = this.fx.Paint();
                Assert.True(AppFixture.Differs(plainLR, lrLeader, left));
                Assert.True(AppFixture.Differs(plainLR, lrLeader, right));
                // Turning leader lines off changes the image, while the left area still differs
                // from the empty map, so the list is drawn without them.
                leader.PerformClick();
                Bitmap lrBare = this.fx.Paint();
                Assert.True(AppFixture.Differs(lrLeader, lrBare, new Rectangle(Point.Empty, lrBare.Size)));
                Assert.True(AppFixture.Differs(plainLR, lrBare, left));

                // In the single layout the list changes the single area, and turning leader lines
                // back on changes the image again.
                lr.PerformClick();
                Bitmap oneBare = this.fx.Paint();
                Assert.True(AppFixture.Differs(plainOne, oneBare, single));
                leader.PerformClick();
                Bitmap oneLeader = this.fx.Paint();
                Assert.True(AppFixture.Differs(oneBare, oneLeader, new Rectangle(Point.Empty, oneBare.Size)));

                // Turning list drawing off changes the single area. The last two clicks restore
                // list and layout, and leader was toggled twice, so later tests start from the
                // same view settings.
                list.PerformClick();
                Assert.True(AppFixture.Differs(oneLeader, this.fx.Paint(), single));
                list.PerformClick();
                lr.PerformClick();
            });
        }

        [Fact]
        public void ZoomAndRightDragScroll()
        {
            this.fx.Run(() =>
            {
                PictureBox pb = this.fx.Get<PictureBox>("pbMain");
                Size init = this.fx.Get<Size>("pb_initSize");
                // Zoom entry 4 doubles pbMain from pb_initSize; OnScreen scales by pbMain's width
                // over map_bmp's, so the click still lands on さ10b.
                this.fx.Get<ToolStripComboBox>("tscbZoom").SelectedIndex = 4;
                Assert.Equal(new Size(init.Width * 2, init.Height * 2), pb.Size);

                Point p = this.fx.OnScreen("さ10b");
                AppFixture.CallOn(pb, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Assert.Equal("さ10b", this.fx.Get<TextBox>("txtCirclePos").Text);

                ScrollableControl panel = this.fx.Get<SplitContainer>("splitContainer1").Panel1;
                panel.HorizontalScroll.Value = 100;
                panel.VerticalScroll.Value = 100;
                // A right drag scrolls Panel1 by the pointer's movement since the press: (400,400)
                // to (450,480) takes the scroll values from 100 to 150 and 180.
                AppFixture.CallOn(pb, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 400, 400, 0));
                AppFixture.CallOn(pb, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 400, 400, 0));
                AppFixture.CallOn(pb, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 450, 480, 0));
                AppFixture.CallOn(pb, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 450, 480, 0));
                Assert.Equal(150, panel.HorizontalScroll.Value);
                Assert.Equal(180, panel.VerticalScroll.Value);
            });
        }

        [Fact]
        public void NewListClearsEveryMark()
        {
            this.fx.Run(() =>
            {
                this.fx.Mark("か01a", 3);
                this.fx.Mark("か02b", 4);
            });
            // With unsaved marks here, the new-list command asks first; after Yes no row keeps a
            // colour, and the title loses its *.
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileNew").PerformClick(), AppFixture.Press("Yes"));
            this.fx.Run(() =>
            {
                Assert.Empty(this.fx.Marked());
                Assert.All(this.fx.Get<ListView>("lsvCircleList_All").Items.Cast<ListViewItem>(), i => Assert.Equal("0", i.SubItems[0].Text));
                Assert.False(this.fx.Form.Text.EndsWith("*"));
            });
        }

        [Fact]
        public void SaveOverwriteAndOpenList()
        {
            string path = this.Temp("saved.dat");
            this.fx.Run(() =>
            {
                this.fx.Mark("い02a", 2);
                this.fx.Mark("か10b", 5);
                // Presetting FileName lets the accept button save to this path.
                this.fx.Get<SaveFileDialog>("sfd_Save").FileName = path;
            });
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileSaveAs").PerformClick(), AppFixture.Press(null));
            string[] lines = File.ReadAllLines(path);
            // Saved layout: a #COLORS header of eleven tab-separated fields, then one line per
            // marked booth as colour, space and circle name; the title's last word becomes the
            // path in brackets.
            Assert.StartsWith("#COLORS\t", lines[0]);
            Assert.Equal(11, lines[0].Split('\t').Length);
            Assert.Equal(new[] { "2\tい02a\tい02a会", "5\tか10b\tか10b会" }, lines.Skip(1));
            Assert.Equal("[" + path + "]", this.fx.Form.Text.Split(' ').Last());

            this.fx.Run(() =>
            {
                this.fx.Mark("ひ01a", 9);
                // Overwrite writes to the last saved path without a dialog, so the file grows to
                // the header plus three booths.
                this.fx.Get<ToolStripMenuItem>("mnuFileOverwrite").PerformClick();
            });
            lines = File.ReadAllLines(path);
            Assert.Equal(4, lines.Length);
            Assert.Equal("9\tひ01a\tひ01a会", lines[3]);

            // Header field 1 is colour 1 as six hex digits: after reopening, 123456 becomes red
            // 0x12, green 0x34, blue 0x56 with alpha 85.
            string[] colors = lines[0].Split('\t');
            colors[1] = "123456";
            lines[0] = string.Join("\t", colors);
            File.WriteAllLines(path, lines, Encoding.UTF8);
            // The list is cleared first, so the marks seen afterwards come only from the file.
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileNew").PerformClick(), AppFixture.Press("Yes"));
            this.fx.Run(() => this.fx.Get<OpenFileDialog>("ofd_Open").FileName = path);
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileOpen").PerformClick(), AppFixture.Press(null));
            this.fx.Run(() =>
            {
                Assert.Equal(new[] { "2\tい02a", "5\tか10b", "9\tひ01a" }, this.fx.Marked());
                Assert.Equal(5, ((circle)this.fx.Row("か10b").Tag).ColorNum);
                Assert.Equal(Color.FromArgb(85, 0x12, 0x34, 0x56), this.fx.Get<circleContainer>("cc").getColor(1));
                Assert.Equal("[" + path + "]", this.fx.Form.Text.Split(' ').Last());
            });

            string bad = this.Temp("bad.dat");
            // A header with too few colour fields makes opening throw InvalidOperationException,
            // which Run rethrows through Answer onto the test thread.
            File.WriteAllText(bad, "#COLORS\tFF0000\t\n");
            this.fx.Run(() => this.fx.Get<OpenFileDialog>("ofd_Open").FileName = bad);
            Assert.Throws<InvalidOperationException>(() =>
                this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileOpen").PerformClick(), AppFixture.Press(null)));
        }

        [Fact]
        public void SaveMapImageAsPng()
        {
            string path = this.Temp("map.png");
            this.fx.Run(() => this.fx.Get<SaveFileDialog>("sfd_mapout").FileName = path);
            // The PNG has the full map size, bg_width by bg_height, whatever pbMain's zoom.
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuFileSaveGraphics").PerformClick(), AppFixture.Press(null));
            using (Image png = Image.FromFile(path))
            {
                Assert.Equal(new Size(Form1.bg_width, Form1.bg_height), png.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, png.RawFormat.Guid);
            }
        }

        [Fact]
        public void EditColoursRecoloursListsMenuAndMap()
        {
            Color picked = Color.FromArgb(0x20, 0xC0, 0x40);
            color_setup dialog = this.fx.Get<color_setup>("colorEdit");
            this.fx.Run(() => this.fx.Mark("す07a", 1));
            // The steps answer, in order, the dialogs that open: the first presets colorDialog1's
            // colour and clicks colour 1's button, then OK and the accept button follow.
            this.fx.Answer(() => this.fx.Get<ToolStripMenuItem>("mnuViewEditcolors").PerformClick(),
                f =>
                {
                    AppFixture.Member<ColorDialog>(dialog, "colorDialog1").Color = picked;
                    return AppFixture.Member<Button>(dialog, "btnColor1");
                },
                AppFixture.Press("OK"),
                AppFixture.Press(null));
            this.fx.Run(() =>
            {
                // A picked colour is kept with alpha 85 and reaches the full list, the marked list
                // and the colour menu item.
                Color expected = Color.FromArgb(85, picked);
                Assert.Equal(expected, this.fx.Row("す07a").SubItems[0].BackColor);
                Assert.Equal(expected, this.fx.Get<ListView>("lsvCircleList").Items[0].SubItems[0].BackColor);
                Assert.Equal(expected, this.fx.Get<ToolStripMenuItem>("mnu_color1").ForeColor);

                this.fx.Mark("す08a", 1);
                Bitmap map = this.fx.Paint();
                Point before = this.fx.Spot("す07a"), after = this.fx.Spot("す08a");
                // A booth marked after the edit is painted the same as one marked before, and not
                // white.
                Assert.Equal(map.GetPixel(after.X, after.Y), map.GetPixel(before.X, before.Y));
                Assert.NotEqual(Color.White.ToArgb(), map.GetPixel(before.X, before.Y).ToArgb());

                // An array of eight colours is rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => dialog.ShowDialog_Color(new Color[8]));
            });
        }

        [Fact]
        public void FindByNameAndPickResult()
        {
            findForm find = this.fx.Get<findForm>("searchForm");
            TextBox query = AppFixture.Member<TextBox>(find, "txtQuery");
            Button search = AppFixture.Member<Button>(find, "btnDoSearch");
            ListView found = AppFixture.Member<ListView>(find, "lsvFoundCircleList");
            this.fx.Run(() =>
            {
                query.Text = "";
                Assert.False(search.Enabled);

                // A full pen name finds only its booth; the prefix う1 finds う10a to う19b, twenty
                // rows in space order.
                query.Text = "う10b作";
                search.PerformClick();
                Assert.Equal(new[] { "う10b" }, found.Items.Cast<ListViewItem>().Select(i => i.Text));

                query.Text = "う1";
                search.PerformClick();
                string[] expected = Enumerable.Range(10, 10).SelectMany(n => new[] { "う" + n + "a", "う" + n + "b" }).ToArray();
                Assert.Equal(expected, found.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Row 3 of that result is う11b (after う10a, う10b, う11a), and selecting it in the
                // find window selects it in the main full list.
                found.Items[3].Selected = true;
                Assert.Equal("う11b", this.fx.Get<ListView>("lsvCircleList_All").SelectedItems[0].SubItems[1].Text);
            });
        }

        [Fact]
        public void MiniBrowserPageFilterAndHide()
        {
            frmBrowser browser = this.fx.Get<frmBrowser>("browserForm");
            string page = Path.Combine(Environment.CurrentDirectory, "find.html");
            File.Delete(page);
            // The template is read from the startup folder: here, the test host's.
            string template = Path.Combine(Application.StartupPath, "find.template.html");
            // Copied in and removed again in finally, so the host folder is left as it was even if
            // navigation throws.
            File.Copy(Path.Combine(AppFixture.Output, "find.template.html"), template, true);
            try
            {
                this.fx.Run(() => browser.navigateCircle(this.fx.Get<circleContainer>("cc").getCircle("あ02a")));
            }
            finally
            {
                File.Delete(template);
            }
            // navigateCircle writes find.html into the working directory with the name and pen
            // name filled in and no $ left from the template.
            string html = File.ReadAllText(page);
            Assert.Contains("あ02a会", html);
            Assert.Contains("あ02a作", html);
            Assert.DoesNotContain("$", html);

            this.fx.Run(() =>
            {
                // URIFilter turns a URL it does not allow into a JavaScript: URL and passes the
                // circle's own address through unchanged.
                Assert.StartsWith("JavaScript:", (string)AppFixture.CallOn(browser, "URIFilter", "http://blocked-site.example/page"));
                Assert.Equal("http://c0.example/", AppFixture.CallOn(browser, "URIFilter", "http://c0.example/"));

                // Closing hides the window without disposing it, so the view menu shows the same
                // instance again.
                browser.Close();
                Assert.False(browser.Visible);
                Assert.False(browser.IsDisposed);
                this.fx.Get<ToolStripMenuItem>("mnuViewShowBrowserWindow").PerformClick();
                Assert.True(browser.Visible);
            });
        }

        [Fact]
        public void CopyOpenAndSearchUri()
        {
            string bin = Path.Combine(this.temp, "bin"), log = this.Temp("opened.txt");
            Directory.CreateDirectory(bin);
            // Placed first on PATH, this script appends each URL it receives to the log, so the
            // test can read what the program opened.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\n# Test stand-in for xdg-open: records each URL it is handed.\necho \"$1\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            this.fx.Run(() =>
            {
                this.fx.Select("あ01a");
                this.fx.Get<Button>("btnDoCopyURL").PerformClick();
                Assert.Equal("http://c0.example/", Clipboard.GetText());
            });
            Assert.Equal("http://c0.example/", this.Open("btnDoOpenURI", log));
            // The decoded query is the circle name and pen name, each in double quotes.
            string searched = this.Open("btnDoGoogleSearch", log);
            Assert.StartsWith("http://www.google.co.jp/search?q=", searched);
            Assert.Equal("\"あ01a会\" \"あ01a作\"", HttpUtility.UrlDecode(searched.Substring(searched.IndexOf('=') + 1), Encoding.UTF8));

            int count = Lines(log);
            this.fx.Run(() =>
            {
                this.fx.Select("あ02a");
                Assert.False(this.fx.Get<Button>("btnDoOpenURI").Enabled);
                // For あ02a the button is disabled, and calling its handler directly opens nothing:
                // a second later the log has the same line count.
                this.fx.Call("btnDoOpenURI_Click", null, EventArgs.Empty);
            });
            Thread.Sleep(1000);
            Assert.Equal(count, Lines(log));
        }

        private static int Lines(string log)
        {
            // The log exists only after the script's first URL, so a missing file counts as zero.
            return File.Exists(log) ? File.ReadAllLines(log).Length : 0;
        }

        /// <summary>Presses a button that hands a URL to the system and returns what the opener was given.</summary>
        private string Open(string button, string log)
        {
            int before = Lines(log);
            this.fx.Run(() => this.fx.Get<Button>(button).PerformClick());
            // Polls up to 100 times at 100 ms, ten seconds in all; index before is the first line
            // this press added.
            for (int i = 0; i < 100 && Lines(log) <= before; i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(log)[before];
        }

        [Fact]
        public void AutosaveAfterThirtyTicks()
        {
            string path = Path.Combine(Application.StartupPath, "autosave.dat");
            File.Delete(path);
            this.fx.Run(() =>
            {
                this.fx.Mark("せ20a", 4);
                System.Windows.Forms.Timer timer = this.fx.Get<System.Windows.Forms.Timer>("tmrAutoSave");
                Assert.True(timer.Enabled);
                // 29 ticks write no file; the 30th writes autosave.dat in the startup folder,
                // while the title still ends with *.
                for (int i = 0; i < 29; i++)
                {
                    AppFixture.CallOn(timer, "OnTick", EventArgs.Empty);
                }
                Assert.False(File.Exists(path));
                AppFixture.CallOn(timer, "OnTick", EventArgs.Empty);
                Assert.EndsWith("*", this.fx.Form.Text);
            });
            Assert.Equal("4\tせ20a\tせ20a会", File.ReadAllLines(path)[1]);
            File.Delete(path);
        }

        [Fact]
        public void CloseWithUnsavedChanges()
        {
            string last = Path.Combine(Environment.CurrentDirectory, "last.lst");
            File.Delete(last);
            FormClosingEventArgs user = new FormClosingEventArgs(CloseReason.UserClosing, false);
            this.fx.Run(() => this.fx.Mark("そ03b", 7));
            // A user close with unsaved marks asks first; Cancel sets the event's Cancel, so the
            // window stays.
            this.fx.Answer(() => AppFixture.CallOn(this.fx.Form, "OnFormClosing", user), AppFixture.Press("Cancel"));
            Assert.True(user.Cancel);

            FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            // A shutdown close does not ask and writes the list to last.lst in the working
            // directory.
            this.fx.Run(() => AppFixture.CallOn(this.fx.Form, "OnFormClosing", shutdown));
            Assert.False(shutdown.Cancel);
            Assert.Equal("7\tそ03b\tそ03b会", File.ReadAllLines(last)[1]);
        }

        [Fact]
        public void ForceReloadRebuildsBothLists()
        {
            this.fx.Run(() =>
            {
                this.fx.Mark("ち01a", 3);
                // Force reload rebuilds the full list to its 2982 rows and drops every mark.
                AppFixture.CallOn(this.fx.Get<Button>("btnForceReload"), "OnClick", EventArgs.Empty);
                Assert.Equal(2982, this.fx.Get<ListView>("lsvCircleList_All").Items.Count);
                Assert.Equal("0", this.fx.Row("ち01a").SubItems[0].Text);
                Assert.Empty(this.fx.Marked());
            });
        }

        [Fact]
        public void CriticalErrorWritesListAndEnds()
        {
            string bad = this.Temp("broken.dat"), critical = Path.Combine(Environment.CurrentDirectory, "critical.lst");
            // The file marks い05a with colour 3 before a header with too few colour fields; that
            // mark is in the list when opening fails, so critical.lst records it.
            File.WriteAllText(bad, "3\tい05a\n#COLORS\tFF0000\t\n");
            File.Delete(critical);
            this.fx.Run(() => this.fx.Get<OpenFileDialog>("ofd_Open").FileName = bad);
            // Accepts the open dialog, then clicks OK on Program's error box; the timer is left
            // running because the program ends.
            this.fx.StartAnswering(AppFixture.Press(null), AppFixture.Press("OK"));

            ToolStripMenuItem file = this.fx.Get<ToolStripMenuItem>("mnuFile");
            ToolStripMenuItem open = this.fx.Get<ToolStripMenuItem>("mnuFileOpen");
            // Clicked on screen, not through Run: Invoke would carry the exception back to the
            // test, while a real click leaves it in the message loop for
            // Application.ThreadException. Open is clicked once File's drop-down shows, after up
            // to 5 s of polling.
            this.Click(this.fx.Run(() => this.fx.Get<MenuStrip>("mnuMain").PointToScreen(Center(file.Bounds))));
            for (int i = 0; i < 50 && !this.fx.Run(() => file.DropDown.Visible); i++)
            {
                Thread.Sleep(100);
            }
            this.Click(this.fx.Run(() => file.DropDown.PointToScreen(Center(open.Bounds))));

            // Program's handler writes critical.lst and exits, so the UI thread ends within the
            // minute allowed.
            Assert.True(this.fx.UiThread.Join(TimeSpan.FromSeconds(60)));
            string[] lines = File.ReadAllLines(critical);
            Assert.StartsWith("#COLORS\t", lines[0]);
            Assert.Equal("3\tい05a\tい05a会", lines[1]);
        }

        private static Point Center(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>Clicks the screen with the mouse, through the X server, as a user does.</summary>
        private void Click(Point p)
        {
            // Coordinates come from PointToScreen; the test waits for xdotool to finish before
            // going on.
            Process.Start("xdotool", string.Format("mousemove {0} {1} click 1", p.X, p.Y)).WaitForExit();
        }
    }
}
