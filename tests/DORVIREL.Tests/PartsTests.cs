using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORVIREL;
using DORVIREL.AudioGenie;
using Metadata;
using Print_Preview_MSDN.RichTextBoxPrintCtrl;
using Xunit;

namespace DORVIREL.Tests
{
    public class PartsTests
    {
        private static string TempPath(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "dorvirel-parts-" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void SettingsStoreRoundTripsThroughItsFile()
        {
            var store = new RegistrationData();
            var tag = new TagHelpers.TagRecord { Title = TempPath(".ini") };
            try
            {
                // A file that is not there reads as empty: every read gives its default.
                store.LoadSettings(ref tag);
                string key = "Paths", value = "fallback";
                Assert.Equal("fallback", store.ReadSetting(ref tag, "Options", ref key, ref value));

                value = "/home/a=b";
                store.WriteEntry(ref tag, "Options", ref key, ref value);
                // Under the string stand-in, sections, keys and values are bracketed markers.
                string key2 = "[23372]", value2 = "1";
                store.WriteEntry(ref tag, "[Report]", ref key2, ref value2);
                value2 = "[2]";
                store.WriteEntry(ref tag, "[Report]", ref key2, ref value2);
                string comment = "Fields List";
                store.WriteComment(ref tag, ref comment);
                string key3 = "Field0", value3 = "Name|40|True";
                store.WriteEntry(ref tag, "Fields", ref key3, ref value3);
                store.Save(ref tag);

                var back = new TagHelpers.TagRecord { Title = tag.Title };
                store.LoadSettings(ref back);
                string none = "";
                Assert.Equal("/home/a=b", store.ReadSetting(ref back, "Options", ref key, ref none));
                Assert.Equal("[2]", store.ReadSetting(ref back, "[Report]", ref key2, ref none));
                Assert.Equal("Name|40|True", store.ReadSetting(ref back, "Fields", ref key3, ref none));
                // A key is found only in its own section.
                Assert.Equal("", store.ReadSetting(ref back, "[Report]", ref key, ref none));

                // Saving again (as every close does) keeps one copy of the comment, before its section.
                store.WriteComment(ref back, ref comment);
                store.Save(ref back);
                string[] lines = File.ReadAllLines(tag.Title);
                Assert.Single(lines, l => l == ";Fields List");
                Assert.Equal("[Fields]", lines[Array.IndexOf(lines, ";Fields List") + 2]);
            }
            finally
            {
                File.Delete(tag.Title);
            }
        }

        [Fact]
        public void AudioGenie2ReadsTheTagsAndBitrateOfAnMp3()
        {
            string path = TempPath(".mp3");
            try
            {
                // Ten MPEG-1 Layer III frames, 128 kbit/s, 44.1 kHz: 417 bytes each.
                byte[] frames = new byte[417 * 10];
                for (int i = 0; i < 10; i++)
                {
                    frames[i * 417] = 0xFF; frames[i * 417 + 1] = 0xFB; frames[i * 417 + 2] = 0x90;
                }
                File.WriteAllBytes(path, frames);
                using (var file = TagLib.File.Create(path))
                {
                    file.Tag.Title = "Song"; file.Tag.Performers = new[] { "Band" }; file.Tag.Album = "Record";
                    file.Tag.Year = 1999; file.Tag.Genres = new[] { "Jazz" };
                    file.Save();
                }

                AudioGenie2.SetPopupKey("[35398]");
                AudioGenie2.AUDIOAnalyzeFile(path);
                Assert.Equal(new[] { "Song", "Band", "Record", "1999", "Jazz" },
                    new[] { AudioGenie2.AUDIOTitle, AudioGenie2.AUDIOArtist, AudioGenie2.AUDIOAlbum, AudioGenie2.AUDIOYear, AudioGenie2.AUDIOGenre });
                Assert.Equal(128, AudioGenie2.AUDIOGetBitrate());

                // A file that cannot be read throws (frmMain swallows it) and leaves nothing behind.
                File.WriteAllText(path, "not audio");
                Assert.ThrowsAny<Exception>(() => AudioGenie2.AUDIOAnalyzeFile(path));
                Assert.Equal("", AudioGenie2.AUDIOTitle);
                Assert.Equal(0, AudioGenie2.AUDIOGetBitrate());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RichTextBoxPrintCtrlPagesALongTextToItsEnd()
        {
            using (var box = new RichTextBoxPrintCtrl())
            using (var page = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(page))
            {
                box.Font = new Font(FontFamily.GenericSansSerif, 9f);
                // 300 lines, one of them far wider than the margins, so it wraps.
                box.Text = string.Join("\n", Enumerable.Range(0, 300).Select(i => i == 5 ? string.Concat(Enumerable.Repeat("wide words ", 80)) : "Line " + i));
                int end = box.TextLength, from = 0, pages = 0;
                var settings = new PageSettings();
                while (from < end && pages < 50)
                {
                    var e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), settings);
                    int next = box.Print(from, end, e);
                    Assert.True(next > from, "each page prints something");
                    if (pages == 0)
                    {
                        Assert.True(next < end, "page one holds only part of the text");
                    }
                    from = next;
                    pages++;
                }
                Assert.Equal(end, from);
                Assert.True(pages > 1);
            }
        }

        [Fact]
        public void EachWindowConstructsWithItsResources()
        {
            using (var email = new frmActEmail())
            {
                email.RichTextBox1.Text = "HELP DESK REQUEST";
                Assert.Equal("HELP DESK REQUEST", email.RichTextBox1.Text);
            }
            using (var exit = new frmExit())
            {
                Assert.Equal(new Size(32, 32), exit.PictureBox1.Image.Size);
            }
            using (var updates = new frmUpdates())
            {
                updates.DownFilePatha = "http://127.0.0.1:9/update.exe";
            }
            using (var about = new AboutFrm())
            {
                Assert.Equal(new Size(228, 32), about.img_logo.Image.Size);
                Assert.Equal("", about.Label3.Text);
            }
            using (var activate = new frmActivate())
            {
                Assert.NotNull(activate.PictureBox1.Image);
            }
            using (var preview = new CoolPrintPreviewDialog())
            {
                var document = new PrintDocument();
                preview.Document = document;
                Assert.Same(document, preview.Document);
            }
            // frmMain's designer reads its images and icons from DORVIREL.frmMain.resources.
            var main = new ComponentResourceManager(typeof(frmMain));
            Assert.Equal(new Size(16, 16), ((Image)main.GetObject("PictureBox1.Image")).Size);
            Assert.Equal(new Size(16, 16), ((Icon)main.GetObject("$this.Icon")).Size);
        }
    }
}
