using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Print_Preview_MSDN.RichTextBoxPrintCtrl;
using FileScanning;

namespace DORVIREL
{
	public partial class frmMain
	{
		/// <summary>
		/// Working objects are created before InitializeComponent. The designer code assigns the
		/// control properties below, and their setters attach the event handlers as each control is
		/// set.
		/// </summary>
		public frmMain()
		{
			// Load, Shown and FormClosing are attached before any control exists. They only fire
			// after construction.
			Load += new EventHandler(OnMainFormLoad);
			Shown += new EventHandler(ApplyLocationsMinimumSize);
			FormClosing += new FormClosingEventHandler(HandleFormClosing);
			// These form-level mouse handlers pair with PictureBox1, PictureBox2 and PictureBox3,
			// which serve as exit, minimize and maximize controls.
			MouseDown += new MouseEventHandler(OnTitleMouseDown);
			MouseMove += new MouseEventHandler(OnFormMouseMove);
			MouseUp += new MouseEventHandler(OnFormMouseUp);
			MouseDoubleClick += new MouseEventHandler(OnTitleDoubleClick);
			// The four tables start without columns. OnMainFormLoad adds their schemas, so nothing
			// may fill them before Load has run.
			FilesDb = new DataTable();
			ErrorDb = new DataTable();
			FieldsDb = new DataTable();
			SummaryTable = new DataTable();
			reportBuilder = new StringBuilder();
			csvBuilder = new StringBuilder();
			ExcludedValues = new ArrayList();
			// Captions has room for exactly six entries.
			Captions = new string[6];
			// registrationInfo must exist before Load, which reads every setting through it.
			registrationInfo = new RegistrationData();

			//This call is required by the designer.
			InitializeComponent();
		}

		// Collects what the last scan freed and asks Windows to trim the working set.
		private void FlushMemory()
		{
			// WaitForPendingFinalizers lets finalizers run and release their objects before the
			// trim. Otherwise memory held by pending finalizers stays in the working set.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// Passing -1 for both sizes asks Windows to remove as many pages as it can from the
			// process working set. The call is only made on the NT platform family.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
			}
		}

		// Stores the three registration settings OnMainFormLoad reads back, then writes the file.
		public void SaveKey(string key, string refId, string expDate)
		{
			// Uses the same section and setting ids that OnMainFormLoad reads. Load passes each of
			// these values through DecryptValue before using it, so callers must pass text in the
			// stored form.
			string settingName = Resources2.StringLookup.GetString2(23856);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23828), ref settingName, ref key);
			settingName = Resources2.StringLookup.GetString2(23898);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23870), ref settingName, ref refId);
			settingName = Resources2.StringLookup.GetString2(23940);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23912), ref settingName, ref expDate);
			registrationInfo.Save(ref Metadata.TagHelpers.Tag);
		}

		// The file's description from its version resource; "" when it has none or cannot be read.
		private string GetFileProperty(string filename)
		{
			string result = "";
			try {
				result = FileVersionInfo.GetVersionInfo(filename).FileDescription ?? "";
			} catch (Exception ex) {
				// The error is recorded and cleared for VB Err compatibility. Apart from that the
				// exception is discarded and "" is returned.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Every setter with handlers follows this pattern. It detaches from the old instance,
		/// stores the new one, and then attaches. Replacing or clearing the property therefore
		/// never leaves the old object calling into this form, and setting it twice never doubles a
		/// subscription.
		/// </summary>
		internal virtual FileScanner Stats {
			get { return _Stats; }
			// Synchronized on an instance member locks the form instance while the setter runs.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				FileScanner.FileFoundHandler fileFoundHandler = this.AddFileRecord;
				FileScanner.FolderFoundHandler folderFoundHandler = this.RecordCurrentFolder;
				FileScanner.PathFoundHandler pathFoundHandler = this.AddFolderRow;
				// Removal works with freshly created delegates because delegates to the same
				// method on the same target compare equal.
				if (_Stats != null) { _Stats.FileFound -= fileFoundHandler; _Stats.FolderFound -= folderFoundHandler; _Stats.PathFound -= pathFoundHandler; }
				_Stats = value;
				if (_Stats != null) { _Stats.FileFound += fileFoundHandler; _Stats.FolderFound += folderFoundHandler; _Stats.PathFound += pathFoundHandler; }
			}
		}
		internal virtual Panel Panel1 { get { return _Panel1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Panel1 = value; } }
		internal virtual GroupBox GroupBox1 { get { return _GroupBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox1 = value; } }
		/// <summary>
		/// Changing tabs repositions the fields list through PlaceFieldsListView.
		/// </summary>
		internal virtual CustomTabControl cTab {
			get { return _cTab; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.PlaceFieldsListView;
				if (_cTab != null) { _cTab.SelectedIndexChanged -= eventHandler; }
				_cTab = value;
				if (_cTab != null) { _cTab.SelectedIndexChanged += eventHandler; }
			}
		}
		internal virtual TabPage tlocations { get { return _tlocations; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tlocations = value; } }
		internal virtual TableLayoutPanel tbl_Locations { get { return _tbl_Locations; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tbl_Locations = value; } }
		internal virtual TextBox txt_lpaths { get { return _txt_lpaths; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txt_lpaths = value; } }
		internal virtual ToolStrip ts_locations { get { return _ts_locations; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ts_locations = value; } }
		internal virtual ToolStripButton btn_lAddPath {
			get { return _btn_lAddPath; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnBrowseFolderClick;
				if (_btn_lAddPath != null) { _btn_lAddPath.Click -= eventHandler; }
				_btn_lAddPath = value;
				if (_btn_lAddPath != null) { _btn_lAddPath.Click += eventHandler; }
			}
		}
		internal virtual ToolStripButton btn_lRemove {
			get { return _btn_lRemove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnRemovePathClick;
				if (_btn_lRemove != null) { _btn_lRemove.Click -= eventHandler; }
				_btn_lRemove = value;
				if (_btn_lRemove != null) { _btn_lRemove.Click += eventHandler; }
			}
		}
		internal virtual ToolStripSeparator ToolStripSeparator8 { get { return _ToolStripSeparator8; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ToolStripSeparator8 = value; } }
		internal virtual ToolStripButton btn_ClearAll {
			get { return _btn_ClearAll; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnClearPathsClick;
				if (_btn_ClearAll != null) { _btn_ClearAll.Click -= eventHandler; }
				_btn_ClearAll = value;
				if (_btn_ClearAll != null) { _btn_ClearAll.Click += eventHandler; }
			}
		}
		internal virtual ToolStripSeparator ToolStripSeparator1 { get { return _ToolStripSeparator1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ToolStripSeparator1 = value; } }
		internal virtual ToolStripButton btn_lPaste {
			get { return _btn_lPaste; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnPastePathClick;
				if (_btn_lPaste != null) { _btn_lPaste.Click -= eventHandler; }
				_btn_lPaste = value;
				if (_btn_lPaste != null) { _btn_lPaste.Click += eventHandler; }
			}
		}
		internal virtual CheckBox chkSubFolders { get { return _chkSubFolders; } [MethodImpl(MethodImplOptions.Synchronized)] set { _chkSubFolders = value; } }
		internal virtual TabPage tfilters { get { return _tfilters; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tfilters = value; } }
		internal virtual TableLayoutPanel tbl_filters { get { return _tbl_filters; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tbl_filters = value; } }
		internal virtual GroupBox bg_fitler2 { get { return _bg_fitler2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _bg_fitler2 = value; } }
		internal virtual Label lbl_filedt { get { return _lbl_filedt; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_filedt = value; } }
		internal virtual Label lbl_date { get { return _lbl_date; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_date = value; } }
		internal virtual Label lbl_filemask { get { return _lbl_filemask; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_filemask = value; } }
		internal virtual MaskedTextBox txt_size2 { get { return _txt_size2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txt_size2 = value; } }
		internal virtual DateTimePicker cmb_date2 { get { return _cmb_date2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmb_date2 = value; } }
		internal virtual DateTimePicker cmb_date1 { get { return _cmb_date1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmb_date1 = value; } }
		internal virtual ComboBox cmb_fmask { get { return _cmb_fmask; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmb_fmask = value; } }
		internal virtual MaskedTextBox txt_size1 { get { return _txt_size1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txt_size1 = value; } }
		internal virtual ComboBox cmb_fs { get { return _cmb_fs; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmb_fs = value; } }
		internal virtual Label lbl_filesize { get { return _lbl_filesize; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_filesize = value; } }
		/// <summary>
		/// Load sets SelectedIndex from the saved setting. When that changes the index,
		/// OnDateTypeChanged runs during Load.
		/// </summary>
		internal virtual ComboBox DateTypeCombo {
			get { return _DateTypeCombo; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnDateTypeChanged;
				if (_DateTypeCombo != null) { _DateTypeCombo.SelectedIndexChanged -= eventHandler; }
				_DateTypeCombo = value;
				if (_DateTypeCombo != null) { _DateTypeCombo.SelectedIndexChanged += eventHandler; }
			}
		}
		internal virtual GroupBox gb_filters1 { get { return _gb_filters1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _gb_filters1 = value; } }
		internal virtual TabPage tExclusions { get { return _tExclusions; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tExclusions = value; } }
		internal virtual TabPage tReportOptions { get { return _tReportOptions; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tReportOptions = value; } }
		internal virtual Label Label4 { get { return _Label4; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label4 = value; } }
		internal virtual Label Label3 { get { return _Label3; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label3 = value; } }
		internal virtual Label Label2 { get { return _Label2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label2 = value; } }
		internal virtual Label Label1 { get { return _Label1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label1 = value; } }
		internal virtual ComboBox cmbSizeIn { get { return _cmbSizeIn; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmbSizeIn = value; } }
		internal virtual ComboBox cmbSortOrder { get { return _cmbSortOrder; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmbSortOrder = value; } }
		internal virtual ComboBox cmbSortBy { get { return _cmbSortBy; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmbSortBy = value; } }
		/// <summary>
		/// Load restores SelectedIndex from settings, so OnReportTypeChanged can run during Load,
		/// before the later settings are read.
		/// </summary>
		internal virtual ComboBox cmbReport {
			get { return _cmbReport; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnReportTypeChanged;
				if (_cmbReport != null) { _cmbReport.SelectedIndexChanged -= eventHandler; }
				_cmbReport = value;
				if (_cmbReport != null) { _cmbReport.SelectedIndexChanged += eventHandler; }
			}
		}
		internal virtual TabPage tSettings { get { return _tSettings; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tSettings = value; } }
		internal virtual PictureBox PictureBox1 {
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnExitClick;
				if (_PictureBox1 != null) { _PictureBox1.Click -= eventHandler; }
				_PictureBox1 = value;
				if (_PictureBox1 != null) { _PictureBox1.Click += eventHandler; }
			}
		}
		internal virtual PictureBox PictureBox2 {
			get { return _PictureBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnMinimizeClick;
				if (_PictureBox2 != null) { _PictureBox2.Click -= eventHandler; }
				_PictureBox2 = value;
				if (_PictureBox2 != null) { _PictureBox2.Click += eventHandler; }
			}
		}
		internal virtual TableLayoutPanel tbl_protect { get { return _tbl_protect; } [MethodImpl(MethodImplOptions.Synchronized)] set { _tbl_protect = value; } }
		/// <summary>
		/// The add button opens a menu. Its folder, file and pattern entries add rows to
		/// lst_Exclude, which Load fills with path and type pairs.
		/// </summary>
		internal virtual Button btn_AddPDir {
			get { return _btn_AddPDir; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.ShowAddMenu;
				if (_btn_AddPDir != null) { _btn_AddPDir.Click -= eventHandler; }
				_btn_AddPDir = value;
				if (_btn_AddPDir != null) { _btn_AddPDir.Click += eventHandler; }
			}
		}
		internal virtual Label lbl_ProtectMsg { get { return _lbl_ProtectMsg; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lbl_ProtectMsg = value; } }
		internal virtual Button btn_RemovePDir {
			get { return _btn_RemovePDir; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnExcludeItemsAction;
				if (_btn_RemovePDir != null) { _btn_RemovePDir.Click -= eventHandler; }
				_btn_RemovePDir = value;
				if (_btn_RemovePDir != null) { _btn_RemovePDir.Click += eventHandler; }
			}
		}
		internal virtual ContextMenuStrip cmenu { get { return _cmenu; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmenu = value; } }
		internal virtual ToolStripMenuItem bAddFolder {
			get { return _bAddFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.AddExcludeFolder;
				if (_bAddFolder != null) { _bAddFolder.Click -= eventHandler; }
				_bAddFolder = value;
				if (_bAddFolder != null) { _bAddFolder.Click += eventHandler; }
			}
		}
		internal virtual ToolStripMenuItem bAddFiles {
			get { return _bAddFiles; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.AddExcludeFile;
				if (_bAddFiles != null) { _bAddFiles.Click -= eventHandler; }
				_bAddFiles = value;
				if (_bAddFiles != null) { _bAddFiles.Click += eventHandler; }
			}
		}
		internal virtual ToolStripMenuItem bAddExt {
			get { return _bAddExt; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.AddExcludePattern;
				if (_bAddExt != null) { _bAddExt.Click -= eventHandler; }
				_bAddExt = value;
				if (_bAddExt != null) { _bAddExt.Click += eventHandler; }
			}
		}
		internal virtual ListView lst_Exclude { get { return _lst_Exclude; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lst_Exclude = value; } }
		internal virtual ColumnHeader colPath { get { return _colPath; } [MethodImpl(MethodImplOptions.Synchronized)] set { _colPath = value; } }
		internal virtual ColumnHeader colType { get { return _colType; } [MethodImpl(MethodImplOptions.Synchronized)] set { _colType = value; } }
		/// <summary>
		/// ScanFolders runs on a worker thread. OnScanCompleted is raised on the thread that
		/// started the worker, normally the UI thread.
		/// </summary>
		internal virtual BackgroundWorker BackgroundWorker1 {
			get { return _BackgroundWorker1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DoWorkEventHandler doWorkEventHandler = this.ScanFolders;
				RunWorkerCompletedEventHandler runWorkerCompletedEventHandler = this.OnScanCompleted;
				if (_BackgroundWorker1 != null) { _BackgroundWorker1.DoWork -= doWorkEventHandler; _BackgroundWorker1.RunWorkerCompleted -= runWorkerCompletedEventHandler; }
				_BackgroundWorker1 = value;
				if (_BackgroundWorker1 != null) { _BackgroundWorker1.DoWork += doWorkEventHandler; _BackgroundWorker1.RunWorkerCompleted += runWorkerCompletedEventHandler; }
			}
		}
		internal virtual FolderBrowserDialog FolderDialog { get { return _FolderDialog; } [MethodImpl(MethodImplOptions.Synchronized)] set { _FolderDialog = value; } }
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so UpdateProgressLabels can update labels
		/// directly.
		/// </summary>
		internal virtual System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.UpdateProgressLabels;
				if (_Timer1 != null) { _Timer1.Tick -= eventHandler; }
				_Timer1 = value;
				if (_Timer1 != null) { _Timer1.Tick += eventHandler; }
			}
		}
		/// <summary>
		/// Same split as BackgroundWorker1: GenerateReport runs on the worker thread, and
		/// ShowReport runs on completion.
		/// </summary>
		internal virtual BackgroundWorker BackgroundWorker2 {
			get { return _BackgroundWorker2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DoWorkEventHandler doWorkEventHandler = this.GenerateReport;
				RunWorkerCompletedEventHandler runWorkerCompletedEventHandler = this.ShowReport;
				if (_BackgroundWorker2 != null) { _BackgroundWorker2.DoWork -= doWorkEventHandler; _BackgroundWorker2.RunWorkerCompleted -= runWorkerCompletedEventHandler; }
				_BackgroundWorker2 = value;
				if (_BackgroundWorker2 != null) { _BackgroundWorker2.DoWork += doWorkEventHandler; _BackgroundWorker2.RunWorkerCompleted += runWorkerCompletedEventHandler; }
			}
		}
		/// <summary>
		/// StartScan is shared by this click and the command-line start in Load, which passes null
		/// for both sender and args.
		/// </summary>
		internal virtual PictureBox btn_Pic {
			get { return _btn_Pic; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.StartScan;
				EventHandler mouseEnterHandler = this.OnScanButtonMouseEnter;
				EventHandler mouseLeaveHandler = this.OnScanButtonMouseLeave;
				if (_btn_Pic != null) { _btn_Pic.Click -= eventHandler; _btn_Pic.MouseEnter -= mouseEnterHandler; _btn_Pic.MouseLeave -= mouseLeaveHandler; }
				_btn_Pic = value;
				if (_btn_Pic != null) { _btn_Pic.Click += eventHandler; _btn_Pic.MouseEnter += mouseEnterHandler; _btn_Pic.MouseLeave += mouseLeaveHandler; }
			}
		}
		internal virtual TabPage cActions { get { return _cActions; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cActions = value; } }
		internal virtual LinkLabel lnkSave {
			get { return _lnkSave; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnSaveClick;
				if (_lnkSave != null) { _lnkSave.Click -= eventHandler; }
				_lnkSave = value;
				if (_lnkSave != null) { _lnkSave.Click += eventHandler; }
			}
		}
		internal virtual LinkLabel lnkPrint {
			get { return _lnkPrint; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.ShowPrintMenu;
				if (_lnkPrint != null) { _lnkPrint.Click -= eventHandler; }
				_lnkPrint = value;
				if (_lnkPrint != null) { _lnkPrint.Click += eventHandler; }
			}
		}
		internal virtual LinkLabel lnkNew {
			get { return _lnkNew; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnResetClick;
				if (_lnkNew != null) { _lnkNew.Click -= eventHandler; }
				_lnkNew = value;
				if (_lnkNew != null) { _lnkNew.Click += eventHandler; }
			}
		}
		internal virtual PrintPreviewDialog PrintPreviewDialog1 { get { return _PrintPreviewDialog1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _PrintPreviewDialog1 = value; } }
		/// <summary>
		/// BeginPrint fires once per print job before any PrintPage, so ResetPageCounter restarts
		/// numbering for each preview or print. Load sets the default margins.
		/// </summary>
		internal virtual PrintDocument PrintDocument1 {
			get { return _PrintDocument1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				PrintEventHandler printEventHandler = this.ResetPageCounter;
				PrintPageEventHandler printPageEventHandler = this.PrintNextPage;
				if (_PrintDocument1 != null) { _PrintDocument1.BeginPrint -= printEventHandler; _PrintDocument1.PrintPage -= printPageEventHandler; }
				_PrintDocument1 = value;
				if (_PrintDocument1 != null) { _PrintDocument1.BeginPrint += printEventHandler; _PrintDocument1.PrintPage += printPageEventHandler; }
			}
		}
		internal virtual LinkLabel lblOptions {
			get { return _lblOptions; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = this.ShowAboutDialog;
				if (_lblOptions != null) { _lblOptions.LinkClicked -= linkLabelLinkClickedEventHandler; }
				_lblOptions = value;
				if (_lblOptions != null) { _lblOptions.LinkClicked += linkLabelLinkClickedEventHandler; }
			}
		}
		/// <summary>
		/// Load hides this link, lnkBuy and lnkRegister together once the registration is valid.
		/// </summary>
		internal virtual LinkLabel lnk_BuyNow {
			get { return _lnk_BuyNow; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = this.OnBuyNowLinkClicked;
				if (_lnk_BuyNow != null) { _lnk_BuyNow.LinkClicked -= linkLabelLinkClickedEventHandler; }
				_lnk_BuyNow = value;
				if (_lnk_BuyNow != null) { _lnk_BuyNow.LinkClicked += linkLabelLinkClickedEventHandler; }
			}
		}
		internal virtual LinkLabel lnkBuy {
			get { return _lnkBuy; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.OnBuyClick;
				if (_lnkBuy != null) { _lnkBuy.Click -= eventHandler; }
				_lnkBuy = value;
				if (_lnkBuy != null) { _lnkBuy.Click += eventHandler; }
			}
		}
		internal virtual LinkLabel lnkRegister {
			get { return _lnkRegister; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = this.OnActivateLinkClicked;
				if (_lnkRegister != null) { _lnkRegister.LinkClicked -= linkLabelLinkClickedEventHandler; }
				_lnkRegister = value;
				if (_lnkRegister != null) { _lnkRegister.LinkClicked += linkLabelLinkClickedEventHandler; }
			}
		}
		internal virtual Button btnDown {
			get { return _btnDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.MoveFieldDown;
				if (_btnDown != null) { _btnDown.Click -= eventHandler; }
				_btnDown = value;
				if (_btnDown != null) { _btnDown.Click += eventHandler; }
			}
		}
		internal virtual Button btnUp {
			get { return _btnUp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.MoveFieldUp;
				if (_btnUp != null) { _btnUp.Click -= eventHandler; }
				_btnUp = value;
				if (_btnUp != null) { _btnUp.Click += eventHandler; }
			}
		}
		/// <summary>
		/// ItemSelectionChanged drives the up/down button state, and a double-click starts an
		/// in-place edit.
		/// </summary>
		internal virtual ListView lstFields {
			get { return _lstFields; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				ListViewItemSelectionChangedEventHandler listViewItemSelectionChangedEventHandler = this.UpdateMoveButtons;
				MouseEventHandler mouseEventHandler = this.BeginEditField;
				if (_lstFields != null) { _lstFields.ItemSelectionChanged -= listViewItemSelectionChangedEventHandler; _lstFields.MouseDoubleClick -= mouseEventHandler; }
				_lstFields = value;
				if (_lstFields != null) { _lstFields.ItemSelectionChanged += listViewItemSelectionChangedEventHandler; _lstFields.MouseDoubleClick += mouseEventHandler; }
			}
		}
		internal virtual ColumnHeader ColumnHeader1 { get { return _ColumnHeader1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ColumnHeader1 = value; } }
		internal virtual ColumnHeader ColumnHeader2 { get { return _ColumnHeader2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ColumnHeader2 = value; } }
		internal virtual Label lblPrintFields { get { return _lblPrintFields; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblPrintFields = value; } }
		/// <summary>
		/// Enter or leaving the editor both go through these handlers, so an edit commits whichever
		/// way focus leaves.
		/// </summary>
		internal virtual NumericUpDown txtUpDown {
			get { return _txtUpDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler keyEventHandler = this.HandleEditKeyDown;
				EventHandler eventHandler = this.CommitEditOnLeave;
				if (_txtUpDown != null) { _txtUpDown.KeyDown -= keyEventHandler; _txtUpDown.Leave -= eventHandler; }
				_txtUpDown = value;
				if (_txtUpDown != null) { _txtUpDown.KeyDown += keyEventHandler; _txtUpDown.Leave += eventHandler; }
			}
		}
		/// <summary>
		/// Load sets Checked on each row after adding it, so OnFieldItemChecked can run while the
		/// list is still being filled.
		/// </summary>
		internal virtual ListView lstTreeFields {
			get { return _lstTreeFields; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				ItemCheckedEventHandler itemCheckedEventHandler = this.OnFieldItemChecked;
				MouseEventHandler mouseEventHandler = this.BeginEditTreeField;
				if (_lstTreeFields != null) { _lstTreeFields.ItemChecked -= itemCheckedEventHandler; _lstTreeFields.MouseDoubleClick -= mouseEventHandler; }
				_lstTreeFields = value;
				if (_lstTreeFields != null) { _lstTreeFields.ItemChecked += itemCheckedEventHandler; _lstTreeFields.MouseDoubleClick += mouseEventHandler; }
			}
		}
		internal virtual ColumnHeader ColumnHeader3 { get { return _ColumnHeader3; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ColumnHeader3 = value; } }
		internal virtual ColumnHeader ColumnHeader4 { get { return _ColumnHeader4; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ColumnHeader4 = value; } }
		/// <summary>
		/// The tree-field editor mirrors txtUpDown, with its own key and leave handlers.
		/// </summary>
		internal virtual NumericUpDown txtUpDown1 {
			get { return _txtUpDown1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler keyEventHandler = this.HandleTreeEditKeyDown;
				EventHandler eventHandler = this.CommitTreeEditOnLeave;
				if (_txtUpDown1 != null) { _txtUpDown1.KeyDown -= keyEventHandler; _txtUpDown1.Leave -= eventHandler; }
				_txtUpDown1 = value;
				if (_txtUpDown1 != null) { _txtUpDown1.KeyDown += keyEventHandler; _txtUpDown1.Leave += eventHandler; }
			}
		}
		internal virtual CheckBox chkFullSum { get { return _chkFullSum; } [MethodImpl(MethodImplOptions.Synchronized)] set { _chkFullSum = value; } }
		internal virtual CheckBox chkFolderSum { get { return _chkFolderSum; } [MethodImpl(MethodImplOptions.Synchronized)] set { _chkFolderSum = value; } }
		internal virtual CheckBox chkSeperator { get { return _chkSeperator; } [MethodImpl(MethodImplOptions.Synchronized)] set { _chkSeperator = value; } }
		internal virtual CheckBox chkFolderTitle { get { return _chkFolderTitle; } [MethodImpl(MethodImplOptions.Synchronized)] set { _chkFolderTitle = value; } }
		internal virtual GroupBox GroupBox2 { get { return _GroupBox2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox2 = value; } }
		internal virtual GroupBox GroupBox3 { get { return _GroupBox3; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox3 = value; } }
		internal virtual WebBrowser WebBrowser1 { get { return _WebBrowser1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _WebBrowser1 = value; } }
		internal virtual PageSetupDialog PageSetupDialog1 { get { return _PageSetupDialog1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _PageSetupDialog1 = value; } }
		internal virtual PrintDialog PrintDialog1 { get { return _PrintDialog1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _PrintDialog1 = value; } }
		internal virtual ContextMenuStrip prmenu { get { return _prmenu; } [MethodImpl(MethodImplOptions.Synchronized)] set { _prmenu = value; } }
		internal virtual ToolStripMenuItem mPrint1 {
			get { return _mPrint1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.PrintReport;
				if (_mPrint1 != null) { _mPrint1.Click -= eventHandler; }
				_mPrint1 = value;
				if (_mPrint1 != null) { _mPrint1.Click += eventHandler; }
			}
		}
		internal virtual ToolStripMenuItem mPrintPreview {
			get { return _mPrintPreview; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.ShowPrintPreview;
				if (_mPrintPreview != null) { _mPrintPreview.Click -= eventHandler; }
				_mPrintPreview = value;
				if (_mPrintPreview != null) { _mPrintPreview.Click += eventHandler; }
			}
		}
		internal virtual ToolStripSeparator ToolStripSeparator2 { get { return _ToolStripSeparator2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ToolStripSeparator2 = value; } }
		internal virtual ToolStripMenuItem mPageSetup {
			get { return _mPageSetup; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.ShowPageSetup;
				if (_mPageSetup != null) { _mPageSetup.Click -= eventHandler; }
				_mPageSetup = value;
				if (_mPageSetup != null) { _mPageSetup.Click += eventHandler; }
			}
		}
		internal virtual RichTextBoxPrintCtrl rBox { get { return _rBox; } [MethodImpl(MethodImplOptions.Synchronized)] set { _rBox = value; } }
		internal virtual ContextMenuStrip savemenu { get { return _savemenu; } [MethodImpl(MethodImplOptions.Synchronized)] set { _savemenu = value; } }
		internal virtual ToolStripMenuItem mSaveRTF { get { return _mSaveRTF; } [MethodImpl(MethodImplOptions.Synchronized)] set { _mSaveRTF = value; } }
		internal virtual ToolStripMenuItem mSaveCSV { get { return _mSaveCSV; } [MethodImpl(MethodImplOptions.Synchronized)] set { _mSaveCSV = value; } }
		internal virtual Label lblVersion { get { return _lblVersion; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblVersion = value; } }
		internal virtual Panel pnlStatus { get { return _pnlStatus; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pnlStatus = value; } }
		internal virtual Label lblTotFolders1 { get { return _lblTotFolders1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblTotFolders1 = value; } }
		internal virtual Label lblTotFiles1 { get { return _lblTotFiles1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblTotFiles1 = value; } }
		internal virtual ProgressBar ProgressBar1 { get { return _ProgressBar1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ProgressBar1 = value; } }
		internal virtual Label lblProgress { get { return _lblProgress; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblProgress = value; } }
		internal virtual PictureBox PictureBox3 {
			get { return _PictureBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.ToggleMaximize;
				if (_PictureBox3 != null) { _PictureBox3.Click -= eventHandler; }
				_PictureBox3 = value;
				if (_PictureBox3 != null) { _PictureBox3.Click += eventHandler; }
			}
		}
		internal virtual LinkLabel lnk_CheckUpdates {
			get { return _lnk_CheckUpdates; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = this.CheckForUpdates;
				if (_lnk_CheckUpdates != null) { _lnk_CheckUpdates.LinkClicked -= linkLabelLinkClickedEventHandler; }
				_lnk_CheckUpdates = value;
				if (_lnk_CheckUpdates != null) { _lnk_CheckUpdates.LinkClicked += linkLabelLinkClickedEventHandler; }
			}
		}
		internal virtual PictureBox img_logo { get { return _img_logo; } [MethodImpl(MethodImplOptions.Synchronized)] set { _img_logo = value; } }
		internal virtual ComboBox cmbDateFormat { get { return _cmbDateFormat; } [MethodImpl(MethodImplOptions.Synchronized)] set { _cmbDateFormat = value; } }
		/// <summary>
		/// SaveCaseIndex runs when Load assigns caseMode, but only if that changes the current
		/// index.
		/// </summary>
		internal virtual ComboBox cbmCase {
			get { return _cbmCase; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.SaveCaseIndex;
				if (_cbmCase != null) { _cbmCase.SelectedIndexChanged -= eventHandler; }
				_cbmCase = value;
				if (_cbmCase != null) { _cbmCase.SelectedIndexChanged += eventHandler; }
			}
		}
		internal virtual Label Label6 { get { return _Label6; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label6 = value; } }
		internal virtual Label Label5 { get { return _Label5; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label5 = value; } }
	}
}
