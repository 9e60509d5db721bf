using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORVIREL.Tests
{
    // The activation window as frmExit and frmMain open it, behind the licence check.
    public class RegistrationTests : IClassFixture<MainFormLicenceFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void SubmitRequestShowsTheHelpDeskRequest()
        {
            // The same instance the activation form will show is fetched first. Its handler closes
            // it as soon as it appears, and its text stays readable afterwards.
            frmActEmail email = AppServices.AppHelpers.Forms.GetActEmailForm();
            EventHandler close = (s, e) => email.Close();
            email.Shown += close;
            using (var activate = new frmActivate())
            {
                activate.Opt2.Checked = true;
                activate.txtRefId.Text = "REF-0123456";
                // Runs the button's click handler directly, with no message loop.
                typeof(Control).GetMethod("OnClick", Any).Invoke(activate.btnActivate, new object[] { EventArgs.Empty });
            }
            // Detached so the shared instance does not close itself in other tests.
            email.Shown -= close;
            Assert.Contains("REF-0123456", email.RichTextBox1.Text);
            Assert.Contains("Computer Name: " + Environment.MachineName, email.RichTextBox1.Text);
        }

        // "Order Online" posts to the vendor's server; the stand-in in stubs/ answers it, reached
        // through the proxy as the README's http_proxy setting does.
        [Fact]
        public void OrderOnlineIsRefusedByTheLicenceServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the build output to the folder holding stubs/licence_server.py.
            while (!File.Exists(Path.Combine(root, "stubs", "licence_server.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            // Output is redirected because the script's first line gives the port it listens on.
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "licence_server.py") + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true };
            IWebProxy previous = WebRequest.DefaultWebProxy;
            using (Process server = Process.Start(start))
            using (var activate = new frmActivate())
            {
                try
                {
                    // The proxy sends the form's request to the local server.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.StandardOutput.ReadLine());
                    activate.txtRefId.Text = "REF-0123456";
                    // DoWork runs on this thread, so Status is set by the time Invoke returns.
                    typeof(BackgroundWorker).GetMethod("OnDoWork", Any).Invoke(activate.BackgroundWorker1, new object[] { new DoWorkEventArgs(null) });
                    Assert.Equal("Invalid Credentials", typeof(frmActivate).GetField("Status", Any).GetValue(activate));
                }
                finally
                {
                    // DefaultWebProxy is process-wide, so the previous proxy is put back.
                    WebRequest.DefaultWebProxy = previous;
                    server.Kill();
                }
            }
        }
    }
}
