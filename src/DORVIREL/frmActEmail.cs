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
    /// The help-desk request: frmActivate puts the request text in RichTextBox1 and shows this
    /// window, from which the user copies it to send to the help desk.
    /// </summary>
    [DesignerGenerated]
    public class frmActEmail : Form
    {
        private IContainer components;
        /// <summary>
        /// These fields are reached only through the properties below, whose setters move the event
        /// handlers.
        /// </summary>
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("RichTextBox1")]
        private RichTextBox _RichTextBox1;
        [AccessedThroughProperty("btnCopy")]
        private Button _btnCopy;
        [AccessedThroughProperty("btnClose")]
        private Button _btnClose;

        /// <summary>
        /// InitializeComponent creates the controls. The btnCopy setter also hooks up its Click
        /// handler at that point.
        /// </summary>
        public frmActEmail()
        {
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally, so the form is released even if components.Dispose
            // throws.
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
        /// btnClose returns DialogResult.OK and is the AcceptButton, so Enter closes the window.
        /// The text box is read-only, so the request is copied exactly as frmActivate put it.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Label1 = new Label();
            this.RichTextBox1 = new RichTextBox();
            this.btnCopy = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(330, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Copy this request and send it to the help desk by e-mail:";
            this.RichTextBox1.Location = new Point(12, 28);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.Size = new Size(396, 200);
            this.RichTextBox1.TabIndex = 1;
            this.RichTextBox1.Text = "";
            this.btnCopy.Location = new Point(202, 236);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(100, 26);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "Copy";
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(308, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(420, 272);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.RichTextBox1);
            base.Controls.Add(this.btnCopy);
            base.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmActEmail";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help Desk Request";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual Label Label1
        {
            get { return this._Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Label1 = value; }
        }

        internal virtual RichTextBox RichTextBox1
        {
            get { return this._RichTextBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._RichTextBox1 = value; }
        }

        internal virtual Button btnCopy
        {
            get { return this._btnCopy; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler moves from the old button to the new one, so replacing the button
                // never leaves a second or a stale handler.
                EventHandler handler = this.btnCopy_Click;
                if (this._btnCopy != null)
                {
                    this._btnCopy.Click -= handler;
                }
                this._btnCopy = value;
                if (this._btnCopy != null)
                {
                    this._btnCopy.Click += handler;
                }
            }
        }

        internal virtual Button btnClose
        {
            get { return this._btnClose; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._btnClose = value; }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText accepts no null or empty text, so an empty request makes this call
            // throw.
            Clipboard.SetText(this.RichTextBox1.Text);
        }
    }
}
