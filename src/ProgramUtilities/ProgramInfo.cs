using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProgramUtilities
{
	internal sealed class ProgramInfo
	{
		/// <summary>
		/// The machine's System ID: the licensing runtime's fingerprint over all six identifiers.
		/// </summary>
		internal static string BuildSignature()
		{
			return Licensing.ActivationLicenseProvider.ComputeFingerprint(true, true, true, true, true, true);
		}

		/// <summary>
		/// MD5 of the text as lower-case hex, the form frmActivate's unlock codes take.
		/// </summary>
		internal static string ComputeMd5Hex(string text)
		{
			return DORVIREL.frmActivate.Getmd5Hash(text);
		}

		/// <summary>
		/// Opens the product's page. Its address is the hidden string the main form's renewal prompt
		/// opens, so without the real strings this stops at Process.Start.
		/// </summary>
		internal static void OpenLink()
		{
			Process.Start(Resources2.StringLookup.GetString2(24398));
		}

		internal static string ProductVersion
		{
			get { return Application.ProductVersion; }
		}
	}
}
