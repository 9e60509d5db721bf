namespace DORVIREL
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Downloads the update at DownFilePatha (set by frmMain.CheckForUpdates) into the temp
    /// folder and says where it saved it.
    /// </summary>
    [DesignerGenerated]
    public class frmUpdates : Form
    {
        private IContainer components;
        [AccessedThroughProperty("lblStatus")]
        private Label _lblStatus;
        [AccessedThroughProperty("ProgressBar1")]
        private ProgressBar _ProgressBar1;
        [AccessedThroughProperty("btnClose")]
        private Button _btnClose;
        [AccessedThroughProperty("NetDown")]
        private WebClient _NetDown;

        public string DownFilePatha;
        private string SavedFilePath;

        public frmUpdates()
        {
            this.Shown += new EventHandler(this.frmUpdates_Shown);
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblStatus = new Label();
            this.ProgressBar1 = new ProgressBar();
            this.btnClose = new Button();
            this.NetDown = new WebClient();
            this.components.Add(this.NetDown);
            base.SuspendLayout();
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(396, 40);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Downloading the update...";
            this.ProgressBar1.Location = new Point(12, 56);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new Size(396, 20);
            this.ProgressBar1.TabIndex = 1;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(308, 86);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(420, 124);
            base.Controls.Add(this.lblStatus);
            base.Controls.Add(this.ProgressBar1);
            base.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmUpdates";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update";
            base.ResumeLayout(false);
        }

        internal virtual Label lblStatus
        {
            get { return this._lblStatus; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblStatus = value; }
        }

        internal virtual ProgressBar ProgressBar1
        {
            get { return this._ProgressBar1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._ProgressBar1 = value; }
        }

        internal virtual Button btnClose
        {
            get { return this._btnClose; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = this.btnClose_Click;
                if (this._btnClose != null)
                {
                    this._btnClose.Click -= handler;
                }
                this._btnClose = value;
                if (this._btnClose != null)
                {
                    this._btnClose.Click += handler;
                }
            }
        }

        internal virtual WebClient NetDown
        {
            get { return this._NetDown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DownloadProgressChangedEventHandler progressHandler = this.NetDown_DownloadProgressChanged;
                AsyncCompletedEventHandler completedHandler = this.NetDown_DownloadFileCompleted;
                if (this._NetDown != null)
                {
                    this._NetDown.DownloadProgressChanged -= progressHandler;
                    this._NetDown.DownloadFileCompleted -= completedHandler;
                }
                this._NetDown = value;
                if (this._NetDown != null)
                {
                    this._NetDown.DownloadProgressChanged += progressHandler;
                    this._NetDown.DownloadFileCompleted += completedHandler;
                }
            }
        }

        private void frmUpdates_Shown(object sender, EventArgs e)
        {
            try
            {
                Uri source = new Uri(this.DownFilePatha);
                this.SavedFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(source.LocalPath));
                this.NetDown.DownloadFileAsync(source, this.SavedFilePath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                this.lblStatus.Text = "The update could not be downloaded: " + ex.Message;
                ProjectData.ClearProjectError();
            }
        }

        private void NetDown_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.ProgressBar1.Value = e.ProgressPercentage;
        }

        private void NetDown_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.lblStatus.Text = "The download was cancelled.";
            }
            else if (e.Error != null)
            {
                this.lblStatus.Text = "The update could not be downloaded: " + e.Error.Message;
            }
            else
            {
                this.ProgressBar1.Value = 100;
                this.lblStatus.Text = "The update was saved to " + this.SavedFilePath;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.NetDown.CancelAsync();
        }
    }
}
