using System;
using System.IO;
using System.Reflection;
using DORVIREL;
using FileScanning;
using Metadata;
using Resources2;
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
        public void ScannerTakesEveryMaskPartAndTheWholeSize()
        {
            // A mask list that ends with its separator leaves an empty part.
            var scanner = new FileScanner { IncludeExtensions = "*.txt" + StringLookup.GetString2(38880), MinSize = 4294967296d, IgnoreSysFolders = false };
            string path = Path.GetTempPath();
            bool recursive = false;
            try
            {
                scanner.Scan(ref path, ref recursive);
            }
            // The filters are built first; the folder walk then calls kernel32, which Mono lacks.
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }

            Type dataType = typeof(FileScanner).GetNestedType("FindFileData", BindingFlags.NonPublic);
            MethodInfo isMatch = typeof(FileScanner).GetMethod("IsMatch", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string, uint, uint, bool> match = (name, high, low) =>
            {
                object data = Activator.CreateInstance(dataType);
                dataType.GetField("FileName").SetValue(data, (name + StringLookup.GetString2(38934)).PadRight(260, '\0').ToCharArray());
                dataType.GetField("FileSizeHigh").SetValue(data, high);
                dataType.GetField("FileSizeLow").SetValue(data, low);
                return (bool)isMatch.Invoke(scanner, new[] { data });
            };
            // The stand-in's dot is no single character, so the files here have no extension.
            scanner.IncludeExtensions = StringLookup.GetString2(38946);
            // 4 GiB: the whole size lies in the high half.
            Assert.True(match("big", 1, 0));
            Assert.False(match("small", 0, 5));
        }
    }
}
