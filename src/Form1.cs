/*
 * Runs the main window. At load it reads a nine-colour palette from colors.txt, fills the full
 * circle list, opens the search and browser windows next to the form, and makes two bitmaps the
 * size of the background. Every paint redraws two layers at 100% scale and then stretches both by
 * zoomRatio: the map bitmap (background, outlines, fills and, optionally, the list of marked
 * circles) and a transparent overlay holding the selection and the crosshair. Marking always acts
 * on the selected row of lsvCircleList_All. A digit key or a colour menu item stores the number in
 * that row's first column, colours the circle, and rebuilds lsvCircleList from every row whose
 * number is not "0". Save, open and autosave read and write that rebuilt list as tab-separated
 * UTF-8 text, and isChanged tracks unsaved edits between list_changed and commit_change.
 */
using System.IO;

namespace reitaisai6map
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Web;

    public partial class Form1 : Form
    {
        public Form1()
        {
            // Creates the controls, menus, dialogs and event hookups. Everything that depends on
            // files (palette, circles, background image, bitmaps) waits for Form1_Load.
            InitializeComponent();
        }

        public void ForceWriteOnCritical(string path)
        {
            // Passes false so commit_change is skipped: isChanged, the caption star and the
            // autosave timer all stay as they were after this write.
            this.WriteToFile(path, false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Double buffering and all-in-WM_PAINT drawing cut flicker, because pbMain_Paint
            // redraws the whole map each time.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            #region 色情報
                Color[] init_colors = new Color[9];
                // colors.txt is read as Shift-JIS. Each line's first six characters are parsed as
                // RRGGBB hex, for at most nine lines.
                using (System.IO.StreamReader sr = new StreamReader("colors.txt", System.Text.Encoding.GetEncoding("Shift-JIS")))
                {
                    string line;
                    int num;
                    int colCount;
                    for (num = 0; num < this.circle_colors.Length; num++)
                    {
                        // Every slot starts as Gray, so a file with fewer than nine lines still
                        // yields a full nine-entry palette.
                        init_colors[num] = System.Drawing.Color.Gray;
                    }

                    for (colCount = 0; colCount < init_colors.Length; colCount++)
                    {
                        line = sr.ReadLine();
                        if (line == null)
                            break;
                        int r, g, b;
                        // Packs the colour as ARGB in one int. For the line "1A2B3C": a = 85<<24,
                        // r = 0x1A<<16, g = 0x2B<<8, b = 0x3C, and the OR gives 0x551A2B3C.
                        int a = alpha << 24;
                        r = Convert.ToInt32(line.Substring(0, 2), 16) << 16;
                        g = Convert.ToInt32(line.Substring(2, 2), 16) << 8;
                        b = Convert.ToInt32(line.Substring(4, 2), 16);
                        init_colors[colCount] = System.Drawing.Color.FromArgb(a | r | g | b);
                    }
                }
                // Runs before cc exists and before the lists are filled, so only circle_colors and
                // the menu text colours change here. The list and cc branches in applyCircleColors
                // are skipped.
                this.applyCircleColors(init_colors);

            #endregion

            this.cc = new circleContainer("mapping.txt",this.circle_colors);
            // Fills lsvCircleList_All and returns the names used for search autocomplete. Row
            // positions in this list must match the linear-index*2 (+1 for "b") mapping that
            // selectCircleAtAllList and mnuFileOpen_Click use.
            AutoCompleteStringCollection allCircleNames = this.cc.StoreAllCircles(ref this.lsvCircleList_All);
            // The search window gets selectCircleAtAllList as a callback, so a hit there selects
            // the row in the full list just as a map click does.
            this.searchForm.setInfo(allCircleNames, cc, new SelectCircleDelegate(selectCircleAtAllList));
            System.Drawing.Point from_form, from_browser;
            // The search window opens against the main form's right edge, and the browser window
            // opens directly below it.
            from_form = new Point(this.Location.X+this.Size.Width, this.Location.Y);
            this.searchForm.Location = from_form;
            this.searchForm.Show();
            from_browser = new Point(from_form.X, from_form.Y + this.searchForm.Height);
            this.browserForm.Location = from_browser;
            this.browserForm.Show();

            this.pen_selected = new Pen(Color.Red, 2.0f);
            this.pen_maplist_outer = new Pen(Color.Black, 2.0f);

            // Two bitmaps of the same size: map_bmp holds the map content, and ui_bmp is a
            // transparent overlay for the selection. Both are drawn in unzoomed pixels.
            this.map_bmp = new Bitmap(bg_width, bg_height);
            this.ui_bmp = new Bitmap(bg_width, bg_height);

            this.bg_img = Image.FromFile("bg.gif");
            // The map bitmap's size is the 100% size. Zoom, painting and scroll maths
            // all multiply this stored size rather than the current one.
            this.pb_initSize = this.map_bmp.Size;

            // Setting the combo box's SelectedIndex fires tscbZoom_SelectedIndexChanged, which
            // reads pb_initSize. That is why pb_initSize must be set before this call.
            this.zoombox_setup();

            // The designer caption is kept so list_changed and commit_change can add the file path
            // and the "*" marker without piling up text.
            this.init_caption = this.Text;

            // Starts clean: no unsaved flag, Overwrite disabled, autosave timer stopped.
            commit_change();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the bitmaps and pens created in Form1_Load.
            this.map_bmp.Dispose();
            this.ui_bmp.Dispose();
            this.pen_selected.Dispose();
            this.pen_maplist_outer.Dispose();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isChanged)
            {
                // On a Windows shutdown no dialog is shown. The list goes to last.lst and the
                // close goes on.
                if (e.CloseReason == CloseReason.WindowsShutDown)
                {
                    WriteToFile("last.lst", true);
                    return;
                }
                switch (MessageBox.Show(this, "リストは変更されています。保存しますか？", "終了確認",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        if (!string.IsNullOrEmpty(this.activeFilePath))
                        {
                            // Overwrite is used when a path is already known; otherwise the Save
                            // As dialog is shown. The close goes on after either call.
                            this.mnuFileOverwrite_Click(mnuFileSaveAs, new EventArgs());
                        }
                        else
                        {
                            this.mnuFileSaveAs_Click(mnuFileSaveAs, new EventArgs());
                        }
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        // Cancel, or closing the message box, keeps the form open.
                        e.Cancel = true;
                        break;
                }
            }
        }

        #region マップ関連
        private void pbMain_Paint(object sender, PaintEventArgs e)
        {
            // Both layers are rebuilt on every paint, so changes to colours, lists or selection
            // only need an Invalidate.
            Graphics g_map = Graphics.FromImage(this.map_bmp);
            Graphics graph_ui = Graphics.FromImage(this.ui_bmp);

            g_map.Clear(Color.White);

            // Everything on the map layer is shifted by bias: (300,0) in the left/right layout,
            // which makes room for the left list, or (0,0) otherwise.
            g_map.DrawImage(this.bg_img, bias);
            this.cc.DrawOutline(g_map, bias);
            this.cc.FillCircle(g_map, bias);
            if (this.isListDrawEnabled)
                this.DrawListsToMap(g_map);

            // Cleared to Transparent so that only the selection outline and the crosshair cover
            // the map when the two layers are stacked.
            graph_ui.Clear(Color.Transparent);


            this.selectedCircle.DrawOutline(graph_ui, bias, this.pen_selected);
            Point centerpos = this.selectedCircle.CenterPos(bias);
            // The crosshair lines span pbMain's zoomed Width and Height, which reach past the 100%
            // overlay whenever the zoom is above 1.
            graph_ui.DrawLine(this.pen_reticule, 0, centerpos.Y, pbMain.Width, centerpos.Y);
            graph_ui.DrawLine(this.pen_reticule, centerpos.X, 0, centerpos.X, pbMain.Height);


            graph_ui.Dispose();
            g_map.Dispose();

            // Both layers are stretched from their 100% size by zoomRatio. At 150% a
            // 1654-pixel-wide bitmap is drawn 2481 pixels wide.
            e.Graphics.DrawImage(this.map_bmp, 0, 0, this.pb_initSize.Width * this.zoomRatio, this.pb_initSize.Height * this.zoomRatio);
            e.Graphics.DrawImage(ui_bmp, 0, 0, this.pb_initSize.Width * this.zoomRatio, this.pb_initSize.Height * this.zoomRatio);
        }

        private void pbMain_Click(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            int x, y;
            // Turns the pixel into an unzoomed map position with bias removed. At zoom 2.0 with
            // bias (300,0), a click at (1000,400) becomes (200,200).
            x = (int)(me.X / this.zoomRatio) - bias.X;
            y = (int)(me.Y / this.zoomRatio) - bias.Y;
            if (me.Button != MouseButtons.Left)
            {
                return;
            }
            // Selecting the row in the full list fires its SelectedIndexChanged handler, which
            // updates the info boxes, the browser and the scroll position.
            this.selectedCircle = this.cc.getCircleFromPos(x, y);
            this.selectCircleAtAllList(this.selectedCircle);
            this.pbMain.Invalidate();
        }

        private void pbMain_MouseMove(object sender, MouseEventArgs e)
        {
            int x, y;
            x = (int)(e.X / this.zoomRatio) - bias.X;
            y = (int)(e.Y / this.zoomRatio) - bias.Y;
            if (isRightDrag)
            {
                // The change is measured from the previous MouseMove, because rightdrag_begin is
                // overwritten at the end of every call. Each event therefore scrolls by the
                // distance moved since the last event.
                int difX = e.Location.X - this.rightdrag_begin.X;
                int difY = e.Location.Y - this.rightdrag_begin.Y;

                int scrollX = this.splitContainer1.Panel1.HorizontalScroll.Value + difX;
                int scrollY = this.splitContainer1.Panel1.VerticalScroll.Value + difY;
                // Clamped to 0..Maximum, because setting a scroll Value outside that range throws.
                if (scrollX < 0)
                {
                    scrollX = 0;
                }
                else if (scrollX > this.splitContainer1.Panel1.HorizontalScroll.Maximum)
                {
                    scrollX = this.splitContainer1.Panel1.HorizontalScroll.Maximum;
                }
                if (scrollY < 0)
                {
                    scrollY = 0;
                }
                else if (scrollY > this.splitContainer1.Panel1.VerticalScroll.Maximum)
                {
                    scrollY = this.splitContainer1.Panel1.VerticalScroll.Maximum;
                }
                this.splitContainer1.Panel1.HorizontalScroll.Value = scrollX;
                this.splitContainer1.Panel1.VerticalScroll.Value = scrollY;
                this.pbMain.Invalidate();
            }
            this.rightdrag_begin = e.Location;
            //map上の座標、リストビュー上の座標には倍率が含まれていない
            circle hoverCircle = this.cc.getCircleFromPos(x, y);
            // The status bar shows the circle under the pointer while the mouse is over the map,
            // whether or not a drag is in progress.
            this.tslCircleSPC.Text = hoverCircle.Space;
            this.tslCircleName.Text = hoverCircle.Name;
            this.tslCirclePenName.Text = hoverCircle.PenName;
        }

        private void pbMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only the right button starts a drag. The other buttons just set the cross
                // cursor.
                this.Cursor = Cursors.Hand;
                this.isRightDrag = true;
                return;
            }
            this.Cursor = Cursors.Cross;
        }

        private void pbMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends a drag.
            this.isRightDrag = false;
            this.Cursor = Cursors.Default;
        }
        #endregion

        private void lsvCircleList_All_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key counts as handled, including non-digits, so typing in the list does not
            // trigger the ListView's own item search.
            e.Handled = true;
            if (this.lsvCircleList_All.SelectedIndices.Count == 0)
            {
                return;
            }
            ListView lv = this.lsvCircleList_All;
            switch (e.KeyChar)
            {
                case '0':	// 全消し
                case '1':	// 1
                case '2':	// 2
                case '3':	// 3
                case '4':	// 4
                case '5':	// 5
                case '6':	// 6
                case '7':	// 7
                case '8':	// 8
                case '9':	// 9
                    // '0' gives 0, which clears the mark; '1' to '9' give palette slots 1 to 9.
                    int pressed_num = e.KeyChar - '0';
                    // circle_setColor acts on the selected row of lsvCircleList_All, so this
                    // handler only works through that list's selection, whatever sender is passed.
                    this.circle_setColor(pressed_num);
                    lv.SelectedItems[0].SubItems[0].Text = pressed_num.ToString();
                    lv.SelectedItems[0].SubItems[0].BackColor = this.cc.getColor(pressed_num);

                    // Rebuilding lsvCircleList must come after the first column is updated,
                    // because the rebuild filters on that text.
                    this.updateSelectedListItems();
                    this.list_changed();
                    break;
                default:
                    break;
            }
        }

        private void lsvCircleList_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (lsvCircleList.SelectedIndices.Count == 0)
            {
                return;
            }
            // Marking goes through the full list's selection. That row was selected when this
            // list's selection changed, via lsvCircleList_SelectedIndexChanged and
            // selectCircleAtAllList.
            this.lsvCircleList_All_KeyPress(sender, e);
           // The rebuild clears lsvCircleList, and selectCircleAtAllList focuses the full list, so
           // focus is handed back here so the next key press keeps working.
           lsvCircleList.Focus();
        }

        private void lsvCircleList_All_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            // A selection change also fires while the old item is deselected with nothing selected
            // yet. That intermediate call is ignored.
            if (lv.SelectedItems.Count == 0)
            {
                return;
            }
            this.selectedCircle = this.getSelectedCircleAtAllList();
            this.pbMain.Invalidate();
            this.updateCircleInfo();
        }

        private void lsvCircleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            circle selectedCircle = this.getSelectedCircleAtSelectList();
            // Getting NULLCircle means nothing is selected, for example right after
            // updateSelectedListItems clears the list.
            if (selectedCircle == circle.NULLCircle)
            {
                return;
            }
            this.selectCircleAtAllList(selectedCircle);
        }

        private void lsvCircleList_All_Enter(object sender, EventArgs e)
        {
            // isSelectedList records which list last had focus, so menu_Color_Click sends the
            // colour to the matching KeyPress handler.
            this.isSelectedList = false;
        }

        private void lsvCircleList_Enter(object sender, EventArgs e)
        {
            this.isSelectedList = true;
        }

        private void tscbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items and zoomArray share indexes, so index 3 ("150%") gives 1.5f.
            this.zoomRatio = this.zoomArray[this.tscbZoom.SelectedIndex];
            Size sz = this.pbMain.Size;
            // PictureBox size = unzoomed size * ratio. At 50% the 1654x2339 map becomes 827x1169,
            // and Panel1's scroll range follows.
            sz.Width = (int)(this.pb_initSize.Width * this.zoomRatio);
            sz.Height = (int)(this.pb_initSize.Height * this.zoomRatio);
            this.pbMain.Size = sz;
            this.pbMain.Invalidate();
        }

        private void mnuFileSaveGraphics_Click(object sender, EventArgs e)
        {
            if (sfd_mapout.ShowDialog(this) == DialogResult.OK)
            {
                // Saves map_bmp as left by the last paint, at 100% scale and without the selection
                // overlay.
                this.map_bmp.Save(sfd_mapout.FileName, ImageFormat.Png);
            }
        }

        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            if (this.sfd_Save.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen path becomes the active file, so later saves overwrite it and it
                // shows in the caption.
                this.activeFilePath = sfd_Save.FileName;
                this.WriteToFile(sfd_Save.FileName, true);
            }
        }

        private void mnuFileOverwrite_Click(object sender, EventArgs e)
        {
            // With no active path there is nothing to overwrite; the user is told and nothing is
            // written.
            if (this.activeFilePath == "")
            {
                MessageBox.Show(this, "上書きするファイル名が指定されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            WriteToFile(this.activeFilePath, true);
        }

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            if (this.isChanged)
            {
                switch (MessageBox.Show(this, "リストは変更されています。保存しますか？", "クリア確認",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        if (!string.IsNullOrEmpty(this.activeFilePath))
                        {
                            this.mnuFileOverwrite_Click(mnuFileOpen, new EventArgs());
                        }
                        else
                        {
                            this.mnuFileSaveAs_Click(mnuFileOpen, new EventArgs());
                        }
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        // Cancel ends the open before any file dialog appears.
                        return;
                }
            }
            //自動を抑止
            Boolean oldBrowseMode = this.ckbAutoBrowse.Checked;
            // Each loaded row is selected in lsvCircleList_All, which fires updateCircleInfo.
            // Turning auto-browse off stops the browser window from navigating once per row; the
            // old value comes back at the end.
            this.ckbAutoBrowse.Checked = false;
            if (ofd_Open.ShowDialog(this) == DialogResult.OK)
            {
                // Existing marks are cleared first, so the file replaces the current list rather
                // than merging with it.
                this.clear_selected();
                using (System.IO.StreamReader reader = new System.IO.StreamReader(ofd_Open.FileName, System.Text.Encoding.UTF8))
                {
                    string line;
                    char[] delimiters = { '\t' };
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line == "")
                            continue;
                        if (line.StartsWith("#COLORS"))
                        {
                            string[] colorsArr = line.Split('\t');
                            // WriteToFile ends the colour line with a tab. The tag, nine colours
                            // and an empty last field therefore split into exactly 11 parts.
                            if (colorsArr.Length != 11)
                            {
                                throw new InvalidOperationException("リストの色定義がおかしいです");
                            }
                            Color[] colors = new Color[9];
                            // Fields 1..9 are RRGGBB hex and become palette slots 0..8, each given
                            // alpha.
                            for (int i = 1; i < 10; i++)
                            {
                                colors[i - 1] = Color.FromArgb(alpha, Convert.ToInt32(colorsArr[i].Substring(0, 2),16)
                                                                    , Convert.ToInt32(colorsArr[i].Substring(2, 2), 16)
                                                                    , Convert.ToInt32(colorsArr[i].Substring(4, 2), 16));
                            }
                            this.applyCircleColors(colors);
                            continue;
                        }
                        if (line.StartsWith("#"))
                        {
                            continue;
                        }

                        string[] recArr = line.Split(delimiters);

                        string colorNum = recArr[0];
                        string space = recArr[1];
                        
                        int num = Convert.ToInt32(colorNum);
                        // The first three characters select a block, and the fourth ("a" or
                        // otherwise "b") selects one of its two rows.
                        string unitSpace = space.Substring(0, 3);
                        string ab = space.Substring(3, 1);

                        int rowIndex = this.cc.StringToLinearIdx(unitSpace);
                        // Each block takes two consecutive rows. A linear index of 5 with "b"
                        // gives row 11.
                        rowIndex *= 2;
                        if (ab == "b") rowIndex++;
                        // The row is selected first, because circle_setColor below colours
                        // whichever circle is selected in this list.
                        this.lsvCircleList_All.Items[rowIndex].Selected = true;
                        this.lsvCircleList_All.Items[rowIndex].SubItems[0].Text = colorNum;
                        this.lsvCircleList_All.Items[rowIndex].SubItems[0].BackColor = this.cc.getColor(num);

                        this.circle_setColor(num);
                        this.updateSelectedListItems();
                    }
                }
                this.activeFilePath = this.ofd_Open.FileName;
                // Marks applied while loading are not counted as unsaved changes.
                this.commit_change();
            }
            // Runs even when the file dialog is cancelled, so auto-browse always ends as it was.
            this.ckbAutoBrowse.Checked = oldBrowseMode;

        }

        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "リストをクリアします。よろしいですか？", "クリア確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // clear_selected also commits, so the cleared list counts as unchanged.
                // activeFilePath is left as it was.
                this.clear_selected();
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuViewLRLayout_Click(object sender, EventArgs e)
        {
            this.isLRLayout = this.mnuViewLRLayout.Checked;
            // Changing bias moves the map and all coordinate maths: clicks, hovering, scrolling
            // and leader lines all subtract or add the same bias.
            this.bias = (isLRLayout) ? this.bias_LR : this.bias_NO;
            this.pbMain.Invalidate();
        }

        private void mnuViewShowFindWindow_Click(object sender, EventArgs e)
        {
            this.searchForm.BringToFront();
            this.searchForm.Show_Focus();
        }

        private void mnuViewShowBrowserWindow_Click(object sender, EventArgs e)
        {
            this.browserForm.BringToFront();
            this.browserForm.Show();
        }

        private void menu_Color_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem sdr = (ToolStripMenuItem)sender;
            // Each menu item's Tag holds its digit as a string ("0" clears), so the click is
            // replayed as that key press.
            int colorNum = Convert.ToInt32(sdr.Tag);
            KeyPressEventArgs e2 = new KeyPressEventArgs((char)('0' + colorNum));
            // The press goes to the list that last had focus, as recorded by the Enter handlers.
            if(isSelectedList)
                lsvCircleList_KeyPress(null, e2);
            else
                this.lsvCircleList_All_KeyPress(null, e2);
        }

        #region 内部関数群
        private void zoombox_setup()
        {
            // These values must stay in the same order as zoomStrings, because the selected index
            // is used on both arrays.
            zoomArray = new float[] { 0.5f, 0.75f, 1.0f, 1.5f, 2.0f, 2.5f, 3.0f, 4.0f};
            string[] zoomStrings = new string[] { "50%", "75%", "100%", "150%", "200%", "250%", "300%", "400%" };
            this.tscbZoom.Items.Clear();
            this.tscbZoom.Items.AddRange(zoomStrings);
            // Index 2 is 100%. Setting it fires tscbZoom_SelectedIndexChanged, which sets
            // zoomRatio and pbMain's size.
            this.tscbZoom.SelectedIndex = 2;
        }

        private void selectCircleAtAllList(circle c)
        {
            // NULLCircle is returned, for example, when a click lands on no circle. The current
            // selection is then left alone.
            if(c == circle.NULLCircle)
            {
                return;
            }
            string spc = c.Space;
            string unitSpace = spc.Substring(0, 3);
            // Uses the same row mapping as mnuFileOpen_Click: two rows per block, with the "b" row
            // second.
            int index = this.cc.StringToLinearIdx(unitSpace) * 2;
            if (spc.EndsWith("b"))
            {
                index++;
            }
            this.lsvCircleList_All.Items[index].Selected = true;
            this.lsvCircleList_All.EnsureVisible(index);
            // Focus moves to the full list so that digit keys and its Enter handler apply to the
            // row just selected.
            this.lsvCircleList_All.Focus();
        }

        private void updateCircleInfo()
        {
            this.txtCirclePos.Text = this.selectedCircle.Space;
            this.txtCircleName.Text = this.selectedCircle.Name;
            this.txtPenName.Text = this.selectedCircle.PenName;
            this.txtURI.Text = this.selectedCircle.URI;
            // Open is enabled only when the circle has a URI. Copy is not disabled, but does
            // nothing on an empty URI.
            this.btnDoOpenURI.Enabled = (this.txtURI.Text != string.Empty);

            //ここからブラウザ制御
            if (this.ckbAutoBrowse.Checked)
            {
                this.browserForm.navigateCircle(this.selectedCircle);
            }
            // The map also recentres when auto-browse is off.
            this.map_scrollToSelected();
        }

        private void map_scrollToSelected()
        {
            circle c = this.selectedCircle;
            Point cpos = c.CenterPos(this.bias);
            // Centres the circle in Panel1. A centre of (800,600) at zoom 2 in a 700x600 panel
            // gives scroll (1250,900). A negative result becomes 0.
            int scrollX = (int)(cpos.X * this.zoomRatio) - (this.splitContainer1.Panel1.Width / 2);
            int scrollY = (int)(cpos.Y * this.zoomRatio) - (this.splitContainer1.Panel1.Height / 2);
            this.splitContainer1.Panel1.HorizontalScroll.Value = (scrollX > 0) ? scrollX : 0;
            this.splitContainer1.Panel1.VerticalScroll.Value = (scrollY > 0) ? scrollY : 0;
            this.pbMain.Invalidate();
        }

        private circle getSelectedCircleFromListView(ListView lv)
        {
            ListView.SelectedListViewItemCollection itms = lv.SelectedItems;
            // With nothing selected the result is NULLCircle, not null. A Tag that is not a circle
            // gives null through the as cast.
            return itms.Count > 0 ? itms[0].Tag as circle : circle.NULLCircle;
        }

        private void circle_setColor(int color_num)
        {
            // The fill colour comes from cc.getColor for that number; number 0 goes through the
            // same call.
            Color fillColor = this.cc.getColor(color_num);
            // Always the full list's selection, even when the key was pressed in lsvCircleList.
            circle target = this.getSelectedCircleAtAllList();

            target.setColor(fillColor, color_num);
            this.pbMain.Invalidate();
        }

        private circle getSelectedCircleAtAllList()
        {
            return getSelectedCircleFromListView(this.lsvCircleList_All);
        }

        private circle getSelectedCircleAtSelectList()
        {
            return getSelectedCircleFromListView(this.lsvCircleList);
        }

        private void updateSelectedListItems()
        {
            this.lsvCircleList.BeginUpdate();
            // The marked list is rebuilt from scratch in the full list's row order, so its order
            // follows row position and not the order in which circles were marked.
            this.lsvCircleList.Items.Clear();
            foreach (ListViewItem itm in this.lsvCircleList_All.Items)
            {
                // Rows whose first column is "0" are unmarked and are left out.
                if (itm.SubItems[0].Text != "0")
                {
                    // Clones are added because a ListViewItem cannot belong to two ListViews at
                    // once.
                    this.lsvCircleList.Items.Add((ListViewItem)itm.Clone());
                }
            }
            this.lsvCircleList.EndUpdate();
        }

        private void btnDoOpenURI_Click(object sender, EventArgs e)
        {
            string uri = this.txtURI.Text;
            if (uri == string.Empty)
            {
                return;
            }
            Uri u;
            // Text that does not parse as an absolute URI is ignored silently.
            if(!Uri.TryCreate(uri, UriKind.Absolute, out u))
            {
                return;
            }
            this.openWithSystem(u.AbsoluteUri);
        }

        private void btnDoGoogleSearch_Click(object sender, EventArgs e)
        {
            // Both names are wrapped in double quotes, then the whole query is UTF-8 URL-encoded
            // and appended to google_baseuri.
            string searchWord = string.Format("\"{0}\" \"{1}\"", this.txtCircleName.Text, this.txtPenName.Text);
            string goalWord = HttpUtility.UrlEncode(searchWord, System.Text.Encoding.UTF8);
            string targetUri = this.google_baseuri + goalWord;
            this.openWithSystem(targetUri);
        }

        private void openWithSystem(string url)
        {
            // Mono on Linux does not run the desktop's opener for a bare URL; xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\"");
                return;
            }
            System.Diagnostics.Process.Start(url);
        }

        private void DrawListsToMap(Graphics g)
        {
            // isLRLayout, set from the View menu, picks between one list box and two side lists.
            if (!isLRLayout)
            {
                DrawListsToMap_FormarStyle(g);
                return;
            }
            DrawListsTomap_LRStyle(g);
        }

        private void DrawListsToMap_FormarStyle(Graphics g)
        {
            int items_num = this.lsvCircleList.Items.Count;
            // The box grows 15 pixels per marked circle: 4 items make a 60-pixel-tall box.
            int maplist_height = this.maplist_eachHeight * items_num;
            g.DrawRectangle(this.pen_maplist_outer,
                this.maplist_lefttop.X, this.maplist_lefttop.Y,
                this.maplist_width, maplist_height);
            int x = this.maplist_lefttop.X, y = this.maplist_lefttop.Y;

            foreach (ListViewItem i in this.lsvCircleList.Items)
            {
                int color = this.cc.getColor(Convert.ToInt32(i.SubItems[0].Text)).ToArgb();
                string space = i.SubItems[1].Text;
                string name = i.SubItems[2].Text;

                // The palette colours carry alpha 85. Setting the top byte to 0xFF makes the
                // swatch and leader line fully opaque.
                int c = color | unchecked((int)0xFF000000);
                Color tgt = Color.FromArgb(c);
                SolidBrush brush = new SolidBrush(tgt);

                g.DrawString("■", this.font_maplist, brush, x, y);
                g.DrawString(space, this.font_maplist, this.brush_maplist, x + this.maplist_offset_spc, y);
                g.DrawString(name, this.font_maplist, this.brush_maplist, x + this.maplist_offset_name, y);

                g.DrawLine(this.pen_maplist_inner,
                    x, y + this.maplist_eachHeight,
                    x + this.maplist_width, y + this.maplist_eachHeight);
                if (this.isLeaderLineEnabled)
                {
                    // The leader runs from the left edge of the row at its vertical middle to the
                    // circle's centre, with bias applied.
                    Point tgtCenter = this.cc.getCircle(space).CenterPos(this.bias);
                    Pen p = new Pen(tgt);
                    g.DrawLine(p, x, y + this.maplist_eachHeight / 2, tgtCenter.X, tgtCenter.Y);
                    p.Dispose();
                }
                brush.Dispose();


                y += this.maplist_eachHeight;
                // x is reset to the list's left edge for the next row; only y moves down.
                x = this.maplist_lefttop.X;
            }
        }

        private void DrawListsTomap_LRStyle(Graphics g)
        {
            int l_num = 0;
            int r_num = 0;

            foreach (ListViewItem itm in this.lsvCircleList.Items)
            {
                circle c = itm.Tag as circle;
                // A row whose Tag is not a circle is skipped and gets no slot in either list.
                if (c == null)
                {
                    continue;
                }

                int color = this.cc.getColor(Convert.ToInt32(itm.SubItems[0].Text)).ToArgb();
                string space = c.Space;
                string name = c.Name;

                int _c = color | unchecked((int)0xFF000000);
                Color tgt = Color.FromArgb(_c);
                SolidBrush brush = new SolidBrush(tgt);
                StringFormat st = new StringFormat();
                st.Alignment = StringAlignment.Far;

                Point circleBmpPos = c.CenterPos(this.bias);

                // The side is chosen by the circle's unbiased X: below 540 the circle goes to the
                // left list, otherwise to the right one.
                if (circleBmpPos.X - this.bias.X < maplist_LR_threshold)
                {
                    //左のリスト
                    Point pos = this.maplist_LR_lefttopL;
                    // Each entry takes two 15-pixel rows, the space and then the name. The third
                    // left entry (l_num 2) starts at Y 48 + 60 = 108.
                    pos.Y += (maplist_LR_eachHeight * l_num)*2;
                    Rectangle posR = new Rectangle(pos.X, pos.Y,maplist_LR_width,maplist_LR_eachHeight);
                    // The left list is right-aligned (StringAlignment.Far), so its text hugs the
                    // edge facing the map.
                    g.DrawString("■", this.font_maplist, brush, posR, st);
                    // Narrowing the rectangle by 15 makes room for the right-aligned space label
                    // so it does not cover the swatch.
                    posR.Width -= maplist_LR_offset_spc;
                    g.DrawString(space, this.font_maplist, this.brush_maplist, posR, st);
                    if (this.isLeaderLineEnabled)
                    {
                        Pen p = new Pen(tgt);
                        // posR.X was not changed, so X + width is the list's right edge, where the
                        // leader line starts.
                        g.DrawLine(p, posR.Location.X + maplist_LR_width, posR.Location.Y+ (maplist_LR_eachHeight/2), circleBmpPos.X, circleBmpPos.Y);
                        p.Dispose();
                    }
                    posR.Y += maplist_LR_eachHeight;
                    // Restores the full width, so the name on the second row lines up with the
                    // swatch edge.
                    posR.Width += maplist_LR_offset_spc;
                    g.DrawString(name, this.font_maplist, this.brush_maplist, posR, st);
                    // Every entry except the first gets a divider along its top; the outer frame
                    // covers the first one.
                    if (l_num != 0)
                    {
                        g.DrawLine(this.pen_maplist_inner, pos, new Point(pos.X + maplist_LR_width, pos.Y));
                    }
                    l_num++;
                }
                else
                {
                    //右のリスト
                    Point pos = this.maplist_LR_lefttopR;
                    pos.Y += (maplist_LR_eachHeight * r_num)*2;
                    Rectangle posR = new Rectangle(pos.X,pos.Y,maplist_LR_width,maplist_LR_eachHeight);
                    g.DrawString("■", this.font_maplist, brush, posR);
                    // The right list is left-aligned. The space label moves 15 pixels right to
                    // clear the swatch.
                    posR.X += maplist_LR_offset_spc;
                    g.DrawString(space, this.font_maplist, this.brush_maplist, posR);
                    if (this.isLeaderLineEnabled)
                    {
                        Pen p = new Pen(tgt);
                        // Taking back the 15-pixel shift starts the leader line at the list's left
                        // edge, facing the map.
                        g.DrawLine(p, posR.Location.X - maplist_LR_offset_spc, posR.Location.Y+(maplist_LR_eachHeight/2), circleBmpPos.X, circleBmpPos.Y);
                        p.Dispose();
                    }
                    posR.Y += maplist_LR_eachHeight;
                    // The name returns to the left edge, under the swatch.
                    posR.X -= maplist_LR_offset_spc;
                    g.DrawString(name, this.font_maplist, this.brush_maplist, posR);
                    if (r_num != 0)
                    {
                        g.DrawLine(this.pen_maplist_inner, pos, new Point(pos.X + maplist_LR_width, pos.Y));
                    }
                    r_num++;

                }
                brush.Dispose();
                st.Dispose();
            }
            {
                // The frames are drawn after the loop because their heights depend on the final
                // counts: 30 pixels per entry, so 3 entries make 90 pixels. With no entries the
                // frame has zero height.
                Rectangle leftRect = new Rectangle(maplist_LR_lefttopL.X, maplist_LR_lefttopL.Y, maplist_LR_width, maplist_LR_eachHeight*(l_num*2));
                Rectangle rightRect = new Rectangle(maplist_LR_lefttopR.X, maplist_LR_lefttopR.Y, maplist_LR_width, maplist_LR_eachHeight*(r_num*2));
                g.DrawRectangle(this.pen_maplist_outer, leftRect);
                g.DrawRectangle(this.pen_maplist_outer, rightRect);
            }


        }

        private void clear_selected()
        {
            this.lsvCircleList_All.BeginUpdate();
            for (int i = 0; i < this.lsvCircleList_All.Items.Count; i++)
            {
                // Sets every row back to "0" and Transparent, and sets its circle to colour 0,
                // which matches what digit '0' does.
                this.lsvCircleList_All.Items[i].SubItems[0].Text = "0";
                this.lsvCircleList_All.Items[i].SubItems[0].BackColor = Color.Transparent;

                circle c = (circle)this.lsvCircleList_All.Items[i].Tag;
                c.setColor(System.Drawing.Color.Transparent, 0);
                this.pbMain.Invalidate();
            }
            this.lsvCircleList_All.EndUpdate();
            this.lsvCircleList.Items.Clear();

            // Also resets the search window and commits, so the empty list counts as saved.
            this.searchForm.clear();
            this.commit_change();
        }

        private void WriteToFile(string path, bool DoCommit)
        {
            // The file is overwritten, not appended, and is UTF-8, which matches the reader in
            // mnuFileOpen_Click.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                StringBuilder sb = new StringBuilder();
                // The first line is "#COLORS", then each of the nine palette colours as a
                // tab-ended RRGGBB. Alpha is not written; loading puts it back.
                sb.Append("#COLORS\t");
                foreach (System.Drawing.Color c in this.circle_colors)
                {
                    int r = c.R;
                    int g = c.G;
                    int b = c.B;
                    sb.Append(r.ToString("X2"));
                    sb.Append(g.ToString("X2"));
                    sb.Append(b.ToString("X2"));
                    sb.Append("\t");
                }
                sw.WriteLine(sb.ToString());
                foreach (ListViewItem li in this.lsvCircleList.Items)
                {
                    // One line per marked circle: colour number, space and name from the first
                    // three columns. The reader uses only the first two fields.
                    string line = string.Format("{0}\t{1}\t{2}", li.SubItems[0].Text, li.SubItems[1].Text, li.SubItems[2].Text);
                    sw.WriteLine(line);
                }
            }
            // Autosave and ForceWriteOnCritical pass false, so the list still counts as unsaved
            // after those writes.
            if (DoCommit)
                commit_change();
        }

        private void list_changed()
        {
            // Adds " *" to the caption and turns on the autosave timer. Overwrite is enabled only
            // once there is a file to overwrite.
            this.isChanged = true;
            string fp = (this.activeFilePath == string.Empty) ? "(新規リスト)" : this.activeFilePath;
            this.Text = string.Format("{0} [{1}] *", this.init_caption, fp);
            if (this.activeFilePath != "")
            {
                this.mnuFileOverwrite.Enabled = true;
            }
            this.tmrAutoSave.Enabled = true;
        }
        private void commit_change()
        {
            // The counter is reset here too, so the next autosave waits a full interval after the
            // next change.
            this.isChanged = false;
            string fp = (this.activeFilePath == string.Empty) ? "(新規リスト)" : this.activeFilePath;
            this.Text = string.Format("{0} [{1}]", this.init_caption, fp);
            this.mnuFileOverwrite.Enabled = false;
            this.tmrAutoSave.Enabled = false;
            this.autosave_counter = 0;
        }

        private void tmrAutoSave_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 1000 ms, so the counter counts seconds: the 30th tick after an
            // unsaved change triggers a save.
            this.autosave_counter++;
            if (this.autosave_counter >= autosave_interval_sec)
            {
                this.autosave_counter = 0;

                this.tslInfo.Text = "オートセーブ中...";
                // Lets the status label paint before the blocking file write.
                Application.DoEvents();

                // autosave.dat goes in the application's startup folder, whatever list file is
                // active.
                string path = System.Windows.Forms.Application.StartupPath + @"\" + autosave_fname;

                WriteToFile(path, false);

                this.tslInfo.Text = "";
            }
        }


        private void mnuViewDrawList_Click(object sender, EventArgs e)
        {
            this.isListDrawEnabled = mnuViewDrawList.Checked;
            this.pbMain.Invalidate();
        }

        private void mnuViewDrawLeaderLine_Click(object sender, EventArgs e)
        {
            this.isLeaderLineEnabled = mnuViewDrawLeaderLine.Checked;
            this.pbMain.Invalidate();
        }

        // Forcereload!
        private void btnForceReload_Click(object sender, EventArgs e)
        {
            // Both lists are emptied because Load refills lsvCircleList_All, and its row positions
            // must match the index mapping used for selection and loading.
            this.lsvCircleList.Items.Clear();
            this.lsvCircleList_All.Items.Clear();
            this.tscbZoom.SelectedIndex = 2;
            this.Text = this.init_caption;
            this.map_bmp.Dispose();
            this.ui_bmp.Dispose();
            this.bg_img.Dispose();
            this.pen_selected.Dispose();
            this.pen_maplist_outer.Dispose();
            // Clears both lists, the caption and the map's bitmaps, pens and image, and calls
            // OnLoad again to rebuild them.
            this.OnLoad(null);
        }

        private void applyCircleColors(Color[] colors)
        {
            // Exactly nine colours are required, one per palette slot. Row colour numbers 1..9 map
            // to slots 0..8.
            if (colors == null || colors.Length != 9)
            {
                throw new ArgumentException("色情報がおかしいです");
            }
            for (int i = 0; i < this.circle_colors.Length; i++)
            {
                // Only R, G and B are taken from the input. Every slot is given alpha 85, whatever
                // alpha the input had.
                this.circle_colors[i] = Color.FromArgb(alpha, colors[i].R, colors[i].G, colors[i].B);
            }

            this.mnu_color1.ForeColor = this.circle_colors[0];
            this.mnu_color2.ForeColor = this.circle_colors[1];
            this.mnu_color3.ForeColor = this.circle_colors[2];
            this.mnu_color4.ForeColor = this.circle_colors[3];
            this.mnu_color5.ForeColor = this.circle_colors[4];
            this.mnu_color6.ForeColor = this.circle_colors[5];
            this.mnu_color7.ForeColor = this.circle_colors[6];
            this.mnu_color8.ForeColor = this.circle_colors[7];
            this.mnu_color9.ForeColor = this.circle_colors[8];

            if (this.lsvCircleList_All.Items.Count != 0)
            {
                this.lsvCircleList_All.BeginUpdate();
                for (int i = 0; i < this.lsvCircleList_All.Items.Count; i++)
                {
                    ListViewItem itm = this.lsvCircleList_All.Items[i];
                    int color = Convert.ToInt32(itm.SubItems[0].Text);
                    // Existing marks are recoloured in place. Number 0 means Transparent, and
                    // number n uses slot n-1. Circles are updated through the full list's Tags.
                    itm.SubItems[0].BackColor = (color == 0) ? Color.Transparent : this.circle_colors[color - 1];
                    ((circle)itm.Tag).setColor(itm.SubItems[0].BackColor, color);
                }
                this.lsvCircleList_All.EndUpdate();
            }

            if (this.lsvCircleList.Items.Count != 0)
            {
                this.lsvCircleList.BeginUpdate();
                for (int i = 0; i < this.lsvCircleList.Items.Count; i++)
                {
                    ListViewItem itm = this.lsvCircleList.Items[i];
                    int color = Convert.ToInt32(itm.SubItems[0].Text);
                    // The marked list is recoloured separately, and only its first-column
                    // background changes here.
                    itm.SubItems[0].BackColor = (color == 0) ? Color.Transparent : this.circle_colors[color - 1];
                }
                this.lsvCircleList.EndUpdate();
            }

            // cc is null during the first call in Form1_Load, so the handover to cc and the
            // repaint are skipped.
            if (cc != null)
            {
                this.cc.updateColors(this.circle_colors);
                this.pbMain.Invalidate();
            }
        }

        private void mnuViewEditcolors_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current palette. If it returns OK, its Colors array is
            // applied.
            if (this.colorEdit.ShowDialog_Color(this.circle_colors) == DialogResult.OK)
            {
                this.applyCircleColors(this.colorEdit.Colors);
            }
        }

        private void btnDoCopyURL_Click(object sender, EventArgs e)
        {
            // Nothing is put on the clipboard when the selected circle has no URI.
            if (this.txtURI.Text != string.Empty)
            {
                Clipboard.SetText(this.txtURI.Text);
            }
        }
        #endregion      
    }
}
