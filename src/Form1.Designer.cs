using System.Drawing;

namespace reitaisai6map
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Point maplist_lefttop = new Point(1150, 75);
        private int maplist_width = 350;
        private int maplist_eachHeight = 15;
        private int maplist_offset_spc = 15;
        private int maplist_offset_name = 60;

        private const int maplist_LR_width = 230;
        private const int maplist_LR_eachHeight = 15;

        private const int maplist_LR_offset_spc = 15;
        private const int maplist_LR_offset_name = 15;


        private Point maplist_LR_lefttopL = new System.Drawing.Point(40, 48);
        private Point maplist_LR_lefttopR = new System.Drawing.Point(1300, 60);
        private const int maplist_LR_threshold = 540;
        private const int maplist_LR_bias = 300;

        private Point bias_LR = new System.Drawing.Point(maplist_LR_bias,0);
        private Point bias_NO = new System.Drawing.Point(0,0);
        private Point bias = new System.Drawing.Point(maplist_LR_bias,0);
        
        private float[] zoomArray;
        private float zoomRatio = 1f;
        private System.Drawing.Size pb_initSize = default(System.Drawing.Size);
        private System.Windows.Forms.SaveFileDialog sfd_Save;
        private System.Windows.Forms.OpenFileDialog ofd_Open;
        private System.Windows.Forms.SaveFileDialog sfd_mapout;

        private Point rightdrag_begin = default(Point);

        private string init_caption = "";
        private string activeFilePath = "";

        private frmBrowser browserForm = new frmBrowser();
        private findForm searchForm = new findForm();
        private color_setup colorEdit = new color_setup();

        private const int autosave_interval_sec = 30;
        private const string autosave_fname= "autosave.dat";

        private const int alpha = 85;


        private bool isRightDrag = false;
        private bool isLRLayout = true;
        private bool isListDrawEnabled = true;
        private bool isLeaderLineEnabled = true;
        private bool isSelectedList = false;
        private bool isChanged = false;
        private int autosave_counter = 0;
        private circle selectedCircle = circle.NULLCircle;
        private circleContainer cc = null;
        private System.Drawing.Bitmap map_bmp;
        private System.Drawing.Bitmap ui_bmp;
        private System.Drawing.Pen pen_reticule = System.Drawing.Pens.BlueViolet;
        private System.Drawing.Pen pen_selected;
        private System.Drawing.Pen pen_maplist_outer;
        private System.Drawing.Pen pen_maplist_inner = System.Drawing.Pens.Black;
        private System.Drawing.Brush brush_maplist = System.Drawing.Brushes.Black;
        private System.Drawing.Font font_maplist = new Font(FontFamily.GenericSerif, 14f, GraphicsUnit.Pixel);
        private System.Drawing.Color[] circle_colors = new Color[9];
        private System.Drawing.Image bg_img;
        private string google_baseuri = @"http://www.google.co.jp/search?q=";
        public static int bg_width=1654;
        public static int bg_height=2339;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pbMain;
        private System.Windows.Forms.CheckBox ckbAutoBrowse;
        private System.Windows.Forms.Button btnDoGoogleSearch;
        private System.Windows.Forms.Button btnDoOpenURI;
        private System.Windows.Forms.TextBox txtPenName;
        private System.Windows.Forms.TextBox txtURI;
        private System.Windows.Forms.TextBox txtCirclePos;
        private System.Windows.Forms.TextBox txtCircleName;
        private System.Windows.Forms.ListView lsvCircleList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ContextMenuStrip cmsColor;
        private System.Windows.Forms.ToolStripMenuItem mnu_color0;
        private System.Windows.Forms.ToolStripMenuItem mnu_color1;
        private System.Windows.Forms.ToolStripMenuItem mnu_color2;
        private System.Windows.Forms.ToolStripMenuItem mnu_color3;
        private System.Windows.Forms.ToolStripMenuItem mnu_color4;
        private System.Windows.Forms.ToolStripMenuItem mnu_color5;
        private System.Windows.Forms.ToolStripMenuItem mnu_color6;
        private System.Windows.Forms.ToolStripMenuItem mnu_color7;
        private System.Windows.Forms.ToolStripMenuItem mnu_color8;
        private System.Windows.Forms.ToolStripMenuItem mnu_color9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ListView lsvCircleList_All;
        private System.Windows.Forms.ColumnHeader columnHeader0;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStripStatusLabel tslCircleSPC;
        private System.Windows.Forms.ToolStripStatusLabel tslCircleName;
        private System.Windows.Forms.ToolStripStatusLabel tslCirclePenName;
        private System.Windows.Forms.ToolStripStatusLabel tslInfo;
        private System.Windows.Forms.ToolStripComboBox tscbZoom;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOverwrite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveGraphics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewLRLayout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuViewShowFindWindow;
        private System.Windows.Forms.ToolStripMenuItem mnuViewShowBrowserWindow;
        private System.Windows.Forms.Timer tmrAutoSave;
        private System.Windows.Forms.ToolStripMenuItem mnuViewDrawList;
        private System.Windows.Forms.ToolStripMenuItem mnuViewDrawLeaderLine;
        private System.Windows.Forms.Button btnForceReload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuViewEditcolors;
        private System.Windows.Forms.Button btnDoCopyURL;

        

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.tscbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.tslCircleSPC = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslCircleName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslCirclePenName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnu_color8 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pbMain = new System.Windows.Forms.PictureBox();
            this.ckbAutoBrowse = new System.Windows.Forms.CheckBox();
            this.btnDoGoogleSearch = new System.Windows.Forms.Button();
            this.btnDoCopyURL = new System.Windows.Forms.Button();
            this.btnDoOpenURI = new System.Windows.Forms.Button();
            this.txtPenName = new System.Windows.Forms.TextBox();
            this.txtURI = new System.Windows.Forms.TextBox();
            this.txtCirclePos = new System.Windows.Forms.TextBox();
            this.txtCircleName = new System.Windows.Forms.TextBox();
            this.lsvCircleList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.cmsColor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_color1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_color9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_color0 = new System.Windows.Forms.ToolStripMenuItem();
            this.lsvCircleList_All = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.sfd_Save = new System.Windows.Forms.SaveFileDialog();
            this.ofd_Open = new System.Windows.Forms.OpenFileDialog();
            this.sfd_mapout = new System.Windows.Forms.SaveFileDialog();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOverwrite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileSaveGraphics = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewDrawList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewDrawLeaderLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewLRLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewEditcolors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuViewShowFindWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewShowBrowserWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
            this.btnForceReload = new System.Windows.Forms.Button();
            this.stsMain.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).BeginInit();
            this.cmsColor.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbZoom,
            this.tslCircleSPC,
            this.tslCircleName,
            this.tslCirclePenName,
            this.tslInfo});
            this.stsMain.Location = new System.Drawing.Point(0, 729);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(1028, 24);
            this.stsMain.TabIndex = 0;
            this.stsMain.Text = "statusStrip1";
            // 
            // tscbZoom
            // 
            this.tscbZoom.AutoSize = false;
            this.tscbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbZoom.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tscbZoom.Margin = new System.Windows.Forms.Padding(1, 2, 1, 0);
            this.tscbZoom.Name = "tscbZoom";
            this.tscbZoom.Size = new System.Drawing.Size(80, 22);
            this.tscbZoom.SelectedIndexChanged += new System.EventHandler(this.tscbZoom_SelectedIndexChanged);
            // 
            // tslCircleSPC
            // 
            this.tslCircleSPC.AutoSize = false;
            this.tslCircleSPC.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslCircleSPC.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslCircleSPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslCircleSPC.Name = "tslCircleSPC";
            this.tslCircleSPC.Size = new System.Drawing.Size(41, 19);
            // 
            // tslCircleName
            // 
            this.tslCircleName.AutoSize = false;
            this.tslCircleName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslCircleName.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslCircleName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslCircleName.Name = "tslCircleName";
            this.tslCircleName.Size = new System.Drawing.Size(220, 19);
            this.tslCircleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslCirclePenName
            // 
            this.tslCirclePenName.AutoSize = false;
            this.tslCirclePenName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslCirclePenName.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslCirclePenName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslCirclePenName.Name = "tslCirclePenName";
            this.tslCirclePenName.Size = new System.Drawing.Size(150, 19);
            this.tslCirclePenName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslInfo
            // 
            this.tslInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Size = new System.Drawing.Size(520, 19);
            this.tslInfo.Spring = true;
            this.tslInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mnu_color8
            // 
            this.mnu_color8.Name = "mnu_color8";
            this.mnu_color8.Size = new System.Drawing.Size(125, 22);
            this.mnu_color8.Tag = "8";
            this.mnu_color8.Text = "色8でマーク";
            this.mnu_color8.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.pbMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ckbAutoBrowse);
            this.splitContainer1.Panel2.Controls.Add(this.btnDoGoogleSearch);
            this.splitContainer1.Panel2.Controls.Add(this.btnDoCopyURL);
            this.splitContainer1.Panel2.Controls.Add(this.btnDoOpenURI);
            this.splitContainer1.Panel2.Controls.Add(this.txtPenName);
            this.splitContainer1.Panel2.Controls.Add(this.txtURI);
            this.splitContainer1.Panel2.Controls.Add(this.txtCirclePos);
            this.splitContainer1.Panel2.Controls.Add(this.txtCircleName);
            this.splitContainer1.Panel2.Controls.Add(this.lsvCircleList);
            this.splitContainer1.Panel2.Controls.Add(this.lsvCircleList_All);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 705);
            this.splitContainer1.SplitterDistance = 731;
            this.splitContainer1.TabIndex = 2;
            // 
            // pbMain
            // 
            this.pbMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pbMain.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pbMain.Location = new System.Drawing.Point(0, 0);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(1654, 2339);
            this.pbMain.TabIndex = 0;
            this.pbMain.TabStop = false;
            this.pbMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMain_MouseMove);
            this.pbMain.Click += new System.EventHandler(this.pbMain_Click);
            this.pbMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMain_MouseDown);
            this.pbMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMain_Paint);
            this.pbMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMain_MouseUp);
            // 
            // ckbAutoBrowse
            // 
            this.ckbAutoBrowse.Appearance = System.Windows.Forms.Appearance.Button;
            this.ckbAutoBrowse.AutoSize = true;
            this.ckbAutoBrowse.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAutoBrowse.Checked = true;
            this.ckbAutoBrowse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoBrowse.Location = new System.Drawing.Point(251, 327);
            this.ckbAutoBrowse.Name = "ckbAutoBrowse";
            this.ckbAutoBrowse.Size = new System.Drawing.Size(39, 22);
            this.ckbAutoBrowse.TabIndex = 1;
            this.ckbAutoBrowse.Text = "自動";
            this.ckbAutoBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbAutoBrowse.UseVisualStyleBackColor = true;
            // 
            // btnDoGoogleSearch
            // 
            this.btnDoGoogleSearch.Location = new System.Drawing.Point(268, 302);
            this.btnDoGoogleSearch.Name = "btnDoGoogleSearch";
            this.btnDoGoogleSearch.Size = new System.Drawing.Size(22, 19);
            this.btnDoGoogleSearch.TabIndex = 9;
            this.btnDoGoogleSearch.Text = "検";
            this.btnDoGoogleSearch.UseVisualStyleBackColor = true;
            this.btnDoGoogleSearch.Click += new System.EventHandler(this.btnDoGoogleSearch_Click);
            // 
            // btnDoCopyURL
            // 
            this.btnDoCopyURL.Location = new System.Drawing.Point(180, 327);
            this.btnDoCopyURL.Name = "btnDoCopyURL";
            this.btnDoCopyURL.Size = new System.Drawing.Size(37, 22);
            this.btnDoCopyURL.TabIndex = 9;
            this.btnDoCopyURL.Text = "copy";
            this.btnDoCopyURL.UseVisualStyleBackColor = true;
            this.btnDoCopyURL.Click += new System.EventHandler(this.btnDoCopyURL_Click);
            // 
            // btnDoOpenURI
            // 
            this.btnDoOpenURI.Location = new System.Drawing.Point(223, 327);
            this.btnDoOpenURI.Name = "btnDoOpenURI";
            this.btnDoOpenURI.Size = new System.Drawing.Size(22, 22);
            this.btnDoOpenURI.TabIndex = 9;
            this.btnDoOpenURI.Text = "開";
            this.btnDoOpenURI.UseVisualStyleBackColor = true;
            this.btnDoOpenURI.Click += new System.EventHandler(this.btnDoOpenURI_Click);
            // 
            // txtPenName
            // 
            this.txtPenName.Location = new System.Drawing.Point(160, 302);
            this.txtPenName.Name = "txtPenName";
            this.txtPenName.ReadOnly = true;
            this.txtPenName.Size = new System.Drawing.Size(101, 19);
            this.txtPenName.TabIndex = 8;
            // 
            // txtURI
            // 
            this.txtURI.Location = new System.Drawing.Point(3, 327);
            this.txtURI.Name = "txtURI";
            this.txtURI.ReadOnly = true;
            this.txtURI.Size = new System.Drawing.Size(171, 19);
            this.txtURI.TabIndex = 8;
            // 
            // txtCirclePos
            // 
            this.txtCirclePos.Location = new System.Drawing.Point(3, 302);
            this.txtCirclePos.Name = "txtCirclePos";
            this.txtCirclePos.ReadOnly = true;
            this.txtCirclePos.Size = new System.Drawing.Size(36, 19);
            this.txtCirclePos.TabIndex = 8;
            // 
            // txtCircleName
            // 
            this.txtCircleName.Location = new System.Drawing.Point(45, 302);
            this.txtCircleName.Name = "txtCircleName";
            this.txtCircleName.ReadOnly = true;
            this.txtCircleName.Size = new System.Drawing.Size(109, 19);
            this.txtCircleName.TabIndex = 8;
            // 
            // lsvCircleList
            // 
            this.lsvCircleList.AllowColumnReorder = true;
            this.lsvCircleList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvCircleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lsvCircleList.ContextMenuStrip = this.cmsColor;
            this.lsvCircleList.FullRowSelect = true;
            this.lsvCircleList.GridLines = true;
            this.lsvCircleList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvCircleList.HideSelection = false;
            this.lsvCircleList.Location = new System.Drawing.Point(3, 355);
            this.lsvCircleList.MultiSelect = false;
            this.lsvCircleList.Name = "lsvCircleList";
            this.lsvCircleList.Size = new System.Drawing.Size(288, 347);
            this.lsvCircleList.TabIndex = 6;
            this.lsvCircleList.UseCompatibleStateImageBehavior = false;
            this.lsvCircleList.View = System.Windows.Forms.View.Details;
            this.lsvCircleList.SelectedIndexChanged += new System.EventHandler(this.lsvCircleList_SelectedIndexChanged);
            this.lsvCircleList.Enter += new System.EventHandler(this.lsvCircleList_Enter);
            this.lsvCircleList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lsvCircleList_KeyPress);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "色";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 26;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "配置番号";
            this.columnHeader6.Width = 61;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "サークル名";
            this.columnHeader7.Width = 108;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "ペンネーム";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "URI";
            this.columnHeader9.Width = 91;
            // 
            // cmsColor
            // 
            this.cmsColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_color1,
            this.mnu_color2,
            this.mnu_color3,
            this.mnu_color4,
            this.mnu_color5,
            this.mnu_color6,
            this.mnu_color7,
            this.mnu_color8,
            this.mnu_color9,
            this.toolStripSeparator1,
            this.mnu_color0});
            this.cmsColor.Name = "cmsColor";
            this.cmsColor.Size = new System.Drawing.Size(126, 230);
            // 
            // mnu_color1
            // 
            this.mnu_color1.Name = "mnu_color1";
            this.mnu_color1.Size = new System.Drawing.Size(125, 22);
            this.mnu_color1.Tag = "1";
            this.mnu_color1.Text = "色1でマーク";
            this.mnu_color1.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color2
            // 
            this.mnu_color2.Name = "mnu_color2";
            this.mnu_color2.Size = new System.Drawing.Size(125, 22);
            this.mnu_color2.Tag = "2";
            this.mnu_color2.Text = "色2でマーク";
            this.mnu_color2.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color3
            // 
            this.mnu_color3.Name = "mnu_color3";
            this.mnu_color3.Size = new System.Drawing.Size(125, 22);
            this.mnu_color3.Tag = "3";
            this.mnu_color3.Text = "色3でマーク";
            this.mnu_color3.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color4
            // 
            this.mnu_color4.Name = "mnu_color4";
            this.mnu_color4.Size = new System.Drawing.Size(125, 22);
            this.mnu_color4.Tag = "4";
            this.mnu_color4.Text = "色4でマーク";
            this.mnu_color4.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color5
            // 
            this.mnu_color5.Name = "mnu_color5";
            this.mnu_color5.Size = new System.Drawing.Size(125, 22);
            this.mnu_color5.Tag = "5";
            this.mnu_color5.Text = "色5でマーク";
            this.mnu_color5.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color6
            // 
            this.mnu_color6.Name = "mnu_color6";
            this.mnu_color6.Size = new System.Drawing.Size(125, 22);
            this.mnu_color6.Tag = "6";
            this.mnu_color6.Text = "色6でマーク";
            this.mnu_color6.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color7
            // 
            this.mnu_color7.Name = "mnu_color7";
            this.mnu_color7.Size = new System.Drawing.Size(125, 22);
            this.mnu_color7.Tag = "7";
            this.mnu_color7.Text = "色7でマーク";
            this.mnu_color7.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // mnu_color9
            // 
            this.mnu_color9.Name = "mnu_color9";
            this.mnu_color9.Size = new System.Drawing.Size(125, 22);
            this.mnu_color9.Tag = "9";
            this.mnu_color9.Text = "色9でマーク";
            this.mnu_color9.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(122, 6);
            // 
            // mnu_color0
            // 
            this.mnu_color0.Name = "mnu_color0";
            this.mnu_color0.Size = new System.Drawing.Size(125, 22);
            this.mnu_color0.Tag = "0";
            this.mnu_color0.Text = "マーク解除";
            this.mnu_color0.Click += new System.EventHandler(this.menu_Color_Click);
            // 
            // lsvCircleList_All
            // 
            this.lsvCircleList_All.AllowColumnReorder = true;
            this.lsvCircleList_All.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lsvCircleList_All.ContextMenuStrip = this.cmsColor;
            this.lsvCircleList_All.FullRowSelect = true;
            this.lsvCircleList_All.GridLines = true;
            this.lsvCircleList_All.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvCircleList_All.HideSelection = false;
            this.lsvCircleList_All.Location = new System.Drawing.Point(3, 3);
            this.lsvCircleList_All.MultiSelect = false;
            this.lsvCircleList_All.Name = "lsvCircleList_All";
            this.lsvCircleList_All.Size = new System.Drawing.Size(288, 293);
            this.lsvCircleList_All.TabIndex = 5;
            this.lsvCircleList_All.UseCompatibleStateImageBehavior = false;
            this.lsvCircleList_All.View = System.Windows.Forms.View.Details;
            this.lsvCircleList_All.SelectedIndexChanged += new System.EventHandler(this.lsvCircleList_All_SelectedIndexChanged);
            this.lsvCircleList_All.Enter += new System.EventHandler(this.lsvCircleList_All_Enter);
            this.lsvCircleList_All.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lsvCircleList_All_KeyPress);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "色";
            this.columnHeader0.Width = 26;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "配置番号";
            this.columnHeader1.Width = 61;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "サークル名";
            this.columnHeader2.Width = 108;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ペンネーム";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "URI";
            this.columnHeader4.Width = 91;
            // 
            // sfd_Save
            // 
            this.sfd_Save.DefaultExt = "dat";
            this.sfd_Save.Filter = "リストファイル|*.dat|すべてのファイル|*.*";
            this.sfd_Save.SupportMultiDottedExtensions = true;
            this.sfd_Save.Title = "リストを保存...";
            // 
            // ofd_Open
            // 
            this.ofd_Open.DefaultExt = "dat";
            this.ofd_Open.FileName = "list.dat";
            this.ofd_Open.Filter = "リストファイル|*.dat|すべてのファイル|*.*";
            this.ofd_Open.SupportMultiDottedExtensions = true;
            this.ofd_Open.Title = "リストを開く...";
            // 
            // sfd_mapout
            // 
            this.sfd_mapout.DefaultExt = "png";
            this.sfd_mapout.FileName = "out.png";
            this.sfd_mapout.Filter = "Portable Network Graphics 画像ファイル(*.png)|*.png";
            this.sfd_mapout.Title = "配置図を保存...";
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1028, 24);
            this.mnuMain.TabIndex = 3;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuFileSaveAs,
            this.mnuFileOverwrite,
            this.toolStripSeparator2,
            this.mnuFileSaveGraphics,
            this.toolStripSeparator3,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(66, 20);
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.ShortcutKeyDisplayString = "";
            this.mnuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFileNew.Size = new System.Drawing.Size(264, 22);
            this.mnuFileNew.Text = "リスト新規作成";
            this.mnuFileNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpen.Size = new System.Drawing.Size(264, 22);
            this.mnuFileOpen.Text = "リスト読み込み...";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.mnuFileSaveAs.Size = new System.Drawing.Size(264, 22);
            this.mnuFileSaveAs.Text = "リストに名前を付けて保存...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // mnuFileOverwrite
            // 
            this.mnuFileOverwrite.Name = "mnuFileOverwrite";
            this.mnuFileOverwrite.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileOverwrite.Size = new System.Drawing.Size(264, 22);
            this.mnuFileOverwrite.Text = "リストを上書き保存";
            this.mnuFileOverwrite.Click += new System.EventHandler(this.mnuFileOverwrite_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(261, 6);
            // 
            // mnuFileSaveGraphics
            // 
            this.mnuFileSaveGraphics.Name = "mnuFileSaveGraphics";
            this.mnuFileSaveGraphics.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuFileSaveGraphics.Size = new System.Drawing.Size(264, 22);
            this.mnuFileSaveGraphics.Text = "配置図画像を保存...";
            this.mnuFileSaveGraphics.Click += new System.EventHandler(this.mnuFileSaveGraphics_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(261, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuFileExit.Size = new System.Drawing.Size(264, 22);
            this.mnuFileExit.Text = "終了";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewDrawList,
            this.mnuViewDrawLeaderLine,
            this.mnuViewLRLayout,
            this.toolStripSeparator5,
            this.mnuViewEditcolors,
            this.toolStripSeparator4,
            this.mnuViewShowFindWindow,
            this.mnuViewShowBrowserWindow});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(57, 20);
            this.mnuView.Text = "表示(&V)";
            // 
            // mnuViewDrawList
            // 
            this.mnuViewDrawList.Checked = true;
            this.mnuViewDrawList.CheckOnClick = true;
            this.mnuViewDrawList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewDrawList.Name = "mnuViewDrawList";
            this.mnuViewDrawList.Size = new System.Drawing.Size(255, 22);
            this.mnuViewDrawList.Text = "リストを描画";
            this.mnuViewDrawList.Click += new System.EventHandler(this.mnuViewDrawList_Click);
            // 
            // mnuViewDrawLeaderLine
            // 
            this.mnuViewDrawLeaderLine.Checked = true;
            this.mnuViewDrawLeaderLine.CheckOnClick = true;
            this.mnuViewDrawLeaderLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewDrawLeaderLine.Name = "mnuViewDrawLeaderLine";
            this.mnuViewDrawLeaderLine.Size = new System.Drawing.Size(255, 22);
            this.mnuViewDrawLeaderLine.Text = "リストの引き出し線を描画";
            this.mnuViewDrawLeaderLine.Click += new System.EventHandler(this.mnuViewDrawLeaderLine_Click);
            // 
            // mnuViewLRLayout
            // 
            this.mnuViewLRLayout.Checked = true;
            this.mnuViewLRLayout.CheckOnClick = true;
            this.mnuViewLRLayout.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuViewLRLayout.Name = "mnuViewLRLayout";
            this.mnuViewLRLayout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.mnuViewLRLayout.Size = new System.Drawing.Size(255, 22);
            this.mnuViewLRLayout.Text = "リストを左右に分けて描画";
            this.mnuViewLRLayout.Click += new System.EventHandler(this.mnuViewLRLayout_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(252, 6);
            // 
            // mnuViewEditcolors
            // 
            this.mnuViewEditcolors.Name = "mnuViewEditcolors";
            this.mnuViewEditcolors.Size = new System.Drawing.Size(255, 22);
            this.mnuViewEditcolors.Text = "色を編集...";
            this.mnuViewEditcolors.Click += new System.EventHandler(this.mnuViewEditcolors_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(252, 6);
            // 
            // mnuViewShowFindWindow
            // 
            this.mnuViewShowFindWindow.Name = "mnuViewShowFindWindow";
            this.mnuViewShowFindWindow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuViewShowFindWindow.Size = new System.Drawing.Size(255, 22);
            this.mnuViewShowFindWindow.Text = "検索ウインドウを前面に表示";
            this.mnuViewShowFindWindow.Click += new System.EventHandler(this.mnuViewShowFindWindow_Click);
            // 
            // mnuViewShowBrowserWindow
            // 
            this.mnuViewShowBrowserWindow.Name = "mnuViewShowBrowserWindow";
            this.mnuViewShowBrowserWindow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.mnuViewShowBrowserWindow.Size = new System.Drawing.Size(255, 22);
            this.mnuViewShowBrowserWindow.Text = "ブラウザウインドウを前面に表示";
            this.mnuViewShowBrowserWindow.Click += new System.EventHandler(this.mnuViewShowBrowserWindow_Click);
            // 
            // tmrAutoSave
            // 
            this.tmrAutoSave.Interval = 1000;
            this.tmrAutoSave.Tick += new System.EventHandler(this.tmrAutoSave_Tick);
            // 
            // btnForceReload
            // 
            this.btnForceReload.Location = new System.Drawing.Point(908, 1);
            this.btnForceReload.Name = "btnForceReload";
            this.btnForceReload.Size = new System.Drawing.Size(117, 23);
            this.btnForceReload.TabIndex = 4;
            this.btnForceReload.Text = "Force Reload";
            this.btnForceReload.UseVisualStyleBackColor = true;
            this.btnForceReload.Visible = false;
            this.btnForceReload.Click += new System.EventHandler(this.btnForceReload_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 753);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnForceReload);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "Form1";
            this.Text = "例大祭6 マッピング支援ツール wakimap6 v0.01";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).EndInit();
            this.cmsColor.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
