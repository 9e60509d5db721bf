/*
 * Runs a borderless license-activation dialog with three modes, picked by radio buttons that
 * rewrite the action button's text: activate online through a background web request, send a
 * help-desk request by email, or load a license file. The click handler reads that button text
 * back to choose its branch. The online path sends an encrypted request from a BackgroundWorker,
 * and the reply is handed back through the Status field. Both the online path and the file path
 * end the same way: they hash an unlock code, encrypt it along with the reference ID and expiry
 * date, and save these on the main form through SaveKey.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace DORVIREL
{
	public partial class frmActivate
	{

		/// <summary>
		/// These handlers are attached before InitializeComponent; the designer's property setters
		/// attach the button, radio-button and worker handlers when the controls are assigned.
		/// </summary>
		public frmActivate()
		{
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(frmActivate_MouseUp);
			Load += new System.EventHandler(frmActivate_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(frmActivate_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(frmActivate_MouseMove);

			//This call is required by the designer.
			InitializeComponent();

		}
		/// <summary>
		/// Raw server reply written by BackgroundWorker1_DoWork and read by
		/// BackgroundWorker1_RunWorkerCompleted; fields are separated by "::".
		/// </summary>
		private string Status;

		private void frmActivate_Load(object sender, System.EventArgs e)
		{
			lblStatus.Text = "";
			// The system ID is only shown here; the file branch compares against this text box,
			// not the main form.
			txtSysID.Text = AppServices.AppHelpers.Forms.GetMainForm().SysId;
		}
		/// <summary>
		/// Drag state for moving the borderless form: set on mouse down, cleared on mouse up.
		/// </summary>
		private bool mouseDown;
		private int offsetX;
		private int offsetY;

		private void frmActivate_MouseDown(object sender, MouseEventArgs e)
		{
			mouseDown = true;
			// Offsets are the cursor's screen position minus the form's corner; for example, the
			// cursor at 500,300 with the form at 400,250 gives 100,50, and moving the cursor to
			// 520,310 then places the form at 420,260.
			offsetX = Control.MousePosition.X - this.Left;
			offsetY = Control.MousePosition.Y - this.Top;
		}

		private void frmActivate_MouseMove(object sender, MouseEventArgs e)
		{
			if (mouseDown) {
				this.Top = Control.MousePosition.Y - offsetY;
				this.Left = Control.MousePosition.X - offsetX;
			}
		}

		private void frmActivate_MouseUp(object sender, MouseEventArgs e)
		{
			mouseDown = false;
		}

		/// <summary>
		/// Each handler runs when its button is checked or unchecked; btnActivate_Click later
		/// branches on exactly these three strings, so changing the text here means changing the
		/// comparisons there too.
		/// </summary>
		private void Opt1_CheckedChanged(object sender, System.EventArgs e)
		{
			btnActivate.Text = "Order Online";
		}

		private void Opt2_CheckedChanged(object sender, System.EventArgs e)
		{
			btnActivate.Text = "Submit Request";
		}

		private void Opt3_CheckedChanged(object sender, System.EventArgs e)
		{
			btnActivate.Text = "Upload License";
		}

		/// <summary>
		/// Chooses a branch by exact, case-sensitive comparison of the button text with the strings
		/// set by the radio-button handlers.
		/// </summary>
		private void btnActivate_Click(object sender, System.EventArgs e)
		{
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(btnActivate.Text, "Order Online", false) == 0) {
				// Reference IDs under ten characters are rejected before any request is sent.
				if (txtRefId.TextLength < 10) {
					Interaction.MsgBox("We are sorry, we can not locate your reference ID in our database. Try again.");
				} else {
					// Status is cleared so a failed request leaves an empty reply rather than a
					// previous one.
					Status = "";
					btnActivate.Enabled = false;
					lblStatus.Visible = true;
					lblStatus.Text = "Searching License Keys...";
					BackgroundWorker1.RunWorkerAsync();
				}
			} else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(btnActivate.Text, "Submit Request", false) == 0) {
				if (Strings.Len(Strings.Trim(txtRefId.Text)) == 0) {
					Interaction.MsgBox("Reference ID must not be left blank.");
					txtRefId.Focus();
					return;
				} else {
					StringBuilder strData = new StringBuilder();

					strData.Append("HELP DESK REQUEST - Reference ID: ");

					strData.Append(Resources2.StringLookup.GetString2(9778));

					strData.Append(Resources2.StringLookup.GetString2(9984));

					strData.Append("Client's Computer Name: " + txtRefId.Text + Resources2.StringLookup.GetString2(10104));

					strData.Append(("HELP DESK REQUEST - Computer Name: " + Environment.MachineName));

					strData.Append(("HELP DESK REQUEST - Serial #: " + AppServices.AppHelpers.Forms.GetMainForm().SysId));

					// Every "/" in the whole assembled message is removed, including any in the
					// reference ID or the machine name.
					strData.Replace("/", "");

					AppServices.AppHelpers.Forms.GetActEmailForm().RichTextBox1.Clear();
                   AppServices.AppHelpers.Forms.GetActEmailForm().RichTextBox1.Text = strData.ToString();

                   // The email form is shown modally, and this dialog closes only after it
                   // returns.
                   AppServices.AppHelpers.Forms.GetActEmailForm().ShowDialog();
					Close();
				}

			} else if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(btnActivate.Text, "Upload License", false) == 0)) {
				OpenFileDialog1.Filter = "(*.lic)|*.lic";
				if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    string strData;
					StreamReader stream;
					string[] arrays;
					DateTime LicenseExp;
					string UnLockCode;
					try {
						stream = new StreamReader(OpenFileDialog1.FileName);
						// The decrypted text is split on "::" into the license marker, system ID,
						// reference ID and a date written as yyyymmdd, in fields 0 to 3.
						strData = Conversions.ToString(Decrypt(stream.ReadToEnd()));
						stream.Close();
						arrays = Strings.Split(strData, "::", -1, Microsoft.VisualBasic.CompareMethod.Binary);
						// Uses a non-short-circuit Or, so both comparisons are evaluated; a file
						// with fewer than two fields throws IndexOutOfRange, which goes to the
						// catch below.
						if (!(Microsoft.VisualBasic.CompilerServices.Operators.CompareString(arrays[0], "Valid License", false) == 0) | !(Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSysID.Text, arrays[1], false) == 0)) {
							Interaction.MsgBox("Sorry, the License Key format is incorrect for some reason. Please try again! Email us for assistance!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, "Invalid License Key");
							lblStatus.Text = "Invalid License Key";

						} else if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString("20010101", arrays[3], false) > 0)) {
							// A date string that sorts before "20010101" under binary comparison
							// is treated as expired; the date shown in the message is the main
							// form's ExpDate, not the one read from the file.
							if ((Interaction.MsgBox("We are sorry, but your license key has already expired! [ " + Conversions.ToDate(AppServices.AppHelpers.Forms.GetMainForm().ExpDate).ToString(Resources2.StringLookup.GetString2(10728)) + " ]. Do you want to renew your license keys now?", Microsoft.VisualBasic.MsgBoxStyle.YesNo, "Expired License Key") == Microsoft.VisualBasic.MsgBoxResult.Yes)) {
								Process.Start("https://vendor.example/members/register_2_newsys.asp?Reference_ID=" + arrays[2]);
							}
						} else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(arrays[0], "Valid License", false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSysID.Text, arrays[1], false) == 0) {
							Interaction.MsgBox("Thank you for your purchase! I hope you enjoy using Professional Desktop 2011!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, "Successfully Registered");
							AppServices.AppHelpers.Forms.GetMainForm().IsRegistered = true;
							AppServices.AppHelpers.Forms.GetMainForm().lnk_BuyNow.Visible = false;
							AppServices.AppHelpers.Forms.GetMainForm().lnkBuy.Visible = false;
							AppServices.AppHelpers.Forms.GetMainForm().lnkRegister.Visible = false;
							// Characters 1–4, 5–6 and 7–8 (1-based Mid) supply the year, month and
							// day for DateSerial.
							LicenseExp = Microsoft.VisualBasic.DateAndTime.DateSerial(Conversions.ToInteger(Strings.Mid(arrays[3], 1, 4)), Conversions.ToInteger(Strings.Mid(arrays[3], 5, 2)), Conversions.ToInteger(Strings.Mid(arrays[3], 7, 2)));
							// The unlock hash covers the reference ID, the system ID and the
							// expiry date between two fixed strings; the RunWorkerCompleted path
							// builds the same string from the text boxes.
							UnLockCode = Getmd5Hash("UNLOCK_SALT_PREFIX" + arrays[2] + ":" + arrays[1] + "UNLOCK_SALT_SUFFIX" + Conversions.ToString(LicenseExp));
							AppServices.AppHelpers.Forms.GetMainForm().SaveKey(this.Encrypt(UnLockCode), this.Encrypt(arrays[2]), this.Encrypt(Conversions.ToString(LicenseExp)));
							AppServices.AppHelpers.Forms.GetMainForm().RefID = arrays[2];
							AppServices.AppHelpers.Forms.GetMainForm().ExpDate = Conversions.ToString(LicenseExp);
							Close();
						}

					} catch (Exception ex) {
						ProjectData.SetProjectError(ex);
						Interaction.MsgBox("We are sorry, but your License Key format is incorrect for some reason! Please check your File and try again!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, "Invalid License Key");
						lblStatus.Text = "Invalid License Key";
						ProjectData.ClearProjectError();
					}

				}
			}
		}

		/// <summary>
		/// Runs on the worker thread and stores the reply in Status; if an exception occurs, Status
		/// stays empty.
		/// </summary>
		private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
            string reqData, html;
            try {
				reqData = Licensing.ActivationLicenseProvider.ComputeFingerprint(true, true, true, true, true, true);
				// The payload holds the reference ID, system ID, machine name and hardware
				// fingerprint, joined by "::" after a looked-up prefix.
				html = Resources2.StringLookup.GetString2(11506) + txtRefId.Text + "::" + txtSysID.Text + "::" + Environment.MachineName + "::" + reqData;

				frmActivate _with1 = this;
				// A fixed marker and a space come before the Base64 ciphertext in the posted body.
				string request = "_VCFVAVLUEVANLFFN_AKW_F_KABJDHYBC_BIG! " + Encrypt(html);
				string url = "http://vendor.example/_VCFVAVLUEVANLFFN_AKW_F_KABJDHYBC_BIG.asp";
            	_with1.Status = _with1.Request(ref request, ref url);
			} catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				string strMsg;
				if (Information.Err().Number == 5) {
					strMsg = "The web site [http://vendor.example] is currently unavailable for license check-ups!\r\nPlease email support@vendor.example if you have any questions or comments.";
					Interaction.MsgBox(strMsg, (Microsoft.VisualBasic.MsgBoxStyle)Conversions.ToInteger(Resources2.StringLookup.GetString2(12016)), null);
				} else {
					Interaction.MsgBox("Error: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Reply field 0 is a status word and field 1 is a yyyymmdd date. An empty Status splits
		/// into one empty field and reaches the final else.
		/// </summary>
		private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			string[] arrays = Strings.Split(Status, "::", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(arrays[0], "Invalid Credentials", false) == 0) {
				Interaction.MsgBox("We are sorry, but the Reference ID you've entered cannot be found in our database. Please check the ID and try again.", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
				lblStatus.Text = "No Key Is Found";
			} else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(arrays[0], "Expired License Key", false) == 0) {
				Interaction.MsgBox("Sorry, your License Key has already expired! Please contact us for more informations!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);

				lblStatus.Text = "Expired Key";
			} else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(arrays[0], "Valid Key", false) == 0) {
				DateTime expDate;
				string unLockCode;
				// The same "sorts before 20010101" test as in the file branch; the return skips
				// re-enabling the button below.
				if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString("20010101", arrays[1], false) > 0)) {
					if ((Interaction.MsgBox("We are sorry, but your License Key has already expired! [ " + Conversions.ToDate(AppServices.AppHelpers.Forms.GetMainForm().ExpDate).ToString(Resources2.StringLookup.GetString2(12700)) + " ]. Do you want to renew your license keys now?", Microsoft.VisualBasic.MsgBoxStyle.YesNo, "Expired License Key") == Microsoft.VisualBasic.MsgBoxResult.Yes)) {
						Process.Start("https://vendor.example/members/register_2_newsys.asp?Reference_ID=" + txtRefId.Text);

					}
					return;

				} else {
					Interaction.MsgBox("Thank you for your purchase! I hope you enjoy using Professional Desktop 2011! ", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, "Successfully Registered!");
					AppServices.AppHelpers.Forms.GetMainForm().IsRegistered = true;
					AppServices.AppHelpers.Forms.GetMainForm().lnk_BuyNow.Visible = false;
					AppServices.AppHelpers.Forms.GetMainForm().lnkBuy.Visible = false;
					AppServices.AppHelpers.Forms.GetMainForm().lnkRegister.Visible = false;
					expDate = Microsoft.VisualBasic.DateAndTime.DateSerial(Conversions.ToInteger(Strings.Mid(arrays[1], 1, 4)), Conversions.ToInteger(Strings.Mid(arrays[1], 5, 2)), Conversions.ToInteger(Strings.Mid(arrays[1], 7, 2)));
					unLockCode = Getmd5Hash("UNLOCK_SALT_PREFIX" + txtRefId.Text + ":" + txtSysID.Text + "UNLOCK_SALT_SUFFIX" + Conversions.ToString(expDate));
					AppServices.AppHelpers.Forms.GetMainForm().SaveKey(this.Encrypt(unLockCode), this.Encrypt(txtRefId.Text), this.Encrypt(Conversions.ToString(expDate)));
					AppServices.AppHelpers.Forms.GetMainForm().RefID = txtRefId.Text;
					AppServices.AppHelpers.Forms.GetMainForm().ExpDate = Conversions.ToString(expDate);
					// After Close, the re-enable line still runs on this closing form.
					Close();
				}

			} else {
				Interaction.MsgBox("Sorry, your License Key format is incorrect for some reason. Please try again! Email us for assistance!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);

				lblStatus.Text = "Invalid License Key";

			}
			btnActivate.Enabled = true;
		}

		/// <summary>
		/// MD5 yields 16 bytes, so the result is always 32 lowercase hex characters; "x2" already
		/// produces lowercase.
		/// </summary>
		internal static string Getmd5Hash(string strRegdata)
		{
			MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider();
			byte[] arrData = Encoding.UTF8.GetBytes(strRegdata);

			arrData = objMD5.ComputeHash(arrData);

			StringBuilder sb = new StringBuilder();
			foreach (byte b in arrData) {
				sb.Append(b.ToString("x2").ToLower());
			}

			return sb.ToString();
		}

		/// <summary>
		/// Posts the body as UTF-8 with ContentLength set before the request stream is opened, then
		/// returns the whole response body as text. Network errors propagate to the caller's catch;
		/// neither ref argument is reassigned.
		/// </summary>
		private string Request(ref string html, ref string strURL)
		{
			byte[] arrData;
			Stream reqStream;
			WebRequest webRequest = default(WebRequest);

			webRequest = System.Net.WebRequest.Create(strURL);
			webRequest.Method = "POST";

			arrData = Encoding.UTF8.GetBytes(html);
			webRequest.ContentType = "application/x-www-form-urlencoded";

			webRequest.ContentLength = arrData.Length;
			reqStream = webRequest.GetRequestStream();
			reqStream.Write(arrData, 0, arrData.Length);
			reqStream.Close();

			WebResponse res = webRequest.GetResponse();

			reqStream = res.GetResponseStream();

			StreamReader sr = new StreamReader(reqStream);

			string soap = sr.ReadToEnd();

			sr.Close();
			reqStream.Close();
			res.Close();

			return soap;
		}

		/// <summary>
		/// Rijndael with 256-bit blocks works on 32-byte blocks padded with zero bytes. For
		/// example, a 40-character ASCII input is padded to 64 bytes, and its Base64 form is 88
		/// characters. Non-ASCII characters become "?" under ASCII encoding.
		/// </summary>
		private string Encrypt(string str)
		{
			CryptoStream encStream;

			string toEncrypt = str;

			RijndaelManaged rm = new RijndaelManaged();
			rm.Padding = PaddingMode.Zeros;
			rm.Mode = CipherMode.CBC;
			rm.KeySize = 256;
			rm.BlockSize = 256;

			byte[] key = Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER_32CHR");
			byte[] IV = Encoding.ASCII.GetBytes("ENCRYPTION_IV__PLACEHOLDER_32CHR");

			ICryptoTransform encryptor;
			encryptor = rm.CreateEncryptor(key, IV);
			MemoryStream msEncrypt = new MemoryStream();
			encStream = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

			byte[] toEncryptArray = Encoding.ASCII.GetBytes(toEncrypt);

			encStream.Write(toEncryptArray, 0, toEncryptArray.Length);
			encStream.FlushFinalBlock();

			byte[] encrypted = msEncrypt.ToArray();
			return Convert.ToBase64String(encrypted);
		}

		/// <summary>
		/// Undoes Encrypt with the same key, IV and settings; input that is not valid Base64 throws
		/// FormatException.
		/// </summary>
		private object Decrypt(string str)
		{
			CryptoStream decStream;

			string toDecrypt = str;

			RijndaelManaged rm = new RijndaelManaged();
			rm.Padding = PaddingMode.Zeros;
			rm.Mode = CipherMode.CBC;
			rm.KeySize = 256;
			rm.BlockSize = 256;

			string my_key = "ENCRYPTION_KEY_PLACEHOLDER_32CHR";
			string my_iv = "ENCRYPTION_IV__PLACEHOLDER_32CHR";

			System.Byte[] key = Encoding.ASCII.GetBytes(my_key);
			System.Byte[] IV = Encoding.ASCII.GetBytes(my_iv);

			ICryptoTransform decryptor;
			decryptor = rm.CreateDecryptor(key, IV);
			byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);
			// The buffer is one byte longer than the ciphertext, and a single Read fills it. Zero
			// padding is not stripped, so the returned string ends with NUL characters; callers
			// split on "::" and compare only whole fields.
			byte[] returnVal = new byte[toDecryptArray.Length + 1];
			MemoryStream msDecrypt = new MemoryStream(toDecryptArray);
			decStream = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

			decStream.Read(returnVal, 0, returnVal.Length);
			return Encoding.ASCII.GetString(returnVal);

		}

	}
}
