namespace DORVIREL {
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem ListViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
			"Size:",
			"All sizes"
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
			"Created at:",
			"All days"
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
			"Modified at:",
			"All days"
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
			"Accessed at:",
			"All days"
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Normal:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Compressed:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Encrypted:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Hidden:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Offline:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute ReadOnly:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Sparse:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute System:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Temporary:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute NonIndexed:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute Reparse:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
			"Attribute FolderShortcut:",
			""
		}, -1, System.Drawing.Color.Empty, System.Drawing.Color.PowderBlue, null);
        System.Windows.Forms.ListViewItem ListViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
			"Ignore Newer Files:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
			"Show File Name Only:",
			""
		}, -1);
        System.Windows.Forms.ListViewItem ListViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
			"Size Display:",
			""
		}, -1);
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        this.Panel1 = new System.Windows.Forms.Panel();
        this.pnlStatus = new System.Windows.Forms.Panel();
        this.lblTotFolders1 = new System.Windows.Forms.Label();
        this.lblTotFiles1 = new System.Windows.Forms.Label();
        this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
        this.lblProgress = new System.Windows.Forms.Label();
        this.cTab = new System.Windows.Forms.CustomTabControl();
        this.tlocations = new System.Windows.Forms.TabPage();
        this.tbl_Locations = new System.Windows.Forms.TableLayoutPanel();
        this.lnk_BuyNow = new System.Windows.Forms.LinkLabel();
        this.chkSubFolders = new System.Windows.Forms.CheckBox();
        this.ts_locations = new System.Windows.Forms.ToolStrip();
        this.btn_lAddPath = new System.Windows.Forms.ToolStripButton();
        this.btn_lRemove = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.btn_ClearAll = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.btn_lPaste = new System.Windows.Forms.ToolStripButton();
        this.txt_lpaths = new System.Windows.Forms.TextBox();
        this.btn_Pic = new System.Windows.Forms.PictureBox();
        this.tfilters = new System.Windows.Forms.TabPage();
        this.tbl_filters = new System.Windows.Forms.TableLayoutPanel();
        this.bg_fitler2 = new System.Windows.Forms.GroupBox();
        this.lbl_filedt = new System.Windows.Forms.Label();
        this.lbl_date = new System.Windows.Forms.Label();
        this.lbl_filemask = new System.Windows.Forms.Label();
        this.txt_size2 = new System.Windows.Forms.MaskedTextBox();
        this.cmb_date2 = new System.Windows.Forms.DateTimePicker();
        this.cmb_date1 = new System.Windows.Forms.DateTimePicker();
        this.cmb_fmask = new System.Windows.Forms.ComboBox();
        this.txt_size1 = new System.Windows.Forms.MaskedTextBox();
        this.cmb_fs = new System.Windows.Forms.ComboBox();
        this.lbl_filesize = new System.Windows.Forms.Label();
        this.DateTypeCombo = new System.Windows.Forms.ComboBox();
        this.gb_filters1 = new System.Windows.Forms.GroupBox();
        this.tExclusions = new System.Windows.Forms.TabPage();
        this.tbl_protect = new System.Windows.Forms.TableLayoutPanel();
        this.btn_AddPDir = new System.Windows.Forms.Button();
        this.cmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.bAddFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.bAddFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.bAddExt = new System.Windows.Forms.ToolStripMenuItem();
        this.lbl_ProtectMsg = new System.Windows.Forms.Label();
        this.btn_RemovePDir = new System.Windows.Forms.Button();
        this.lst_Exclude = new System.Windows.Forms.ListView();
        this.colPath = new System.Windows.Forms.ColumnHeader();
        this.colType = new System.Windows.Forms.ColumnHeader();
        this.tReportOptions = new System.Windows.Forms.TabPage();
        this.txtUpDown = new System.Windows.Forms.NumericUpDown();
        this.txtUpDown1 = new System.Windows.Forms.NumericUpDown();
        this.btnDown = new System.Windows.Forms.Button();
        this.btnUp = new System.Windows.Forms.Button();
        this.Label4 = new System.Windows.Forms.Label();
        this.Label3 = new System.Windows.Forms.Label();
        this.Label2 = new System.Windows.Forms.Label();
        this.Label1 = new System.Windows.Forms.Label();
        this.cmbSizeIn = new System.Windows.Forms.ComboBox();
        this.cmbSortOrder = new System.Windows.Forms.ComboBox();
        this.cmbSortBy = new System.Windows.Forms.ComboBox();
        this.cmbReport = new System.Windows.Forms.ComboBox();
        this.lstFields = new System.Windows.Forms.ListView();
        this.ColumnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.ColumnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.lstTreeFields = new System.Windows.Forms.ListView();
        this.ColumnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.ColumnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.lblPrintFields = new System.Windows.Forms.Label();
        this.tSettings = new System.Windows.Forms.TabPage();
        this.GroupBox3 = new System.Windows.Forms.GroupBox();
        this.chkSeperator = new System.Windows.Forms.CheckBox();
        this.chkFolderTitle = new System.Windows.Forms.CheckBox();
        this.chkFolderSum = new System.Windows.Forms.CheckBox();
        this.chkFullSum = new System.Windows.Forms.CheckBox();
        this.GroupBox2 = new System.Windows.Forms.GroupBox();
        this.Label6 = new System.Windows.Forms.Label();
        this.Label5 = new System.Windows.Forms.Label();
        this.cbmCase = new System.Windows.Forms.ComboBox();
        this.cmbDateFormat = new System.Windows.Forms.ComboBox();
        this.cActions = new System.Windows.Forms.TabPage();
        this.lnkNew = new System.Windows.Forms.LinkLabel();
        this.lnkSave = new System.Windows.Forms.LinkLabel();
        this.lnkPrint = new System.Windows.Forms.LinkLabel();
        this.lnkBuy = new System.Windows.Forms.LinkLabel();
        this.GroupBox1 = new System.Windows.Forms.GroupBox();
        this.rBox = new Print_Preview_MSDN.RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
        this.WebBrowser1 = new System.Windows.Forms.WebBrowser();
        this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.PictureBox1 = new System.Windows.Forms.PictureBox();
        this.PictureBox2 = new System.Windows.Forms.PictureBox();
        this.BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
        this.Timer1 = new System.Windows.Forms.Timer(this.components);
        this.BackgroundWorker2 = new System.ComponentModel.BackgroundWorker();
        this.PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
        this.lblOptions = new System.Windows.Forms.LinkLabel();
        this.lnkRegister = new System.Windows.Forms.LinkLabel();
        this.PageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
        this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
        this.prmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mPrint1 = new System.Windows.Forms.ToolStripMenuItem();
        this.mPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
        this.mPageSetup = new System.Windows.Forms.ToolStripMenuItem();
        this.savemenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mSaveRTF = new System.Windows.Forms.ToolStripMenuItem();
        this.mSaveCSV = new System.Windows.Forms.ToolStripMenuItem();
        this.lblVersion = new System.Windows.Forms.Label();
        this.PictureBox3 = new System.Windows.Forms.PictureBox();
        this.lnk_CheckUpdates = new System.Windows.Forms.LinkLabel();
        this.img_logo = new System.Windows.Forms.PictureBox();
        this.Panel1.SuspendLayout();
        this.pnlStatus.SuspendLayout();
        this.cTab.SuspendLayout();
        this.tlocations.SuspendLayout();
        this.tbl_Locations.SuspendLayout();
        this.ts_locations.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Pic)).BeginInit();
        this.tfilters.SuspendLayout();
        this.tbl_filters.SuspendLayout();
        this.tExclusions.SuspendLayout();
        this.tbl_protect.SuspendLayout();
        this.cmenu.SuspendLayout();
        this.tReportOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUpDown1)).BeginInit();
        this.tSettings.SuspendLayout();
        this.GroupBox3.SuspendLayout();
        this.GroupBox2.SuspendLayout();
        this.cActions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
        this.prmenu.SuspendLayout();
        this.savemenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.img_logo)).BeginInit();
        this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.White;
        this.Panel1.Controls.Add(this.pnlStatus);
        this.Panel1.Controls.Add(this.cTab);
        this.Panel1.Controls.Add(this.GroupBox1);
        this.Panel1.Controls.Add(this.rBox);
        this.Panel1.Controls.Add(this.WebBrowser1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(5, 35);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(740, 520);
            this.Panel1.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.White;
        this.pnlStatus.Controls.Add(this.lblTotFolders1);
        this.pnlStatus.Controls.Add(this.lblTotFiles1);
        this.pnlStatus.Controls.Add(this.ProgressBar1);
        this.pnlStatus.Controls.Add(this.lblProgress);
            this.pnlStatus.Location = new System.Drawing.Point(8, 170);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(729, EM_LINEFROMCHAR);
            this.pnlStatus.TabIndex = 8;
            // 
            // lblTotFolders1
            // 
            this.lblTotFolders1.AutoSize = true;
            this.lblTotFolders1.BackColor = System.Drawing.Color.Transparent;
            this.lblTotFolders1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTotFolders1.Location = new System.Drawing.Point(120, 88);
            this.lblTotFolders1.Name = "lblTotFolders1";
            this.lblTotFolders1.Size = new System.Drawing.Size(79, 13);
            this.lblTotFolders1.TabIndex = 7;
            this.lblTotFolders1.Text = "Total Folders : 0";
            // 
            // lblTotFiles1
            // 
            this.lblTotFiles1.AutoSize = true;
            this.lblTotFiles1.BackColor = System.Drawing.Color.Transparent;
            this.lblTotFiles1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTotFiles1.Location = new System.Drawing.Point(3, 88);
            this.lblTotFiles1.Name = "lblTotFiles1";
            this.lblTotFiles1.Size = new System.Drawing.Size(65, 13);
            this.lblTotFiles1.TabIndex = 6;
            this.lblTotFiles1.Text = "Total Files : 0";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(4, 58);
            this.ProgressBar1.MarqueeAnimationSpeed = 30;
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(525, 19);
            this.ProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProgressBar1.TabIndex = 5;
            // 
            // lblProgress
            // 
            this.lblProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProgress.Location = new System.Drawing.Point(3, 33);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(633, 22);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "Processing...";
            // 
            // cTab
            // 
            this.cTab.Controls.Add(this.tlocations);
            this.cTab.Controls.Add(this.tfilters);
            this.cTab.Controls.Add(this.tExclusions);
            this.cTab.Controls.Add(this.tReportOptions);
            this.cTab.Controls.Add(this.tSettings);
            this.cTab.Controls.Add(this.cActions);
        this.cTab.DisplayStyle = System.Windows.Forms.TabStyle.Rounded;
        this.cTab.DisplayStyleProvider.BorderColor = System.Drawing.Color.DarkGray;
        this.cTab.DisplayStyleProvider.BorderColorHot = System.Drawing.Color.DarkGray;
        this.cTab.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
        this.cTab.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkKhaki;
        this.cTab.DisplayStyleProvider.FocusTrack = false;
        this.cTab.DisplayStyleProvider.HotTrack = true;
        this.cTab.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cTab.DisplayStyleProvider.Opacity = 1F;
        this.cTab.DisplayStyleProvider.Overlap = 0;
        this.cTab.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
        this.cTab.DisplayStyleProvider.Radius = 5;
        this.cTab.DisplayStyleProvider.ShowTabCloser = false;
        this.cTab.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
        this.cTab.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
        this.cTab.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;

            this.cTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTab.HotTrack = true;
            this.cTab.ItemSize = new System.Drawing.Size(20, 20);
            this.cTab.Location = new System.Drawing.Point(8, 3);
            this.cTab.Name = "cTab";
            this.cTab.SelectedIndex = 0;
            this.cTab.Size = new System.Drawing.Size(729, 152);
            this.cTab.TabIndex = 7;
            this.cTab.Tag = "Default";
            // 
            // tlocations
            // 
            this.tlocations.BackColor = System.Drawing.Color.White;
            this.tlocations.Controls.Add(this.tbl_Locations);
            this.tlocations.Location = new System.Drawing.Point(4, 25);
            this.tlocations.Name = "tlocations";
            this.tlocations.Padding = new System.Windows.Forms.Padding(3);
            this.tlocations.Size = new System.Drawing.Size(721, 123);
            this.tlocations.TabIndex = 0;
            this.tlocations.Text = "Locations";
            // 
            // tbl_Locations
            // 
            this.tbl_Locations.ColumnCount = 3;
            this.tbl_Locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_Locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tbl_Locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tbl_Locations.Controls.Add(this.lnk_BuyNow, 2, 1);
            this.tbl_Locations.Controls.Add(this.chkSubFolders, 1, 1);
            this.tbl_Locations.Controls.Add(this.ts_locations, 0, 1);
            this.tbl_Locations.Controls.Add(this.txt_lpaths, 0, 0);
            this.tbl_Locations.Controls.Add(this.btn_Pic, 2, 0);
            this.tbl_Locations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_Locations.Location = new System.Drawing.Point(3, 3);
            this.tbl_Locations.Name = "tbl_Locations";
            this.tbl_Locations.RowCount = 2;
            this.tbl_Locations.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_Locations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbl_Locations.Size = new System.Drawing.Size(715, 117);
            this.tbl_Locations.TabIndex = 16;
            // 
            // lnk_BuyNow
            // 
            this.lnk_BuyNow.AutoSize = true;
            this.lnk_BuyNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnk_BuyNow.ForeColor = System.Drawing.Color.Black;
            this.lnk_BuyNow.LinkArea = new System.Windows.Forms.LinkArea(15, 11);
            this.lnk_BuyNow.Location = new System.Drawing.Point(556, 85);
            this.lnk_BuyNow.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lnk_BuyNow.Name = "lnk_BuyNow";
            this.lnk_BuyNow.Size = new System.Drawing.Size(114, 31);
            this.lnk_BuyNow.TabIndex = 18;
            this.lnk_BuyNow.TabStop = true;
            this.lnk_BuyNow.Text = "Upgrade to premium version now !";
            this.lnk_BuyNow.UseCompatibleTextRendering = true;
            // 
            // chkSubFolders
            // 
            this.chkSubFolders.AutoSize = true;
            this.chkSubFolders.Checked = true;
            this.chkSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkSubFolders.Location = new System.Drawing.Point(411, 88);
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.chkSubFolders.Size = new System.Drawing.Size(127, 22);
            this.chkSubFolders.TabIndex = 16;
            this.chkSubFolders.Text = "Include Sub Folders";
            this.chkSubFolders.UseVisualStyleBackColor = true;
            // 
            // ts_locations
            // 
            this.ts_locations.BackColor = System.Drawing.Color.White;
            this.ts_locations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts_locations.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.ts_locations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_lAddPath,
            this.btn_lRemove,
            this.ToolStripSeparator1,
            this.btn_ClearAll,
            this.ToolStripSeparator8,
            this.btn_lPaste});
            this.ts_locations.Location = new System.Drawing.Point(3, 85);
            this.ts_locations.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.ts_locations.MinimumSize = new System.Drawing.Size(0, 32);
            this.ts_locations.Name = "ts_locations";
            this.ts_locations.Padding = new System.Windows.Forms.Padding(0);
            this.ts_locations.Size = new System.Drawing.Size(405, 32);
            this.ts_locations.TabIndex = 14;
            // 
            // btn_lAddPath
            // 
            this.btn_lAddPath.Image = global::DORVIREL.My.Resources.Resources.FolderAdd;
            this.btn_lAddPath.Name = "btn_lAddPath";
            this.btn_lAddPath.Size = new System.Drawing.Size(71, 29);
            this.btn_lAddPath.Text = "Add Path";
            // 
            // btn_lRemove
            // 
            this.btn_lRemove.Image = global::DORVIREL.My.Resources.Resources.DirRemove;
            this.btn_lRemove.Name = "btn_lRemove";
            this.btn_lRemove.Size = new System.Drawing.Size(66, 29);
            this.btn_lRemove.Text = "Remove";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // btn_ClearAll
            // 
            this.btn_ClearAll.Image = global::DORVIREL.My.Resources.Resources.Delete;
            this.btn_ClearAll.Name = "btn_ClearAll";
            this.btn_ClearAll.Size = new System.Drawing.Size(66, 29);
            this.btn_ClearAll.Text = "Clear All";
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            this.ToolStripSeparator8.Size = new System.Drawing.Size(6, 32);
            // 
            // btn_lPaste
            // 
            this.btn_lPaste.Image = global::DORVIREL.My.Resources.Resources.paste;
            this.btn_lPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_lPaste.Name = "btn_lPaste";
            this.btn_lPaste.Size = new System.Drawing.Size(85, 29);
            this.btn_lPaste.Text = "Paste Path";
            // 
            // txt_lpaths
            // 
            this.txt_lpaths.BackColor = System.Drawing.Color.White;
            this.tbl_Locations.SetColumnSpan(this.txt_lpaths, 2);
            this.txt_lpaths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_lpaths.Location = new System.Drawing.Point(3, 3);
            this.txt_lpaths.Multiline = true;
            this.txt_lpaths.Name = "txt_lpaths";
            this.txt_lpaths.ReadOnly = true;
            this.txt_lpaths.Size = new System.Drawing.Size(535, 79);
            this.txt_lpaths.TabIndex = 15;
            this.txt_lpaths.Text = "<Add path names to scan here>";
            // 
            // btn_Pic
            // 
            this.btn_Pic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Pic.Image = global::DORVIREL.My.Resources.Resources.ButtonBitmapOne;
            this.btn_Pic.Location = new System.Drawing.Point(544, 3);
            this.btn_Pic.Name = "btn_Pic";
            this.btn_Pic.Padding = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this.btn_Pic.Size = new System.Drawing.Size(162, 39);
            this.btn_Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Pic.TabIndex = 17;
            this.btn_Pic.TabStop = false;
           
            // 
            // tfilters
            // 
            this.tfilters.BackColor = System.Drawing.Color.White;
            this.tfilters.Controls.Add(this.tbl_filters);
            this.tfilters.Location = new System.Drawing.Point(4, 25);
            this.tfilters.Name = "tfilters";
            this.tfilters.Padding = new System.Windows.Forms.Padding(3);
            this.tfilters.Size = new System.Drawing.Size(721, 123);
            this.tfilters.TabIndex = 2;
            this.tfilters.Text = "File Filters";
            // 
            // tbl_filters
            // 
            this.tbl_filters.BackColor = System.Drawing.Color.Transparent;
            this.tbl_filters.ColumnCount = 5;
            this.tbl_filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbl_filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tbl_filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tbl_filters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbl_filters.Controls.Add(this.bg_fitler2, 2, 2);
            this.tbl_filters.Controls.Add(this.lbl_filedt, 0, 1);
            this.tbl_filters.Controls.Add(this.lbl_date, 0, 2);
            this.tbl_filters.Controls.Add(this.lbl_filemask, 0, 0);
            this.tbl_filters.Controls.Add(this.txt_size2, 3, 3);
            this.tbl_filters.Controls.Add(this.cmb_date2, 3, 2);
            this.tbl_filters.Controls.Add(this.cmb_date1, 1, 2);
            this.tbl_filters.Controls.Add(this.cmb_fmask, 1, 0);
            this.tbl_filters.Controls.Add(this.txt_size1, 1, 3);
            this.tbl_filters.Controls.Add(this.cmb_fs, 4, 3);
            this.tbl_filters.Controls.Add(this.lbl_filesize, 0, 3);
            this.tbl_filters.Controls.Add(this.DateTypeCombo, 1, 1);
            this.tbl_filters.Controls.Add(this.gb_filters1, 2, 3);
            this.tbl_filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_filters.Location = new System.Drawing.Point(3, 3);
            this.tbl_filters.Name = "tbl_filters";
            this.tbl_filters.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tbl_filters.RowCount = 4;
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_filters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_filters.Size = new System.Drawing.Size(186, 64);
            this.tbl_filters.TabIndex = 22;
            // 
            // bg_fitler2
            // 
            this.bg_fitler2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bg_fitler2.Location = new System.Drawing.Point(100, 66);
            this.bg_fitler2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.bg_fitler2.Name = "bg_fitler2";
            this.bg_fitler2.Size = new System.Drawing.Size(14, 5);
            this.bg_fitler2.TabIndex = 71;
            this.bg_fitler2.TabStop = false;
            // 
            // lbl_filedt
            // 
            this.lbl_filedt.AutoSize = true;
            this.lbl_filedt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_filedt.Location = new System.Drawing.Point(6, 35);
            this.lbl_filedt.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.lbl_filedt.Name = "lbl_filedt";
            this.lbl_filedt.Size = new System.Drawing.Size(75, 18);
            this.lbl_filedt.TabIndex = 69;
            this.lbl_filedt.Text = "Filedate Filter:";
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_date.Location = new System.Drawing.Point(6, 62);
            this.lbl_date.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(75, 17);
            this.lbl_date.TabIndex = 23;
            this.lbl_date.Text = "Filedate Range:";
            // 
            // lbl_filemask
            // 
            this.lbl_filemask.AutoSize = true;
            this.lbl_filemask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_filemask.Location = new System.Drawing.Point(6, 8);
            this.lbl_filemask.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.lbl_filemask.Name = "lbl_filemask";
            this.lbl_filemask.Size = new System.Drawing.Size(75, 18);
            this.lbl_filemask.TabIndex = 22;
            this.lbl_filemask.Text = "File Mask:";
            // 
            // txt_size2
            // 
            this.txt_size2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_size2.Location = new System.Drawing.Point(120, 85);
            this.txt_size2.Mask = "9999999";
            this.txt_size2.Name = "txt_size2";
            this.txt_size2.Size = new System.Drawing.Size(5, 20);
            this.txt_size2.TabIndex = 67;
            this.txt_size2.ValidatingType = typeof(int);
            // 
            // cmb_date2
            // 
            this.tbl_filters.SetColumnSpan(this.cmb_date2, 2);
            this.cmb_date2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_date2.Location = new System.Drawing.Point(120, 59);
            this.cmb_date2.Name = "cmb_date2";
            this.cmb_date2.Size = new System.Drawing.Size(63, 20);
            this.cmb_date2.TabIndex = 23;
            // 
            // cmb_date1
            // 
            this.cmb_date1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_date1.Location = new System.Drawing.Point(87, 59);
            this.cmb_date1.Name = "cmb_date1";
            this.cmb_date1.Size = new System.Drawing.Size(7, 20);
            this.cmb_date1.TabIndex = 22;
            // 
            // cmb_fmask
            // 
            this.tbl_filters.SetColumnSpan(this.cmb_fmask, 4);
            this.cmb_fmask.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmb_fmask.Items.AddRange(new object[] {
            ".avi",
            ".bmp",
            ".c",
            ".cs",
            ".gif",
            ".htm*",
            ".jpg",
            ".mov",
            ".mp*",
            ".png",
            ".vb"});
            this.cmb_fmask.Location = new System.Drawing.Point(87, 5);
            this.cmb_fmask.Name = "cmb_fmask";
            this.cmb_fmask.Size = new System.Drawing.Size(96, 21);
            this.cmb_fmask.TabIndex = 65;
            this.cmb_fmask.Text = "*.*";
            // 
            // txt_size1
            // 
            this.txt_size1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_size1.Location = new System.Drawing.Point(87, 85);
            this.txt_size1.Mask = "9999999";
            this.txt_size1.Name = "txt_size1";
            this.txt_size1.Size = new System.Drawing.Size(7, 20);
            this.txt_size1.TabIndex = 66;
            this.txt_size1.ValidatingType = typeof(int);
            // 
            // cmb_fs
            // 
            this.cmb_fs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_fs.FormattingEnabled = true;
        this.cmb_fs.Items.AddRange(new object[] {
            "ANY",
            "KB",
            "MB",
            "GB"});
            this.cmb_fs.Location = new System.Drawing.Point(131, 85);
            this.cmb_fs.Name = "cmb_fs";
            this.cmb_fs.Size = new System.Drawing.Size(51, 21);
            this.cmb_fs.TabIndex = 22;
            // 
            // lbl_filesize
            // 
            this.lbl_filesize.AutoSize = true;
            this.lbl_filesize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_filesize.Location = new System.Drawing.Point(6, 88);
            this.lbl_filesize.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.lbl_filesize.Name = "lbl_filesize";
            this.lbl_filesize.Size = new System.Drawing.Size(75, 18);
            this.lbl_filesize.TabIndex = 23;
            this.lbl_filesize.Text = "File Size:";
            // 
            // DateTypeCombo
            // 
            this.tbl_filters.SetColumnSpan(this.DateTypeCombo, 4);
            this.DateTypeCombo.DisplayMember = "Text";
            this.DateTypeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DateTypeCombo.FormattingEnabled = true;
        this.DateTypeCombo.Items.AddRange(new object[] {
            "ALL DATES",
            "CREATED ON",
            "MODIFIED ON",
            "LAST ACCESSED ON"});
            this.DateTypeCombo.Location = new System.Drawing.Point(87, 32);
            this.DateTypeCombo.Name = "cmb_dt";
            this.DateTypeCombo.Size = new System.Drawing.Size(96, 21);
            this.DateTypeCombo.TabIndex = 68;
            this.DateTypeCombo.ValueMember = "Article";
            // 
            // gb_filters1
            // 
            this.gb_filters1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_filters1.Location = new System.Drawing.Point(100, 90);
            this.gb_filters1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.gb_filters1.Name = "gb_filters1";
            this.gb_filters1.Size = new System.Drawing.Size(14, 8);
            this.gb_filters1.TabIndex = 70;
            this.gb_filters1.TabStop = false;
            // 
            // tExclusions
            // 
            this.tExclusions.BackColor = System.Drawing.Color.White;
            this.tExclusions.Controls.Add(this.tbl_protect);
            this.tExclusions.Location = new System.Drawing.Point(4, 25);
            this.tExclusions.Name = "tExclusions";
            this.tExclusions.Padding = new System.Windows.Forms.Padding(5);
            this.tExclusions.Size = new System.Drawing.Size(721, 123);
            this.tExclusions.TabIndex = 1;
            this.tExclusions.Text = "Protect";
            // 
            // tbl_protect
            // 
            this.tbl_protect.ColumnCount = 2;
            this.tbl_protect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_protect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tbl_protect.Controls.Add(this.btn_AddPDir, 1, 1);
            this.tbl_protect.Controls.Add(this.lbl_ProtectMsg, 1, 0);
            this.tbl_protect.Controls.Add(this.btn_RemovePDir, 1, 2);
            this.tbl_protect.Controls.Add(this.lst_Exclude, 0, 0);
            this.tbl_protect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_protect.Location = new System.Drawing.Point(5, 5);
            this.tbl_protect.Name = "tbl_protect";
            this.tbl_protect.RowCount = 3;
            this.tbl_protect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_protect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_protect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_protect.Size = new System.Drawing.Size(182, 60);
            this.tbl_protect.TabIndex = 5;
            // 
            // btn_AddPDir
            // 
            this.btn_AddPDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn_AddPDir.ContextMenuStrip = this.cmenu;
            this.btn_AddPDir.Location = new System.Drawing.Point(7, 2);
            this.btn_AddPDir.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.btn_AddPDir.Name = "btn_AddPDir";
            this.btn_AddPDir.Size = new System.Drawing.Size(90, 26);
            this.btn_AddPDir.TabIndex = 3;
            this.btn_AddPDir.Text = "Add Path";
            this.btn_AddPDir.UseVisualStyleBackColor = false;
            // 
            // cmenu
            // 
        this.cmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddFolder,
            this.bAddFiles,
            this.bAddExt});
            this.cmenu.Name = "cmenu";
            this.cmenu.Size = new System.Drawing.Size(153, 70);
            // 
            // bAddFolder
            // 
            this.bAddFolder.Name = "bAddFolder";
            this.bAddFolder.Size = new System.Drawing.Size(152, 22);
            this.bAddFolder.Text = "Add Folders";
            // 
            // bAddFiles
            // 
            this.bAddFiles.Name = "bAddFiles";
            this.bAddFiles.Size = new System.Drawing.Size(152, 22);
            this.bAddFiles.Text = "Add Files";
            // 
            // bAddExt
            // 
            this.bAddExt.Name = "bAddExt";
            this.bAddExt.Size = new System.Drawing.Size(152, 22);
            this.bAddExt.Text = "Add Extension";
            // 
            // lbl_ProtectMsg
            // 
            this.lbl_ProtectMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ProtectMsg.Location = new System.Drawing.Point(7, 3);
            this.lbl_ProtectMsg.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbl_ProtectMsg.Name = "lbl_ProtectMsg";
            this.lbl_ProtectMsg.Size = new System.Drawing.Size(172, 1);
            this.lbl_ProtectMsg.TabIndex = 0;
            this.lbl_ProtectMsg.Text = "Enter the paths to be Excluded...";
            // 
            // btn_RemovePDir
            // 
            this.btn_RemovePDir.AutoSize = true;
            this.btn_RemovePDir.BackColor = System.Drawing.SystemColors.Control;
            this.btn_RemovePDir.Location = new System.Drawing.Point(7, 31);
            this.btn_RemovePDir.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btn_RemovePDir.Name = "btn_RemovePDir";
            this.btn_RemovePDir.Size = new System.Drawing.Size(90, 26);
            this.btn_RemovePDir.TabIndex = 2;
            this.btn_RemovePDir.Text = "Clear All";
            this.btn_RemovePDir.UseVisualStyleBackColor = false;
            // 
            // lst_Exclude
            // 
        this.lst_Exclude.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPath,
            this.colType});
            this.lst_Exclude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Exclude.FullRowSelect = true;
            this.lst_Exclude.GridLines = true;
            this.lst_Exclude.Location = new System.Drawing.Point(3, 3);
            this.lst_Exclude.MultiSelect = false;
            this.lst_Exclude.Name = "lst_Exclude";
            this.tbl_protect.SetRowSpan(this.lst_Exclude, 3);
            this.lst_Exclude.Size = new System.Drawing.Size(1, 54);
            this.lst_Exclude.TabIndex = 4;
            this.lst_Exclude.UseCompatibleStateImageBehavior = false;
            this.lst_Exclude.View = System.Windows.Forms.View.Details;
            // 
            // colPath
            // 
            this.colPath.Text = "Paths to excluded from Scans...";
            this.colPath.Width = 400;
            // 
            // colType
            // 
            this.colType.Text = "isPath";
            this.colType.Width = 100;
            // 
            // tReportOptions
            // 
            this.tReportOptions.BackColor = System.Drawing.Color.White;
            this.tReportOptions.Controls.Add(this.txtUpDown);
            this.tReportOptions.Controls.Add(this.txtUpDown1);
            this.tReportOptions.Controls.Add(this.btnDown);
            this.tReportOptions.Controls.Add(this.btnUp);
            this.tReportOptions.Controls.Add(this.Label4);
            this.tReportOptions.Controls.Add(this.Label3);
            this.tReportOptions.Controls.Add(this.Label2);
            this.tReportOptions.Controls.Add(this.Label1);
            this.tReportOptions.Controls.Add(this.cmbSizeIn);
            this.tReportOptions.Controls.Add(this.cmbSortOrder);
            this.tReportOptions.Controls.Add(this.cmbSortBy);
            this.tReportOptions.Controls.Add(this.cmbReport);
            this.tReportOptions.Controls.Add(this.lstFields);
            this.tReportOptions.Controls.Add(this.lstTreeFields);
            this.tReportOptions.Controls.Add(this.lblPrintFields);
            this.tReportOptions.Location = new System.Drawing.Point(4, 25);
            this.tReportOptions.Name = "tReportOptions";
            this.tReportOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tReportOptions.Size = new System.Drawing.Size(721, 123);
            this.tReportOptions.TabIndex = 3;
            this.tReportOptions.Text = "Display Option";
            // 
            // txtUpDown
            // 
            this.txtUpDown.Location = new System.Drawing.Point(654, 95);
            this.txtUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtUpDown.Name = "txtUpDown";
            this.txtUpDown.Size = new System.Drawing.Size(50, 20);
            this.txtUpDown.TabIndex = 8;
            this.txtUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtUpDown.Visible = false;
            // 
            // txtUpDown1
            // 
            this.txtUpDown1.Location = new System.Drawing.Point(654, 68);
            this.txtUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtUpDown1.Name = "txtUpDown1";
            this.txtUpDown1.Size = new System.Drawing.Size(50, 20);
            this.txtUpDown1.TabIndex = 39;
            this.txtUpDown1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtUpDown1.Visible = false;
            // 
            // btnDown
            // 
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDown.Location = new System.Drawing.Point(638, 34);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 37;
            this.btnDown.Text = "&Down";
            this.btnDown.UseVisualStyleBackColor = false;
            // 
            // btnUp
            // 
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUp.Location = new System.Drawing.Point(638, 5);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 36;
            this.btnUp.Text = "&Up";
            this.btnUp.UseVisualStyleBackColor = false;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(16, 95);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(75, 13);
            this.Label4.TabIndex = 14;
            this.Label4.Text = "File &Size Units:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(16, 68);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(61, 13);
            this.Label3.TabIndex = 13;
            this.Label3.Text = "S&ort Order:";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(16, 41);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(71, 13);
            this.Label2.TabIndex = 12;
            this.Label2.Text = "S&ort By Type:";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(16, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(75, 13);
            this.Label1.TabIndex = 11;
            this.Label1.Text = "Print &Report:";
            // 
            // cmbSizeIn
            // 
            this.cmbSizeIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSizeIn.FormattingEnabled = true;
        this.cmbSizeIn.Items.AddRange(new object[] {
            "Bytes",
            "KiloBytes (KB)",
            "MegaBytes (MB)",
            "GigaBytes (GB)"});
            this.cmbSizeIn.Location = new System.Drawing.Point(99, 93);
            this.cmbSizeIn.Name = "cmbSizeIn";
            this.cmbSizeIn.Size = new System.Drawing.Size(169, 21);
            this.cmbSizeIn.TabIndex = 10;
            // 
            // cmbSortOrder
            // 
            this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortOrder.FormattingEnabled = true;
            this.cmbSortOrder.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.cmbSortOrder.Location = new System.Drawing.Point(99, 66);
            this.cmbSortOrder.Name = "cmbSortOrder";
            this.cmbSortOrder.Size = new System.Drawing.Size(169, 21);
            this.cmbSortOrder.TabIndex = 9;
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FormattingEnabled = true;
        this.cmbSortBy.Items.AddRange(new object[] {
            "Alphabetical",
            "By Size",
            "By Creation Date",
            "By Modification Date"});
            this.cmbSortBy.Location = new System.Drawing.Point(99, 39);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.Size = new System.Drawing.Size(169, 21);
            this.cmbSortBy.TabIndex = 8;
            // 
            // cmbReport
            // 
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.FormattingEnabled = true;
        this.cmbReport.Items.AddRange(new object[] {
            "Full View",
            "Folders Only",
            "Files Only",
            "Tree View Only",
            "PD Core Only"});
            this.cmbReport.Location = new System.Drawing.Point(99, 12);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(169, 21);
            this.cmbReport.TabIndex = 7;
            // 
            // lstFields
            // 
        this.lstFields.CheckBoxes = true;
        this.lstFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.lstFields.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFields.FullRowSelect = true;
        ListViewItem1.Checked = true;
        ListViewItem1.StateImageIndex = 1;
        ListViewItem2.Checked = true;
        ListViewItem2.StateImageIndex = 1;
        ListViewItem3.Checked = true;
        ListViewItem3.StateImageIndex = 1;
        ListViewItem4.Checked = true;
        ListViewItem4.StateImageIndex = 1;
        ListViewItem5.StateImageIndex = 0;
        ListViewItem6.StateImageIndex = 0;
        ListViewItem7.StateImageIndex = 0;
        ListViewItem8.StateImageIndex = 0;
        ListViewItem9.StateImageIndex = 0;
        ListViewItem10.StateImageIndex = 0;
        ListViewItem11.StateImageIndex = 0;
        ListViewItem12.StateImageIndex = 0;
        ListViewItem13.StateImageIndex = 0;
        ListViewItem14.StateImageIndex = 0;
        ListViewItem15.StateImageIndex = 0;
        ListViewItem16.StateImageIndex = 0;
            this.lstFields.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ListViewItem1,
            ListViewItem2,
            ListViewItem3,
            ListViewItem4,
            ListViewItem5,
            ListViewItem6,
            ListViewItem7,
            ListViewItem8,
            ListViewItem9,
            ListViewItem10,
            ListViewItem11,
            ListViewItem12,
            ListViewItem13,
            ListViewItem14,
            ListViewItem15,
            ListViewItem16});
            this.lstFields.Location = new System.Drawing.Point(374, 5);
            this.lstFields.MultiSelect = false;
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(258, 114);
            this.lstFields.TabIndex = 5;
            this.lstFields.UseCompatibleStateImageBehavior = false;
            this.lstFields.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Folders";
            this.ColumnHeader1.Width = 152;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Files";
            this.ColumnHeader2.Width = 79;
            // 
            // lstTreeFields
            // 
            this.lstTreeFields.CheckBoxes = true;
            this.lstTreeFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader3,
            this.ColumnHeader4});
            this.lstTreeFields.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTreeFields.FullRowSelect = true;
            this.lstTreeFields.GridLines = true;
        ListViewItem17.Checked = true;
        ListViewItem17.StateImageIndex = 1;
        ListViewItem18.Checked = true;
        ListViewItem18.StateImageIndex = 1;
        ListViewItem19.StateImageIndex = 0;
            this.lstTreeFields.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ListViewItem17,
            ListViewItem18,
            ListViewItem19});
            this.lstTreeFields.Location = new System.Drawing.Point(374, 5);
            this.lstTreeFields.MultiSelect = false;
            this.lstTreeFields.Name = "lstTreeFields";
            this.lstTreeFields.Size = new System.Drawing.Size(258, 114);
            this.lstTreeFields.TabIndex = 38;
            this.lstTreeFields.UseCompatibleStateImageBehavior = false;
            this.lstTreeFields.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Tree View Settings";
            this.ColumnHeader3.Width = 167;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = "Enabled";
            this.ColumnHeader4.Width = 79;
            // 
            // lblPrintFields
            // 
            this.lblPrintFields.AutoSize = true;
            this.lblPrintFields.Location = new System.Drawing.Point(281, 57);
            this.lblPrintFields.Name = "lblPrintFields";
            this.lblPrintFields.Size = new System.Drawing.Size(87, 13);
            this.lblPrintFields.TabIndex = 35;
            this.lblPrintFields.Text = "Display Settings:";
            // 
            // tSettings
            // 
        this.tSettings.BackColor = System.Drawing.Color.White;
        this.tSettings.Controls.Add(this.GroupBox3);
        this.tSettings.Controls.Add(this.GroupBox2);
            this.tSettings.Location = new System.Drawing.Point(4, 25);
            this.tSettings.Name = "tSettings";
            this.tSettings.Size = new System.Drawing.Size(721, 123);
            this.tSettings.TabIndex = 4;
            this.tSettings.Text = "Settings";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.GroupBox3.Controls.Add(this.chkSeperator);
            this.GroupBox3.Controls.Add(this.chkFolderTitle);
            this.GroupBox3.Controls.Add(this.chkFolderSum);
            this.GroupBox3.Controls.Add(this.chkFullSum);
            this.GroupBox3.Location = new System.Drawing.Point(15, 17);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(378, 88);
            this.GroupBox3.TabIndex = 56;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Advanced Report Options:";
            // 
            // chkSeperator
            // 
            this.chkSeperator.AutoSize = true;
            this.chkSeperator.Location = new System.Drawing.Point(15, 54);
            this.chkSeperator.Name = "chkSeperator";
            this.chkSeperator.Size = new System.Drawing.Size(164, 17);
            this.chkSeperator.TabIndex = 45;
            this.chkSeperator.Text = "Add Seperators for Folders";
            this.chkSeperator.UseVisualStyleBackColor = true;
            // 
            // chkFolderTitle
            // 
            this.chkFolderTitle.AutoSize = true;
            this.chkFolderTitle.Location = new System.Drawing.Point(15, 29);
            this.chkFolderTitle.Name = "chkFolderTitle";
            this.chkFolderTitle.Size = new System.Drawing.Size(185, 17);
            this.chkFolderTitle.TabIndex = 44;
            this.chkFolderTitle.Text = "Sum Up only the Folder Names";
            this.chkFolderTitle.UseVisualStyleBackColor = true;
            // 
            // chkFolderSum
            // 
            this.chkFolderSum.AutoSize = true;
            this.chkFolderSum.Location = new System.Drawing.Point(225, 29);
            this.chkFolderSum.Name = "chkFolderSum";
            this.chkFolderSum.Size = new System.Drawing.Size(141, 17);
            this.chkFolderSum.TabIndex = 48;
            this.chkFolderSum.Text = "Sum Only the Folders";
            this.chkFolderSum.UseVisualStyleBackColor = true;
            // 
            // chkFullSum
            // 
            this.chkFullSum.AutoSize = true;
            this.chkFullSum.Location = new System.Drawing.Point(225, 54);
            this.chkFullSum.Name = "chkFullSum";
            this.chkFullSum.Size = new System.Drawing.Size(127, 17);
            this.chkFullSum.TabIndex = 49;
            this.chkFullSum.Text = "Sum Up Full Report";
            this.chkFullSum.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Controls.Add(this.cbmCase);
            this.GroupBox2.Controls.Add(this.cmbDateFormat);
            this.GroupBox2.Location = new System.Drawing.Point(409, 17);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(296, 88);
            this.GroupBox2.TabIndex = 55;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Syle Settings";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(18, 55);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(89, 13);
            this.Label6.TabIndex = 58;
            this.Label6.Text = "Filename &Cases:";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(18, 25);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(88, 13);
            this.Label5.TabIndex = 57;
            this.Label5.Text = "Date &Formatting:";
            // 
            // cbmCase
            // 
            this.cbmCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmCase.FormattingEnabled = true;
        this.cbmCase.Items.AddRange(new object[] {
            "Leave Name As Is",
            "Change To UpperCase",
            "Change To LowerCase",
            "Proper Cased Name"});
            this.cbmCase.Location = new System.Drawing.Point(113, 52);
            this.cbmCase.Name = "cbmCase";
            this.cbmCase.Size = new System.Drawing.Size(167, 21);
            this.cbmCase.TabIndex = 56;
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
        this.cmbDateFormat.Items.AddRange(new object[] {
            "mm/dd/yy",
            "mm/dd/yyyy",
            "dd-mm-yy",
            "dd.mm.yyyy",
            "yyyy-mm-dd",
            "dd mm yyyy hh:mm:ss"});
            this.cmbDateFormat.Location = new System.Drawing.Point(113, 22);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(167, 21);
            this.cmbDateFormat.TabIndex = 55;
            // 
            // cActions
            // 
            this.cActions.BackColor = System.Drawing.Color.White;
            this.cActions.Controls.Add(this.lnkNew);
            this.cActions.Controls.Add(this.lnkSave);
            this.cActions.Controls.Add(this.lnkPrint);
            this.cActions.Controls.Add(this.lnkBuy);
            this.cActions.Location = new System.Drawing.Point(4, 25);
            this.cActions.Name = "cActions";
            this.cActions.Padding = new System.Windows.Forms.Padding(3);
            this.cActions.Size = new System.Drawing.Size(721, 123);
            this.cActions.TabIndex = 5;
            this.cActions.Text = "Report Actions";
            // 
            // lnkNew
            // 
            this.lnkNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lnkNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNew.Image = global::DORVIREL.My.Resources.Resources.newscan;
            this.lnkNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnkNew.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkNew.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkNew.Location = new System.Drawing.Point(245, 26);
            this.lnkNew.Name = "lnkNew";
            this.lnkNew.Size = new System.Drawing.Size(77, 71);
            this.lnkNew.TabIndex = 2;
            this.lnkNew.TabStop = true;
            this.lnkNew.Text = "New Scan";
            this.lnkNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lnkSave
            // 
            this.lnkSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lnkSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSave.Image = global::DORVIREL.My.Resources.Resources.saveicon;
            this.lnkSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSave.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkSave.Location = new System.Drawing.Point(322, 26);
            this.lnkSave.Name = "lnkSave";
            this.lnkSave.Size = new System.Drawing.Size(77, 71);
            this.lnkSave.TabIndex = 0;
            this.lnkSave.TabStop = true;
            this.lnkSave.Text = "Save To File";
            this.lnkSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lnkPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPrint.Image = global::DORVIREL.My.Resources.Resources.print;
            this.lnkPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnkPrint.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkPrint.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkPrint.Location = new System.Drawing.Point(399, 26);
            this.lnkPrint.Name = "lnkPrint";
            this.lnkPrint.Size = new System.Drawing.Size(77, 71);
            this.lnkPrint.TabIndex = 1;
            this.lnkPrint.TabStop = true;
            this.lnkPrint.Text = "Print Report";
            this.lnkPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lnkBuy
            // 
            this.lnkBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkBuy.BackColor = System.Drawing.Color.White;
            this.lnkBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkBuy.Image = global::DORVIREL.My.Resources.Resources.dollar;
            this.lnkBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkBuy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkBuy.Location = new System.Drawing.Point(-6795, 26);
            this.lnkBuy.Name = "lnkBuy";
            this.lnkBuy.Size = new System.Drawing.Size(100, 70);
            this.lnkBuy.TabIndex = 20;
            this.lnkBuy.TabStop = true;
            this.lnkBuy.Text = "Buy Now";
            this.lnkBuy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Location = new System.Drawing.Point(8, 154);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(724, 10);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            // 
            // rBox
            // 
            this.rBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rBox.DetectUrls = false;
            this.rBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rBox.Location = new System.Drawing.Point(8, 170);
            this.rBox.Name = "rBox";
            this.rBox.Size = new System.Drawing.Size(725, 345);
            this.rBox.TabIndex = 10;
            this.rBox.Text = "";
            this.rBox.WordWrap = false;
            // 
            // WebBrowser1
            // 
            this.WebBrowser1.Location = new System.Drawing.Point(8, 170);
            this.WebBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.Size = new System.Drawing.Size(726, 345);
            this.WebBrowser1.TabIndex = 9;
            this.WebBrowser1.Visible = false;
            this.WebBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(140, 6);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(728, 4);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(16, 16);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(696, 4);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(16, 16);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox2.TabIndex = 2;
            this.PictureBox2.TabStop = false;
            // 
            // PrintPreviewDialog1
            // 
            this.PrintPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.PrintPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.PrintPreviewDialog1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PrintPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.PrintPreviewDialog1.Document = this.PrintDocument1;
            this.PrintPreviewDialog1.Enabled = true;
            this.PrintPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("PrintPreviewDialog1.Icon")));
            this.PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            this.PrintPreviewDialog1.ShowIcon = false;
            this.PrintPreviewDialog1.Visible = false;
            // 
            // lblOptions
            // 
            this.lblOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOptions.AutoSize = true;
            this.lblOptions.BackColor = System.Drawing.Color.Transparent;
            this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblOptions.LinkColor = System.Drawing.Color.White;
            this.lblOptions.Location = new System.Drawing.Point(649, 5);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(41, 13);
            this.lblOptions.TabIndex = 4;
            this.lblOptions.TabStop = true;
            this.lblOptions.Text = "Options";
            // 
            // lnkRegister
            // 
            this.lnkRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkRegister.AutoSize = true;
            this.lnkRegister.BackColor = System.Drawing.Color.Transparent;
            this.lnkRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRegister.LinkColor = System.Drawing.Color.White;
            this.lnkRegister.Location = new System.Drawing.Point(565, 5);
            this.lnkRegister.Name = "lnkRegister";
            this.lnkRegister.Size = new System.Drawing.Size(81, 13);
            this.lnkRegister.TabIndex = 5;
            this.lnkRegister.TabStop = true;
            this.lnkRegister.Text = "Register Vesion";
            this.lnkRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PageSetupDialog1
            // 
            this.PageSetupDialog1.Document = this.PrintDocument1;
            // 
            // PrintDialog1
            // 
            this.PrintDialog1.AllowSelection = true;
            this.PrintDialog1.AllowSomePages = true;
            this.PrintDialog1.Document = this.PrintDocument1;
            this.PrintDialog1.UseEXDialog = true;
            // 
            // prmenu
            // 
        this.prmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mPrint1,
            this.mPrintPreview,
            this.ToolStripSeparator2,
            this.mPageSetup});
            this.prmenu.Name = "prmenu";
            this.prmenu.Size = new System.Drawing.Size(144, 76);
            // 
            // mPrint1
            // 
            this.mPrint1.Name = "mPrint1";
            this.mPrint1.Size = new System.Drawing.Size(143, 22);
            this.mPrint1.Text = "Print This Report";
            // 
            // mPrintPreview
            // 
            this.mPrintPreview.Name = "mPrintPreview";
            this.mPrintPreview.Size = new System.Drawing.Size(143, 22);
            this.mPrintPreview.Text = "Print Preview";
            // 
            // mPageSetup
            // 
            this.mPageSetup.Name = "mPageSetup";
            this.mPageSetup.Size = new System.Drawing.Size(143, 22);
            this.mPageSetup.Text = "Page Setup";
            // 
            // savemenu
            // 
        this.savemenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSaveRTF,
            this.mSaveCSV});
            this.savemenu.Name = "savemenu";
            this.savemenu.Size = new System.Drawing.Size(139, 48);
            // 
            // mSaveRTF
            // 
            this.mSaveRTF.Name = "mSaveRTF";
            this.mSaveRTF.Size = new System.Drawing.Size(138, 22);
            this.mSaveRTF.Text = "Save as RTF";
            // 
            // mSaveCSV
            // 
            this.mSaveCSV.Name = "mSaveCSV";
            this.mSaveCSV.Size = new System.Drawing.Size(138, 22);
            this.mSaveCSV.Text = "Save as CSV";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(228, 17);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(85, 16);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "Version : ";
            // 
            // PictureBox3
            // 
            this.PictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox3.Image")));
            this.PictureBox3.Location = new System.Drawing.Point(712, 4);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(16, 16);
            this.PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox3.TabIndex = 22;
            this.PictureBox3.TabStop = false;
            // 
            // lnk_CheckUpdates
            // 
            this.lnk_CheckUpdates.AutoSize = true;
            this.lnk_CheckUpdates.BackColor = System.Drawing.Color.Transparent;
            this.lnk_CheckUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnk_CheckUpdates.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnk_CheckUpdates.LinkColor = System.Drawing.Color.Yellow;
            this.lnk_CheckUpdates.Location = new System.Drawing.Point(311, 18);
            this.lnk_CheckUpdates.Name = "lnk_CheckUpdates";
            this.lnk_CheckUpdates.Size = new System.Drawing.Size(79, 13);
            this.lnk_CheckUpdates.TabIndex = 23;
            this.lnk_CheckUpdates.TabStop = true;
            this.lnk_CheckUpdates.Text = "Check Updates";
            this.lnk_CheckUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // img_logo
            // 
            this.img_logo.Image = global::DORVIREL.My.Resources.Resources.pd_app_logo;
            this.img_logo.Location = new System.Drawing.Point(5, 2);
            this.img_logo.Name = "img_logo";
            this.img_logo.Size = new System.Drawing.Size(228, 32);
            this.img_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_logo.TabIndex = 24;
            this.img_logo.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(77)))), ((int)(((byte)(36)))));
            this.BackgroundImage = global::DORVIREL.My.Resources.Resources.background;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(750, 560);
            this.Controls.Add(this.lnk_CheckUpdates);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.img_logo);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.lnkRegister);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Opacity = 0.95;
        this.Padding = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Free Disk Space Analyzer - Professional";
        this.Panel1.ResumeLayout(false);
        this.pnlStatus.ResumeLayout(false);
        this.pnlStatus.PerformLayout();
        this.cTab.ResumeLayout(false);
        this.tlocations.ResumeLayout(false);
        this.tbl_Locations.ResumeLayout(false);
        this.tbl_Locations.PerformLayout();
        this.ts_locations.ResumeLayout(false);
        this.ts_locations.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Pic)).EndInit();
        this.tfilters.ResumeLayout(false);
        this.tbl_filters.ResumeLayout(false);
        this.tbl_filters.PerformLayout();
        this.tExclusions.ResumeLayout(false);
        this.tbl_protect.ResumeLayout(false);
        this.tbl_protect.PerformLayout();
        this.cmenu.ResumeLayout(false);
        this.tReportOptions.ResumeLayout(false);
        this.tReportOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUpDown1)).EndInit();
        this.tSettings.ResumeLayout(false);
        this.GroupBox3.ResumeLayout(false);
        this.GroupBox3.PerformLayout();
        this.GroupBox2.ResumeLayout(false);
        this.GroupBox2.PerformLayout();
        this.cActions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
        this.prmenu.ResumeLayout(false);
        this.savemenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.img_logo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }
        #endregion
    }
    
}
