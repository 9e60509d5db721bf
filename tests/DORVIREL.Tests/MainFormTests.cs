using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FileScanning;
using Microsoft.VisualBasic;
using Metadata;
using Resources2;
using Xunit;

namespace DORVIREL.Tests
{
    // The program checks its licence before any window exists; these tests start behind that check.
    public class MainFormLicenceFixture
    {
        /// <summary>
        /// xUnit builds this fixture once per test class before its first test, so the licence
        /// check has run before any frmMain is constructed.
        /// </summary>
        public MainFormLicenceFixture()
        {
            LicenseManager.Validate(typeof(AppHost.StartupApplication));
        }
    }

    public class MainFormTests : IClassFixture<MainFormLicenceFixture>
    {
        /// <summary>
        /// Reaches private as well as public instance members. Static members are not included.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The name must match exactly one method: GetMethod returns null for none and throws
        /// AmbiguousMatchException for overloads. Unwrapping TargetInvocationException lets
        /// Assert.Throws see the method's own exception type.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            try { return target.GetType().GetMethod(name, Any).Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Calls the protected On... method declared on Control, so the event fires as if from
        /// input, with no message loop. Invoke dispatches virtually, so a form's override still
        /// runs.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs args)
        {
            typeof(Control).GetMethod(onEvent, Any).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Queues posted callbacks instead of running them, so the test chooses when and on which
        /// thread they run. Send is inherited and still runs at once on the caller.
        /// </summary>
        private sealed class PumpedContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();
            /// <summary>
            /// The collection is unbounded, so Add never blocks a posting worker.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { Posted.Add(() => d(state)); }
        }

        [Fact]
        public void HashesOfAFileMatchTheKnownDigests()
        {
            string path = Path.GetTempFileName();
            // The result of GetTempFileName is an empty file, overwritten here with the usual
            // nine-digit check string.
            File.WriteAllText(path, "123456789", Encoding.ASCII);
            using (var form = new frmMain())
            {
                // CRC32 comes back as eight upper-case hex digits and MD5 and SHA1 in lower case.
                // Assert.Equal compares case-sensitively.
                Assert.Equal("CBF43926", Call(form, "ComputeCrc32", path));
                Assert.Equal("25f9e794323b453885f5181f1b624d0b", form.GetMD5(path));
                Assert.Equal("f7c3bc1d808e04732adf679965ccc34ca7ae3441", Call(form, "ComputeSha1", path));
                // The same path, now deleted, tests the unreadable case.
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
                // sizeUnit is a short. SetValue needs a boxed short, and a boxed int would throw
                // ArgumentException.
                FieldInfo unit = typeof(frmMain).GetField("sizeUnit", Any);
                Func<object, object> format = size => Call(form, "FormatFileSize", size);
                // Unit 0 picks the largest unit the size reaches: 2048 bytes is 2 KB and 3 *
                // 1048576 is 3 MB.
                unit.SetValue(form, (short)0);
                Assert.Equal("512 bytes", format(512.0));
                Assert.Equal("2 KB", format(2048.0));
                Assert.Equal("3 MB", format(3.0 * 1048576));
                Assert.Equal("5 GB", format(5.0 * 1073741824));
                // A value that is not a number formats as zero bytes rather than throwing.
                Assert.Equal("0 bytes", format("not a size"));
                // A fixed unit skips that choice, so 1048576 bytes under unit 1 stays 1024 KB
                // instead of becoming 1 MB.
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
                // The constructor fills lstFields, and the test needs at least six rows there.
                ListView fields = form.lstFields;
                // The list reports its selection once it has a window handle.
                Assert.NotEqual(IntPtr.Zero, fields.Handle);
                string first = fields.Items[0].Text, second = fields.Items[1].Text;
                // Row 4 starts unchecked and row 5 checked, so the swap shows in both check marks.
                fields.Items[4].Checked = false;
                fields.Items[5].Checked = true;
                fields.Items[5].Selected = true;
                Raise(form.btnUp, "OnClick", EventArgs.Empty);
                // The row swaps its texts, check mark and colour with the one above; the selection follows.
                Assert.Equal("Attribute Compressed:", fields.Items[4].Text);
                Assert.True(fields.Items[4].Checked);
                Assert.False(fields.Items[5].Checked);
                Assert.True(fields.Items[4].Selected);
                // Down moves the row back. Rows 0 and 1 show that only the two rows involved
                // change.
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
                // y = 80 lies below the title strip, so the size stays as it was.
                Raise(form, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 80, 0));
                Assert.Equal(width, form.Width);
                // y = 10 lies in the strip. The form fills the primary screen's working area, and
                // the tab control is kept 25 pixels narrower than the form.
                Raise(form, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 100, 10, 0));
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Width, form.Width);
                Assert.Equal(form.Width - 25, form.cTab.Width);
                // A second double click in the strip restores the earlier width.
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
            // SaveKey writes through the shared TagHelpers.Tag, so Tag must name the temporary
            // file before the form saves.
            store.LoadSettings(ref TagHelpers.Tag);
            using (var form = new frmMain())
            {
                form.SaveKey("key", "ref", "exp");
            }
            // A fresh record read from disk shows what reached the file rather than what stayed in
            // memory.
            var back = new TagHelpers.TagRecord { Title = path };
            store.LoadSettings(ref back);
            File.Delete(path);
            // With an empty default, a missing entry reads as "" and fails the comparison.
            string none = "";
            // Each row holds the expected value, then the lookup numbers of its section and of its
            // key.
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
                // The field holds the delegate the form subscribed when Stats was set. Calling it
                // runs the form's handler with no scan.
                var folderFound = (FileScanner.FolderFoundHandler)typeof(FileScanner).GetField("FolderFound", Any).GetValue(form.Stats);
                string name = "skipped.txt", folder = "/data/music/";
                double size = 10;
                DateTime date = DateTime.Now;
                // The handler takes every argument by ref, so each one must be a variable.
                folderFound(ref name, ref folder, ref size, ref date);
                // The progress timer shows the folder the scanner last reported and its counts.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", Any).Invoke(form.Timer1, new object[] { EventArgs.Empty });
                Assert.Equal(folder, form.lblProgress.Text);
                // FolderFound counts no file, so the total is the label text followed by 0.
                Assert.Equal(StringLookup.GetString2(26822) + "0", form.lblTotFiles1.Text);
            }
        }

        [Fact]
        public void TreeReportListsEveryFileUnderItsFolder()
        {
            using (var form = new frmMain())
            {
                // The tables' column names are hidden strings: here they carry the names the handlers
                // use, with the types OnMainFormLoad gives them.
                foreach (string name in new[] { "FullPath", "FilePath", "FileName" }) { form.FilesDb.Columns.Add(name, typeof(string)); }
                // The handler stores the date as text, in its default ToString form, which depends
                // on the current culture.
                form.FilesDb.Columns.Add("Length", typeof(double));
                form.FilesDb.Columns.Add("LastWriteTime", typeof(string));
                form.FieldsDb.Columns.Add("Field", typeof(string));
                form.FieldsDb.Columns.Add("Width", typeof(int));
                form.FieldsDb.Columns.Add("Shown", typeof(bool));
                // One FieldsDb row per tree field, each 30 wide and shown, so every column reaches
                // the report.
                foreach (ListViewItem field in form.lstTreeFields.Items) { form.FieldsDb.Rows.Add(field.Text, 30, true); }
                typeof(frmMain).GetField("reportLayout", Any).SetValue(form, (short)3);
                typeof(frmMain).GetField("SourceText", Any).SetValue(form, @"C:\A");
                form.Stats = new FileScanner();
                var pathFound = (FileScanner.PathFoundHandler)typeof(FileScanner).GetField("PathFound", Any).GetValue(form.Stats);
                var fileFound = (FileScanner.FileFoundHandler)typeof(FileScanner).GetField("FileFound", Any).GetValue(form.Stats);
                string root = @"C:\A\", sub = @"C:\A\sub", first = "first.txt", second = "second.txt";
                double size = 2048;
                DateTime date = new DateTime(2026, 12, 1, 9, 30, 0);
                // The root is announced before any of its files.
                pathFound(ref root);
                fileFound(ref first, ref root, ref size, ref date);
                // Without subfolders the scanner announces a subfolder among its parent's files.
                pathFound(ref sub);
                fileFound(ref second, ref root, ref size, ref date);
                Assert.Equal(2048.0, form.FilesDb.Rows[1]["Length"]);
                Assert.Equal(date.ToString(), form.FilesDb.Rows[1]["LastWriteTime"]);
                // BuildReportText writes into reportBuilder, which is read back below.
                Call(form, "BuildReportText");
                string report = typeof(frmMain).GetField("reportBuilder", Any).GetValue(form).ToString();
                Assert.Contains(@"C:\A", report);
                Assert.Contains(first, report);
                Assert.Contains(second, report);
            }
        }

        [Fact]
        public void EnterInAWidthBoxKeepsTheWidthANumber()
        {
            using (var form = new frmMain())
            {
                // Each width box is paired with the list it edits, and both pairs must behave
                // alike.
                foreach (var edit in new[] { Tuple.Create(form.txtUpDown, form.lstFields), Tuple.Create(form.txtUpDown1, form.lstTreeFields) })
                {
                    ListViewItem field = edit.Item2.Items[0];
                    field.SubItems[1].Text = "40";
                    // BeginEditField opens the box on the field's width; the user then types over it.
                    edit.Item1.Text = field.SubItems[1].Text;
                    // Tag holds the index of the row being edited.
                    edit.Item1.Tag = 0;
                    // The box must hold exactly one TextBox, or Single throws.
                    TextBox typed = edit.Item1.Controls.OfType<TextBox>().Single();
                    typed.Text = "wide";
                    // Text that is not a number leaves the old width of 40.
                    Raise(edit.Item1, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Equal("40", field.SubItems[1].Text);
                    typed.Text = "150";
                    Raise(edit.Item1, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    // Widths are capped: 150 is stored as 100.
                    Assert.Equal("100", field.SubItems[1].Text);
                }
            }
        }

        [Fact]
        public void CheckForUpdatesSaysWhenItGetsNoUsableAnswer()
        {
            // A folder unique to this run, so no leftover file can be read as a reply.
            string folder = Path.Combine(Path.GetTempPath(), "dorvirel-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string previous = Environment.CurrentDirectory;
            var captions = new List<string>();
            // Closes the message box the check shows, noting its caption.
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // The modal forms are copied first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { captions.Add(open.Text); open.Close(); }
            };
            using (var form = new frmMain())
            {
                try
                {
                    // The reply file is looked up in the current directory. That directory is
                    // process-wide, so finally restores it.
                    Environment.CurrentDirectory = folder;
                    closer.Start();
                    // The source holds no update address: the version alone names a file that is not here.
                    Call(form, "CheckForUpdates", form.lnk_CheckUpdates, null);
                    // A reply with fewer fields than a new version needs.
                    File.WriteAllText(Path.Combine(folder, ProgramUtilities.ProgramInfo.ProductVersion), "0|setup.exe");
                    Call(form, "CheckForUpdates", form.lnk_CheckUpdates, null);
                    // Each call must end in exactly one message box, both with the same caption.
                    Assert.Equal(new[] { "PD backup 2011", "PD backup 2011" }, captions);
                }
                finally
                {
                    closer.Dispose();
                    Environment.CurrentDirectory = previous;
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void StartButtonRunsAScanToTheReportActions()
        {
            // Kept so the test's own context can be replaced afterwards.
            SynchronizationContext previous = SynchronizationContext.Current;
            using (var form = new frmMain())
            {
                // The workers report back to this thread, as to the window's own (Mono keeps one
                // process-wide target for WinForms posts, which may belong to another test's thread).
                var context = new PumpedContext();
                SynchronizationContext.SetSynchronizationContext(context);
                // The temp folder's contents vary, so only the settings handed to the scanner are
                // asserted.
                form.txt_lpaths.Text = Path.GetTempPath();
                // OnMainFormLoad stops on a hidden string before it picks a date type; the user picks one.
                form.DateTypeCombo.SelectedIndex = 0;
                form.cmb_fmask.Text = "*.txt;*.doc";
                // With KB chosen, the bounds 9 and 10 become 9216 and 10240 bytes.
                form.cmb_fs.SelectedItem = "KB";
                form.txt_size1.Text = "9";
                form.txt_size2.Text = "10";
                // An exclusion of the kind the settings store for files.
                form.lst_Exclude.Items.Add("*.tmp").SubItems.Add("fileX");
                Action run = () =>
                {
                    Raise(form.btn_Pic, "OnClick", EventArgs.Empty);
                    // While the run is active the button's next click offers to abort.
                    Assert.Equal("start", form.btn_Pic.Tag);
                    Assert.NotNull(form.Stats);
                    // A 20-second limit makes a stalled scan fail the assertions instead of
                    // hanging.
                    DateTime end = DateTime.Now.AddSeconds(20);
                    while (!"".Equals(form.btn_Pic.Tag) && DateTime.Now < end)
                    {
                        Action posted;
                        // Runs worker callbacks on this thread, waiting up to 10 ms for each.
                        if (context.Posted.TryTake(out posted, 10)) { posted(); }
                        // Processes the window messages the controls need while this loop holds
                        // the thread.
                        Application.DoEvents();
                    }
                    Assert.Equal("*** PROCESS COMPLETED ***", form.lblProgress.Text);
                    Assert.Equal("", form.btn_Pic.Tag);
                };
                run();
                // A finished run switches to the actions tab and hides the status panel.
                Assert.Same(form.cActions, form.cTab.SelectedTab);
                Assert.False(form.pnlStatus.Visible);
                // The scanner gets every part of the mask, and sizes compared as numbers.
                Assert.Equal(new[] { "*.txt", "*.doc" }, Strings.Split(form.Stats.IncludeExtensions, StringLookup.GetString2(38880)));
                Assert.Equal(9 * 1024.0, form.Stats.MinSize);
                Assert.Equal(10 * 1024.0, form.Stats.MaxSize);
                Assert.Equal("*.tmp", form.Stats.ExcludeExtensions);
                // A second run must hand its scanner an empty exclusion string, not the previous
                // one.
                form.lst_Exclude.Items.Clear();
                run();
                Assert.Equal("", form.Stats.ExcludeExtensions);
            }
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }
}
