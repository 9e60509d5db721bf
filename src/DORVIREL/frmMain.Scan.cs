/*
 * Runs a folder scan on one background worker and then builds a report on a second. StartScan
 * turns the form's controls into shared fields: the folder list, file masks, dates, size limits,
 * exclusions, field layout and date format. ScanFolders copies those fields into a fresh
 * FileScanner and scans each folder. The file and folder rows land in FilesDb, and errors in
 * ErrorDb. When the scan completes, OnScanCompleted starts GenerateReport, which fills
 * reportBuilder for the chosen layout; ShowReport then displays the result, clears every table and
 * resets the start button.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;
using DORVIREL.My;
using FileScanning;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DORVIREL
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Acts as both start and abort. While btn_Pic.Tag is "start", a confirmed click only sets
		/// IsCancelled, which AddFileRecord and BuildReportText poll. Otherwise it validates input,
		/// fills the shared fields and passes the folder array to BackgroundWorker1.
		/// </summary>
		private void StartScan(object sender, EventArgs e)
		{
			if (Operators.ConditionalCompareObjectEqual(this.btn_Pic.Tag, "start", false))
			{
				if (Interaction.MsgBox("This will abort current process. Are you sure ?", MsgBoxStyle.YesNo, "Abort process")!=MsgBoxResult.Yes)
				{
					return;
				}
				this.IsCancelled=true;
			}
			else
			{
				// With no folder, the add-path button is clicked for the user and no scan starts.
				if (Strings.Len(Strings.Trim(this.txt_lpaths.Text))==0)
				{
					Interaction.MsgBox("Select folder to start", MsgBoxStyle.OkOnly, "Start");
					this.btn_lAddPath.PerformClick();
				}
				else
				{
					string[] array=new string[0];
					try
					{
						array=Strings.Split(this.txt_lpaths.Text, "|", -1, CompareMethod.Binary);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
					// includeSubfolders is passed by reference to
					// FileScanner.Scan for every folder.
					this.includeSubfolders=this.chkSubFolders.Checked;
					if (this.includeSubfolders)
					{
						// Each folder gets a trailing backslash so that prefix tests match whole
						// folder names only. For example, "C:\Data\" does not match "C:\DataX\".
						ArrayList arrayList=new ArrayList();
						foreach (string left in array)
						{
							string left2=left;
							if (!left2.EndsWith("\\"))
							{
								left2=left2+"\\";
							}
							arrayList.Add(Strings.Trim(left2));
						}
						// Sorting puts a folder directly before its subfolders, so the loop below
						// removes any entry whose start equals the entry before it. For example,
						// "C:\Data\Sub\" goes when "C:\Data\" is present, because the parent scan
						// already includes it.
						arrayList.Sort();
						try
						{
							int num=0;
							do
							{
								// Reading arrayList[num+1] past the end throws, for example with a
								// single folder, and the catch ends the pass.
								while (Conversions.ToBoolean(Operators.CompareObjectEqual(arrayList[num], Strings.Mid(Conversions.ToString(arrayList[checked(num+1)]), 1, Strings.Len(RuntimeHelpers.GetObjectValue(arrayList[num]))), false)))
								{
									arrayList.RemoveAt(checked(num+1));
								}
								num=checked(num+1);
							}
							while (num!=checked(arrayList.Count-1));
						}
						catch (Exception ex2)
						{
							ProjectData.SetProjectError(ex2);
							ProjectData.ClearProjectError();
						}
						// Takes the length of the trimmed list, so no slot is left empty for the
						// worker.
						array=new string[arrayList.Count];
						for (int i=0; i<=checked(arrayList.Count-1); i=checked(i+1))
						{
							// A blank entry stays null in the array and still reaches the worker.
							if (Operators.CompareString(Strings.Trim(Conversions.ToString(arrayList[i])), "", false)!=0)
							{
								array[i]=Conversions.ToString(arrayList[i]);
							}
						}
					}
					if (Operators.CompareString(Strings.Trim(this.cmb_fmask.Text), "", false)==0)
					{
						this.cmb_fmask.Text="*.*";
					}
					// Each ";" part is a file mask; ScanFolders hands them all to the scanner. For
					// example, "*.txt;*.doc" scans both.
					this.fileMasks=Strings.Split(this.cmb_fmask.Text, ";", -1, CompareMethod.Binary);
					this.dateType=checked((byte)this.DateTypeCombo.SelectedIndex);
					this.filterFromDate=this.cmb_date1.Value;
					this.filterToDate=this.cmb_date2.Value;
					// The limits are compared as numbers; an upper limit not above the lower one is
					// cleared. An empty upper limit then means no maximum.
					if (Conversion.Val(this.txt_size2.Text)<=Conversion.Val(this.txt_size1.Text))
					{
						this.txt_size2.Text="";
					}
					// Zero is the value when a limit is empty. A unit that matches none of the
					// four names also leaves both limits at zero.
					this.minFileSize=0.0;
					this.maxFileSize=0.0;
					if (Operators.CompareString(this.cmb_fs.Text, "Bytes", false)==0)
					{
						if (Operators.CompareString(this.txt_size1.Text, "", false)!=0)
						{
							this.minFileSize=Conversion.Val(this.txt_size1.Text);
						}
						if (Operators.CompareString(this.txt_size2.Text, "", false)!=0)
						{
							this.maxFileSize=Conversion.Val(this.txt_size2.Text);
						}
					}
					if (Operators.CompareString(this.cmb_fs.Text, "KB", false)==0)
					{
						if (Operators.CompareString(this.txt_size1.Text, "", false)!=0)
						{
							// For example, 2 KB gives 2048 bytes, 2 MB gives 2097152, and 2 GB
							// gives 2147483648. Val reads the leading number and gives 0 for text
							// that has none.
							this.minFileSize=Conversion.Val(this.txt_size1.Text)*1024.0;
						}
						if (Operators.CompareString(this.txt_size2.Text, "", false)!=0)
						{
							this.maxFileSize=Conversion.Val(this.txt_size2.Text)*1024.0;
						}
					}
					if (Operators.CompareString(this.cmb_fs.Text, "MB", false)==0)
					{
						if (Operators.CompareString(this.txt_size1.Text, "", false)!=0)
						{
							this.minFileSize=Conversion.Val(Conversion.Val(this.txt_size1.Text)*1024.0)*1024.0;
						}
						if (Operators.CompareString(this.txt_size2.Text, "", false)!=0)
						{
							this.maxFileSize=Conversion.Val(Conversion.Val(this.txt_size2.Text)*1024.0)*1024.0;
						}
					}
					if (Operators.CompareString(this.cmb_fs.Text, "GB", false)==0)
					{
						if (Operators.CompareString(this.txt_size1.Text, "", false)!=0)
						{
							this.minFileSize=Conversion.Val(Conversion.Val(Conversion.Val(this.txt_size1.Text)*1024.0)*1024.0)*1024.0;
						}
						if (Operators.CompareString(this.txt_size2.Text, "", false)!=0)
						{
							this.maxFileSize=Conversion.Val(Conversion.Val(Conversion.Val(this.txt_size2.Text)*1024.0)*1024.0)*1024.0;
						}
					}
					string text=string.Empty;
					// Exclusion rows are told apart by the text in their second column. "pathx"
					// rows become folder exclusions with any "*" removed, and their joined string
					// keeps its trailing "|".
					for (int j=0; j<=checked(this.lst_Exclude.Items.Count-1); j=checked(j+1))
					{
						if (Operators.CompareString(this.lst_Exclude.Items[j].SubItems[1].Text, "pathx", false)==0)
						{
							text=text+this.lst_Exclude.Items[j].Text.Replace("*", "")+"|";
						}
					}
					this.excludedFolders=text;
					text=string.Empty;
					for (int j=0; j<=checked(this.lst_Exclude.Items.Count-1); j=checked(j+1))
					{
						if (Operators.CompareString(this.lst_Exclude.Items[j].SubItems[1].Text, "fileX", false)==0)
						{
							text=text+this.lst_Exclude.Items[j].Text+"|";
						}
					}
					// File exclusions are joined without the trailing "|". When there are none,
					// the list is empty, whatever the previous run had.
					this.excludedFiles=string.Empty;
					if (Strings.Len(text)>0)
					{
						this.excludedFiles=text.Remove(text.LastIndexOf("|"));
					}
					// "noView" names are stored in lower case because BuildReportText compares
					// them with the lower-cased file name.
					this.ExcludedValues.Clear();
					for (int j=0; j<=checked(this.lst_Exclude.Items.Count-1); j=checked(j+1))
					{
						if (Operators.CompareString(this.lst_Exclude.Items[j].SubItems[1].Text, "noView", false)==0)
						{
							this.ExcludedValues.Add(Strings.LCase(this.lst_Exclude.Items[j].Text));
						}
					}
					// Clears the tables of the last run before the new one starts filling them.
					this.FilesDb.Clear();
					this.ErrorDb.Clear();
					this.FieldsDb.Clear();
					this.SummaryTable.Clear();
					// A new scanner each run means no counts or cancel state carry over from the
					// previous scan.
					this.Stats=new FileScanner();
					this.Timer1.Enabled=true;
					// While the run is active, the next click goes down the abort prompt.
					this.btn_Pic.Tag="start";
					this.btn_Pic.Image=My.Resources.Resources.CornerBitmapOne;
					this.pnlStatus.Visible=true;
					this.rBox.Clear();
					this.rBox.Visible=false;
					this.WebBrowser1.DocumentText="";
					this.WebBrowser1.Visible=false;
					this.IsCancelled=false;
					this.SourceText=this.txt_lpaths.Text;
					// reportLayout (0–4) picks the builder in GenerateReport; sizeUnit (0–3)
					// picks the unit FormatFileSize writes sizes in.
					this.reportLayout=checked((short)this.cmbReport.SelectedIndex);
					this.sizeUnit=checked((short)this.cmbSizeIn.SelectedIndex);
					// Turns the displayed format into a .NET custom format: "mm" becomes "MM" for
					// the month, and "am/pm" becomes "tt". Any other choice falls back to
					// "d-MMM-yy".
					string text2=this.cmbDateFormat.Text;
					if (Operators.CompareString(text2, "dd/mm/yyyy h:mm am/pm", false)==0)
					{
						this.dateFormat="dd/MM/yyyy hh:mm tt";
					}
					else if (Operators.CompareString(text2, "dd-mmm-yy", false)==0)
					{
						this.dateFormat="dd-MMM-yy";
					}
					else if (Operators.CompareString(text2, "dd-mmm-yyyy", false)==0)
					{
						this.dateFormat="dd-MMM-yyyy";
					}
					else if (Operators.CompareString(text2, "yyyy-mm-dd", false)==0)
					{
						this.dateFormat="yyyy-MM-dd";
					}
					else if (Operators.CompareString(text2, "yyyy-mm-dd h:mm am/pm", false)==0)
					{
						this.dateFormat="yyyy-MM-dd hh:mm tt";
					}
					else if (Operators.CompareString(text2, "dddd, dd-mmm-yyyy", false)==0)
					{
						this.dateFormat="dddd, dd-MMM-yyyy";
					}
					else if (Operators.CompareString(text2, "h:mm am/pm", false)==0)
					{
						this.dateFormat="hh:mm tt";
					}
					else
					{
						this.dateFormat="d-MMM-yy";
					}
					this.reportBuilder.Clear();
					this.csvBuilder.Clear();
					// Layouts 0 to 2 take every checked field from lstFields, with its name and
					// width, in list order.
					if (unchecked(this.cmbReport.SelectedIndex==0 | this.cmbReport.SelectedIndex==1 | this.cmbReport.SelectedIndex==2))
					{
						IEnumerator enumerator=default(IEnumerator);
						try
						{
							enumerator=this.lstFields.Items.GetEnumerator();
							while (enumerator.MoveNext())
							{
								ListViewItem listViewItem=(ListViewItem)enumerator.Current;
								if (listViewItem.Checked)
								{
									this.dtrRow=this.FieldsDb.NewRow();
									this.dtrRow[0]=listViewItem.SubItems[0].Text;
									this.dtrRow[1]=listViewItem.SubItems[1].Text;
									this.FieldsDb.Rows.Add(this.dtrRow);
								}
							}
						}
						finally
						{
							if (enumerator is IDisposable)
							{
								(enumerator as IDisposable).Dispose();
							}
						}
						// The sort text uses DataView syntax, with " desc" for descending order;
						// index 0 means no sort.
						if (this.cmbSortBy.SelectedIndex==0)
						{
							this.SortExpression="";
						}
						else if (this.cmbSortBy.SelectedIndex==1)
						{
							if (this.cmbSortOrder.SelectedIndex==0)
							{
								this.SortExpression="FilePath";
							}
							else
							{
								this.SortExpression="FilePath desc";
							}
						}
						else if (this.cmbSortBy.SelectedIndex==2)
						{
							if (this.cmbSortOrder.SelectedIndex==0)
							{
								this.SortExpression="FName";
							}
							else
							{
								this.SortExpression="FName desc";
							}
						}
						else if (this.cmbSortBy.SelectedIndex==3)
						{
							if (this.cmbSortOrder.SelectedIndex==0)
							{
								this.SortExpression="FSize";
							}
							else
							{
								this.SortExpression="FSize desc";
							}
						}
					}
					else if (this.cmbReport.SelectedIndex==3)
					{
						// The tree layout always reads exactly the first three items of
						// lstTreeFields: folder, name and size. Column 2 keeps each checked state,
						// because BuildReportText reads rows 0 to 2 by position.
						int num10=0;
						do
						{
							this.dtrRow=this.FieldsDb.NewRow();
							this.dtrRow[0]=this.lstTreeFields.Items[num10].SubItems[0].Text;
							this.dtrRow[1]=this.lstTreeFields.Items[num10].SubItems[1].Text;
							this.dtrRow[2]=this.lstTreeFields.Items[num10].Checked;
							this.FieldsDb.Rows.Add(this.dtrRow);
							num10=checked(num10+1);
						}
						while (num10<=2);
					}
					// The folder array becomes e.Argument in ScanFolders. Starting the worker
					// while it is busy would throw, and the Tag set above routes a second click to
					// the abort prompt instead.
					this.BackgroundWorker1.RunWorkerAsync(array);
				}
			}
		}

		/// <summary>
		/// DoWork handler of the first worker. It runs off the UI thread and uses only the fields
		/// StartScan filled, not the controls.
		/// </summary>
		private void ScanFolders(object sender, DoWorkEventArgs e)
		{
			// The mask parts are joined again with the scanner's own separator. An empty mask never
			// gets here, because it was replaced with "*.*".
			this.Stats.IncludeExtensions=Strings.Join(this.fileMasks, Resources2.StringLookup.GetString2(38880));
			this.Stats.DateFilterMode=Conversions.ToString(this.dateType);
			this.Stats.MinDate=this.filterFromDate;
			this.Stats.MaxDate=this.filterToDate;
			this.Stats.MinSize=this.minFileSize;
			this.Stats.MaxSize=this.maxFileSize;
			this.Stats.ExcludeFolders=this.excludedFolders;
			this.Stats.ExcludeExtensions=this.excludedFiles;
			// These three options are fixed for every run rather than taken from the form.
			this.Stats.IncludeHidden=false;
			this.Stats.IgnoreSysFolders=true;
			this.Stats.UseDefaultExclusions=true;
			IEnumerator enumerator=default(IEnumerator);
			try
			{
				enumerator=((IEnumerable)e.Argument).GetEnumerator();
				while (enumerator.MoveNext())
				{
					object folder=RuntimeHelpers.GetObjectValue(enumerator.Current);
					try
					{
						DirectoryInfo directoryInfo=new DirectoryInfo(Conversions.ToString(folder));
						// A folder that does not exist is logged with reference "002" and skipped,
						// so the other folders are still scanned.
						if (!directoryInfo.Exists)
						{
							this.dtrRow=this.ErrorDb.NewRow();
							this.dtrRow["DTE"]=DateAndTime.Now;
							this.dtrRow["REF"]="002";
							this.dtrRow["DES"]="Path does not exist Or there is no internet connection: "+Conversions.ToString(folder)+" end";
							this.ErrorDb.Rows.Add(this.dtrRow);
						}
						else
						{
							string path=Conversions.ToString(folder);
							// Both arguments are passed by reference; folder takes back whatever
							// path the scanner leaves, and the catch below uses it.
							this.Stats.Scan(ref path, ref this.includeSubfolders);
							folder=path;
						}
					}
					catch (Exception ex)
					{
						// Any exception from one folder is logged with reference "403" and Err's
						// description, and the loop goes on to the next folder.
						ProjectData.SetProjectError(ex);
						this.dtrRow=this.ErrorDb.NewRow();
						this.dtrRow["DTE"]=DateAndTime.Now;
						this.dtrRow["REF"]="403";
						this.dtrRow["DES"]="Path does not exist Or there is no internet connection: "+Conversions.ToString(folder)+". "+Information.Err().Description;
						this.ErrorDb.Rows.Add(this.dtrRow);
						ProjectData.ClearProjectError();
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}
		private void AddFolderRow(ref string path)
		{
			// Folder rows are added only for layouts 3 and 4. They have the folder as their path,
			// an empty date and zero length.
			if (this.reportLayout==3 | this.reportLayout==4)
			{
				// FullPath is not set, so it stays DBNull. BuildReportText uses that to tell a
				// folder row from a file row.
				this.dtrRow=this.FilesDb.NewRow();
				this.dtrRow["FileName"]=path;
				this.dtrRow["FilePath"]=path;
				this.dtrRow["LastWriteTime"]="";
				this.dtrRow["Length"]=0;
				this.FilesDb.Rows.Add(this.dtrRow);
			}
		}
		/// <summary>
		/// Adds one scanned file to FilesDb and checks the cancel flag first. Once IsCancelled is
		/// set, the scanner's Cancel is called on every later file.
		/// </summary>
		private void AddFileRecord(ref string fileName, ref string folder, ref double size, ref DateTime date)
		{
			if (this.IsCancelled)
			{
				this.Stats.Cancel();
			}
			// Layout 4 keeps no file rows, so only folder rows reach WriteFileNames. Layout 3 gets
			// folder and file rows interleaved.
			if (this.reportLayout!=4)
			{
				this.dtrRow=this.FilesDb.NewRow();
				this.dtrRow["FullPath"]=folder+fileName;
				this.dtrRow["FilePath"]=folder;
				this.dtrRow["FileName"]=fileName;
				this.dtrRow["LastWriteTime"]=date;
				this.dtrRow["Length"]=size;
				this.FilesDb.Rows.Add(this.dtrRow);
				this.StatusText=folder;
			}
		}
		private string GetNameAfterLastSeparator(string text)
		{
			// InStrRev is 1-based and gives 0 when there is no "|". For example, "a|b|c" gives 4,
			// and Mid from 5 returns "c".
			int num=Strings.InStrRev(text, "|", -1, CompareMethod.Binary);
			if (num==0)
			{
				return "";
			}
			return Strings.Mid(text, checked(num+1));
		}
		/// <summary>
		/// Updates only the status text with the current folder and adds no row.
		/// </summary>
		private void RecordCurrentFolder(ref string fileName, ref string folder, ref double size, ref DateTime date)
		{
			this.StatusText=folder;
		}
		private void OnScanCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Shows the number of collected rows, then starts the report worker. Report building
			// therefore never overlaps the scan.
			this.lblProgress.Text="Please wait"+Conversions.ToString(this.FilesDb.Rows.Count);
			this.BackgroundWorker2.RunWorkerAsync();
		}
		/// <summary>
		/// DoWork handler of the second worker; reportLayout picks exactly one builder, and any
		/// other value builds nothing.
		/// </summary>
		private void GenerateReport(object sender, DoWorkEventArgs e)
		{
			if (this.reportLayout==0)
			{
				this.BuildReport();
			}
			else if (this.reportLayout==1)
			{
				this.BuildHtmlReport();
			}
			else if (this.reportLayout==2)
			{
				this.ExportCsvReport();
			}
			else if (this.reportLayout==3)
			{
				this.BuildReportText();
			}
			else if (this.reportLayout==4)
			{
				this.WriteFileNames();
			}
		}
		private void ShowReport(object sender, RunWorkerCompletedEventArgs e)
		{
			// After an abort, any partial report is dropped and a fixed message is shown instead.
			if (this.IsCancelled)
			{
				this.reportBuilder.Clear();
				this.csvBuilder.Clear();
				this.reportBuilder.Append("Sorry! There are too many files in source directory(s). Program only scans up to 30,000 files in each directory.");
			}
			// Only layout 1 is shown as HTML in the browser; every other layout goes into rBox as
			// plain text.
			if (this.reportLayout==1)
			{
				this.WebBrowser1.DocumentText=this.reportBuilder.ToString();
				this.WebBrowser1.Visible=true;
			}
			else
			{
				this.rBox.Clear();
				this.rBox.Text=this.reportBuilder.ToString();
				this.rBox.Visible=true;
			}
			// The tables and builder are emptied once shown, so the next StartScan begins clean.
			this.reportBuilder.Clear();
			this.FilesDb.Clear();
			this.ErrorDb.Clear();
			this.FieldsDb.Clear();
			this.SummaryTable.Clear();
			this.Timer1.Enabled=false;
			this.lblProgress.Text="*** PROCESS COMPLETED ***";
			if (!this.IsCancelled)
			{
				this.cTab.SelectTab("cActions");
			}
			// An empty Tag returns the button to start mode for the next click.
			this.btn_Pic.Tag="";
			this.btn_Pic.Image=My.Resources.Resources.ButtonBitmapOne;
			this.pnlStatus.Visible=false;
			this.FlushMemory();
			this.Refresh();
		}
		/// <summary>
		/// Writes the tree-style text report from FilesDb. Folder lines are indented by depth and
		/// followed by their files one level deeper. The widths and the visible columns come from
		/// FieldsDb rows 0 to 2.
		/// </summary>
		private void BuildReportText()
		{
			string text="";
			// The indent prefixes are built for depths 1 to 30, with depth 0 unindented. File
			// lines use one depth more, so GetSegmentOffset must stay within 0 to 29 for file
			// rows.
			string[] array=new string[31];
			array[0]="";
			short unregisteredCount=0;
			long num=1L;
			do
			{
				array[(int)num]=this.RepeatChar(checked((int)num))+" - ";
				num=checked(num+1L);
			}
			while (num<=30L);
			checked
			{
				long num2=0L;
				long num3=unchecked(this.FilesDb.Rows.Count-1);
				for (num=num2; num<=num3; num+=1L)
				{
					if (this.IsCancelled)
					{
						break;
					}
					string text2=Conversions.ToString(this.FilesDb.Rows[(int)num]["FileName"]);
					string text3=this.FormatFileSize(RuntimeHelpers.GetObjectValue(this.FilesDb.Rows[(int)num]["Length"]));
					string text4=Conversions.ToString(this.FilesDb.Rows[(int)num]["FilePath"]);
					string text5;
					// Drops the trailing separator but keeps a bare root. "C:\Data\" becomes
					// "C:\Data", while "C:\", at three characters, stays as it is.
					if (Strings.Len(text4)>3)
					{
						text5=Strings.Mid(text4, 1, Strings.Len(text4)-1);
					}
					else
					{
						text5=text4;
					}
					// Rows are expected grouped by folder. A folder change writes a separator,
					// except before the first row, then a heading line; a file row, which has a
					// full path, then writes its own line too.
					if (Operators.CompareString(text, text5, false)!=0)
					{
						if (num!=0L)
						{
							this.reportBuilder.Append(this.RepeatChar(this.GetSegmentOffset(text5))+"\t"+"--------------"+"\t"+"--------------- - - - - - - - - - ---- - - - - - - - -  ---------------------"+"\r");
						}
						string text6;
						// Row 0, column 2 chooses between the full path and the last segment only.
						if (Conversions.ToBoolean(this.FieldsDb.Rows[0][2]))
						{
							text6=text5;
						}
						else
						{
							// For example, "C:\Data\Sub" has its last "\" at 8, so Mid starts at 9
							// with length 11-8+1 and gives "Sub".
							text6=Strings.Mid(text5, (int)Math.Round(Conversion.Val(Strings.InStrRev(text5, "\\", -1, CompareMethod.Binary))+1.0), Strings.Len(text5)-Strings.InStrRev(text5, "\\", -1, CompareMethod.Binary)+1);
						}
						text6=array[this.GetSegmentOffset(text5)]+text6;
						// The folder line is padded or cut to the width in row 0, column 1, and
						// ends with "\" and a line break.
						this.reportBuilder.Append(Operators.ConcatenateObject(this.PadOrTrim(text6, Conversions.ToInteger(this.FieldsDb.Rows[0][1])), "\\\r\n"));
						text=text5;
						unregisteredCount=0;
					}
					// Only file rows have a FullPath; folder rows produce just the heading above.
					if (!Information.IsDBNull(this.FilesDb.Rows[(int)num]["FullPath"]))
					{
						string text7=array[this.GetSegmentOffset(text5)+1]+text2;
						// The size column is right-aligned to the width in row 2, column 1 when
						// row 2 is checked, and is blank when it is not.
						if (Conversions.ToBoolean(this.FieldsDb.Rows[2][2]))
						{
							text3=Conversions.ToString(this.FormatRightAligned(text3, Conversions.ToInteger(this.FieldsDb.Rows[2][1])));
						}
						else
						{
							text3="";
						}
						// The counter restarts with each folder, so from the sixth file of any
						// folder on, the name is replaced with the fixed message.
						if (!this.IsRegistered)
						{
							unregisteredCount=(short)(unregisteredCount+1);
							if (unregisteredCount>5)
							{
								text7=array[this.GetSegmentOffset(text5)+1]+" Product is not registered. Purchase product via Help - About box. ";
							}
						}
						// Files named in the "noView" list are left out of the report, but they
						// have already been counted above.
						if (!this.ExcludedValues.Contains(Strings.LCase(text2)))
						{
							this.reportBuilder.Append(Operators.ConcatenateObject(Operators.ConcatenateObject(this.PadOrTrim(text7, Conversions.ToInteger(this.FieldsDb.Rows[1][1])), text3), "\r\n"));
						}
					}
				}
			}
		}
	}
}
