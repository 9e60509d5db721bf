/*
 * Scans folders with the Windows FindFirstFile/FindNextFile API and filters each entry by hidden
 * attribute, extension, size and date. Results are reported through events. Scan turns the public
 * filter properties into lowercase lookup lists and clears the cancel flag, then hands off to
 * ScanFolders. ScanFolders walks a queue of folders and reuses one shared find buffer and one
 * shared date field for every entry. It fills that date field before each IsMatch call, and
 * IsMatch depends on it. Handlers receive their arguments by reference, so they can change the
 * folder and size used by the rest of the scan.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.InteropServices;

namespace FileScanning
{
    /// <summary>
    /// Holds all filter settings and scan state in instance fields, so one instance should run one
    /// scan at a time; FileCount and FolderCount keep growing across scans because only the
    /// constructor resets them.
    /// </summary>
    internal class FileScanner
    {
        /// <summary>
        /// Raised for each non-folder entry that passes IsMatch, after FileCount has been
        /// increased.
        /// </summary>
        public event FileFoundHandler FileFound;

        /// <summary>
        /// Arguments are by ref so that handlers can change them. A changed folder, size or date is
        /// written back into the scan state; a changed file name is not.
        /// </summary>
        public delegate void FileFoundHandler(ref string fileName, ref string folder, ref double size, ref System.DateTime date);

        /// <summary>
        /// Raised from the same loop as FileFound, with the same by-ref arguments and the same
        /// write-back of the size.
        /// </summary>
        public event FolderFoundHandler FolderFound;

        public delegate void FolderFoundHandler(ref string fileName, ref string folder, ref double size, ref System.DateTime date);

        /// <summary>
        /// Raised once for each folder whose search opened, before its entries are read; in a
        /// non-recursive scan it is also raised for each matching subfolder instead of entering it.
        /// </summary>
        public event PathFoundHandler PathFound;

        /// <summary>
        /// The path is passed by ref; for the folder being read, a handler's change replaces the
        /// current folder used for later names and queued subfolders.
        /// </summary>
        public delegate void PathFoundHandler(ref string path);

        private const int FILE_ATTRIBUTE_COMPRESSED = 2048;
        private const int MAX_PATH = 260;
        /// <summary>
        /// FindFirstFile returns this when the search cannot open, and the folder is then skipped
        /// silently; ScanFolders also returns it as its result.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;
        private const int FILE_ATTRIBUTE_DIRECTORY = 16;
        private const int FILE_ATTRIBUTE_HIDDEN = 2;
        /// <summary>
        /// Shift count used to join or split the high and low 32-bit halves of sizes and file
        /// times.
        /// </summary>
        private const int HIGH_DWORD_SHIFT = 32;
        private const int FILE_ATTRIBUTE_SYSTEM = 4;
        private const int FILE_ATTRIBUTE_NORMAL = 128;
        private const int FILE_ATTRIBUTE_READONLY = 1;
        private const int FILE_ATTRIBUTE_TEMPORARY = 256;
        /// <summary>
        /// FindNextFile returns zero when no more entries remain or the call fails.
        /// </summary>
        private const int RESULT_FAILED = 0;
        private const string ALL_FILES = "*.*";
        private const string CURRENT_FOLDER = ".";
        private const string PARENT_FOLDER = "..";
        private const string TRUE_VALUE = "1";
        private const string FALSE_VALUE = "0";

        /// <summary>
        /// Single buffer shared by every FindFirstFile and FindNextFile call; each call overwrites
        /// it, so IsMatch and the event code must read it before the next FindNextFile.
        /// </summary>
        private FindFileData findData;
        /// <summary>
        /// 0 turns date filtering off, 1 selects the last write time, 2 the creation time and 3 the
        /// last access time; any other value uses the last write time and still applies the bounds.
        /// </summary>
        private byte dateFilterMode;
        private DateTime maxDate;
        private DateTime minDate;
        /// <summary>
        /// Date of the entry being examined, set in ScanFolders just before IsMatch, which compares
        /// it against minDate and maxDate.
        /// </summary>
        private DateTime fileDate;
        /// <summary>
        /// Zero for either size bound means that bound is not applied.
        /// </summary>
        private double minSize;
        private double maxSize;
        private bool includeHidden;
        private bool useDefaultExclusions;
        private bool ignoreSysFolders;
        private string includeExtensions;
        private string excludeExtensions;
        private string excludeFolders;
        private int folderCount;
        private int fileCount;
        /// <summary>
        /// Built by Scan from includeExtensions and consulted only when includeExtensions differs
        /// from a looked-up string; Scan does not clear it.
        /// </summary>
        private ArrayList includedExtensionList;
        private ArrayList excludedExtensionList;
        /// <summary>
        /// Whole lowercased paths; a folder is skipped only when its full path equals an entry
        /// exactly.
        /// </summary>
        private ArrayList excludedFolderList;
        /// <summary>
        /// Read at the top of every folder and every entry, so a Cancel call takes effect at the
        /// next entry.
        /// </summary>
        private bool cancelled;

        /// <summary>
        /// Fills a caller-sized ANSI buffer and returns the number of characters written, or 0 on
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetWindowsDirectoryA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int GetWindowsDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string buffer, [In] [MarshalAs(UnmanagedType.I4)] int size);

        /// <summary>
        /// ANSI variants of the find API; the search handle is marshalled as a 32-bit int and must
        /// reach FindClose once the folder is finished.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "FindFirstFileA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int FindFirstFile([MarshalAs(UnmanagedType.VBByRefStr)] ref string fileName, ref FindFileData data);

        [DllImport("kernel32", EntryPoint = "FindNextFileA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int FindNextFile([In] [MarshalAs(UnmanagedType.I4)] int findHandle, ref FindFileData data);

        [DllImport("kernel32", EntryPoint = "FindClose", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int FindClose([In] [MarshalAs(UnmanagedType.I4)] int findHandle);

        /// <summary>
        /// By default nothing is filtered by size or date, hidden entries are skipped, and both the
        /// default extension exclusions and the system folder exclusions are on.
        /// </summary>
        public FileScanner()
        {
            dateFilterMode = 0;
            minSize = 0d;
            maxSize = 0d;
            includeHidden = false;
            useDefaultExclusions = true;
            ignoreSysFolders = true;
            folderCount = 0;
            fileCount = 0;
        }

        /// <summary>
        /// Exposes the byte mode as a string; the setter converts with Conversions.ToByte, so text
        /// that is not a number from 0 to 255 throws.
        /// </summary>
        public string DateFilterMode
        {
            [SpecialName]
            get
            {
                return Conversions.ToString(dateFilterMode);
            }
            [SpecialName]
            set
            {
                dateFilterMode = Conversions.ToByte(value);
            }
        }

        /// <summary>
        /// When DateFilterMode is above 0, both bounds must be set, because an unset DateTime is
        /// DateTime.MinValue and then no date is at or below MaxDate.
        /// </summary>
        public DateTime MinDate
        {
            [SpecialName]
            get
            {
                return minDate;
            }
            [SpecialName]
            set
            {
                minDate = value;
            }
        }

        public DateTime MaxDate
        {
            [SpecialName]
            get
            {
                return maxDate;
            }
            [SpecialName]
            set
            {
                maxDate = value;
            }
        }

        public int FolderCount
        {
            [SpecialName]
            get
            {
                return folderCount;
            }
        }

        public int FileCount
        {
            [SpecialName]
            get
            {
                return fileCount;
            }
        }

        /// <summary>
        /// Trimmed on set; Scan may overwrite it with a looked-up default when it is empty, so the
        /// getter can return a different value after a scan.
        /// </summary>
        public string IncludeExtensions
        {
            get
            {
                return includeExtensions;
            }
            [SpecialName]
            set
            {
                includeExtensions = Strings.Trim(value);
            }
        }

        /// <summary>
        /// Split by Scan on a looked-up separator, and each entry loses its first two characters
        /// before use.
        /// </summary>
        public string ExcludeExtensions
        {
            get
            {
                return excludeExtensions;
            }
            [SpecialName]
            set
            {
                excludeExtensions = Strings.Trim(value);
            }
        }

        /// <summary>
        /// Lowercased and split by Scan; entries must be whole paths, as they are compared to
        /// complete folder paths.
        /// </summary>
        public string ExcludeFolders
        {
            get
            {
                return excludeFolders;
            }
            [SpecialName]
            set
            {
                excludeFolders = Strings.Trim(value);
            }
        }

        public bool IncludeHidden
        {
            [SpecialName]
            get
            {
                return includeHidden;
            }
            [SpecialName]
            set
            {
                includeHidden = value;
            }
        }

        public bool IgnoreSysFolders
        {
            [SpecialName]
            get
            {
                return ignoreSysFolders;
            }
            [SpecialName]
            set
            {
                ignoreSysFolders = value;
            }
        }

        public bool UseDefaultExclusions
        {
            [SpecialName]
            get
            {
                return useDefaultExclusions;
            }
            [SpecialName]
            set
            {
                useDefaultExclusions = value;
            }
        }

        public double MaxSize
        {
            [SpecialName]
            get
            {
                return maxSize;
            }
            [SpecialName]
            set
            {
                maxSize = value;
            }
        }

        public double MinSize
        {
            [SpecialName]
            get
            {
                return minSize;
            }
            [SpecialName]
            set
            {
                minSize = value;
            }
        }

        /// <summary>
        /// The path is taken by ref and may gain a looked-up suffix, which the caller sees.
        /// Exclusion lists are rebuilt first, then the cancel flag is cleared, so a Cancel made
        /// before Scan has no effect.
        /// </summary>
        public void Scan(ref string path, [Optional] [DefaultParameterValue(false)] ref bool recursive)
        {
            // Each scan builds its exclusion lists anew, so none from an earlier scan is kept.
            excludedFolderList = null;
            excludedExtensionList = null;
            if (ignoreSysFolders)
            {
                // The buffer is 255 spaces and is cut to the returned length; a failed call
                // returns 0 and leaves an empty entry in the list.
                string windowsFolder = Strings.Space(255);
                int length = GetWindowsDirectory(ref windowsFolder, 255);
                windowsFolder = Strings.Left(windowsFolder, length);
                string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                string programsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                excludedFolderList = new ArrayList();
                excludedFolderList.Add(Strings.LCase(windowsFolder));
                excludedFolderList.Add(Strings.LCase(programFilesFolder));
                excludedFolderList.Add(Strings.LCase(programsFolder));
            }

            // User folders are added to the system folders, not in place of them.
            if (Strings.Len(excludeFolders) > 0)
            {
                if (excludedFolderList is null)
                {
                    excludedFolderList = new ArrayList();
                }

                // Lowercased before splitting so that matching against lowercased paths is
                // case-insensitive.
                string[] folders = Strings.Split(Strings.LCase(excludeFolders), Resources2.StringLookup.GetString2(38798));
                int num = 0;
                while (true)
                {
                    if (num >= folders.Length)
                    {
                        break;
                    }

                    string folder = folders[num];
                    excludedFolderList.Add(folder);
                    num = checked(num + 1);
                }
            }

            if (useDefaultExclusions)
            {
                excludedExtensionList = new ArrayList();
                excludedExtensionList.Add(Resources2.StringLookup.GetString2(38804));
                excludedExtensionList.Add(Resources2.StringLookup.GetString2(38814));
                excludedExtensionList.Add(Resources2.StringLookup.GetString2(38824));
                excludedExtensionList.Add(Resources2.StringLookup.GetString2(38834));
                excludedExtensionList.Add(Resources2.StringLookup.GetString2(38844));
            }

            // Any exception while building the user extension exclusions is swallowed, and the
            // scan goes on with whatever entries were added before it.
            try
            {
                if (Strings.Len(excludeExtensions) > 0)
                {
                    if (excludedExtensionList is null)
                    {
                        excludedExtensionList = new ArrayList();
                    }

                    string[] extensions = Strings.Split(Strings.LCase(excludeExtensions), Resources2.StringLookup.GetString2(38854));
                    int num2 = 0;
                    while (true)
                    {
                        if (num2 >= extensions.Length)
                        {
                            break;
                        }

                        string extension = extensions[num2];
                        // Drops the first two characters of each entry, e.g. "*.txt" becomes
                        // "txt". An entry shorter than two characters becomes empty.
                        extension = Strings.Mid(extension, 3);
                        excludedExtensionList.Add(extension);
                        num2 = checked(num2 + 1);
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // An empty include filter is replaced in the field itself, so the property reads
            // differently after the scan.
            if (Strings.Len(includeExtensions) == 0)
            {
                includeExtensions = Resources2.StringLookup.GetString2(38860);
            }
            else if (Operators.CompareString(includeExtensions, Resources2.StringLookup.GetString2(38870), false) != 0)
            {
                string[] extensions = Strings.Split(Strings.LCase(includeExtensions), Resources2.StringLookup.GetString2(38880));
                includedExtensionList = new ArrayList();
                int num3 = 0;
                while (true)
                {
                    if (num3 >= extensions.Length)
                    {
                        break;
                    }

                    string extension = extensions[num3];
                    // Same two-character trim as for exclusions.
                    extension = Strings.Mid(extension, 3);
                    includedExtensionList.Add(extension);
                    num3 = checked(num3 + 1);
                }
            }

            cancelled = false;

            // The root is compared as given, before the suffix is appended; if it is excluded, no
            // event fires and the counters are unchanged.
            if (excludedFolderList is not null && excludedFolderList.Contains(Strings.LCase(path)))
            {
                return;
            }

            if (Operators.CompareString(Strings.Right(path, 1), Resources2.StringLookup.GetString2(38886), false) != 0)
            {
                path += Resources2.StringLookup.GetString2(38892);
            }

            ScanFolders(ref path, ref recursive);
        }

        /// <summary>
        /// Breadth-first walk: the VB Collection is 1-based, so reading and removing item 1 takes
        /// the oldest queued folder. Subfolders are appended to the end only when recursive is
        /// true.
        /// </summary>
        private int ScanFolders(ref string rootFolder, ref bool recursive)
        {
            string currentFolder = string.Empty;
            var pendingFolders = new Collection();
            pendingFolders.Add(rootFolder, null, null, null);
            // The mask is -1 while not cancelled and 0 once cancelled; with 3 folders queued, 3 &
            // -1 = 3 keeps looping, and 3 & 0 = 0 stops.
            while ((pendingFolders.Count & -(!cancelled ? 1 : 0)) != 0)
            {
                currentFolder = Conversions.ToString(RuntimeHelpers.GetObjectValue(pendingFolders[1]));
                pendingFolders.Remove(1);
                string searchPattern = currentFolder + Resources2.StringLookup.GetString2(38898);
                int searchHandle = FindFirstFile(ref searchPattern, ref findData);
                if (searchHandle == INVALID_HANDLE_VALUE)
                {
                    continue;
                }

                try
                {
                    if (!cancelled)
                    {
                        PathFound?.Invoke(ref currentFolder);
                    }

                    while (!cancelled)
                    {
                        // The native name is a fixed-length buffer, so only the characters before
                        // the first occurrence of a looked-up terminator are kept.
                        string fileName = Strings.Left(new string(findData.FileName),
                            checked(Strings.InStr(new string(findData.FileName), Resources2.StringLookup.GetString2(38908), CompareMethod.Binary) - 1));
                        // Entries equal to either looked-up name are skipped entirely, are not
                        // counted and raise no event.
                        if (Operators.CompareString(fileName, Resources2.StringLookup.GetString2(38914), false) != 0 &&
                            Operators.CompareString(fileName, Resources2.StringLookup.GetString2(38922), false) != 0)
                        {
                            // The date must be chosen here, before IsMatch, because IsMatch reads
                            // fileDate rather than the buffer's times.
                            if (dateFilterMode == 1)
                            {
                                fileDate = FileTimeToDateTime(findData.LastWriteTime.HighDateTime, findData.LastWriteTime.LowDateTime);
                            }
                            else if (dateFilterMode == 2)
                            {
                                fileDate = FileTimeToDateTime(findData.CreationTime.HighDateTime, findData.CreationTime.LowDateTime);
                            }
                            else if (dateFilterMode == 3)
                            {
                                fileDate = FileTimeToDateTime(findData.LastAccessTime.HighDateTime, findData.LastAccessTime.LowDateTime);
                            }
                            else
                            {
                                fileDate = FileTimeToDateTime(findData.LastWriteTime.HighDateTime, findData.LastWriteTime.LowDateTime);
                            }

                            bool isMatch = IsMatch(ref findData);
                            // Folders that pass IsMatch are queued or reported only if their full
                            // lowercased path is not excluded.
                            if ((findData.Attributes & FILE_ATTRIBUTE_DIRECTORY) == 0)
                            {
                                if (isMatch)
                                {
                                    fileCount = checked(fileCount + 1);
                                    FileFoundHandler fileFoundHandler = FileFound;
                                    if (fileFoundHandler is not null)
                                    {
                                        // The size joins its high and low halves, so a file of 4 GiB
                                        // or more is reported whole.
                                        double size = MakeLong(findData.FileSizeHigh, findData.FileSizeLow);
                                        fileFoundHandler(ref fileName, ref currentFolder, ref size, ref fileDate);
                                        // Handlers can change the size by ref. The rounded value is
                                        // written back to both halves, and a negative value throws
                                        // OverflowException.
                                        findData.FileSizeHigh = checked((uint)((long)Math.Round(size) >> HIGH_DWORD_SHIFT));
                                        findData.FileSizeLow = unchecked((uint)(long)Math.Round(size));
                                    }
                                }
                                else
                                {
                                    FolderFoundHandler folderFoundHandler = FolderFound;
                                    if (folderFoundHandler is not null)
                                    {
                                        double size = MakeLong(findData.FileSizeHigh, findData.FileSizeLow);
                                        folderFoundHandler(ref fileName, ref currentFolder, ref size, ref fileDate);
                                        findData.FileSizeHigh = checked((uint)((long)Math.Round(size) >> HIGH_DWORD_SHIFT));
                                        findData.FileSizeLow = unchecked((uint)(long)Math.Round(size));
                                    }
                                }
                            }
                            else if (isMatch && !(excludedFolderList is not null &&
                                                  excludedFolderList.Contains(Strings.LCase(currentFolder + fileName))))
                            {
                                // Queued paths get the looked-up suffix so that the search pattern
                                // can be appended directly on the next pass.
                                if (recursive)
                                {
                                    pendingFolders.Add(currentFolder + fileName + Resources2.StringLookup.GetString2(38928), null, null, null);
                                }
                                else
                                {
                                    PathFoundHandler pathFoundHandler = PathFound;
                                    if (pathFoundHandler is not null)
                                    {
                                        string folderPath = currentFolder + fileName;
                                        pathFoundHandler(ref folderPath);
                                    }
                                }

                                // Counted whether the folder is queued or only reported.
                                folderCount = checked(folderCount + 1);
                            }
                        }

                        // A zero result ends this folder. Cancellation ends it at the next iteration,
                        // and both ways, like an exception from a handler, reach FindClose.
                        int nextResult = FindNextFile(searchHandle, ref findData);
                        if (nextResult == RESULT_FAILED)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    // Runs once per successfully opened handle, including after cancellation, a
                    // break, or an exception from a handler.
                    FindClose(searchHandle);
                }
            }

            pendingFolders = null;
            return INVALID_HANDLE_VALUE;
        }

        /// <summary>
        /// Order of checks: the hidden attribute first, then folders return early, so folders are
        /// filtered only by the hidden flag and never by extension, size or date. Files are then
        /// checked by extension, zero length, size bounds and date bounds, and any failed check
        /// keeps the result false.
        /// </summary>
        private bool IsMatch(ref FindFileData data)
        {
            bool isMatch = true;
            if ((data.Attributes & FILE_ATTRIBUTE_HIDDEN) == FILE_ATTRIBUTE_HIDDEN)
            {
                isMatch = isMatch && includeHidden;
            }

            if ((data.Attributes & FILE_ATTRIBUTE_DIRECTORY) != 0)
            {
                return isMatch;
            }

            // The name is uppercased before the extension is cut out, then lowercased again, so
            // comparisons against the lowercase lists are case-insensitive.
            string fileName = Strings.UCase(Strings.Mid(new string(data.FileName), 1,
                checked(Strings.InStr(new string(data.FileName), Resources2.StringLookup.GetString2(38934), CompareMethod.Binary) - 1)));
            // The last dot is used, so "ARCHIVE.TAR.GZ" gives "gz"; a name with no dot matches
            // only when includeExtensions equals a looked-up string.
            int dotPosition = Strings.InStrRev(fileName, Resources2.StringLookup.GetString2(38940));
            if (dotPosition == 0)
            {
                isMatch = isMatch && Operators.CompareString(includeExtensions, Resources2.StringLookup.GetString2(38946), false) == 0;
            }
            else
            {
                // For "REPORT.TXT" the dot is at 7, Mid from 8 gives "TXT", and lowercasing gives
                // "txt".
                string extension =
                    Strings.LCase(Strings.Mid(fileName,
                        checked(dotPosition + 1)));
                if (Operators.CompareString(includeExtensions, Resources2.StringLookup.GetString2(38956), false) != 0)
                {
                    isMatch = isMatch && includedExtensionList.Contains(extension);
                }

                // Exclusion wins over inclusion: an extension on both lists is rejected.
                if (excludedExtensionList is not null && excludedExtensionList.Contains(extension))
                {
                    isMatch = false;
                }
            }

            // Empty files never match, whatever the size bounds are.
            if (MakeLong(data.FileSizeHigh, data.FileSizeLow) == 0L)
            {
                isMatch = false;
            }

            // Zero means no bound. Both bounds are inclusive and use the whole size.
            if (minSize > 0d && isMatch)
            {
                isMatch = MakeLong(data.FileSizeHigh, data.FileSizeLow) >= minSize;
            }

            if (maxSize > 0d && isMatch)
            {
                isMatch = MakeLong(data.FileSizeHigh, data.FileSizeLow) <= maxSize;
            }

            // Both date bounds are inclusive and use the date picked by DateFilterMode.
            if (dateFilterMode > 0 && isMatch)
            {
                isMatch = fileDate.CompareTo(minDate) >= 0;
            }

            if (dateFilterMode > 0 && isMatch)
            {
                isMatch = fileDate.CompareTo(maxDate) <= 0;
            }

            return isMatch;
        }

        /// <summary>
        /// Only sets the flag; the scan stops at the next entry or folder check, and the open
        /// handle is still closed.
        /// </summary>
        public void Cancel()
        {
            cancelled = true;
        }

        private int GetFindDataAddress()
        {
            return GetAddress(findData);
        }

        /// <summary>
        /// Joins two 32-bit halves into one 64-bit value; high 1 and low 5 give 4294967296 + 5 =
        /// 4294967301.
        /// </summary>
        private static long MakeLong(uint high, uint low)
        {
            return (long)high << HIGH_DWORD_SHIFT | low;
        }

        /// <summary>
        /// The joined value counts 100-nanosecond intervals, and DateTime.FromFileTime converts it
        /// to local time.
        /// </summary>
        private static DateTime FileTimeToDateTime(uint high, uint low)
        {
            long fileTime = MakeLong(high, low);
            return DateTime.FromFileTime(fileTime);
        }

        /// <summary>
        /// Pins the object only long enough to read its address and frees the pin before returning,
        /// so the address is not held fixed afterwards.
        /// </summary>
        private int GetAddress(object value)
        {
            GCHandle handle = GCHandle.Alloc(RuntimeHelpers.GetObjectValue(value), GCHandleType.Pinned);
            int result = handle.AddrOfPinnedObject().ToInt32();
            handle.Free();
            return result;
        }

        /// <summary>
        /// Field order and sizes follow the native find-data layout, so reordering or resizing any
        /// field breaks marshalling of every later field.
        /// </summary>
        private struct FindFileData
        {
            public int Attributes;

            public FileTime CreationTime;

            public FileTime LastAccessTime;

            public FileTime LastWriteTime;

            public uint FileSizeHigh;

            public uint FileSizeLow;

            public int Reserved0;

            public int Reserved1;

            /// <summary>
            /// Fixed at 260 characters to match the native buffer; the name ends at a terminator
            /// within it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PATH)]
            [VBFixedString(MAX_PATH)]
            public char[] FileName;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            [VBFixedString(14)]
            public char[] AlternateFileName;
        }

        /// <summary>
        /// Low half comes before high half, as in the native file-time layout.
        /// </summary>
        private struct FileTime
        {
            public uint LowDateTime;

            public uint HighDateTime;
        }
    }
}
