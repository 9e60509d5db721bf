/*
 * Turns the file rows in FilesDb into a plain-text listing appended to reportBuilder, grouped by
 * folder. BuildReport walks FilesDb in order and starts a new group whenever the folder column
 * changes. It copies each non-excluded row into SummaryTable, and at each group end hands those
 * rows, sorted, to WriteRows before writing per-folder totals. WriteRows builds one line per row
 * from the columns chosen in FieldsDb, whose rows carry a field name at index 0 and a width at
 * index 1. Both methods stop early when IsCancelled turns true, and GetSegmentOffset and
 * CountDelimiters count string matches with the same stepping loop.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace DORVIREL
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Counts matches in text, then subtracts one less than the delimiter count of the first
        /// SourceText segment that text starts with, ignoring case. Example: 4 matches and a
        /// segment with 2 delimiters give 4 - (2 - 1) = 3. If no segment matches, prefix stays
        /// empty, CountDelimiters returns 0 and the result is count + 1.
        /// </summary>
        private int GetSegmentOffset(string text)
        {
            // The checked block makes int arithmetic throw OverflowException instead of wrapping.
            checked
            {
                string prefix = "";
                int count = 0;
                int position = 1;
                // InStr is 1-based and returns 0 when there is no match, including on an empty
                // text, which ends the loop. The test and the advance on the next line each look
                // up their own string.
                while (Strings.InStr(position, text, Resources2.StringLookup.GetString2(29422), Constants.vbBinaryCompare) != 0)
                {
                    count += 1;
                    // The next search starts two characters after the match begins, whatever the
                    // length of the matched string: a match at 5 sets position to 7.
                    position = Strings.InStr(position, text, Resources2.StringLookup.GetString2(29428), Constants.vbBinaryCompare) + 1;
                    position += 1;
                    // Stops once the next start is at or past the last character. With a
                    // 10-character text, a match at 8 ends the count, so the final character is
                    // never searched.
                    if (position >= Strings.Len(text))
                    {
                        break;
                    }
                }

                // SourceText is split on a looked-up separator. The first segment that equals the
                // same-length start of text, ignoring case, is taken; an empty segment matches any
                // text and ends the search.
                var segments = Strings.Split(SourceText, Resources2.StringLookup.GetString2(29434), -1, Constants.vbBinaryCompare);
                foreach (string segment in segments)
                {
                    if (Operators.CompareString(Strings.LCase(segment), Strings.LCase(Strings.Mid(text, 1, Strings.Len(segment))), false) == 0)
                    {
                        prefix = segment;
                        break;
                    }
                }

                return count - (CountDelimiters(prefix) - 1);
            }
        }

        /// <summary>
        /// Uses the same stepping loop as GetSegmentOffset: each match moves the start two
        /// characters past where it begins, and the loop ends on no match or when the start reaches
        /// the last character. An empty string returns 0.
        /// </summary>
        private int CountDelimiters(string text)
        {
            checked
            {
                int count = 0;
                int position = 1;
                while (Strings.InStr(position, text, Resources2.StringLookup.GetString2(29442), Constants.vbBinaryCompare) != 0)
                {
                    count += 1;
                    position = Strings.InStr(position, text, Resources2.StringLookup.GetString2(29448), Constants.vbBinaryCompare) + 1;
                    position += 1;
                    if (position >= Strings.Len(text))
                    {
                        break;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Builds count - 1 copies of a looked-up string because the loop starts at 2. A count of 4
        /// gives 3 copies; any count of 1 or less gives an empty string.
        /// </summary>
        private string RepeatChar(int count)
        {
            int index;
            checked
            {
                string result = "";
                for (index = 2; index <= count; index++)
                {
                    result += Resources2.StringLookup.GetString2(29454);
                }

                return result;
            }
        }

        /// <summary>
        /// Writes the whole listing into reportBuilder. Rows of one folder must be adjacent in
        /// FilesDb, because a group ends whenever the folder value differs from the previous row's;
        /// a folder that reappears later gets a second header and separate totals.
        /// </summary>
        private void BuildReport()
        {
            string separator;
            string previousFolder;

            checked
            {
                long folderSize, totalSize;

                int folderFiles, totalFiles, folderCount, width;
                string folderName, titlePrefix;

                folderName = "";
                previousFolder = "";
                folderFiles = 0;
                folderSize = 0L;
                totalFiles = 0;
                folderCount = 0;
                totalSize = 0L;
                width = 0;
                // Line width is the sum of every FieldsDb width (index 1) plus one per field.
                // Widths 30 and 12 give 31 + 13 = 44, which the check below raises to 60.
                foreach (object field in FieldsDb.Rows)
                {
                    width = Conversions.ToInteger(Operators.AddObject(width, NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)));
                    width += 1;
                }

                if (chkFolderTitle.Checked)
                {
                    titlePrefix = Resources2.StringLookup.GetString2(29464);
                }
                else
                {
                    titlePrefix = string.Empty;
                }

                separator = "";
                // 60 is a floor; wider column sets keep their own width.
                if (width < 60)
                {
                    width = 60;
                }

                int lastColumn;
                // The loop runs from 0 to width inclusive, so the separator holds width + 1 copies
                // of its string, 61 at the floor. Unchecked, it stays empty and the separator
                // appends below add only their fixed text.
                if (chkSeperator.Checked)
                {
                    lastColumn = width;
                    for (int column = 0; column <= lastColumn; column++)
                    {
                        separator += Resources2.StringLookup.GetString2(29494);
                    }
                }

                // StatusText reports the current index against the last index, both zero-based.
                for (int rowIndex = 0, loopTo = FilesDb.Rows.Count - 1; rowIndex <= loopTo; rowIndex++)
                {
                    // A cancel only leaves this loop. The closing flush and totals after it still
                    // run for the rows gathered so far.
                    if (IsCancelled) { break; }
                    StatusText = Resources2.StringLookup.GetString2(29500) + Conversions.ToString(rowIndex) + Resources2.StringLookup.GetString2(29568) + Conversions.ToString(FilesDb.Rows.Count - 1);
                    folderName = Conversions.ToString(FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(29574)]);
                    // previousFolder starts empty, so the first row opens a group unless its own
                    // folder value is empty. In that case no header is written and folderCount is
                    // not incremented for it.
                    if (Operators.CompareString(previousFolder, folderName, false) != 0)
                    {
                        // Closes the previous group. Its rows, held in SummaryTable, are written
                        // sorted by SortExpression, then cleared so the next folder's rows start
                        // alone.
                        if (rowIndex > 0)
                        {
                            WriteRows(SummaryTable.Select("", SortExpression));
                            SummaryTable.Clear();
                            if (chkFolderSum.Checked)
                            {
                                reportBuilder.Append(Resources2.StringLookup.GetString2(29586));
                                // folderFiles and folderSize still hold the closing group's values
                                // here, because they are reset only after the new header.
                                reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29594));
                                reportBuilder.Append(Conversions.ToString(folderFiles) + Resources2.StringLookup.GetString2(29602));
                                reportBuilder.Append(Resources2.StringLookup.GetString2(29638) + FormatFileSize(folderSize) + Resources2.StringLookup.GetString2(29664));
                                reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29672));
                                reportBuilder.Append(Resources2.StringLookup.GetString2(29680));
                            }
                            else
                            {
                                reportBuilder.Append(Resources2.StringLookup.GetString2(29688));
                            }
                        }

                        reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29696));
                        // The folder title, with the optional prefix, is wrapped to the computed
                        // line width.
                        reportBuilder.Append(WrapText(titlePrefix + folderName, width));
                        reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29704));
                        reportBuilder.Append(Resources2.StringLookup.GetString2(29712));
                        // Per-folder counters reset here, while totalFiles and totalSize keep
                        // running over all groups.
                        previousFolder = folderName;
                        folderFiles = 0;
                        folderSize = 0L;
                        folderCount = folderCount + 1;
                    }

                    DataRow fileRow = FilesDb.Rows[rowIndex];
                    string keyColumn = Resources2.StringLookup.GetString2(29734);
                    // Calls a Strings method, named by a looked-up string, late-bound on the key
                    // column. copyBack marks the argument ByRef, so if the call changes it, the
                    // new value is written back into the FilesDb row.
                    object[] arguments = new object[] { RuntimeHelpers.GetObjectValue(fileRow[keyColumn]) };
                    bool[] copyBack = new bool[] { true };
                    object fileKey = NewLateBinding.LateGet(null, typeof(Strings), Resources2.StringLookup.GetString2(29720), arguments, null, null, copyBack);
                    if (copyBack[0])
                    {
                        fileRow[keyColumn] = RuntimeHelpers.GetObjectValue(arguments[0]);
                    }

                    // Rows whose key is in ExcludedValues can still open a folder header above.
                    // They are left out of the listing and of every count and size.
                    if (!ExcludedValues.Contains(RuntimeHelpers.GetObjectValue(fileKey)))
                    {
                        // Cells are copied by position, so SummaryTable needs at least as many
                        // columns as FilesDb, in the same order and with compatible types.
                        dtrRow = SummaryTable.NewRow();
                        int lastField = FilesDb.Columns.Count - 1;
                        for (int columnIndex = 0; columnIndex <= lastField; columnIndex++)
                            dtrRow[columnIndex] = RuntimeHelpers.GetObjectValue(FilesDb.Rows[rowIndex][columnIndex]);
                        SummaryTable.Rows.Add(dtrRow);
                        folderFiles += 1;
                        // The size cell is added late-bound and converted to long;
                        // Conversions.ToLong throws if the result cannot become a long.
                        folderSize = Conversions.ToLong(Operators.AddObject(folderSize, FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(29754)]));
                        totalFiles = totalFiles + 1;
                        totalSize = Conversions.ToLong(Operators.AddObject(totalSize, FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(29766)]));
                    }
                }

                // Flushes the last group. With an empty FilesDb this still runs, writing no rows
                // and a footer with zero files and zero size.
                WriteRows(SummaryTable.Select("", SortExpression));
                SummaryTable.Clear();
                if (chkFolderSum.Checked)
                {
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29778));
                    reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29786));
                    reportBuilder.Append(Conversions.ToString(folderFiles) + Resources2.StringLookup.GetString2(29794));
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29830) + FormatFileSize(folderSize) + Resources2.StringLookup.GetString2(29856));
                    reportBuilder.Append(separator + Resources2.StringLookup.GetString2(29864));
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29872));
                }
                else
                {
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29880));
                }

                // Grand totals count only non-excluded files. folderCount counts every group
                // opened, including groups whose rows were all excluded.
                if (chkFullSum.Checked)
                {
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29888));
                    reportBuilder.Append(Resources2.StringLookup.GetString2(29896));
                    reportBuilder.Append(Conversions.ToString(totalFiles) + Resources2.StringLookup.GetString2(29934) + Conversions.ToString(folderCount) + Resources2.StringLookup.GetString2(29974));
                    reportBuilder.Append(Resources2.StringLookup.GetString2(30002) + FormatFileSize(totalSize) + Resources2.StringLookup.GetString2(30028));
                    reportBuilder.Append(Resources2.StringLookup.GetString2(30036));
                }
            }

            return;
        }

        /// <summary>
        /// Writes one report line per row in the given order. shownRows is local, so the row limit
        /// below applies per call, and BuildReport calls this once per folder group.
        /// </summary>
        private void WriteRows(DataRow[] rows)
        {
            short shownRows = 0;

            checked
            {
                bool showFields = true;
                int loopTo = rows.Length - 1;
                for (int rowIndex = 0; rowIndex <= loopTo; rowIndex++)
                {
                    string line, padding;
                    line = string.Empty;
                    padding = string.Empty;
                    if (IsCancelled) { break; }
                    // LoadAudioTags runs at most once per row, and only when one of six looked-up
                    // field names is among the FieldsDb fields. It runs even for rows that are not
                    // written out in full.
                    foreach (object field in FieldsDb.Rows)
                    {
                        if (Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30044), false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30058), false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30074), false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30088), false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30100), false)) || Conversions.ToBoolean(Operators.CompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30114), false)))
                        {
                            LoadAudioTags(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30132)]));
                            break;
                        }
                    }

                    // When IsRegistered is false, rows 1 to 5 are written normally and from the
                    // sixth on the line is a fixed looked-up string. showFields is set back to
                    // true only in the registered branch, so once false it stays false for this
                    // call: 8 rows give 5 formatted lines and 3 fixed lines.
                    if (!IsRegistered)
                    {
                        shownRows = (short)(shownRows + 1);
                        if (shownRows > 5)
                        {
                            line = Resources2.StringLookup.GetString2(30152);
                            padding = Resources2.StringLookup.GetString2(30238) + MakeIndent(FieldsDb.Rows.Count - 2) + Resources2.StringLookup.GetString2(30272);
                            showFields = false;
                        }
                    }
                    else
                    {
                        showFields = true;
                    }

                    // The line is built field by field in FieldsDb order, each value passed with
                    // that field's width (index 1) to FormatBracketed, or to FormatRightAligned
                    // for two fields. A field name that matches no branch adds nothing.
                    if (showFields)
                    {
                        foreach (object field in FieldsDb.Rows)
                        {
                            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30278), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30300)]), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30320), false))
                            {
                                // The size goes through the same FormatFileSize as the folder
                                // totals, then is right-aligned to the field width.
                                line = Conversions.ToString(Operators.AddObject(line, FormatRightAligned(FormatFileSize(RuntimeHelpers.GetObjectValue(rows[rowIndex][Resources2.StringLookup.GetString2(30342)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30354), false))
                            {
                                // Conversions.ToDate throws when the cell cannot be converted to a
                                // date.
                                DateTime fileTime = Conversions.ToDate(rows[rowIndex][Resources2.StringLookup.GetString2(30376)]);
                                // The two date columns use different formats: one uses dateFormat
                                // and the other uses a fixed format string.
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(fileTime.ToString(dateFormat), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30396), false))
                            {
                                // Unlike the date field above, this one always uses the fixed
                                // looked-up format, whatever dateFormat holds.
                                DateTime fileTime = Conversions.ToDate(rows[rowIndex][Resources2.StringLookup.GetString2(30418)]);
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(fileTime.ToString(Resources2.StringLookup.GetString2(30438)), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30452), false))
                            {
                                // GetFileVersion, GetFileProperty, GetFileOwner and the three hash
                                // calls below each take a looked-up column of the row. They run
                                // once per row for every such field selected, so a field listed
                                // twice is computed twice.
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(GetFileVersion(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30470)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30490), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(GetFileProperty(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30512)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30532), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(GetFileOwner(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30546)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30566), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(ComputeCrc32(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30580)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30600), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(GetMD5(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30610)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30630), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(ComputeSha1(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(30642)])), Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30662), false))
                            {
                                // The six Captions entries are read but not set in this method.
                                // The LoadAudioTags call above, made only when one of its six
                                // field names is selected, runs before them for the same row.
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Captions[0], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30676), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Captions[1], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30692), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Captions[2], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30706), false))
                            {
                                // Captions[3] is the only caption right-aligned instead of passed
                                // to FormatBracketed.
                                line = Conversions.ToString(Operators.AddObject(line, FormatRightAligned(Captions[3], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30718), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Captions[4], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(field, new object[] { 0 }, null), Resources2.StringLookup.GetString2(30732), false))
                            {
                                line = Conversions.ToString(Operators.AddObject(line, FormatBracketed(Captions[5], Conversions.ToInteger(NewLateBinding.LateIndexGet(field, new object[] { 1 }, null)))));
                            }
                        }
                    }

                    // AppendLine runs for every row, so a row with no matching fields, or with the
                    // fixed line, still yields exactly one line.
                    reportBuilder.AppendLine(line);
                }
            }
        }
    }
}
