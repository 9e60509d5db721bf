namespace DORVIREL
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// The reminder that frmMain shows on closing while the copy is not registered.
    /// </summary>
    [DesignerGenerated]
    public class frmExit : Form
    {
        private IContainer components;
        /// <summary>
        /// These fields are reached only through the properties below; the btnRegister setter wires
        /// Click.
        /// </summary>
        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("btnRegister")]
        private Button _btnRegister;
        [AccessedThroughProperty("btnClose")]
        private Button _btnClose;

        public frmExit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// base.Dispose runs in finally, so the form is released even if components.Dispose throws.
        /// </summary>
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

        /// <summary>
        /// PictureBox1 sits between BeginInit and EndInit so its settings are applied together.
        /// btnClose returns OK and is the AcceptButton, so Enter dismisses the reminder.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.PictureBox1 = new PictureBox();
            this.Label1 = new Label();
            this.btnRegister = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize) this.PictureBox1).BeginInit();
            base.SuspendLayout();
            this.PictureBox1.BackColor = Color.Transparent;
            this.PictureBox1.Image = DORVIREL.My.Resources.Resources.alert1;
            this.PictureBox1.Location = new Point(12, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(32, 32);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            this.Label1.Location = new Point(56, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(300, 48);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "This copy is not registered. Register it to keep using every feature.";
            this.btnRegister.Location = new Point(150, 72);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(100, 26);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register...";
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(256, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = DORVIREL.My.Resources.Resources.background;
            this.ClientSize = new Size(368, 110);
            base.Controls.Add(this.PictureBox1);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.btnRegister);
            base.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmExit";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Unregistered Copy";
            ((ISupportInitialize) this.PictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual PictureBox PictureBox1
        {
            get { return this._PictureBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._PictureBox1 = value; }
        }

        internal virtual Label Label1
        {
            get { return this._Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Label1 = value; }
        }

        internal virtual Button btnRegister
        {
            get { return this._btnRegister; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler moves from the old button to the new one, so replacing the button
                // never leaves a second or a stale handler.
                EventHandler handler = this.btnRegister_Click;
                if (this._btnRegister != null)
                {
                    this._btnRegister.Click -= handler;
                }
                this._btnRegister = value;
                if (this._btnRegister != null)
                {
                    this._btnRegister.Click += handler;
                }
            }
        }

        internal virtual Button btnClose
        {
            get { return this._btnClose; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._btnClose = value; }
        }

        /// <summary>
        /// Opens the activation window the way the main form's register link does.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            frmActivate frmActivate = new frmActivate();
            frmActivate.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmActivate.Dispose();
            // The reminder closes after the activation window, whatever that window returned.
            this.Close();
        }
    }
}
