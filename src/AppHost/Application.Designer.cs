#pragma warning disable 1591

namespace AppHost {
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.ActivationLicenseProvider))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class StartupApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        [global::System.STAThreadAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerHidden()]
        internal static void Main(string[] args) {
            global::System.ComponentModel.LicenseManager.Validate(typeof(StartupApplication));
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            global::AppServices.AppHelpers.Application.Run(args);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public StartupApplication() : 
                base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            global::System.ComponentModel.LicenseManager.Validate(typeof(StartupApplication));
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void OnCreateMainForm() {
            this.MainForm = global::AppServices.AppHelpers.Forms.GetMainForm();
        }
    }
}

namespace ComputerServices {
    
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    internal class AppComputer : global::Microsoft.VisualBasic.Devices.Computer {
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AppComputer() :
                base() {
        }
    }
}

namespace AppServices {
    
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    internal sealed partial class AppHelpers {
        private static readonly ThreadStaticHolder<global::ComputerServices.AppComputer> computerHolder = new ThreadStaticHolder<global::ComputerServices.AppComputer>();
        private static readonly ThreadStaticHolder<global::AppHost.StartupApplication> applicationHolder = new ThreadStaticHolder<global::AppHost.StartupApplication>();
        private static readonly ThreadStaticHolder<global::Microsoft.VisualBasic.ApplicationServices.User> userHolder = new ThreadStaticHolder<global::Microsoft.VisualBasic.ApplicationServices.User>();
        private static ThreadStaticHolder<FormsCollection> formsHolder = new ThreadStaticHolder<FormsCollection>();
        private static readonly ThreadStaticHolder<WebServicesCollection> webServicesHolder = new ThreadStaticHolder<WebServicesCollection>();

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::ComputerServices.AppComputer Computer {
            [global::System.Diagnostics.DebuggerHidden()]
            get => computerHolder.GetInstance();
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::AppHost.StartupApplication Application {
            [global::System.Diagnostics.DebuggerHidden()]
            get => applicationHolder.GetInstance();
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [global::System.Diagnostics.DebuggerHidden()]
            get => userHolder.GetInstance();
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static FormsCollection Forms {
            [global::System.Diagnostics.DebuggerHidden()]
            get => formsHolder.GetInstance();
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static WebServicesCollection WebServices {
            [global::System.Diagnostics.DebuggerHidden()]
            get => webServicesHolder.GetInstance();
        }


        /// <summary>
        ///    Returns a collection of forms that can be used in ways like Multiple Document Interface, Singleton, ...
        /// </summary>
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed partial class FormsCollection {
            // Methods
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal global::System.Type GetMyFormsType() {
                return typeof(FormsCollection);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.AboutFrm GetAboutForm() {
                this.aboutForm = this.CreateInstance<global::DORVIREL.AboutFrm>(this.aboutForm);
                return this.aboutForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetAboutForm(global::DORVIREL.AboutFrm value) {
                if (ReferenceEquals(value, this.aboutForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.aboutForm);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.CoolPrintPreviewDialog GetCoolPrintPreview() {
                this.coolPrintPreview = this.CreateInstance<global::DORVIREL.CoolPrintPreviewDialog>(this.coolPrintPreview);
                return this.coolPrintPreview;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetCoolPrintPreview(global::DORVIREL.CoolPrintPreviewDialog value) {
                if (ReferenceEquals(value, this.coolPrintPreview)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.coolPrintPreview);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.frmActEmail GetActEmailForm() {
                this.actEmailForm = this.CreateInstance<global::DORVIREL.frmActEmail>(this.actEmailForm);
                return this.actEmailForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetActEmailForm(global::DORVIREL.frmActEmail value) {
                if (ReferenceEquals(value, this.actEmailForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.actEmailForm);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.frmActivate GetActivateForm() {
                this.activateForm = this.CreateInstance<global::DORVIREL.frmActivate>(this.activateForm);
                return this.activateForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetActivateForm(global::DORVIREL.frmActivate value) {
                if (ReferenceEquals(value, this.activateForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.activateForm);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.frmExit GetExitForm() {
                this.exitForm = this.CreateInstance<global::DORVIREL.frmExit>(this.exitForm);
                return this.exitForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetExitForm(global::DORVIREL.frmExit value) {
                if (ReferenceEquals(value, this.exitForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.exitForm);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.frmMain GetMainForm() {
                this.mainForm = this.CreateInstance<global::DORVIREL.frmMain>(this.mainForm);
                return this.mainForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetMainForm(global::DORVIREL.frmMain value) {
                if (ReferenceEquals(value, this.mainForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.mainForm);
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public global::DORVIREL.frmUpdates GetUpdatesForm() {
                this.updatesForm = this.CreateInstance<global::DORVIREL.frmUpdates>(this.updatesForm);
                return this.updatesForm;
            }
            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            public void SetUpdatesForm(global::DORVIREL.frmUpdates value) {
                if (ReferenceEquals(value, this.updatesForm)) {
                    return;
                }
                if (!(value is null)) {
                    throw new global::System.ArgumentException("Property can only be set to Nothing");
                }
                this.DisposeInstance(ref this.updatesForm);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void DisposeInstance<T>(ref T instance) where T : global::System.Windows.Forms.Form {
                instance.Dispose();
                instance = null;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public FormsCollection() {
            }
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object obj) => base.Equals(obj);
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() => base.GetHashCode();
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() => base.ToString();

            // Fields
            public global::DORVIREL.AboutFrm aboutForm;
            public global::DORVIREL.CoolPrintPreviewDialog coolPrintPreview;
            public global::DORVIREL.frmActEmail actEmailForm;
            public global::DORVIREL.frmActivate activateForm;
            public global::DORVIREL.frmExit exitForm;
            public global::DORVIREL.frmMain mainForm;
            public global::DORVIREL.frmUpdates updatesForm;
            [global::System.ThreadStaticAttribute()]
            private static global::System.Collections.Hashtable formBeingCreated;
        }

        /// <summary>
        ///    Returns a collection of objects that can be used to create instances of their associated class.  Each property returns a single instance that is automatically created the first time it is needed.
        /// </summary>
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class WebServicesCollection {
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object obj) => base.Equals(obj);
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() => base.GetHashCode();
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal global::System.Type GetWebServicesType() {
                return typeof(WebServicesCollection);
            }
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() => base.ToString();

            [global::System.Diagnostics.DebuggerHidden()]
            private static T CreateInstance<T>(T instance) where T : new() {
                if (instance is null) {
                    return global::System.Activator.CreateInstance<T>();
                }
                return instance;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void DisposeInstance<T>(ref T instance) {
                instance = default;
            }
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public WebServicesCollection() {
            }
        }

        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadStaticHolder<T> where T : new() {
            [global::System.ThreadStaticAttribute()]
            private static T instance;

            [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
            [global::System.Diagnostics.DebuggerHidden()]
            internal T GetInstance() {
                if (ThreadStaticHolder<T>.instance is null) {
                    ThreadStaticHolder<T>.instance = global::System.Activator.CreateInstance<T>();
                }
                return ThreadStaticHolder<T>.instance;
            }
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadStaticHolder() {
            }
        }
    }
}

namespace DORVIREL
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public class AboutFrm : Form
    {
        private IContainer components;
        [AccessedThroughProperty("Panel2")]
        private Panel _Panel2;
        [AccessedThroughProperty("txt1")]
        private TextBox _txt1;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("lblVersion")]
        private Label _lblVersion;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("img_logo")]
        private PictureBox _img_logo;

        public AboutFrm()
        {
            this.Load += new EventHandler(this.AboutFrm_Load);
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AboutFrm));
            this.Panel2 = new Panel();
            this.txt1 = new TextBox();
            this.Label5 = new Label();
            this.lblVersion = new Label();
            this.Label3 = new Label();
            this.Button2 = new Button();
            this.img_logo = new PictureBox();
            this.Panel2.SuspendLayout();
            ((ISupportInitialize) this.img_logo).BeginInit();
            base.SuspendLayout();
            this.Panel2.BackColor = Color.White;
            this.Panel2.Controls.Add(this.txt1);
            this.Panel2.Controls.Add(this.Label5);
            this.Panel2.Controls.Add(this.lblVersion);
            this.Panel2.Controls.Add(this.Label3);
            this.Panel2.Dock = DockStyle.Top;
            this.Panel2.Location = new Point(3, 40);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(436, 0xab);
            this.Panel2.TabIndex = 0x16;
            this.txt1.BackColor = Color.White;
            this.txt1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt1.Location = new Point(14, 0x35);
            this.txt1.Multiline = true;
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.Size = new Size(0x1a2, 0x32);
            this.txt1.TabIndex = 4;
            this.Label5.AutoSize = true;
            this.Label5.Location = new Point(12, 0x1b);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(0xf9, 13);
            this.Label5.TabIndex = 3;
            this.Label5.Text = "Powered by FenviRix Technology, Core version 7.3.0";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0x58, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version 5.4.0";
            this.Label3.Location = new Point(12, 0x6c);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(420, 0x3b);
            this.Label3.TabIndex = 1;
            this.Label3.Text = manager.GetString("Label3.Text");
            this.Button2.BackColor = SystemColors.Control;
            this.Button2.DialogResult = DialogResult.OK;
            this.Button2.FlatStyle = FlatStyle.System;
            this.Button2.Location = new Point(0x14c, 0xd9);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(100, 0x1a);
            this.Button2.TabIndex = 0x11;
            this.Button2.Text = "OK";
            this.Button2.UseVisualStyleBackColor = false;
            this.img_logo.Image = DORVIREL.My.Resources.Resources.pd_app_logo;
            this.img_logo.Location = new Point(3, 2);
            this.img_logo.Name = "img_logo";
            this.img_logo.Size = new Size(0xe4, 0x20);
            this.img_logo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.img_logo.TabIndex = 0x19;
            this.img_logo.TabStop = false;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = DORVIREL.My.Resources.Resources.background;
            this.ClientSize = new Size(0x1ba, 250);
            base.Controls.Add(this.img_logo);
            base.Controls.Add(this.Panel2);
            base.Controls.Add(this.Button2);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Name = "AboutFrm";
            this.Padding = new Padding(3, 40, 3, 3);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((ISupportInitialize) this.img_logo).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual Panel Panel2
        {
            get { return this._Panel2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Panel2 = value; }
        }

        internal virtual TextBox txt1
        {
            get { return this._txt1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._txt1 = value; }
        }

        internal virtual Label Label5
        {
            get { return this._Label5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Label5 = value; }
        }

        internal virtual Label lblVersion
        {
            get { return this._lblVersion; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblVersion = value; }
        }

        internal virtual Label Label3
        {
            get { return this._Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Label3 = value; }
        }

        internal virtual Button Button2
        {
            get { return this._Button2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._Button2 = value; }
        }

        internal virtual PictureBox img_logo
        {
            get { return this._img_logo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._img_logo = value; }
        }

        private void AboutFrm_Load(object sender, EventArgs e)
        {
            this.lblVersion.Text = global::Resources2.StringLookup.GetString2(1002) + Application.ProductVersion;
            this.txt1.Text = global::Resources2.StringLookup.GetString2(1026) + Environment.MachineName + global::Resources2.StringLookup.GetString2(1058);
            this.txt1.Text = this.txt1.Text + global::Resources2.StringLookup.GetString2(1066) + global::AppServices.AppHelpers.Forms.GetMainForm().SysId + global::Resources2.StringLookup.GetString2(1094);
            if (Strings.Len(global::AppServices.AppHelpers.Forms.GetMainForm().ExpDate) > 0)
            {
                DateTime expiry = Conversions.ToDate(global::AppServices.AppHelpers.Forms.GetMainForm().ExpDate);
                this.txt1.Text = this.txt1.Text + global::Resources2.StringLookup.GetString2(1102) + expiry.ToString(global::Resources2.StringLookup.GetString2(1144));
            }
        }
    }
}
