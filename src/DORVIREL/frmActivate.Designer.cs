using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DORVIREL
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmActivate : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.Drawing.Point point;
            System.Drawing.Size size;
            System.Drawing.SizeF sizeF;
            System.Windows.Forms.Padding padding;
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.btnActivate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.txtRefId = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtSysID = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Opt1 = new System.Windows.Forms.RadioButton();
			this.Opt2 = new System.Windows.Forms.RadioButton();
			this.Opt3 = new System.Windows.Forms.RadioButton();
			this.lblStatus = new System.Windows.Forms.Label();
			this.Panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.Panel3.SuspendLayout();
			this.SuspendLayout();
			//
			//PictureBox1
			//
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.PictureBox1.Image = global::DORVIREL.My.Resources.Resources.alert1;
			point = new System.Drawing.Point(12, 4);
			this.PictureBox1.Location = point;
			this.PictureBox1.Name = Resources2.StringLookup.GetString2(8224);
			size = new System.Drawing.Size(32, 32);
			this.PictureBox1.Size = size;
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 23;
			this.PictureBox1.TabStop = false;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8250), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label2.ForeColor = System.Drawing.Color.White;
			point = new System.Drawing.Point(50, 8);
			this.Label2.Location = point;
			this.Label2.Name = Resources2.StringLookup.GetString2(8278);
			size = new System.Drawing.Size(139, 22);
			this.Label2.Size = size;
			this.Label2.TabIndex = 22;
			this.Label2.Text = Resources2.StringLookup.GetString2(8294);
			//
			//btnActivate
			//
			this.btnActivate.FlatAppearance.BorderColor = System.Drawing.Color.Green;
			this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			point = new System.Drawing.Point(185, 275);
			this.btnActivate.Location = point;
			this.btnActivate.Name = Resources2.StringLookup.GetString2(8332);
			size = new System.Drawing.Size(220, 26);
			this.btnActivate.Size = size;
			this.btnActivate.TabIndex = 17;
			this.btnActivate.Text = Resources2.StringLookup.GetString2(8358);
			this.btnActivate.UseVisualStyleBackColor = false;
			//
			//btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.YellowGreen;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8386), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			point = new System.Drawing.Point(380, 7);
			this.btnCancel.Location = point;
			this.btnCancel.Name = Resources2.StringLookup.GetString2(8402);
			size = new System.Drawing.Size(25, 25);
			this.btnCancel.Size = size;
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = Resources2.StringLookup.GetString2(8424);
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.DefaultExt = Resources2.StringLookup.GetString2(8430);
			//
			//txtRefId
			//
			point = new System.Drawing.Point(23, 32);
			this.txtRefId.Location = point;
			this.txtRefId.Name = Resources2.StringLookup.GetString2(8448);
			size = new System.Drawing.Size(379, 21);
			this.txtRefId.Size = size;
			this.txtRefId.TabIndex = 19;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8468), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			point = new System.Drawing.Point(22, 14);
			this.Label6.Location = point;
			this.Label6.Name = Resources2.StringLookup.GetString2(8484);
			size = new System.Drawing.Size(123, 13);
			this.Label6.Size = size;
			this.Label6.TabIndex = 26;
			this.Label6.Text = Resources2.StringLookup.GetString2(8500);
			//
			//txtSysID
			//
			this.txtSysID.BackColor = System.Drawing.Color.White;
			point = new System.Drawing.Point(23, 81);
			this.txtSysID.Location = point;
			this.txtSysID.Name = Resources2.StringLookup.GetString2(8550);
			this.txtSysID.ReadOnly = true;
			size = new System.Drawing.Size(379, 21);
			this.txtSysID.Size = size;
			this.txtSysID.TabIndex = 27;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8570), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			point = new System.Drawing.Point(22, 63);
			this.Label1.Location = point;
			this.Label1.Name = Resources2.StringLookup.GetString2(8586);
			size = new System.Drawing.Size(60, 13);
			this.Label1.Size = size;
			this.Label1.TabIndex = 28;
			this.Label1.Text = Resources2.StringLookup.GetString2(8602);
			//
			//Opt1
			//
			this.Opt1.AutoSize = true;
			this.Opt1.Checked = true;
			this.Opt1.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8626), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			point = new System.Drawing.Point(22, 114);
			this.Opt1.Location = point;
			this.Opt1.Name = Resources2.StringLookup.GetString2(8644);
			size = new System.Drawing.Size(323, 17);
			this.Opt1.Size = size;
			this.Opt1.TabIndex = 29;
			this.Opt1.TabStop = true;
			this.Opt1.Text = Resources2.StringLookup.GetString2(8656);
			this.Opt1.UseVisualStyleBackColor = true;
			//
			//Opt2
			//
			this.Opt2.AutoSize = true;
            this.Opt2.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8760), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			point = new System.Drawing.Point(22, 137);
			this.Opt2.Location = point;
			this.Opt2.Name = Resources2.StringLookup.GetString2(8778);
			size = new System.Drawing.Size(208, 17);
			this.Opt2.Size = size;
			this.Opt2.TabIndex = 30;
			this.Opt2.Text = Resources2.StringLookup.GetString2(8790);
			this.Opt2.UseVisualStyleBackColor = true;
			//
			//Opt3
			//
			this.Opt3.AutoSize = true;
            this.Opt3.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8858), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			point = new System.Drawing.Point(22, 160);
			this.Opt3.Location = point;
			this.Opt3.Name = Resources2.StringLookup.GetString2(8876);
			size = new System.Drawing.Size(202, 17);
			this.Opt3.Size = size;
			this.Opt3.TabIndex = 31;
			this.Opt3.Text = Resources2.StringLookup.GetString2(8888);
			this.Opt3.UseVisualStyleBackColor = true;
			//
			//lblStatus
			//
			this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(8954), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			point = new System.Drawing.Point(22, 195);
			this.lblStatus.Location = point;
			this.lblStatus.Name = Resources2.StringLookup.GetString2(8970);
			size = new System.Drawing.Size(50, 13);
			this.lblStatus.Size = size;
			this.lblStatus.TabIndex = 35;
			this.lblStatus.Text = Resources2.StringLookup.GetString2(8992);
			//
			//Panel3
			//
			this.Panel3.BackColor = System.Drawing.Color.White;
			this.Panel3.Controls.Add(this.lblStatus);
			this.Panel3.Controls.Add(this.Opt3);
			this.Panel3.Controls.Add(this.Opt2);
			this.Panel3.Controls.Add(this.Opt1);
			this.Panel3.Controls.Add(this.Label1);
			this.Panel3.Controls.Add(this.txtSysID);
			this.Panel3.Controls.Add(this.Label6);
			this.Panel3.Controls.Add(this.txtRefId);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			point = new System.Drawing.Point(3, 40);
			this.Panel3.Location = point;
			this.Panel3.Name = Resources2.StringLookup.GetString2(9014);
			size = new System.Drawing.Size(414, 229);
			this.Panel3.Size = size;
			this.Panel3.TabIndex = 24;
			//
			//frmActivate
			//
			sizeF = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleDimensions = sizeF;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage = global::DORVIREL.My.Resources.Resources.background;
			size = new System.Drawing.Size(420, 309);
			this.ClientSize = size;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.Panel3);
			this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(Resources2.StringLookup.GetString2(9030), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = Resources2.StringLookup.GetString2(9046);
			padding = new System.Windows.Forms.Padding(3, 40, 3, 40);
			this.Padding = padding;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Resources2.StringLookup.GetString2(9072);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.PictureBox _PictureBox1;

		internal virtual System.Windows.Forms.PictureBox PictureBox1 {
			get {
				return _PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_PictureBox1 = value;
			}
		}
		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.Label Label2 {
			get {
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label2 = value;
			}
		}
		private System.Windows.Forms.Button _btnActivate;

		internal virtual System.Windows.Forms.Button btnActivate {
			get {
				return _btnActivate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler eventHandler = this.btnActivate_Click;
				if (_btnActivate != null) {
					_btnActivate.Click -= eventHandler;
				}
				_btnActivate = value;
				if (_btnActivate != null) {
					_btnActivate.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btnCancel;

		internal virtual System.Windows.Forms.Button btnCancel {
			get {
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_btnCancel = value;
			}
		}
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			get {
				return _OpenFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_OpenFileDialog1 = value;
			}
		}
		private System.ComponentModel.BackgroundWorker _BackgroundWorker1;

		internal virtual System.ComponentModel.BackgroundWorker BackgroundWorker1 {
			get {
				return _BackgroundWorker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DoWorkEventHandler doWorkEventHandler = this.BackgroundWorker1_DoWork;
				RunWorkerCompletedEventHandler runWorkerCompletedEventHandler = this.BackgroundWorker1_RunWorkerCompleted;
				if (_BackgroundWorker1 != null) {
					_BackgroundWorker1.DoWork -= doWorkEventHandler;
					_BackgroundWorker1.RunWorkerCompleted -= runWorkerCompletedEventHandler;
				}
				_BackgroundWorker1 = value;
				if (_BackgroundWorker1 != null) {
					_BackgroundWorker1.DoWork += doWorkEventHandler;
					_BackgroundWorker1.RunWorkerCompleted += runWorkerCompletedEventHandler;
				}
			}
		}
		private System.Windows.Forms.TextBox _txtRefId;

		internal virtual System.Windows.Forms.TextBox txtRefId {
			get {
				return _txtRefId;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtRefId = value;
			}
		}
		private System.Windows.Forms.Label _Label6;

		internal virtual System.Windows.Forms.Label Label6 {
			get {
				return _Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label6 = value;
			}
		}
		private System.Windows.Forms.TextBox _txtSysID;

		internal virtual System.Windows.Forms.TextBox txtSysID {
			get {
				return _txtSysID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_txtSysID = value;
			}
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1 {
			get {
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Label1 = value;
			}
		}
		private System.Windows.Forms.RadioButton _Opt1;

		internal virtual System.Windows.Forms.RadioButton Opt1 {
			get {
				return _Opt1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.Opt1_CheckedChanged;
				if (_Opt1 != null) {
					_Opt1.CheckedChanged -= eventHandler;
				}
				_Opt1 = value;
				if (_Opt1 != null) {
					_Opt1.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _Opt2;

		internal virtual System.Windows.Forms.RadioButton Opt2 {
			get {
				return _Opt2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.Opt2_CheckedChanged;
				if (_Opt2 != null) {
					_Opt2.CheckedChanged -= eventHandler;
				}
				_Opt2 = value;
				if (_Opt2 != null) {
					_Opt2.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _Opt3;

		internal virtual System.Windows.Forms.RadioButton Opt3 {
			get {
				return _Opt3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = this.Opt3_CheckedChanged;
				if (_Opt3 != null) {
					_Opt3.CheckedChanged -= eventHandler;
				}
				_Opt3 = value;
				if (_Opt3 != null) {
					_Opt3.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblStatus;

		internal virtual System.Windows.Forms.Label lblStatus {
			get {
				return _lblStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblStatus = value;
			}
		}
		private System.Windows.Forms.Panel _Panel3;

		internal virtual System.Windows.Forms.Panel Panel3 {
			get {
				return _Panel3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Panel3 = value;
			}
		}
	}
}
