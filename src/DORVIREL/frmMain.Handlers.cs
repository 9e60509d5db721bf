/*
 * Code-behind handlers for the main window. They cover dragging and maximizing the window, hover
 * images for the scan button, refreshing the progress labels, saving the report, enabling report
 * options, and editing the multi-line path list. A drag uses shared state: mouse-down sets
 * isDragging and the cursor offsets, mouse-move reads them, and mouse-up clears the flag. Some
 * handlers check StringLookup.GetGuardFlag first. Save and remove-path run only when it returns
 * true, while report-type, browse and paste return early when it does.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DORVIREL.My;
using Print_Preview_MSDN.RichTextBoxPrintCtrl;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Resources2;

namespace DORVIREL
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Only double-clicks in the top 35 pixels toggle maximize; for example Y=20 toggles and
		/// Y=40 is ignored.
		/// </summary>
		private void OnTitleDoubleClick(object sender, MouseEventArgs e)
		{
			checked
			{
				if (e.Location.Y < 35)
				{
					ToggleMaximize(null, null);
				}
			}
		}

		/// <summary>
		/// No drag starts while the form is exactly as wide as the screen's working area. The
		/// offsets record where the cursor sits relative to the form's corner: cursor (500,300)
		/// with Left 400 and Top 250 gives offsets (100,50).
		/// </summary>
		private void OnTitleMouseDown(object sender, MouseEventArgs e)
		{
			checked
			{
				if (Width != AppServices.AppHelpers.Computer.Screen.WorkingArea.Width)
				{
					isDragging = true;
					dragOffsetX = Cursor.Position.X - Left;
					dragOffsetY = Cursor.Position.Y - Top;
				}
			}
		}

		/// <summary>
		/// Keeping the offsets fixed makes the form follow the cursor: with offsets (100,50),
		/// moving the cursor to (600,320) puts the form at Left 500, Top 270.
		/// </summary>
		private void OnFormMouseMove(object sender, MouseEventArgs e)
		{
			checked
			{
				if (isDragging)
				{
					Top = Cursor.Position.Y - dragOffsetY;
					Left = Cursor.Position.X - dragOffsetX;
				}
			}
		}

		/// <summary>
		/// Clearing the flag stops later mouse moves from repositioning the form until the next
		/// mouse-down.
		/// </summary>
		private void OnFormMouseUp(object sender, MouseEventArgs e)
		{
			isDragging = false;
		}

		private void OnExitClick(object sender, EventArgs e)
		{
			Close();
		}

		private void OnMinimizeClick(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// The minimum is taken from the current width, so a 200-pixel strip gets a 330×32 minimum.
		/// </summary>
		private void ApplyLocationsMinimumSize(object sender, EventArgs e)
		{
			checked
			{
				ts_locations.MinimumSize = new Size(ts_locations.Width + 130, 32);
			}
		}

		/// <summary>
		/// Tag holds an object and is compared as text, case-sensitively. The tag picks the corner
		/// or the button image, and entering shows the "Two" variant.
		/// </summary>
		private void OnScanButtonMouseEnter(object sender, EventArgs e)
		{
			if (Operators.ConditionalCompareObjectEqual(btn_Pic.Tag, StringLookup.GetString2(26790), false))
			{
				btn_Pic.Image = My.Resources.Resources.CornerBitmapTwo;
			}
			else
			{
				btn_Pic.Image = My.Resources.Resources.ButtonBitmapTwo;
			}
		}

		/// <summary>
		/// Leaving restores the "One" variant, chosen by comparing the tag with its own looked-up
		/// string.
		/// </summary>
		private void OnScanButtonMouseLeave(object sender, EventArgs e)
		{
			if (Operators.ConditionalCompareObjectEqual(btn_Pic.Tag, StringLookup.GetString2(26806), false))
			{
				btn_Pic.Image = My.Resources.Resources.CornerBitmapOne;
			}
			else
			{
				btn_Pic.Image = My.Resources.Resources.ButtonBitmapOne;
			}
		}

		/// <summary>
		/// Copies StatusText and the file and folder counts from Stats into the labels, each count
		/// after a looked-up prefix.
		/// </summary>
		private void UpdateProgressLabels(object sender, EventArgs e)
		{
			this.lblProgress.Text = StatusText;
			lblTotFiles1.Text = StringLookup.GetString2(26822) + Conversions.ToString(Stats.FileCount);
			lblTotFolders1.Text = StringLookup.GetString2(26854) + Conversions.ToString(Stats.FolderCount);
		}

		/// <summary>
		/// ShowDialog does not dispose the form when it closes, so it is disposed here.
		/// </summary>
		private void OnActivateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmActivate frmActivate = new frmActivate();
			frmActivate.ShowDialog();
			frmActivate.Dispose();
		}

		private void OnResetClick(object sender, EventArgs e)
		{
			// DefaultButton2 makes No the default, so pressing Enter keeps the current results.
			if (Interaction.MsgBox(StringLookup.GetString2(26890), MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, StringLookup.GetString2(26972)) == MsgBoxResult.Yes)
			{
				WebBrowser1.DocumentText = "";
				rBox.Clear();
				cTab.SelectTab(StringLookup.GetString2(26992));
				FlushMemory();
				Refresh();
			}
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			if (StringLookup.GetGuardFlag(128))
			{
				// reportLayout picks the source: 1 writes the browser's HTML; any other value
				// writes the rich text box as plain text.
				if (reportLayout == 1)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.DefaultExt = StringLookup.GetString2(27016);
					saveFileDialog.Filter = StringLookup.GetString2(27032);
					// The non-short-circuit & still reads FileName after a cancel, but the dialog
					// result alone makes the test false.
					if (saveFileDialog.ShowDialog() == DialogResult.OK & saveFileDialog.FileName.Length > 0)
					{
						// Leaving the using block closes the file, so it is complete before the
						// confirmation shows.
						using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName))
						{
							streamWriter.Write(WebBrowser1.DocumentText);
						}
						Interaction.MsgBox(StringLookup.GetString2(27086), MsgBoxStyle.OkOnly, StringLookup.GetString2(27136));
					}
					// Disposed whether the user saved or cancelled.
					saveFileDialog.Dispose();
					return;
				}
				// Layout 2 and every other value take the same path and differ only in their
				// looked-up extension, filter and message strings.
				if (reportLayout == 2)
				{
					SaveFileDialog saveFileDialog2 = new SaveFileDialog();
					saveFileDialog2.DefaultExt = StringLookup.GetString2(27148);
					saveFileDialog2.Filter = StringLookup.GetString2(27162);
					if (saveFileDialog2.ShowDialog() == DialogResult.OK & saveFileDialog2.FileName.Length > 0)
					{
						rBox.SaveFile(saveFileDialog2.FileName, RichTextBoxStreamType.PlainText);
						Interaction.MsgBox(StringLookup.GetString2(27236), MsgBoxStyle.OkOnly, StringLookup.GetString2(27286));
					}
					saveFileDialog2.Dispose();
					return;
				}
				else
				{
					SaveFileDialog saveFileDialog3 = new SaveFileDialog();
					saveFileDialog3.DefaultExt = StringLookup.GetString2(27298);
					saveFileDialog3.Filter = StringLookup.GetString2(27312);
					if (saveFileDialog3.ShowDialog() == DialogResult.OK & saveFileDialog3.FileName.Length > 0)
					{
						rBox.SaveFile(saveFileDialog3.FileName, RichTextBoxStreamType.PlainText);
						Interaction.MsgBox(StringLookup.GetString2(27386), MsgBoxStyle.OkOnly, StringLookup.GetString2(27436));
					}
					saveFileDialog3.Dispose();
				}
			}
		}

		private void OnBuyNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ProgramUtilities.ProgramInfo.OpenLink();
		}

		private void OnBuyClick(object sender, EventArgs e)
		{
			ProgramUtilities.ProgramInfo.OpenLink();
		}

		private void OnDateTypeChanged(object sender, EventArgs e)
		{
			// Index 0 disables both date pickers; any other index enables them.
			if (DateTypeCombo.SelectedIndex == 0)
			{
				cmb_date1.Enabled = false;
				cmb_date2.Enabled = false;
				return;
			}
			cmb_date1.Enabled = true;
			cmb_date2.Enabled = true;
		}

		private void OnExcludeItemsAction(object sender, EventArgs e)
		{
			foreach (object obj in lst_Exclude.SelectedItems)
			{
				// Calls a method, named by a looked-up string, on each selected item. The call is
				// resolved at run time against each item's actual type.
				NewLateBinding.LateCall(RuntimeHelpers.GetObjectValue(obj), null, StringLookup.GetString2(27448), new object[0], null, null, null, true);
			}
		}

		private void OnReportTypeChanged(object sender, EventArgs e)
		{
			if (StringLookup.GetGuardFlag(132))
			{
				return;
			}
			checked
			{
				// Indices 0 to 2 use the ordered flat field list with sorting and summaries. Index
				// 3 switches to the tree field list.
				if (cmbReport.SelectedIndex == 0 | cmbReport.SelectedIndex == 1 | cmbReport.SelectedIndex == 2)
				{
					cmbSortBy.Enabled = true;
					cmbSortOrder.Enabled = true;
					cmbSizeIn.Enabled = true;
					chkFolderTitle.Enabled = true;
					chkSeperator.Enabled = true;
					chkFolderSum.Enabled = true;
					chkFullSum.Enabled = true;
					lstFields.Visible = true;
					lstFields.Enabled = true;
					lstTreeFields.Visible = false;
					btnUp.Enabled = true;
					btnDown.Enabled = true;
					return;
				}
				if (cmbReport.SelectedIndex == 3)
				{
					cmbSortBy.Enabled = false;
					cmbSortOrder.Enabled = false;
					// Size units stay usable only when the third tree field is checked; this needs
					// lstTreeFields to hold at least three items.
					cmbSizeIn.Enabled = lstTreeFields.Items[2].Checked;
					chkFolderTitle.Enabled = false;
					chkSeperator.Enabled = false;
					chkFolderSum.Enabled = false;
					chkFullSum.Enabled = false;
					lstFields.Visible = false;
					lstTreeFields.Visible = true;
					lstTreeFields.Enabled = true;
					btnUp.Enabled = false;
					btnDown.Enabled = false;
					return;
				}
				// Any other index shows the tree list but leaves it and all options disabled.
				cmbSortBy.Enabled = false;
				cmbSortOrder.Enabled = false;
				cmbSizeIn.Enabled = false;
				chkFolderTitle.Enabled = false;
				chkSeperator.Enabled = false;
				chkFolderSum.Enabled = false;
				chkFullSum.Enabled = false;
				lstFields.Visible = false;
				lstFields.Enabled = false;
				lstTreeFields.Visible = true;
				lstTreeFields.Enabled = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
			}
		}

		private void OnBrowseFolderClick(object sender, EventArgs e)
		{
			if (StringLookup.GetGuardFlag(136))
			{
				return;
			}
			if (FolderDialog.ShowDialog() == DialogResult.OK)
			{
				// The new path is appended bare when the box is empty or its last line is blank.
				// Otherwise a looked-up separator goes first, so "C:\A" gets the separator and
				// then the path.
				if (txt_lpaths.Lines.Count<string>() == 0)
				{
					txt_lpaths.AppendText(FolderDialog.SelectedPath);
					return;
				}
				if (Operators.CompareString(Strings.Trim(txt_lpaths.Lines.ElementAt(checked(txt_lpaths.Lines.Count<string>() - 1))), "", false) == 0)
				{
					txt_lpaths.AppendText(FolderDialog.SelectedPath);
					return;
				}
				txt_lpaths.AppendText(StringLookup.GetString2(27464) + FolderDialog.SelectedPath);
			}
		}

		private void OnRemovePathClick(object sender, EventArgs e)
		{
			checked
			{
				if (StringLookup.GetGuardFlag(140))
				{
					// EM_LINEFROMCHAR with -1 returns the line holding the caret, or the start of
					// the selection.
					int caretLine = SendMessage(txt_lpaths.Handle.ToInt32(), EM_LINEFROMCHAR, -1, 0);
					string[] lines = txt_lpaths.Lines;
					ArrayList arrayList = new ArrayList();
					txt_lpaths.Clear();
					for (int i = 0; i <= lines.Length - 1; i++)
					{
						if (i != caretLine)
						{
							arrayList.Add(lines[i]);
						}
					}
					// The kept lines are copied into a string array because the Lines property
					// takes a string[].
					string[] lines2 = new string[arrayList.Count];
					for (int j = 0; j <= arrayList.Count - 1; j++)
					{
						lines2[j] = Conversions.ToString(arrayList[j]);
					}
					txt_lpaths.Lines = lines2;
					// Puts the caret at the end of the rebuilt text.
					txt_lpaths.SelectionStart = txt_lpaths.Text.Length;
				}
			}
		}

		private void OnClearPathsClick(object sender, EventArgs e)
		{
			txt_lpaths.Text = "";
		}

		private void OnPastePathClick(object sender, EventArgs e)
		{
			if (StringLookup.GetGuardFlag(144))
			{
				return;
			}
			string text = Interaction.InputBox(StringLookup.GetString2(27472), StringLookup.GetString2(27548), "", -1, -1);
			// A cancelled input box returns an empty string, so cancelling and blank input both
			// exit here.
			if (Operators.CompareString(Strings.Trim(text), "", false) == 0)
			{
				return;
			}
			checked
			{
				// A malformed path makes the DirectoryInfo constructor throw; the catch shows the
				// message for a missing folder and nothing is added.
				try
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(text);
					// A folder that does not exist shows a message and leaves the list unchanged.
					if (!directoryInfo.Exists)
					{
						Interaction.MsgBox(StringLookup.GetString2(27568), MsgBoxStyle.Information, StringLookup.GetString2(27678));
					}
					else if (txt_lpaths.Lines.Count<string>() == 0)
					{
						txt_lpaths.AppendText(text);
					}
					else if (Operators.CompareString(Strings.Trim(txt_lpaths.Lines.ElementAt(txt_lpaths.Lines.Count<string>() - 1)), "", false) == 0)
					{
						txt_lpaths.AppendText(text);
					}
					else
					{
						// This follows the same append rule as browsing, but its separator comes
						// from its own looked-up string.
						txt_lpaths.AppendText(StringLookup.GetString2(27692) + text);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Interaction.MsgBox(StringLookup.GetString2(27568), MsgBoxStyle.Information, StringLookup.GetString2(27678));
					ProjectData.ClearProjectError();
				}
			}
		}
	}
}
