/*
 * Holds the state of the application's main window: backing fields for the controls the designer
 * placed on it, the filter, sort and report settings, public data tables, and registration values.
 * Each control field is reached through the property named in its AccessedThroughProperty
 * attribute, not directly. Four Win32 functions are imported. Two can read an object's owner and
 * resolve it to an account name, one trims the process working set, and one sends a message to a
 * window. Dispose releases the designer's component container and then always hands over to the
 * base form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Print_Preview_MSDN.RichTextBoxPrintCtrl;
using FileScanning;

namespace DORVIREL
{
    [DesignerGenerated]
    public partial class frmMain : Form
    {
        /// <summary>
        /// Designer code fills this with components that need disposal. It stays null if none were
        /// added, which is why Dispose checks it before use.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each attribute names the property that wraps the underscored field, so the field is only
        /// the backing store and other code should use that property name.
        /// </summary>
        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("cTab")]
        private CustomTabControl _cTab;
        [AccessedThroughProperty("tlocations")]
        private TabPage _tlocations;
        [AccessedThroughProperty("tbl_Locations")]
        private TableLayoutPanel _tbl_Locations;
        [AccessedThroughProperty("txt_lpaths")]
        private TextBox _txt_lpaths;
        [AccessedThroughProperty("ts_locations")]
        private ToolStrip _ts_locations;
        [AccessedThroughProperty("btn_lAddPath")]
        private ToolStripButton _btn_lAddPath;
        [AccessedThroughProperty("btn_lRemove")]
        private ToolStripButton _btn_lRemove;
        [AccessedThroughProperty("ToolStripSeparator8")]
        private ToolStripSeparator _ToolStripSeparator8;
        [AccessedThroughProperty("btn_ClearAll")]
        private ToolStripButton _btn_ClearAll;
        [AccessedThroughProperty("ToolStripSeparator1")]
        private ToolStripSeparator _ToolStripSeparator1;
        [AccessedThroughProperty("btn_lPaste")]
        private ToolStripButton _btn_lPaste;
        [AccessedThroughProperty("chkSubFolders")]
        private CheckBox _chkSubFolders;
        [AccessedThroughProperty("tfilters")]
        private TabPage _tfilters;
        [AccessedThroughProperty("tbl_filters")]
        private TableLayoutPanel _tbl_filters;
        [AccessedThroughProperty("bg_fitler2")]
        private GroupBox _bg_fitler2;
        [AccessedThroughProperty("lbl_filedt")]
        private Label _lbl_filedt;
        [AccessedThroughProperty("lbl_date")]
        private Label _lbl_date;
        [AccessedThroughProperty("lbl_filemask")]
        private Label _lbl_filemask;
        [AccessedThroughProperty("txt_size2")]
        private MaskedTextBox _txt_size2;
        [AccessedThroughProperty("cmb_date2")]
        private DateTimePicker _cmb_date2;
        [AccessedThroughProperty("cmb_date1")]
        private DateTimePicker _cmb_date1;
        [AccessedThroughProperty("cmb_fmask")]
        private ComboBox _cmb_fmask;
        [AccessedThroughProperty("txt_size1")]
        private MaskedTextBox _txt_size1;
        [AccessedThroughProperty("cmb_fs")]
        private ComboBox _cmb_fs;
        [AccessedThroughProperty("lbl_filesize")]
        private Label _lbl_filesize;
        [AccessedThroughProperty("DateTypeCombo")]
        private ComboBox _DateTypeCombo;
        [AccessedThroughProperty("gb_filters1")]
        private GroupBox _gb_filters1;
        [AccessedThroughProperty("tExclusions")]
        private TabPage _tExclusions;
        [AccessedThroughProperty("tReportOptions")]
        private TabPage _tReportOptions;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("cmbSizeIn")]
        private ComboBox _cmbSizeIn;
        [AccessedThroughProperty("cmbSortOrder")]
        private ComboBox _cmbSortOrder;
        [AccessedThroughProperty("cmbSortBy")]
        private ComboBox _cmbSortBy;
        [AccessedThroughProperty("cmbReport")]
        private ComboBox _cmbReport;
        [AccessedThroughProperty("tSettings")]
        private TabPage _tSettings;
        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;
        [AccessedThroughProperty("PictureBox2")]
        private PictureBox _PictureBox2;
        [AccessedThroughProperty("tbl_protect")]
        private TableLayoutPanel _tbl_protect;
        [AccessedThroughProperty("btn_AddPDir")]
        private Button _btn_AddPDir;
        [AccessedThroughProperty("lbl_ProtectMsg")]
        private Label _lbl_ProtectMsg;
        [AccessedThroughProperty("btn_RemovePDir")]
        private Button _btn_RemovePDir;
        [AccessedThroughProperty("cmenu")]
        private ContextMenuStrip _cmenu;
        [AccessedThroughProperty("bAddFolder")]
        private ToolStripMenuItem _bAddFolder;
        [AccessedThroughProperty("bAddFiles")]
        private ToolStripMenuItem _bAddFiles;
        [AccessedThroughProperty("bAddExt")]
        private ToolStripMenuItem _bAddExt;
        [AccessedThroughProperty("lst_Exclude")]
        private ListView _lst_Exclude;
        [AccessedThroughProperty("colPath")]
        private ColumnHeader _colPath;
        [AccessedThroughProperty("colType")]
        private ColumnHeader _colType;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread and raises ProgressChanged and
        /// RunWorkerCompleted on the thread that started it, so this form's controls should be
        /// updated from those two events and not from DoWork.
        /// </summary>
        [AccessedThroughProperty("BackgroundWorker1")]
        private BackgroundWorker _BackgroundWorker1;
        [AccessedThroughProperty("FolderDialog")]
        private FolderBrowserDialog _FolderDialog;
        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler may touch controls directly, but the window cannot respond while that handler
        /// runs.
        /// </summary>
        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        [AccessedThroughProperty("BackgroundWorker2")]
        private BackgroundWorker _BackgroundWorker2;
        [AccessedThroughProperty("btn_Pic")]
        private PictureBox _btn_Pic;
        [AccessedThroughProperty("cActions")]
        private TabPage _cActions;
        [AccessedThroughProperty("lnkSave")]
        private LinkLabel _lnkSave;
        [AccessedThroughProperty("lnkPrint")]
        private LinkLabel _lnkPrint;
        [AccessedThroughProperty("lnkNew")]
        private LinkLabel _lnkNew;
        [AccessedThroughProperty("PrintPreviewDialog1")]
        private PrintPreviewDialog _PrintPreviewDialog1;
        [AccessedThroughProperty("PrintDocument1")]
        private PrintDocument _PrintDocument1;
        [AccessedThroughProperty("lblOptions")]
        private LinkLabel _lblOptions;
        [AccessedThroughProperty("lnk_BuyNow")]
        private LinkLabel _lnk_BuyNow;
        [AccessedThroughProperty("lnkBuy")]
        private LinkLabel _lnkBuy;
        [AccessedThroughProperty("lnkRegister")]
        private LinkLabel _lnkRegister;
        [AccessedThroughProperty("btnDown")]
        private Button _btnDown;
        [AccessedThroughProperty("btnUp")]
        private Button _btnUp;
        [AccessedThroughProperty("lstFields")]
        private ListView _lstFields;
        [AccessedThroughProperty("ColumnHeader1")]
        private ColumnHeader _ColumnHeader1;
        [AccessedThroughProperty("ColumnHeader2")]
        private ColumnHeader _ColumnHeader2;
        [AccessedThroughProperty("lblPrintFields")]
        private Label _lblPrintFields;
        /// <summary>
        /// A NumericUpDown keeps its decimal Value between Minimum and Maximum, so reading it as an
        /// integer needs an explicit conversion.
        /// </summary>
        [AccessedThroughProperty("txtUpDown")]
        private NumericUpDown _txtUpDown;
        [AccessedThroughProperty("lstTreeFields")]
        private ListView _lstTreeFields;
        [AccessedThroughProperty("ColumnHeader3")]
        private ColumnHeader _ColumnHeader3;
        [AccessedThroughProperty("ColumnHeader4")]
        private ColumnHeader _ColumnHeader4;
        [AccessedThroughProperty("txtUpDown1")]
        private NumericUpDown _txtUpDown1;
        [AccessedThroughProperty("chkFullSum")]
        private CheckBox _chkFullSum;
        [AccessedThroughProperty("chkFolderSum")]
        private CheckBox _chkFolderSum;
        [AccessedThroughProperty("chkSeperator")]
        private CheckBox _chkSeperator;
        [AccessedThroughProperty("chkFolderTitle")]
        private CheckBox _chkFolderTitle;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("GroupBox3")]
        private GroupBox _GroupBox3;
        [AccessedThroughProperty("WebBrowser1")]
        private WebBrowser _WebBrowser1;
        [AccessedThroughProperty("PageSetupDialog1")]
        private PageSetupDialog _PageSetupDialog1;
        [AccessedThroughProperty("PrintDialog1")]
        private PrintDialog _PrintDialog1;
        [AccessedThroughProperty("prmenu")]
        private ContextMenuStrip _prmenu;
        [AccessedThroughProperty("mPrint1")]
        private ToolStripMenuItem _mPrint1;
        [AccessedThroughProperty("mPrintPreview")]
        private ToolStripMenuItem _mPrintPreview;
        [AccessedThroughProperty("ToolStripSeparator2")]
        private ToolStripSeparator _ToolStripSeparator2;
        [AccessedThroughProperty("mPageSetup")]
        private ToolStripMenuItem _mPageSetup;
        [AccessedThroughProperty("rBox")]
        private RichTextBoxPrintCtrl _rBox;
        [AccessedThroughProperty("savemenu")]
        private ContextMenuStrip _savemenu;
        [AccessedThroughProperty("mSaveRTF")]
        private ToolStripMenuItem _mSaveRTF;
        [AccessedThroughProperty("mSaveCSV")]
        private ToolStripMenuItem _mSaveCSV;
        [AccessedThroughProperty("lblVersion")]
        private Label _lblVersion;
        [AccessedThroughProperty("pnlStatus")]
        private Panel _pnlStatus;
        [AccessedThroughProperty("lblTotFolders1")]
        private Label _lblTotFolders1;
        [AccessedThroughProperty("lblTotFiles1")]
        private Label _lblTotFiles1;
        [AccessedThroughProperty("ProgressBar1")]
        private ProgressBar _ProgressBar1;
        [AccessedThroughProperty("lblProgress")]
        private Label _lblProgress;
        [AccessedThroughProperty("PictureBox3")]
        private PictureBox _PictureBox3;
        [AccessedThroughProperty("lnk_CheckUpdates")]
        private LinkLabel _lnk_CheckUpdates;
        [AccessedThroughProperty("img_logo")]
        private PictureBox _img_logo;
        [AccessedThroughProperty("cmbDateFormat")]
        private ComboBox _cmbDateFormat;
        [AccessedThroughProperty("cbmCase")]
        private ComboBox _cbmCase;
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;

        /// <summary>
        /// Both constants equal 1, so a setting compared against either one is accepted by the same
        /// value.
        /// </summary>
        private const int OptionEnabled = 1;
        private const int OptionDefault = 1;
        /// <summary>
        /// Set while the borderless form is dragged by its title strip. dragOffsetX and dragOffsetY
        /// hold the cursor offset from the form corner, so the form keeps the same grip point.
        /// </summary>
        private bool isDragging = false;
        private int dragOffsetX;
        private int dragOffsetY;

        /// <summary>
        /// Like the controls, the scanner object sits behind a property, here named Stats, so
        /// replacing it should go through that property.
        /// </summary>
        [AccessedThroughProperty("Stats")]
        private FileScanner _Stats;

        /// <summary>
        /// These are public fields with no initializer, so other classes read and assign them
        /// directly, and each is null until some code creates it.
        /// </summary>
        public DataTable FilesDb;
        public DataRow dtrRow;
        public DataTable ErrorDb;
        public DataTable FieldsDb;
        /// <summary>
        /// Null until assigned; an index past its length throws IndexOutOfRangeException.
        /// </summary>
        public string[] vLangMsg;

        /// <summary>
        /// None of these private settings has an initializer. Until assigned, strings and arrays
        /// are null, numeric fields are zero, bools are false and the two DateTime fields hold
        /// DateTime.MinValue.
        /// </summary>
        private DataTable SummaryTable;
        private string StatusText;
        private string[] Captions;
        private bool IsCancelled;
        private string[] fileMasks;
        /// <summary>
        /// Stored as a byte, so only values 0 to 255 fit. It picks which file date the
        /// filterFromDate..filterToDate range is tested against.
        /// </summary>
        private byte dateType;
        private DateTime filterFromDate;
        private DateTime filterToDate;
        /// <summary>
        /// minFileSize and maxFileSize hold bytes: StartScan converts both bounds from the unit
        /// chosen in cmb_fs with the same factor. For example, 2 in a 1024-based unit means
        /// 2 * 1024 bytes.
        /// </summary>
        private double minFileSize;
        private double maxFileSize;
        private string excludedFolders;
        private string excludedFiles;
        /// <summary>
        /// These three are shorts, so each holds values from -32768 to 32767 only.
        /// </summary>
        private short reportLayout;
        private string SortExpression;
        private string SourceText;
        private short caseMode;
        private short sizeUnit;
        private string dateFormat;
        /// <summary>
        /// reportBuilder and csvBuilder are built together from the same rows, so both must be reset
        /// before a new report, or output from the previous scan carries over.
        /// </summary>
        private StringBuilder reportBuilder;
        private StringBuilder csvBuilder;
        private bool includeSubfolders;
        /// <summary>
        /// An untyped list that holds the lower-cased names of the lst_Exclude entries marked noView.
        /// Adding the same name twice is not prevented here.
        /// </summary>
        private ArrayList ExcludedValues;
        private RegistrationData registrationInfo;

        public bool IsRegistered;
        public string SysId;
        public string RefID;
        public string ExpDate;

        /// <summary>
        /// 201 is 0xC9, the edit-control message that, sent with a character index in wParam,
        /// returns the zero-based line holding that character; a wParam of -1 asks for the caret's
        /// line.
        /// </summary>
        public const int EM_LINEFROMCHAR = 201;

        /// <summary>
        /// editColumnIndex and selectedItem record the lstFields cell being edited; printCharIndex
        /// is the first character of rBox not yet printed.
        /// </summary>
        private int editColumnIndex;
        private ListViewItem selectedItem;
        private int printCharIndex;

        /// <summary>
        /// Returns a Win32 error code, 0 on success, rather than a bool. The owner, group, DACL and
        /// SACL pointers point inside the block returned through securityDescriptor, so they are
        /// valid only while that block is kept.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "GetNamedSecurityInfo", SetLastError = true)]
        private static extern int GetNamedSecurityInfo(string objectName, int objectType, int securityInfo, ref IntPtr ownerSid, ref IntPtr groupSid, ref IntPtr dacl, ref IntPtr sacl, ref IntPtr securityDescriptor);

        /// <summary>
        /// Fills name and domainName in characters. nameLength and domainLength pass in each
        /// buffer's capacity; when the call returns 0 because a buffer is too small, they come back
        /// holding the size needed. use receives the kind of account the SID belongs to.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LookupAccountSid", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int LookupAccountSid(string systemName, IntPtr sid, StringBuilder name, ref int nameLength, [Out] StringBuilder domainName, ref int domainLength, ref int use);

        /// <summary>
        /// Passing -1 for both sizes asks Windows to remove as many pages as it can from the
        /// process working set. A false result means failure, and because SetLastError is set, the
        /// reason can be read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumSize, int maximumSize);

        /// <summary>
        /// Sends the message synchronously and returns the receiving window's result; with
        /// EM_LINEFROMCHAR that result is a zero-based line index.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the container throws, so
            // the form and its controls are still released.
            try
            {
                // disposing is false when the finalizer calls this; other managed objects may
                // already be finalized by then, so the container is touched only on an explicit
                // Dispose.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
