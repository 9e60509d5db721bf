/*
 * Adds to the main form the helpers behind its file listing, field settings and report output. It
 * covers size text chosen by the sizeUnit setting, CRC, MD5 and SHA-1 checksums of a file, and
 * handlers that fill the exclude list, reorder and edit rows of two field lists, and print,
 * preview or set up the report. Printing goes one of two ways chosen by reportLayout: through
 * WebBrowser1 when it is 1, otherwise through PrintDocument1, whose page handlers walk rBox's text
 * with the shared printCharIndex. Cell editing takes two steps: a mouse handler lays a floating
 * box over a cell and stores the row index in its Tag, then the key and leave handlers write the
 * box's text back into that row.
 */
namespace DORVIREL
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Window state flag for ToggleMaximize: 0 while the form has its own size, 1 after it was
        /// stretched over the screen's working area.
        /// </summary>
        private int maximized = 0;
        /// <summary>
        /// Bounds kept as text by ToggleMaximize before it stretches the form and read back when it
        /// restores; they stay empty until the first stretch.
        /// </summary>
        private string savedWidth = "";
        private string savedHeight = "";
        private string savedTop = "";
        private string savedLeft = "";

        /// <summary>
        /// Turns a byte count, passed as any boxed number, into text. With sizeUnit 0 the largest
        /// unit that keeps the value at 1 or more is chosen; 1, 2 and 3 force KB, MB and GB. The
        /// value is divided by 1024 per step and rounded to a whole number by the "0" format.
        /// </summary>
        private string FormatFileSize(object size)
        {
            string result;
            ProjectData.ClearProjectError();
            string formattedNumber;
            try
            {
                formattedNumber = "";
                if (sizeUnit == 0)
                {
                    // Example: 3000 fails the GB and MB tests and passes the 1024 test, and 3000 /
                    // 1024 = 2.93 is shown as "3 KB".
                    if (Operators.ConditionalCompareObjectGreaterEqual(size, 1073741824, false))
                    {
                        formattedNumber = Strings.Format(Operators.DivideObject(Operators.DivideObject(Operators.DivideObject(size, 1024), 1024), 1024), "0")  + " GB";
                    }
                    else if (Operators.ConditionalCompareObjectGreaterEqual(size, 1048576, false))
                    {
                        formattedNumber = Strings.Format(Operators.DivideObject(Operators.DivideObject(size, 1024), 1024), "0") + " MB";
                    }
                    else if (Operators.ConditionalCompareObjectGreaterEqual(size, 1024, false))
                    {
                        formattedNumber = Strings.Format(Operators.DivideObject(size, 1024), "0") + " KB";
                    }
                    else if (Operators.ConditionalCompareObjectLess(size, 1024, false))
                    {
                        // Below 1024 the value is cut to a whole number by Fix, not rounded, so
                        // 512.9 gives "512 bytes"; negative sizes also land here.
                        formattedNumber = Conversions.ToString(Operators.ConcatenateObject(Conversion.Fix(RuntimeHelpers.GetObjectValue(size)), " bytes"));
                    }
                }
                else if (sizeUnit == 1)
                {
                    formattedNumber = Strings.Format(Operators.DivideObject(size, 1024), "0") + " KB";
                }
                else if (sizeUnit == 2)
                {
                    formattedNumber = Strings.Format(Operators.DivideObject(Operators.DivideObject(size, 1024), 1024), "0") + " MB";
                }
                else if (sizeUnit == 3)
                {
                    formattedNumber = Strings.Format(Operators.DivideObject(Operators.DivideObject(Operators.DivideObject(size, 1024), 1024), 1024), "0") + " GB";
                }
                // A sizeUnit outside 0 to 3 leaves the text empty.
                result = formattedNumber;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any value the late-bound operators cannot compare or divide, such as non-numeric
                // text, is reported as "0 bytes" instead of throwing.
                result = "0 bytes";
                ProjectData.ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Builds a 256-entry lookup table, then feeds the file through it 4096 bytes at a time.
        /// The running checksum starts with all bits set and is inverted at the end, the
        /// table-driven reflected CRC-32 scheme. The result is upper-case hex from Conversion.Hex,
        /// which drops leading zeros, so it can be shorter than eight characters; an empty file
        /// gives "0". Any open or read error gives an empty string.
        /// </summary>
        private string ComputeCrc32(string path)
        {
            string result;
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 8192);
                int crc = -1;
                var buffer = new byte[4097];
                var bufferSize = 4096;
                int bytesRead;
                // The first block is read before the table is built; the loop at the end only
                // needs bytesRead to be set when it starts.
                bytesRead = fileStream.Read(buffer, 0, bufferSize);

                var crc32Table = new int[257];
                int Poly = -306674912;
                int value;
                int j;
                int index;
                var tableIndex = 0;
                do
                {
                    // Each table entry runs its byte index through eight shift steps, applying the
                    // polynomial whenever the bit shifted out was 1.
                    value = tableIndex;
                    int bitCount = 8;
                    do
                    {
                        if ((value & 1) != 0)
                        {
                            // C# int has no unsigned shift, so the value is widened to long, its
                            // low bit cleared, halved and masked to 31 bits; this shifts in a zero
                            // from the left even when the sign bit was set.
                            value = (int)((value & 0xFFFFFFFEL) / 2L & 2147483647L);
                            value = value ^ Poly;
                        }
                        else
                        {
                            value = (int)((value & 0xFFFFFFFEL) / 2L & 2147483647L);
                        }

                        bitCount += -1;
                    }
                    while (bitCount >= 1);
                    crc32Table[tableIndex] = value;
                    tableIndex += 1;
                }
                while (tableIndex <= 255);
                while (bytesRead > 0)
                {
                    var lastIndex = bytesRead - 1;
                    j = 0;
                    while (j <= lastIndex)
                    {
                        // The low byte of the running value, mixed with the next file byte, picks
                        // the table entry.
                        index = (byte)(crc & 0xFF ^ buffer[j]);
                        // Clearing the low byte first makes the division exact, and the mask drops
                        // the sign bits a negative value brings, so this is a logical shift right
                        // by 8; for example -1 becomes 0x00FFFFFF.
                        crc = (crc & -256) / 256 & 16777215;
                        crc = crc ^ crc32Table[index];
                        j += 1;
                    }

                    bytesRead = fileStream.Read(buffer, 0, bufferSize);
                }

                fileStream.Dispose();
                // Inverting undoes the all-ones start value.
                result = Conversion.Hex(~crc);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The stream is closed on failure too, so the file is not left open; the caller
                // only sees an empty string.
                fileStream?.Dispose();
                result = "";
                ProjectData.ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Hashes the whole file with MD5 and returns 32 lower-case hex characters via ToHexString.
        /// Unlike ComputeCrc32 it has no catch, so a missing or locked file throws to the caller.
        /// </summary>
        public string GetMD5(string filepath)
        {
            string HashMd5;
            using (var fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                using (var md = new MD5CryptoServiceProvider())
                {
                    HashMd5 = ToHexString(md.ComputeHash(fileStream));
                }
            }

            return HashMd5;
        }

        /// <summary>
        /// Same pattern as GetMD5 but with SHA-1, giving 40 hex characters; errors also reach the
        /// caller.
        /// </summary>
        private string ComputeSha1(string path)
        {
            string result;
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                using (var sha1 = new SHA1CryptoServiceProvider())
                {
                    result = ToHexString(sha1.ComputeHash(fileStream));
                }
            }

            return result;
        }

        /// <summary>
        /// Writes each byte as two lower-case hex digits, so leading zeros are kept: byte 10
        /// becomes "0a". The builder is sized to exactly twice the byte count.
        /// </summary>
        private string ToHexString(byte[] bytes)
        {
            var sb = new StringBuilder(checked(bytes.Length * 2));
            var loopTo = checked(bytes.Length - 1);
            for (int index = 0; index <= loopTo; index += 1)
            {
                sb.Append(bytes[index].ToString("x2"));
            }

            return sb.ToString().ToLower();
        }

        private void ShowAddMenu(object sender, EventArgs e)
        {
            // Opens the add menu at btn_AddPDir, 25 pixels below its top edge.
            cmenu.Show(btn_AddPDir, 0, 25);
        }

        private void AddExcludeFolder(object sender, EventArgs e)
        {
            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                // A chosen folder is stored with a \* suffix so the entry stands for everything
                // inside it; the second column records its kind.
                var i = lst_Exclude.Items.Add(FolderDialog.SelectedPath + @"\*");
                i.SubItems.Add("Folder");
            }
        }

        private void AddExcludeFile(object sender, EventArgs e)
        {
            ListViewItem i;
            // Cancel and blank input both give an empty or whitespace string and add nothing; any
            // other text is kept untrimmed.
            string n = Interaction.InputBox("Enter File Name", Application.ProductName, "", -1, -1);
            if (Operators.CompareString(Strings.Trim(n), "", false) == 0)
            {
                return;
            }

            i = lst_Exclude.Items.Add(n);
            i.SubItems.Add("File");
        }

        private void AddExcludePattern(object sender, EventArgs e)
        {
            ListViewItem i;
            // Unlike AddExcludeFolder, a typed path is stored as entered, without the \* suffix,
            // though it is still marked Folder.
            string n = Interaction.InputBox("Enter Folder Path: i.e C:\\Windows\\Temp", Application.ProductName, "", -1, -1);
            if (Operators.CompareString(Strings.Trim(n), "", false) == 0)
            {
                return;
            }

            i = lst_Exclude.Items.Add(n);
            i.SubItems.Add("Folder");
        }

        /// <summary>
        /// Enables btnUp and btnDown by the position of the first selected row. The top row can't
        /// move up and the last can't move down, so a one-row list disables both. With no selection
        /// the buttons keep their last state.
        /// </summary>
        private void UpdateMoveButtons(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lstFields.SelectedItems.Count > 0)
            {
                if (lstFields.SelectedItems[0].Index == 0)
                {
                    btnUp.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                }

                if (lstFields.SelectedItems[0].Index == lstFields.Items.Count - 1)
                {
                    btnDown.Enabled = false;
                }
                else
                {
                    btnDown.Enabled = true;
                }
            }
        }

        private void MoveFieldUp(object sender, EventArgs e)
        {
            var listView = lstFields;
            // MoveListItem takes the list by ref, so the field is copied to a local and stored
            // back afterwards.
            MoveListItem(ref listView, true);
            lstFields = listView;
        }

        private void MoveFieldDown(object sender, EventArgs e)
        {
            var listView = lstFields;
            MoveListItem(ref listView, false);
            lstFields = listView;
        }

        /// <summary>
        /// Moves the selected row one place by swapping its cell texts, check state and back colour
        /// with its neighbour, rather than moving the ListViewItem objects. It then selects the
        /// neighbour so the highlight follows the data. Other item properties, such as Tag, stay
        /// where they were. The neighbour must have at least as many sub-items as the selected row,
        /// or the index throws.
        /// </summary>
        private void MoveListItem(ref ListView listView, bool moveUp)
        {
            int i;
            string text;
            bool isChecked;
            int row;
            ListView lv;
            int lastSubItem;
            Color backColor;
            lv = listView;
            if (lv.SelectedItems.Count == 0)
            {
                Interaction.MsgBox("Please select a Row.", MsgBoxStyle.OkOnly, "PD backup 2011");
                return;
            }

            // Only the first selected row is moved.
            row = lv.SelectedItems[0].Index;
            if (moveUp == true)
            {
                // Up
                if (row == 0)
                {
                    // The top row has no row above to swap with.
                    return;
                }

                lastSubItem = lv.Items[row].SubItems.Count - 1;
                for (i = 0; i <= lastSubItem; i++)
                {
                    text = lv.Items[row - 1].SubItems[i].Text;
                    lv.Items[row - 1].SubItems[i].Text = lv.Items[row].SubItems[i].Text;
                    lv.Items[row].SubItems[i].Text = text;
                }

                isChecked = lv.Items[row - 1].Checked;
                lv.Items[row - 1].Checked = lv.Items[row].Checked;
                lv.Items[row].Checked = isChecked;
                backColor = lv.Items[row - 1].BackColor;
                lv.Items[row - 1].BackColor = lv.Items[row].BackColor;
                lv.Items[row].BackColor = backColor;
                lv.Items[row - 1].Selected = true;
                lv.Refresh();
                lv.Focus();
            }
            else
            {
                // Down
                if (row == lv.Items.Count - 1)
                {
                    // The last row has no row below to swap with.
                    return;
                }

                lastSubItem = lv.Items[row].SubItems.Count - 1;
                for (i = 0; i <= lastSubItem; i++)
                {
                    text = lv.Items[row + 1].SubItems[i].Text;
                    lv.Items[row + 1].SubItems[i].Text = lv.Items[row].SubItems[i].Text;
                    lv.Items[row].SubItems[i].Text = text;
                }

                isChecked = lv.Items[row + 1].Checked;
                lv.Items[row + 1].Checked = lv.Items[row].Checked;
                lv.Items[row].Checked = isChecked;
                backColor = lv.Items[row + 1].BackColor;
                lv.Items[row + 1].BackColor = lv.Items[row].BackColor;
                lv.Items[row].BackColor = backColor;
                lv.Items[row + 1].Selected = true;
                lv.Refresh();
                lv.Focus();
            }

            lv = null;
        }

        /// <summary>
        /// Finds which column the mouse is over and, unless it is the first column, lays txtUpDown
        /// over that cell to edit it. Sub-item 0 reports bounds spanning the whole row, so for it
        /// the click is tested against where column 1 starts. Example: columns at 0–100 and
        /// 100–160, click at x 130. Sub-item 0 is skipped because 130 &gt; 100, sub-item 1 matches
        /// since 130 ≤ 160, and the box gets width 60.
        /// </summary>
        private void BeginEditField(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo ht;
            int g, px = default;
            ht = lstFields.HitTest(e.X, e.Y);
            for (g = 0; g <= ht.Item.SubItems.Count - 1; g++)
            {
                var r = ht.Item.SubItems[g].Bounds;
                if (r.Left <= e.X)
                {
                    if (g == 0 & ht.Item.SubItems.Count > 1)
                    {
                        if (e.X > ht.Item.SubItems[1].Bounds.Left)
                        {
                            continue;
                        }

                        px = ht.Item.SubItems[1].Bounds.Left;
                        break;
                    }

                    if (e.X <= ht.Item.SubItems[g].Bounds.Right)
                    {
                        if (g == 0)
                        {
                            return;
                        }

                        px = ht.Item.SubItems[g].Bounds.Width;
                        break;
                    }
                }
            }

            // A break at sub-item 0 means the click fell in the first column, which is never
            // edited.
            if (g == 0)
            {
                return;
            }

            editColumnIndex = g;
            selectedItem = ht.Item;
            // The box is made a child of the form, so its position is in form coordinates, offset
            // by the list's own position.
            txtUpDown.Parent = this;
            txtUpDown.Left = lstFields.Left + ht.SubItem.Bounds.Left + 3;
            txtUpDown.Top = lstFields.Top + ht.SubItem.Bounds.Top;
            txtUpDown.Width = px;
            txtUpDown.Text = ht.SubItem.Text;
            txtUpDown.Visible = true;
            txtUpDown.BringToFront();
            txtUpDown.Focus();
            // The key and leave handlers use the row index in Tag to find where to write back.
            txtUpDown.Tag = ht.Item.Index;
        }

        private void HandleEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Text that is no number is not taken; the box puts its last value back.
                if (!Versioned.IsNumeric(txtUpDown.Text))
                {
                    return;
                }

                // Numbers above 100 are clamped, so 150 is stored as 100; no lower bound is
                // applied.
                if (Conversions.ToDouble(txtUpDown.Text) > 100d)
                {
                    txtUpDown.Text = Conversions.ToString(100);
                }

                short LVIndex;
                // The written cell is always sub-item 1 of the row stored in Tag.
                LVIndex = (short)Conversion.Val(txtUpDown.Tag);
                lstFields.Items[LVIndex].SubItems[1].Text = txtUpDown.Text;
                txtUpDown.Visible = false;
            }
        }

        /// <summary>
        /// Leaving the box writes its text back as it is, without the numeric check or the 100
        /// limit that the Enter key applies.
        /// </summary>
        private void CommitEditOnLeave(object sender, EventArgs e)
        {
            short LVIndex;
            LVIndex = (short)Conversion.Val(txtUpDown.Tag);
            lstFields.Items[LVIndex].SubItems[1].Text = txtUpDown.Text;
            txtUpDown.Visible = false;
        }

        /// <summary>
        /// Checking or unchecking the third field row enables or disables the size unit selector.
        /// </summary>
        private void OnFieldItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Index == 2)
            {
                cmbSizeIn.Enabled = e.Item.Checked;
            }
        }

        /// <summary>
        /// Same cell lookup as BeginEditField, but for lstTreeFields and txtUpDown1: the first
        /// column and the fifth column (index 4) are not editable. It does not set editColumnIndex
        /// or selectedItem, and it does not reparent the box.
        /// </summary>
        private void BeginEditTreeField(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo ht;
            int TreeR, px = default;
            ht = lstTreeFields.HitTest(e.X, e.Y);
            for (TreeR = 0; TreeR <= ht.Item.SubItems.Count - 1; TreeR++)
            {
                var r = ht.Item.SubItems[TreeR].Bounds;
                if (r.Left <= e.X)
                {
                    if (TreeR == 0 & ht.Item.SubItems.Count > 1)
                    {
                        if (e.X > ht.Item.SubItems[1].Bounds.Left)
                        {
                            continue;
                        }

                        px = ht.Item.SubItems[1].Bounds.Left;
                        break;
                    }

                    if (e.X <= ht.Item.SubItems[TreeR].Bounds.Right)
                    {
                        if (TreeR == 4)
                        {
                            return;
                        }

                        px = ht.Item.SubItems[TreeR].Bounds.Width;
                        break;
                    }
                }
            }

            if (TreeR == 0)
            {
                return;
            }

            txtUpDown1.Left = lstTreeFields.Left + ht.SubItem.Bounds.Left + 3;
            txtUpDown1.Top = lstTreeFields.Top + ht.SubItem.Bounds.Top;
            txtUpDown1.Width = px;
            txtUpDown1.Text = ht.SubItem.Text;
            txtUpDown1.Visible = true;
            txtUpDown1.BringToFront();
            txtUpDown1.Focus();
            txtUpDown1.Tag = ht.Item.Index;
        }

        /// <summary>
        /// Mirrors HandleEditKeyDown for the tree field list: numbers only, clamped at 100, written
        /// to sub-item 1 of the row in Tag.
        /// </summary>
        private void HandleTreeEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Text that is no number is not taken; the box puts its last value back.
                if (!Versioned.IsNumeric(txtUpDown1.Text))
                {
                    return;
                }

                if (Conversions.ToDouble(txtUpDown1.Text) > 100d)
                {
                    txtUpDown1.Text = Conversions.ToString(100);
                }

                short LVIndex;
                LVIndex = (short)Conversion.Val(txtUpDown1.Tag);
                lstTreeFields.Items[LVIndex].SubItems[1].Text = txtUpDown1.Text;
                txtUpDown1.Visible = false;
            }
        }

        /// <summary>
        /// Like CommitEditOnLeave, writes the text back unchecked when focus leaves.
        /// </summary>
        private void CommitTreeEditOnLeave(object sender, EventArgs e)
        {
            short LVIndex;
            LVIndex = (short)Conversion.Val(txtUpDown1.Tag);
            lstTreeFields.Items[LVIndex].SubItems[1].Text = txtUpDown1.Text;
            txtUpDown1.Visible = false;
        }

        private void ShowPrintMenu(object sender, EventArgs e)
        {
            // Pops the print menu at the top-left corner of lnkPrint.
            prmenu.Show(lnkPrint, 0, 0);
        }

        /// <summary>
        /// With reportLayout 1 the browser prints the report shown in WebBrowser1. Otherwise the
        /// user picks a printer and PrintDocument1 prints rBox's text through ResetPageCounter and
        /// PrintNextPage.
        /// </summary>
        private void PrintReport(object sender, EventArgs e)
        {
            if (reportLayout == 1)
            {
                WebBrowser1.Print();
            }
            else if (PrintDialog1.ShowDialog() == DialogResult.OK)
            {
                // The job name carries the current date and time, so print queue entries differ.
                PrintDocument1.DocumentName = "PD " + Conversions.ToString(DateAndTime.Now);
                PrintDocument1.Print();
                return;
            }
        }

        private void ShowPrintPreview(object sender, EventArgs e)
        {
            if (reportLayout == 1)
            {
                WebBrowser1.ShowPrintPreviewDialog();
            }
            else
            {
                var frmpreview = new CoolPrintPreviewDialog();
                try
                {
                    // The preview gets the current page settings and hands its own back after
                    // closing, so changes made in the preview carry over to later prints.
                    frmpreview.Document = PrintDocument1;
                    frmpreview.Document.DefaultPageSettings = PrintDocument1.DefaultPageSettings;
                    frmpreview.ShowDialog(this);
                    PrintDocument1.DefaultPageSettings = frmpreview.Document.DefaultPageSettings;
                }
                finally
                {
                    if (frmpreview != null)
                    {
                        frmpreview.Dispose();
                    }
                }
            }
        }

        private void ShowPageSetup(object sender, EventArgs e)
        {
            if (reportLayout == 1)
            {
                WebBrowser1.ShowPageSetupDialog();
            }
            else
            {
                // The dialog edits the document's settings, which are assigned back only on OK.
                // Errors raised by the dialog are shown as a message rather than thrown.
                PageSetupDialog1.PageSettings = PrintDocument1.DefaultPageSettings;
                try
                {
                    if (PageSetupDialog1.ShowDialog() == DialogResult.OK)
                    {
                        PrintDocument1.DefaultPageSettings = PageSetupDialog1.PageSettings;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Restarts at character 0 before each print run; without it a second print would begin
        /// where the last one stopped.
        /// </summary>
        private void ResetPageCounter(object sender, PrintEventArgs e)
        {
            printCharIndex = 0;
        }

        /// <summary>
        /// Prints one page starting at printCharIndex and keeps the position rBox.Print returns as
        /// the start of the next page. Pages are requested until that position reaches the end of
        /// the text.
        /// </summary>
        private void PrintNextPage(object sender, PrintPageEventArgs e)
        {
            printCharIndex = rBox.Print(printCharIndex, rBox.TextLength, e);
            if (printCharIndex < rBox.TextLength)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        private void ShowAboutDialog(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The about form is fetched twice: once to show it modally and once to close it after
            // the dialog returns.
            AppServices.AppHelpers.Forms.GetAboutForm().ShowDialog();
            AppServices.AppHelpers.Forms.GetAboutForm().Close();
        }

        /// <summary>
        /// Moves the one lstFields control between two places. On tab 3 it is reparented onto the
        /// form, placed 65 pixels below btnUp and made 300 high. On other tabs it goes back into
        /// tReportOptions at 114 high. Left is the same either way, 20 pixels right of
        /// lblPrintFields.
        /// </summary>
        private void PlaceFieldsListView(object sender, EventArgs e)
        {
            if (cTab.SelectedIndex == 3)
            {
                lstFields.Parent = this;
                lstFields.Top = btnUp.Top + 65;
                lstFields.Left = lblPrintFields.Left + lblPrintFields.Width + 20;
                lstFields.Height = 300;
                lstFields.BringToFront();
            }
            else
            {
                lstFields.Parent = tReportOptions;
                lstFields.Left = lblPrintFields.Left + lblPrintFields.Width + 20;
                lstFields.Top = btnUp.Top;
                lstFields.Height = 114;
            }
        }

        /// <summary>
        /// Switches between the form's own bounds and the full screen working area at 0,0, using
        /// maximized and the saved strings. It then resizes the content to the new width and
        /// height.
        /// </summary>
        private void ToggleMaximize(object sender, EventArgs e)
        {
            if (maximized == 0)
            {
                savedWidth = Conversions.ToString(Width);
                savedHeight = Conversions.ToString(Height);
                savedTop = Conversions.ToString(Top);
                savedLeft = Conversions.ToString(Left);
                Width = AppServices.AppHelpers.Computer.Screen.WorkingArea.Width;
                Height = AppServices.AppHelpers.Computer.Screen.WorkingArea.Height;
                Top = 0;
                Left = 0;
                maximized = 1;
            }
            else
            {
                maximized = 0;
                Width = Conversions.ToInteger(savedWidth);
                Height = Conversions.ToInteger(savedHeight);
                Top = Conversions.ToInteger(savedTop);
                Left = Conversions.ToInteger(savedLeft);
            }

            // Content follows the form: a 1000×700 form gives rBox and WebBrowser1 975×485, and
            // the tab control and group box 975 wide.
            rBox.Width = Width - 25;
            rBox.Height = Height - 215;
            WebBrowser1.Width = rBox.Width;
            WebBrowser1.Height = rBox.Height;
            cTab.Width = Width - 25;
            GroupBox1.Width = Width - 25;
        }

        /// <summary>
        /// Fetches a version text, splits it on "|" and needs at least four fields with the first
        /// one "0". Field 2 is the version shown, field 1 is the download path given to the updates
        /// form, and field 3 is compared with the expiry date.
        /// </summary>
        private void CheckForUpdates(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string Contents;
            string[] Infos;
            var NetDown = new WebClient();
            // No proxy is used; the request goes out directly.
            NetDown.Proxy = null;
            try
            {
                Contents = NetDown.DownloadString("" + ProgramUtilities.ProgramInfo.ProductVersion);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // A failed download leaves empty text, which splits into a single field and so
                // ends at the failure message.
                Contents = "";
                ProjectData.ClearProjectError();
            }

            Infos = Strings.Split(Contents, "|", -1, CompareMethod.Binary);
            if (Infos.Length > 3 && Operators.CompareString(Infos[0], "0", false) == 0)
            {
                if (Interaction.MsgBox("New Version " + Infos[2] + " available to Download . You want to auto update?", MsgBoxStyle.YesNo, "PD backup 2011 Update") == MsgBoxResult.Yes)
                {
                    // Binary string comparison against ExpDate written as dd/MM/yyyy. If field 3
                    // sorts after it, the user is offered a web page instead of the update, and
                    // declining does nothing.
                    if (Operators.CompareString(Infos[3], Conversions.ToDate(ExpDate).ToString("dd/MM/yyyy"), false) > 0)
                    {
                        if (Interaction.MsgBox("Trial period is over...To extend your trial period please contact support.Customer Support : support@contact.example        Update Backup Software " + Conversions.ToDate(ExpDate).ToString("dd MMMM yyyy") + " ?", MsgBoxStyle.YesNo, "Trial Period Over") != MsgBoxResult.Yes)
                        {
                        }
                        else
                        {
                            Process.Start("http://www.vendor.example/" + RefID);
                            return;
                        }
                    }
                    else
                    {
                        // The download path is set on the updates form before it is shown.
                        AppServices.AppHelpers.Forms.GetUpdatesForm().DownFilePatha = Infos[1];
                        AppServices.AppHelpers.Forms.GetUpdatesForm().ShowDialog();
                    }
                }
            }
            else
            {
                Interaction.MsgBox("Failed to get Update information...Try Later...", MsgBoxStyle.OkOnly, "PD backup 2011");
            }

            NetDown = null;
        }

        private void SaveCaseIndex(object sender, EventArgs e)
        {
            // Stores the chosen case option index; with nothing selected it is -1.
            caseMode = (short)cbmCase.SelectedIndex;
        }
    }
}
