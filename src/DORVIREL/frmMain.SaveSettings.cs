using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using AppServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
namespace DORVIREL
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes every scan option, the exclusion list and both field lists through
		/// registrationInfo, then calls Save once at the end. Each value goes in by reference and
		/// is read back into its control afterwards, so the control ends up holding whatever
		/// WriteEntry leaves in the variable.
		/// </summary>
		private void SaveSettings()
		{
			// When flag 120 is set, nothing is written and Save is not called.
			if (Resources2.StringLookup.GetFlag(120))
			{
				return;
			}
			// The replacement applies only to the copy in s; the text box keeps its own text.
			string s = txt_lpaths.Text.Replace(Resources2.StringLookup.GetString2(22556), Resources2.StringLookup.GetString2(22564));
			string key = Resources2.StringLookup.GetString2(22592);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22570), ref key, ref s);

			// Check boxes are stored as "True" or "False" and read back with ToBoolean, so the
			// value must still be one of those after the write.
			string value = Conversions.ToString(chkSubFolders.Checked);
			key = Resources2.StringLookup.GetString2(22628);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22606), ref key, ref value);
			chkSubFolders.Checked = Conversions.ToBoolean(value);

			value = cmb_fmask.Text;
			key = Resources2.StringLookup.GetString2(22670);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22652), ref key, ref value);
			cmb_fmask.Text = value;

			// SelectedIndex is stored as a number. Reading it back throws if the value no longer
			// parses or falls outside the list; -1 is the only value below zero a combo box
			// accepts.
			value = Conversions.ToString(DateTypeCombo.SelectedIndex);
			key = Resources2.StringLookup.GetString2(22700);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22682), ref key, ref value);
			DateTypeCombo.SelectedIndex = Conversions.ToInteger(value);

			value = cmb_date1.Text;
			key = Resources2.StringLookup.GetString2(22730);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22712), ref key, ref value);
			cmb_date1.Text = value;

			value = cmb_date2.Text;
			key = Resources2.StringLookup.GetString2(22762);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22744), ref key, ref value);
			cmb_date2.Text = value;

			value = txt_size1.Text;
			key = Resources2.StringLookup.GetString2(22794);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22776), ref key, ref value);
			txt_size1.Text = value;

			value = txt_size2.Text;
			key = Resources2.StringLookup.GetString2(22826);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22808), ref key, ref value);
			txt_size2.Text = value;

			value = Conversions.ToString(cmb_fs.SelectedIndex);
			key = Resources2.StringLookup.GetString2(22858);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22840), ref key, ref value);
			cmb_fs.SelectedIndex = Conversions.ToInteger(value);

			// A failure while building or writing the exclusions is swallowed. That entry is then
			// skipped, and the remaining settings are still written.
			try
			{
				string excluded;
				excluded = "";
				// Each item adds its text, a separator, its second column and a terminator. An
				// item with fewer than two columns throws here. An empty list writes an empty
				// string.
				for (int index = 0, loopTo = checked(lst_Exclude.Items.Count - 1); index <= loopTo; index = checked(index + 1))
					excluded = excluded + lst_Exclude.Items[index].Text + Resources2.StringLookup.GetString2(22872) + lst_Exclude.Items[index].SubItems[1].Text + Resources2.StringLookup.GetString2(22878);
				key = Resources2.StringLookup.GetString2(22906);
				registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22884), ref key, ref excluded);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			value = Conversions.ToString(cmbReport.SelectedIndex);
			key = Resources2.StringLookup.GetString2(22958);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22926), ref key, ref value);
			cmbReport.SelectedIndex = Conversions.ToInteger(value);

			value = Conversions.ToString(cmbSortBy.SelectedIndex);
			key = Resources2.StringLookup.GetString2(23006);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(22974), ref key, ref value);
			cmbSortBy.SelectedIndex = Conversions.ToInteger(value);

			value = Conversions.ToString(cmbSortOrder.SelectedIndex);
			key = Resources2.StringLookup.GetString2(23054);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23022), ref key, ref value);
			cmbSortOrder.SelectedIndex = Conversions.ToInteger(value);

			value = Conversions.ToString(cmbSizeIn.SelectedIndex);
			key = Resources2.StringLookup.GetString2(23108);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23076), ref key, ref value);
			cmbSizeIn.SelectedIndex = Conversions.ToInteger(value);

			value = Conversions.ToString(chkFolderTitle.Checked);
			key = Resources2.StringLookup.GetString2(23156);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23124), ref key, ref value);
			chkFolderTitle.Checked = Conversions.ToBoolean(value);

			value = Conversions.ToString(chkSeperator.Checked);
			key = Resources2.StringLookup.GetString2(23214);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23182), ref key, ref value);
			chkSeperator.Checked = Conversions.ToBoolean(value);

			value = Conversions.ToString(chkFolderSum.Checked);
			key = Resources2.StringLookup.GetString2(23268);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23236), ref key, ref value);
			chkFolderSum.Checked = Conversions.ToBoolean(value);

			value = Conversions.ToString(chkFullSum.Checked);
			key = Resources2.StringLookup.GetString2(23322);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23290), ref key, ref value);
			chkFullSum.Checked = Conversions.ToBoolean(value);

			value = Conversions.ToString(caseMode);
			key = Resources2.StringLookup.GetString2(23372);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23340), ref key, ref value);
			caseMode = Conversions.ToShort(value);

			value = Conversions.ToString(cmbDateFormat.SelectedIndex);
			key = Resources2.StringLookup.GetString2(23428);
			registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23396), ref key, ref value);
			cmbDateFormat.SelectedIndex = Conversions.ToInteger(value);

			// Fields List
			key = Resources2.StringLookup.GetString2(23452);
			registrationInfo.WriteComment(ref Metadata.TagHelpers.Tag, ref key);

			string entry = "";
			int count;

			// Exactly 16 rows, 0–15, are written, each under the key prefix followed by its index,
			// for example the prefix plus "3". lstFields needs at least 16 items; with fewer, the
			// exception is not caught here and Save is never reached.
			for (count = 0; count <= 15; count++)
			{
				entry = lstFields.Items[count].SubItems[0].Text + Resources2.StringLookup.GetString2(23480) + lstFields.Items[count].SubItems[1].Text + Resources2.StringLookup.GetString2(23486) + Conversions.ToString(lstFields.Items[count].Checked);
				key = Resources2.StringLookup.GetString2(23520) + Conversions.ToString(count);
				registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23492), ref key, ref entry);
			}

			// Tree fields
			key = Resources2.StringLookup.GetString2(23526);
			registrationInfo.WriteComment(ref Metadata.TagHelpers.Tag, ref key);

			// Three rows are written, matching the three tree rows that StartScan reads into
			// FieldsDb for layout 3.
			for (count = 0; count <= 2; count++)
			{
				entry = lstTreeFields.Items[count].SubItems[0].Text + Resources2.StringLookup.GetString2(23552) + lstTreeFields.Items[count].SubItems[1].Text + Resources2.StringLookup.GetString2(23558) + Conversions.ToString(lstTreeFields.Items[count].Checked);
				key = Resources2.StringLookup.GetString2(23590) + Conversions.ToString(count);
				registrationInfo.WriteEntry(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23564), ref key, ref entry);
			}
			// This is the only Save call, so any exception thrown above ends the method before it.
			registrationInfo.Save(ref Metadata.TagHelpers.Tag);
		}
		/// <summary>
		/// Settings are written first, before the exit form is shown to unregistered users.
		/// </summary>
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			SaveSettings();
			if (!IsRegistered)
			{
				AppHelpers.Forms.GetExitForm().ShowDialog();
				AppHelpers.Forms.GetExitForm().Close();
			}
		}

	}
}
