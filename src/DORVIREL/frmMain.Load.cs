/*
 * Prepares the main window when it loads by checking two folder paths under the user's roaming
 * application-data folder, creating each one that is missing, and pointing the shared settings
 * store at a path built from that folder. It then restores the registration state and every saved
 * option into the form's controls. The registration step decrypts three stored values and builds
 * an MD5 hex digest from two of them plus the machine signature. The program is marked registered
 * only when that digest equals the stored key and the date test passes. After the controls are
 * filled, the handler defines the columns of four data tables and the print margins, and a first
 * command-line argument starts a scan at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DORVIREL
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Every setting is read through registrationInfo.ReadSetting with Metadata.TagHelpers.Tag,
		/// a section string, a name and a default; the name and default are passed by ref, and the
		/// default is what the control gets when nothing is stored. An exception outside the try
		/// blocks leaves the rest of the handler unrun.
		/// </summary>
		private void OnMainFormLoad(object eventSender, System.EventArgs eventArgs)
		{
				string appDataPath = null;
				string strOptio = null;
				string[] strOpts = null;
				ListViewItem itm = null;
				string d1 = null;
				string storedKey = null;
				string[] str = null;
				string[] str1 = null;
				int FieldsIncrement1 = 0;
				int FieldsIncrement2 = 0;
				string fieldName = null;
				string[] str2 = null;
				string[] args = null;
				string settingName = null;
				string defaultValue = null;
				
				// CreateDirectory also creates any missing parent folders, so each checked path
				// may be nested.
				appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				if (! System.IO.Directory.Exists(appDataPath + Resources2.StringLookup.GetString2(23596))) {
					System.IO.Directory.CreateDirectory(appDataPath + Resources2.StringLookup.GetString2(23618));
				}
				
				if (! System.IO.Directory.Exists(appDataPath + Resources2.StringLookup.GetString2(23640))) {
					System.IO.Directory.CreateDirectory(appDataPath + Resources2.StringLookup.GetString2(23694));
				}
				
				// From here on appDataPath names the settings location handed to the store through
				// Tag.Title.
				appDataPath = appDataPath + Resources2.StringLookup.GetString2(23748);
				
				// The title must be set before LoadSettings runs. LoadSettings must run before any
				// ReadSetting call below, since all of them go through the same Tag.
				Metadata.TagHelpers.Tag.Title = appDataPath;
				registrationInfo.LoadSettings(ref Metadata.TagHelpers.Tag);
				
				// Unregistered is the starting state and only the else branch further down
				// switches it. A key mismatch, a failed read or a thrown exception all leave the
				// register link showing.
				IsRegistered = false;
				lnkRegister.Visible = true;
				
				try {
					// SysId is computed on this machine rather than read from storage, so a key
					// made for another signature yields a different digest below and fails the
					// comparison.
					SysId = ProgramUtilities.ProgramInfo.BuildSignature();
					
					settingName = Resources2.StringLookup.GetString2(23856);
					defaultValue = "";
					// Each of the three values is read with an empty default and passed through
					// DecryptValue. storedKey is compared later, while RefID and ExpDate also feed
					// the digest.
					storedKey = DecryptValue(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23828), ref settingName, ref defaultValue));
					
					settingName = Resources2.StringLookup.GetString2(23898);
					defaultValue = "";
					RefID = DecryptValue(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23870), ref settingName, ref defaultValue));
					
					settingName = Resources2.StringLookup.GetString2(23940);
					defaultValue = "";
					ExpDate = DecryptValue(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(23912), ref settingName, ref defaultValue));
					
					// The digest input is label, RefID, label, SysId, label, ExpDate, joined with
					// no separator. Changing any one value or their order changes the MD5 hex
					// result.
					strOpts = new string[] {Resources2.StringLookup.GetString2(23954), RefID, Resources2.StringLookup.GetString2(23968), SysId, Resources2.StringLookup.GetString2(23974), ExpDate};
					
					d1 = ProgramUtilities.ProgramInfo.ComputeMd5Hex(string.Concat(strOpts));
					
					// CompareString with false is a binary, case-sensitive comparison, so the
					// stored key must match the hex string exactly, letter case included.
					if (Operators.CompareString(storedKey, d1, false) == 0) {
						// A looked-up string is compared as text against ExpDate formatted with a
						// looked-up pattern. A result above zero shows the Yes/No prompt instead
						// of registering. Conversions.ToDate throws on a value that is not a date,
						// which lands in the catch below.
						if (Operators.CompareString(Resources2.StringLookup.GetString2(23980), Conversions.ToDate(ExpDate).ToString(Resources2.StringLookup.GetString2(24000)), false) > 0) {
							if ((Interaction.
                                MsgBox(Resources2.StringLookup.GetString2(24020) + 
                                Conversions.ToDate(ExpDate).ToString(Resources2.StringLookup.GetString2(24108)) + Resources2.StringLookup.GetString2(24134), 
                                Microsoft.VisualBasic.MsgBoxStyle.YesNo, 
                                Resources2.StringLookup.GetString2(24366)) == Microsoft.VisualBasic.MsgBoxResult.Yes)) {
								// Answering Yes opens the looked-up prefix with RefID appended
								// through the shell. The program stays unregistered whichever
								// answer is given.
								System.Diagnostics.Process.Start(Resources2.StringLookup.GetString2(24398) + RefID);
							}
						} else {
							IsRegistered = true;
							lnkRegister.Visible = false;
							lnk_BuyNow.Visible = false;
							lnkBuy.Visible = false;
						}
					}
				} catch (System.Exception) {
					
					// Any exception in the block, from a read, decryption, date conversion or the
					// shell call, resets the unregistered state and shows one OK message.
					IsRegistered = false;
					lnkRegister.Visible = true;
					Interaction.
                    MsgBox(Resources2.StringLookup.GetString2(24504),
                         Microsoft.VisualBasic.MsgBoxStyle.OkOnly, Resources2.StringLookup.GetString2(24626));
				}
				
				settingName = Resources2.StringLookup.GetString2(24662);
				defaultValue = "";
				strOptio = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24640), ref settingName, ref defaultValue);
				// The stored path list is shown with every occurrence of one looked-up substring
				// replaced by another.
				txt_lpaths.Text = strOptio.Replace(Resources2.StringLookup.GetString2(24676), Resources2.StringLookup.GetString2(24682));
				
				settingName = Resources2.StringLookup.GetString2(24712);
				defaultValue = Conversions.ToString(true);
				chkSubFolders.Checked = Conversions.ToBoolean(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24690), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(24754);
				defaultValue = Resources2.StringLookup.GetString2(24766);
				cmb_fmask.Text = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24736), ref settingName, ref defaultValue);
				
				settingName = Resources2.StringLookup.GetString2(24816);
				defaultValue = Resources2.StringLookup.GetString2(24828);
				// SelectedIndex takes the stored number directly, so it must be -1 or lie within
				// the combo's item count.
				DateTypeCombo.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24798), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(24852);
				// The default is the current date and time as text, so a missing setting fills the
				// date box with the moment the form loaded.
				defaultValue = Conversions.ToString(DateAndTime.Now);
				cmb_date1.Text = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24834), ref settingName, ref defaultValue);
				
				settingName = Resources2.StringLookup.GetString2(24884);
				defaultValue = Conversions.ToString(DateAndTime.Now);
				cmb_date2.Text = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24866), ref settingName, ref defaultValue);
				
				settingName = Resources2.StringLookup.GetString2(24916);
				defaultValue = "";
				txt_size1.Text = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24898), ref settingName, ref defaultValue);
				
				settingName = Resources2.StringLookup.GetString2(24948);
				defaultValue = "";
				txt_size2.Text = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24930), ref settingName, ref defaultValue);
				
				settingName = Resources2.StringLookup.GetString2(24980);
				defaultValue = Conversions.ToString(0);
				cmb_fs.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24962), ref settingName, ref defaultValue));

				try {
					
					settingName = Resources2.StringLookup.GetString2(25016);
					defaultValue = "";
					strOptio = registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(24994), ref settingName, ref defaultValue);
					// Strings.Split with -1 keeps every piece, including empty ones from doubled
					// or trailing separators; the test on the next lines skips those.
					str = Strings.Split(strOptio, Resources2.StringLookup.GetString2(25036), -1, CompareMethod.Binary);
					
					foreach (string excludeEntry in str) {
						if (Operators.CompareString(excludeEntry, "", false) != 0) {
							str1 = Strings.Split(excludeEntry, Resources2.StringLookup.GetString2(25042), -1, CompareMethod.Binary);
							
							// Each non-empty entry needs at least two parts: part 0 becomes the
							// item and part 1 its subitem. An entry without the second separator
							// throws, and the empty catch ends the loop there, keeping the items
							// already added.
							itm = lst_Exclude.Items.Add(str1[0]);
							itm.SubItems.Add(str1[1]);
						}
					}
				} catch (System.Exception) {
				}
                
				settingName = Resources2.StringLookup.GetString2(25080);
				defaultValue = Conversions.ToString(0);
				cmbReport.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25048), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25128);
				defaultValue = Conversions.ToString(0);
				cmbSortBy.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25096), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25176);
				defaultValue = Conversions.ToString(0);
				cmbSortOrder.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25144), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25230);
				defaultValue = Conversions.ToString(0);
				cmbSizeIn.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25198), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25278);
				defaultValue = Conversions.ToString(true);
				chkFolderTitle.Checked = Conversions.ToBoolean(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25246), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25336);
				defaultValue = Conversions.ToString(true);
				chkSeperator.Checked = Conversions.ToBoolean(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25304), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25390);
				defaultValue = Conversions.ToString(true);
				chkFolderSum.Checked = Conversions.ToBoolean(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25358), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25444);
				defaultValue = Conversions.ToString(true);
				chkFullSum.Checked = Conversions.ToBoolean(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25412), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25494);
				defaultValue = Resources2.StringLookup.GetString2(25518);
				// caseMode is only stored here; it is applied to cbmCase at the start of the next
				// try block.
				caseMode = Conversions.ToShort(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25462), ref settingName, ref defaultValue));
				
				settingName = Resources2.StringLookup.GetString2(25556);
				defaultValue = Conversions.ToString(2);
				cmbDateFormat.SelectedIndex = Conversions.ToInteger(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(25524), ref settingName, ref defaultValue));
				
				// str2 holds the default record for each of the sixteen field slots and is later
				// reused for the three tree-field defaults.
				str2 = new string[16];
				
				try {
					// This assignment comes first in the try, so an out-of-range caseMode throws
					// before lstFields is cleared and filled. In that case the field list keeps
					// whatever items it held before this handler ran.
					cbmCase.SelectedIndex = caseMode;
					
					str2[0] = Resources2.StringLookup.GetString2(25580);
					str2[1] = Resources2.StringLookup.GetString2(25618);
					str2[2] = Resources2.StringLookup.GetString2(25656);
					str2[3] = Resources2.StringLookup.GetString2(25694);
					str2[4] = Resources2.StringLookup.GetString2(25730);
					str2[5] = Resources2.StringLookup.GetString2(25766);
					str2[6] = Resources2.StringLookup.GetString2(25804);
					str2[7] = Resources2.StringLookup.GetString2(25836);
					str2[8] = Resources2.StringLookup.GetString2(25866);
					str2[9] = Resources2.StringLookup.GetString2(25894);
					str2[10] = Resources2.StringLookup.GetString2(25924);
					str2[11] = Resources2.StringLookup.GetString2(25956);
					str2[12] = Resources2.StringLookup.GetString2(25990);
					str2[13] = Resources2.StringLookup.GetString2(26022);
					str2[14] = Resources2.StringLookup.GetString2(26050);
					str2[15] = Resources2.StringLookup.GetString2(26082);
					
					lstFields.Items.Clear();
					for (FieldsIncrement1 = 0; FieldsIncrement1 <= 15; FieldsIncrement1++) {
						
						// Setting names are a fixed prefix plus the slot number, 0 through 15.
						// str2[FieldsIncrement1] is the default when that slot was never saved.
						settingName = Resources2.StringLookup.GetString2(26144) + Conversions.ToString(FieldsIncrement1);
						// A stored field record splits into at least three parts: display name,
						// subitem text and a Boolean string for the check box. Fewer parts, or a
						// third part that is not Boolean, throws and stops the loop through the
						// empty catch.
						str = Strings.Split(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(26116), ref settingName, ref str2[FieldsIncrement1]), Resources2.StringLookup.GetString2(26150), -1, CompareMethod.Binary);
						
						itm = lstFields.Items.Add(str[0]);
						
						itm.SubItems.Add(str[1]);
						
						itm.Checked = Conversions.ToBoolean(str[2]);
						
						fieldName = str[0];
						// The name in part 0 picks the row colour. Three names give LightCyan, six
						// others give LavenderBlush, and the rest keep the default background.
						if ((Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26156), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26170), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26180), false) == 0))
						{
							{
								itm.BackColor = Color.LightCyan;
							}
						}
						else if ((Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26192), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26206), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26222), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26236), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26248), false) == 0) || (Operators.CompareString(fieldName, Resources2.StringLookup.GetString2(26266), false) == 0))
						{
							{
								itm.BackColor = Color.LavenderBlush;
							}
						}
					}
				} catch (System.Exception) {
				}
				
				str2[0] = Resources2.StringLookup.GetString2(26280);
				str2[1] = Resources2.StringLookup.GetString2(26334);
				str2[2] = Resources2.StringLookup.GetString2(26372);
				
				lstTreeFields.Items.Clear();
				// Uses the same record layout as the field loop, but for slots 0 to 2 with
				// str2[0..2] as defaults. This loop has no try block, so a malformed record ends
				// the handler here.
				for (FieldsIncrement2 = 0; FieldsIncrement2 <= 2; FieldsIncrement2++) {
					
					settingName = Resources2.StringLookup.GetString2(26438) + Conversions.ToString(FieldsIncrement2);
					str = Strings.Split(registrationInfo.ReadSetting(ref Metadata.TagHelpers.Tag, Resources2.StringLookup.GetString2(26412), ref settingName, ref str2[FieldsIncrement2]), Resources2.StringLookup.GetString2(26444), -1, CompareMethod.Binary);
					
                    itm = lstTreeFields.Items.Add(str[0]);
					
					itm.SubItems.Add(str[1]);
					
                    itm.Checked = Conversions.ToBoolean(str[2]);
				}
				
				pnlStatus.Visible = false;
				
				// Column order fixes each column's index for later reads. FilesDb and SummaryTable
				// both get three strings, a double at index 3 and a string; ErrorDb gets three
				// strings; FieldsDb gets a string, an int and a bool.
				FilesDb.Columns.Add(Resources2.StringLookup.GetString2(26450), typeof(string));
				FilesDb.Columns.Add(Resources2.StringLookup.GetString2(26470), typeof(string));
				FilesDb.Columns.Add(Resources2.StringLookup.GetString2(26482), typeof(string));
				FilesDb.Columns.Add(Resources2.StringLookup.GetString2(26502), typeof(double));
				FilesDb.Columns.Add(Resources2.StringLookup.GetString2(26514), typeof(string));
				
				ErrorDb.Columns.Add(Resources2.StringLookup.GetString2(26534), typeof(string));
				ErrorDb.Columns.Add(Resources2.StringLookup.GetString2(26556), typeof(string));
				ErrorDb.Columns.Add(Resources2.StringLookup.GetString2(26578), typeof(string));
				
				FieldsDb.Columns.Add(Resources2.StringLookup.GetString2(26596), typeof(string));
				FieldsDb.Columns.Add(Resources2.StringLookup.GetString2(26620), typeof(int));
				FieldsDb.Columns.Add(Resources2.StringLookup.GetString2(26634), typeof(bool));
				
				SummaryTable.Columns.Add(Resources2.StringLookup.GetString2(26654), typeof(string));
				SummaryTable.Columns.Add(Resources2.StringLookup.GetString2(26674), typeof(string));
				SummaryTable.Columns.Add(Resources2.StringLookup.GetString2(26686), typeof(string));
				SummaryTable.Columns.Add(Resources2.StringLookup.GetString2(26706), typeof(double));
				SummaryTable.Columns.Add(Resources2.StringLookup.GetString2(26718), typeof(string));
				
				// The four margins are parsed from looked-up strings with Conversions.ToInteger;
				// Margins values are in hundredths of an inch.
				PrintDocument1.DefaultPageSettings.Margins.Left = Conversions.ToInteger(Resources2.StringLookup.GetString2(26738));
				PrintDocument1.DefaultPageSettings.Margins.Right = Conversions.ToInteger(Resources2.StringLookup.GetString2(26746));
				PrintDocument1.DefaultPageSettings.Margins.Top = Conversions.ToInteger(Resources2.StringLookup.GetString2(26754));
				PrintDocument1.DefaultPageSettings.Margins.Bottom = Conversions.ToInteger(Resources2.StringLookup.GetString2(26762));
				
				lblVersion.Text = Resources2.StringLookup.GetString2(26770) + Application.ProductVersion;
				
				args = Environment.GetCommandLineArgs();
				
				// GetCommandLineArgs puts the program path at index 0, so UBound above zero means
				// at least one real argument. Only args[1] is used, and StartScan runs with null
				// sender and arguments after every setting above has been restored.
				if (Information.UBound(args, 1) > 0) {
					txt_lpaths.Text = args[1];
					
					StartScan(null, null);
				}
		}
	}
}
