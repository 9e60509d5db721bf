using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DORVIREL
{
	public partial class frmMain : Form
	{

		/// <summary>
		/// Appends the HTML report to reportBuilder without clearing it first. FilesDb rows must
		/// already be ordered by folder. A new group starts each time the folder column changes, so
		/// rows of one folder that are not adjacent produce repeated groups.
		/// </summary>
		private void BuildHtmlReport()
		{
			string previousFolder;
			short fieldCount;

			string folder = "";
			previousFolder = "";

			int folderFiles;
			int totalFiles;
			long folderSize;
			long totalSize;

			int folderCount;
			folderFiles = 0;
			folderSize = 0;
			totalFiles = 0;
			folderCount = 0;
			totalSize = 0;

			// The cast runs in a checked context, so more than 32767 field rows throws
			// OverflowException.
			fieldCount = checked((short)FieldsDb.Rows.Count);


			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30750));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30766));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30782));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30878));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30896));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(30912));

			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(31234));

			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(31246) + Conversions.ToString(fieldCount) + Resources2.StringLookup.GetString2(31300));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(31344) + Conversions.ToString(DateAndTime.Now) + Resources2.StringLookup.GetString2(31590));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(31620) + AppServices.AppHelpers.Application.Info.Version.ToString() + Resources2.StringLookup.GetString2(31734));

			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(31962));

			// With no rows, lastRow is -1 and the loop is skipped. Only the closing flush and the
			// summaries below run, and they show zero counts.
			int lastRow = checked(FilesDb.Rows.Count - 1);
			for (int rowIndex = 0; rowIndex <= lastRow; rowIndex = checked(rowIndex + 1))
			{
				// Cancelling stops collecting rows, but the groups gathered so far and the closing
				// lines after the loop are still appended.
				if (IsCancelled)
				{
					break;
				}

				// Both numbers are zero-based. For 100 rows, the last status pairs 99 with 99.
				StatusText = Resources2.StringLookup.GetString2(31976) + Conversions.ToString(rowIndex) + Resources2.StringLookup.GetString2(32042) + Conversions.ToString(checked(FilesDb.Rows.Count - 1));

				folder = Conversions.ToString(FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(32048)]);

				// The false argument makes this a binary, case-sensitive comparison, so two folder
				// strings that differ only in case start separate groups.
				if (Operators.CompareString(previousFolder, folder, false) != 0)
				{
					// The first row has no earlier group to flush.
					if (rowIndex > 0)
					{
						// The previous folder's rows are written sorted by SortExpression. Its
						// summary uses folderFiles and folderSize before they are reset below;
						// swapping these steps would print the new folder's zero counts.
						AppendGroupDetails(SummaryTable.Select("", SortExpression));
						SummaryTable.Clear();
						if (chkFolderSum.Checked)
						{
							reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32060));
							reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32072) + Conversions.ToString(fieldCount) + Resources2.StringLookup.GetString2(32102) + Conversions.ToString(folderFiles) + Resources2.StringLookup.GetString2(32118) + FormatFileSize(folderSize) + Resources2.StringLookup.GetString2(32176));
							reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32206));
						}
					}
					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32220));
					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32232) + Conversions.ToString(fieldCount) + Resources2.StringLookup.GetString2(32262) + WrapText(folder, 100) + Resources2.StringLookup.GetString2(32306));

					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32320));
					previousFolder = folder;

					folderFiles = 0;
					folderSize = 0;
					// A folder is counted when its header is written, which happens before any
					// exclusion test. A folder whose files are all excluded therefore still adds
					// to folderCount.
					folderCount = checked(folderCount + 1);

				}

				DataRow fileRow = FilesDb.Rows[rowIndex];
				string keyColumn = Resources2.StringLookup.GetString2(32348);
				object[] lookupArgs = new object[] { RuntimeHelpers.GetObjectValue(fileRow[keyColumn]) };
				bool[] copyBack = new bool[] { true };
				// This is a late-bound call to a member of the Strings module, named by the lookup
				// string. When the binder marks the argument as passed by reference, the value
				// left after the call is stored back into the row's key column.
				object fileKey = NewLateBinding.LateGet(null, typeof(Strings), Resources2.StringLookup.GetString2(32334), lookupArgs, null, null, copyBack);
				if (copyBack[0])
				{
					fileRow[keyColumn] = RuntimeHelpers.GetObjectValue(lookupArgs[0]);
				}

				// Excluded rows are left out of SummaryTable and out of every count and size, but
				// they still open a folder header.
				if (!ExcludedValues.Contains(RuntimeHelpers.GetObjectValue(fileKey)))
				{
					dtrRow = SummaryTable.NewRow();

					// Values are copied by column index, so SummaryTable needs at least as many
					// columns as FilesDb, in the same order.
					int lastColumn = checked(FilesDb.Columns.Count - 1);
					for (int colIndex = 0; colIndex <= lastColumn; colIndex = checked(colIndex + 1))
					{
						dtrRow[colIndex] = RuntimeHelpers.GetObjectValue(FilesDb.Rows[rowIndex][colIndex]);
					}
					SummaryTable.Rows.Add(dtrRow);

					folderFiles = checked(folderFiles + 1);
					// The size cell is added late-bound and then converted to long, so the running
					// totals are not limited to the int range.
					folderSize = Conversions.ToLong(Operators.AddObject(folderSize, FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(32368)]));
					totalFiles = checked(totalFiles + 1);
					totalSize = Conversions.ToLong(Operators.AddObject(totalSize, FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(32380)]));

				}
			}

			// The loop flushes only on a folder change, so the last folder is flushed here.
			// SummaryTable is cleared so that a later report starts empty.
			AppendGroupDetails(SummaryTable.Select("", SortExpression));
			SummaryTable.Clear();
			if (chkFolderSum.Checked)
			{
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32392));
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32404) + Conversions.ToString(fieldCount) + Resources2.StringLookup.GetString2(32434) + Conversions.ToString(folderFiles) + Resources2.StringLookup.GetString2(32442) + FormatFileSize(folderSize) + Resources2.StringLookup.GetString2(32500));
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32514));
			}

			if (chkFullSum.Checked)
			{
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32528));
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32540) + Conversions.ToString(fieldCount) + Resources2.StringLookup.GetString2(32570) + Conversions.ToString(totalFiles) + Resources2.StringLookup.GetString2(32626) + Conversions.ToString(folderCount) + Resources2.StringLookup.GetString2(32666) + FormatFileSize(totalSize) + Resources2.StringLookup.GetString2(32716));
				reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32730));
			}

			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32744));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32764));
			reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32782));


		}

		/// <summary>
		/// Appends one entry per row, in the given order. Cancelling stops at the current row, and
		/// an empty array appends nothing.
		/// </summary>
		private void AppendGroupDetails(DataRow[] rows)
		{
			IEnumerator fieldEnumerator = default;
			IEnumerator columnEnumerator = default;
			bool writeRow;
			// shownRows is local, so the unregistered limit restarts for every group passed in.
			// For example, 8 rows while unregistered gives rows 1 to 5 written, and the notice
			// lines appended three times, once each for rows 6 to 8.
			short shownRows = 0;

			writeRow = false;

			object fieldRow;
			object columnRow;
			int lastIndex = checked(rows.Length - 1);
			for (int rowIndex = 0; rowIndex <= lastIndex; rowIndex = checked(rowIndex + 1))
			{
				if (IsCancelled)
				{
					break;
				}

				try
				{
					// LoadAudioTags runs before the row is written, and the break means it runs at
					// most once per row. It runs only when a selected field matches one of the six
					// names; otherwise the caption fields use whatever Captions already holds.
					fieldEnumerator = FieldsDb.Rows.GetEnumerator();
					while (fieldEnumerator.MoveNext())
					{
						fieldRow = RuntimeHelpers.GetObjectValue(fieldEnumerator.Current);
						object fieldName = NewLateBinding.LateIndexGet(fieldRow, new object[] { 0 }, null);
						if (Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32800), false)) ||
							Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32814), false)) ||
							Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32830), false)) ||
							Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32844), false)) ||
							Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32856), false)) ||
							Conversions.ToBoolean(Operators.CompareObjectEqual(fieldName, Resources2.StringLookup.GetString2(32870), false)))
						{
							LoadAudioTags(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(32888)]));
							break;
						}
					}
				}
				finally
				{
					if (fieldEnumerator is IDisposable)
					{
						(fieldEnumerator as IDisposable).Dispose();
					}
				}

				if (!IsRegistered)
				{
					shownRows = checked((short)(shownRows + 1));
					writeRow = true;
					if (shownRows > 5)
					{
						reportBuilder.AppendLine(Resources2.StringLookup.GetString2(32908));
						reportBuilder.Append(Resources2.StringLookup.GetString2(32920) + Conversions.ToString(FieldsDb.Rows.Count) + Resources2.StringLookup.GetString2(32950));
						reportBuilder.AppendLine(Resources2.StringLookup.GetString2(33048));

						writeRow = false;
					}
				}
				else
				{
					writeRow = true;
				}

				if (writeRow)
				{
					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(33062));

					try
					{
						// Output cells follow the order of the FieldsDb rows, and each field name
						// is read from its row's first column.
						columnEnumerator = FieldsDb.Rows.GetEnumerator();
						while (columnEnumerator.MoveNext())
						{
							columnRow = RuntimeHelpers.GetObjectValue(columnEnumerator.Current);
							object columnName = NewLateBinding.LateIndexGet(columnRow, new object[] { 0 }, null);
							// A field name that matches none of these branches produces no cell
							// for that field.
							if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33074), false))
							{
								reportBuilder.Append(Operators.ConcatenateObject(Operators.ConcatenateObject(Resources2.StringLookup.GetString2(33096),
																										   rows[rowIndex][Resources2.StringLookup.GetString2(33108)]),
																			  Resources2.StringLookup.GetString2(33128)));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33142), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33164) + FormatFileSize(RuntimeHelpers.GetObjectValue(rows[rowIndex][Resources2.StringLookup.GetString2(33218)])) +
												  Resources2.StringLookup.GetString2(33230));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33244), false))
							{
								DateTime fileDate = Conversions.ToDate(rows[rowIndex][Resources2.StringLookup.GetString2(33266)]);
								// This date uses the dateFormat field, while the next date field
								// uses a fixed pattern from the lookup.
								reportBuilder.Append(Resources2.StringLookup.GetString2(33286) + fileDate.ToString(dateFormat) + Resources2.StringLookup.GetString2(33298));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33312), false))
							{
								DateTime fileDate = Conversions.ToDate(rows[rowIndex][Resources2.StringLookup.GetString2(33334)]);
								reportBuilder.Append(Resources2.StringLookup.GetString2(33354) + fileDate.ToString(Resources2.StringLookup.GetString2(33366)) + Resources2.StringLookup.GetString2(33380));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33394), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33412) + GetFileVersion(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33424)])) + Resources2.StringLookup.GetString2(33444));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33458), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33480) + GetFileProperty(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33492)])) + Resources2.StringLookup.GetString2(33512));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33526), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33540) + GetFileOwner(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33552)])) + Resources2.StringLookup.GetString2(33572));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33586), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33600) + ComputeCrc32(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33632)])) + Resources2.StringLookup.GetString2(33652));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33666), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33676) + GetMD5(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33710)])) + Resources2.StringLookup.GetString2(33730));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33744), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33756) + ComputeSha1(Conversions.ToString(rows[rowIndex][Resources2.StringLookup.GetString2(33790)])) + Resources2.StringLookup.GetString2(33810));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33824), false))
							{
								// Captions needs at least six entries, because indexes 0 to 5 are
								// read.
								reportBuilder.Append(Resources2.StringLookup.GetString2(33838) + Captions[0] + Resources2.StringLookup.GetString2(33850));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33864), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33880) + Captions[1] + Resources2.StringLookup.GetString2(33892));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33906), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33920) + Captions[2] + Resources2.StringLookup.GetString2(33932));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33946), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33958) + Captions[3] + Resources2.StringLookup.GetString2(33970));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(33984), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(33998) + Captions[4] + Resources2.StringLookup.GetString2(34010));
							}
							else if (Operators.ConditionalCompareObjectEqual(columnName, Resources2.StringLookup.GetString2(34024), false))
							{
								reportBuilder.Append(Resources2.StringLookup.GetString2(34042) + Captions[5] + Resources2.StringLookup.GetString2(34054));
							}
						}
					}
					finally
					{
						if (columnEnumerator is IDisposable)
						{
							(columnEnumerator as IDisposable).Dispose();
						}
					}
					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(34068));
				}
			}
		}

		/// <summary>
		/// Appends the CSV form of the report to reportBuilder. Like the HTML builder, it groups on
		/// changes of the folder column, so rows must be ordered by folder.
		/// </summary>
		private void ExportCsvReport()
		{
			string previousFolder;
			string folder;
			string folderPrefix;

			string header = string.Empty;
			object fieldRow;

			folder = "";
			previousFolder = "";

			IEnumerator enumerator = default;
			try
			{
				enumerator = FieldsDb.Rows.GetEnumerator();
				while (enumerator.MoveNext())
				{
					fieldRow = RuntimeHelpers.GetObjectValue(enumerator.Current);
					// Each field name is wrapped in double quotes and followed by the separator
					// string, so the header ends with one extra separator.
					header = Conversions.ToString(Operators.AddObject(header, Operators.ConcatenateObject(
					Operators.ConcatenateObject(Operators.ConcatenateObject('"', NewLateBinding.LateIndexGet(fieldRow, new object[] { 0 }, null)), '"'),
						Resources2.StringLookup.GetString2(34082))));
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}


			// Drops the last character of the header, which removes the whole trailing separator
			// only when the separator is one character long. An empty field list makes the length
			// -1 here, and Mid throws ArgumentException for a negative length.
			header = Strings.Mid(header, 1, checked(Strings.Len(header) - 1));

			reportBuilder.AppendLine(header);


			if (chkFolderTitle.Checked)
			{
				folderPrefix = Resources2.StringLookup.GetString2(34088);
			}
			else
			{
				folderPrefix = string.Empty;
			}


			int lastRow = checked(FilesDb.Rows.Count - 1);
			for (int rowIndex = 0; rowIndex <= lastRow; rowIndex = checked(rowIndex + 1))
			{
				if (IsCancelled)
				{
					break;
				}

				StatusText = Resources2.StringLookup.GetString2(34118) + Conversions.ToString(rowIndex) + Resources2.StringLookup.GetString2(34184) + Conversions.ToString(checked(FilesDb.Rows.Count - 1));
				folder = Conversions.ToString(FilesDb.Rows[rowIndex][Resources2.StringLookup.GetString2(34190)]);
				if (Operators.CompareString(previousFolder, folder, false) != 0)
				{
					if (rowIndex > 0)
					{
						WriteRecords(SummaryTable.Select("", SortExpression));
						SummaryTable.Clear();

					}

					// The padding counts follow the field count. With five fields these calls get
					// 4 and 3; with one field the second call gets -1.
					reportBuilder.AppendLine(MakeIndent(checked(FieldsDb.Rows.Count - 1)));
					reportBuilder.AppendLine(Resources2.StringLookup.GetString2(34202) + folderPrefix + folder + Resources2.StringLookup.GetString2(34208) + MakeIndent(checked(FieldsDb.Rows.Count - 2)));

					previousFolder = folder;

				}

				DataRow fileRow = FilesDb.Rows[rowIndex];
				string keyColumn = Resources2.StringLookup.GetString2(34230);
				object[] lookupArgs = new object[] { RuntimeHelpers.GetObjectValue(fileRow[keyColumn]) };
				bool[] copyBack = new bool[] { true };
				object fileKey = NewLateBinding.LateGet(null, typeof(Strings), Resources2.StringLookup.GetString2(34216), lookupArgs, null, null, copyBack);
				if (copyBack[0])
				{
					fileRow[keyColumn] = RuntimeHelpers.GetObjectValue(lookupArgs[0]);
				}

				// As in the HTML report, excluded rows are dropped from the output but still
				// trigger the folder title line.
				if (!ExcludedValues.Contains(RuntimeHelpers.GetObjectValue(fileKey)))
				{
					dtrRow = SummaryTable.NewRow();

					int lastColumn = checked(FilesDb.Columns.Count - 1);
					for (int colIndex = 0; colIndex <= lastColumn; colIndex = checked(colIndex + 1))
					{
						dtrRow[colIndex] = RuntimeHelpers.GetObjectValue(FilesDb.Rows[rowIndex][colIndex]);
					}

					SummaryTable.Rows.Add(dtrRow);
				}
			}


			// Flushes the last folder, because no folder change follows it inside the loop.
			WriteRecords(SummaryTable.Select("", SortExpression));
			SummaryTable.Clear();

		}
	}
}
