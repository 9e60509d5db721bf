using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FileScanning;
using Metadata;
using Resources2;
using Xunit;

namespace DORVIREL.Tests
{
    // The program checks its licence before any window exists; these tests start behind that check.
    public class MainFormLicenceFixture
    {
        public MainFormLicenceFixture()
        {
            LicenseManager.Validate(typeof(AppHost.StartupApplication));
        }
    }

    public class MainFormTests : IClassFixture<MainFormLicenceFixture>
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Call(object target, string name, params object[] args)
        {
            try { return target.GetType().GetMethod(name, Any).Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        private static void Raise(Control control, string onEvent, EventArgs args)
        {
            typeof(Control).GetMethod(onEvent, Any).Invoke(control, new object[] { args });
        }

        private sealed class PumpedContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();
            public override void Post(SendOrPostCallback d, object state) { Posted.Add(() => d(state)); }
        }

        [Fact]
        public void HashesOfAFileMatchTheKnownDigests()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "123456789", Encoding.ASCII);
            using (var form = new frmMain())
            {
                Assert.Equal("CBF43926", Call(form, "ComputeCrc32", path));
                Assert.Equal("25f9e794323b453885f5181f1b624d0b", form.GetMD5(path));
                Assert.Equal("f7c3bc1d808e04732adf679965ccc34ca7ae3441", Call(form, "ComputeSha1", path));
                File.Delete(path);
                // CRC32 answers "" for a file it cannot read; MD5 and SHA1 let the error out.
                Assert.Equal("", Call(form, "ComputeCrc32", path));
                Assert.Throws<FileNotFoundException>(() => Call(form, "ComputeSha1", path));
            }
        }

        [Fact]
        public void FileSizeFollowsTheChosenUnit()
        {
            using (var form = new frmMain())
            {
                FieldInfo unit = typeof(frmMain).GetField("printEndRow", Any);
                Func<object, object> format = size => Call(form, "FormatFileSize", size);
                unit.SetValue(form, (short)0);
                Assert.Equal("512 bytes", format(512.0));
                Assert.Equal("2 KB", format(2048.0));
                Assert.Equal("3 MB", format(3.0 * 1048576));
                Assert.Equal("5 GB", format(5.0 * 1073741824));
                Assert.Equal("0 bytes", format("not a size"));
                unit.SetValue(form, (short)1);
                Assert.Equal("1024 KB", format(1048576.0));
                unit.SetValue(form, (short)3);
                Assert.Equal("1 GB", format(1073741824.0));
            }
        }

        [Fact]
        public void UpAndDownButtonsMoveTheSelectedField()
        {
            using (var form = new frmMain())
            {
                ListView fields = form.lstFields;
                // The list reports its selection once it has a window handle.
                Assert.NotEqual(IntPtr.Zero, fields.Handle);
                string first = fields.Items[0].Text, second = fields.Items[1].Text;
                fields.Items[4].Checked = false;
                fields.Items[5].Checked = true;
                fields.Items[5].Selected = true;
                Raise(form.btnUp, "OnClick", EventArgs.Empty);
                // The row swaps its texts, check mark and colour with the one above; the selection follows.
                Assert.Equal("Attribute Compressed:", fields.Items[4].Text);
                Assert.True(fields.Items[4].Checked);
                Assert.False(fields.Items[5].Checked);
                Assert.True(fields.Items[4].Selected);
                Raise(form.btnDown, "OnClick", EventArgs.Empty);
                Assert.Equal("Attribute Normal:", fields.Items[4].Text);
                Assert.Equal("Attribute Compressed:", fields.Items[5].Text);
                Assert.True(fields.Items[5].Checked);
                Assert.Equal(first, fields.Items[0].Text);
                Assert.Equal(second, fields.Items[1].Text);
            }
        }

        [Fact]
        public void DoubleClickOnTheTitleStripTogglesMaximized()
        {
            using (var form = new frmMain())
            {
                int width = form.Width;
                Raise(form, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 80, 0));
                Assert.Equal(width, form.Width);
                Raise(form, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 10, 0));
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Width, form.Width);
                Assert.Equal(form.Width - 25, form.cTab.Width);
                Raise(form, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 10, 0));
                Assert.Equal(width, form.Width);
            }
        }

        [Fact]
        public void SaveKeyWritesTheRegistrationSettingsLoadReads()
        {
            string path = Path.GetTempFileName();
            var store = new RegistrationData();
            TagHelpers.Tag = new TagHelpers.TagRecord { Title = path };
            store.LoadSettings(ref TagHelpers.Tag);
            using (var form = new frmMain())
            {
                form.SaveKey("key", "ref", "exp");
            }
            var back = new TagHelpers.TagRecord { Title = path };
            store.LoadSettings(ref back);
            File.Delete(path);
            string none = "";
            string[][] settings = { new[] { "key", "23828", "23856" }, new[] { "ref", "23870", "23898" }, new[] { "exp", "23912", "23940" } };
            foreach (string[] s in settings)
            {
                string name = StringLookup.GetString2(int.Parse(s[2]));
                Assert.Equal(s[0], store.ReadSetting(ref back, StringLookup.GetString2(int.Parse(s[1])), ref name, ref none));
            }
        }

        [Fact]
        public void ScannerEventsReachTheFormThroughStats()
        {
            using (var form = new frmMain())
            {
                form.Stats = new FileScanner();
                var folderFound = (FileScanner.FolderFoundHandler)typeof(FileScanner).GetField("FolderFound", Any).GetValue(form.Stats);
                string name = "skipped.txt", folder = "/data/music/";
                double size = 10;
                DateTime date = DateTime.Now;
                folderFound(ref name, ref folder, ref size, ref date);
                // The progress timer shows the folder the scanner last reported and its counts.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", Any).Invoke(form.Timer1, new object[] { EventArgs.Empty });
                Assert.Equal(folder, form.lblProgress.Text);
                Assert.Equal(StringLookup.GetString2(26822) + "0", form.lblTotFiles1.Text);
            }
        }

        [Fact]
        public void StartButtonRunsAScanToTheReportActions()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            using (var form = new frmMain())
            {
                // The workers report back to this thread, as to the window's own (Mono keeps one
                // process-wide target for WinForms posts, which may belong to another test's thread).
                var context = new PumpedContext();
                SynchronizationContext.SetSynchronizationContext(context);
                form.txt_lpaths.Text = Path.GetTempPath();
                // OnMainFormLoad stops on a hidden string before it picks a date type; the user picks one.
                form.DateTypeCombo.SelectedIndex = 0;
                Raise(form.btn_Pic, "OnClick", EventArgs.Empty);
                // While the run is active the button's next click offers to abort.
                Assert.Equal("start", form.btn_Pic.Tag);
                Assert.NotNull(form.Stats);
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!"".Equals(form.btn_Pic.Tag) && DateTime.Now < end)
                {
                    Action posted;
                    if (context.Posted.TryTake(out posted, 10)) { posted(); }
                    Application.DoEvents();
                }
                Assert.Equal("*** PROCESS COMPLETED ***", form.lblProgress.Text);
                Assert.Equal("", form.btn_Pic.Tag);
                Assert.Same(form.cActions, form.cTab.SelectedTab);
                Assert.False(form.pnlStatus.Visible);
            }
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }
}
