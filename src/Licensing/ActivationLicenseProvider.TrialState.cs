/*
 * Saves and restores a trial record, loads a policy from a blob, and defines a SOAP client proxy
 * for activation calls. TrialState writes its fields as separator-joined name/value text into Tag,
 * encrypts it with Rijndael in CBC mode under a caller-supplied key and IV, and Base64-encodes it;
 * DecryptAndParse reverses those steps. TrialPolicy starts from constructor defaults and
 * overwrites them with fields read from a blob made of an Int32 length, that many prefix bytes,
 * and UTF-16 name/value text. VerifyLicenseBlob hands the two parts to VerifySignature, while
 * LoadLicenseBlob only parses the text and does not call it. ActivationService exposes a
 * thread-safe ActivationCompleted event.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using Microsoft.VisualBasic.CompilerServices;

namespace Licensing
{
	internal partial class ActivationLicenseProvider : LicenseProvider
	{
		internal partial class TrialState
		{
			/// <summary>
			/// Base64-decodes, decrypts and reads the text as UTF-16, then walks it as name/value
			/// pairs, setting each property whose name matches. Names that match nothing are
			/// ignored, and properties absent from the text keep their current values. A later
			/// duplicate name overwrites an earlier one. Only the parsing sits inside the try, so
			/// bad Base64 or a failed decryption throws to the caller instead of returning false.
			/// If a value fails to parse, the properties set before it stay changed.
			/// </summary>
			internal bool DecryptAndParse(string text, byte[] key, byte[] iv)
			{
				byte[] array = Convert.FromBase64String(text);
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform transform = rijndaelManaged.CreateDecryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				// Finishing the final block removes the padding; with a wrong key or IV this step
				// usually throws a CryptographicException.
				cryptoStream.FlushFinalBlock();
				byte[] array2 = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				text = Encoding.Unicode.GetString(array2, 0, array2.Length);
				try
				{
					string[] array3 = text.Split(Conversions.ToCharArrayRankOne("|"));
					// Halving the part count drops a trailing unpaired element. For example, five
					// parts give two iterations, so the fifth part is never read.
					for (int i = 0; i < array3.Length / 2; i++)
					{
						if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue25)
						{
							ProductId = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue26)
						{
							Edition = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue27)
						{
							UseCount = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue28)
						{
							DaysUsed = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue29)
						{
							Serial = ParseUInt64(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue30)
						{
							LastCountDate = ParseDate(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue31)
						{
							LastRunDate = ParseDate(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ActivationLicenseProvider.EncodedStrings.LookupValue32)
						{
							Holder = array3[i * 2 + 1];
						}
					}
				}
				catch
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Needs an exact, case-sensitive match with one lookup string; any other text,
			/// including null, gives false.
			/// </summary>
			internal bool IsAffirmative(string text)
			{
				if (text == Resources2.StringLookup.GetString2(42272))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Convert.ToInt32 returns 0 for null. It throws FormatException for non-numeric text
			/// and OverflowException outside the Int32 range, and DecryptAndParse turns those
			/// exceptions into false.
			/// </summary>
			internal int ParseInt(string text)
			{
				return Convert.ToInt32(text);
			}

			internal ulong ParseUInt64(string text)
			{
				return Convert.ToUInt64(text);
			}

			/// <summary>
			/// Reads a fixed YYYYMMDD layout: characters 0–3 are the year, 4–5 the month and 6–7
			/// the day. Anything after the eighth character is ignored. Text shorter than eight
			/// characters, non-digits or an impossible month or day throw. The result is midnight
			/// with an unspecified DateTimeKind.
			/// </summary>
			internal DateTime ParseDate(string text)
			{
				string value = text.Substring(0, 4);
				string value2 = text.Substring(4, 2);
				string value3 = text.Substring(6, 2);
				return new DateTime(Convert.ToInt32(value), Convert.ToInt32(value2), Convert.ToInt32(value3));
			}

			/// <summary>
			/// Rebuilds Tag from empty in a fixed field order, then replaces it with the Base64
			/// ciphertext and returns that same string, so Tag holds plain text only while this
			/// method runs. RijndaelManaged defaults to a 128-bit block with PKCS7 padding, so the
			/// IV must be 16 bytes and the key 16, 24 or 32 bytes. For example, 10 UTF-16
			/// characters are 20 bytes, which pad to 32 bytes of ciphertext.
			/// </summary>
			internal string SerializeAndEncrypt(byte[] key, byte[] iv)
			{
				Tag = "";
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue25);
				AppendValue(ProductId);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue26);
				AppendValue(Edition);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue27);
				AppendValue(UseCount);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue28);
				AppendValue(DaysUsed);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue29);
				AppendValue(Serial);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue30);
				AppendValue(LastCountDate);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue31);
				AppendValue(LastRunDate);
				AppendField(ActivationLicenseProvider.EncodedStrings.LookupValue32);
				AppendValue(Holder);
				// UTF-16 is used here because DecryptAndParse decodes with Encoding.Unicode; both
				// sides must use the same encoding.
				byte[] bytes = Encoding.Unicode.GetBytes(Tag);
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform transform = rijndaelManaged.CreateEncryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
				cryptoStream.Write(bytes, 0, bytes.Length);
				cryptoStream.FlushFinalBlock();
				byte[] array = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				Tag = Convert.ToBase64String(array);
				return Tag;
			}

			/// <summary>
			/// Writes a separator only before fields after the first, so the text never starts with
			/// one. The first field depends on Tag being reset to empty first.
			/// </summary>
			internal void AppendField(string name)
			{
				if (Tag.Length > 0)
				{
					Tag = Tag + Resources2.StringLookup.GetString2(42278);
				}
				Tag += name;
			}

			/// <summary>
			/// Always prefixes the name/value separator, so every value must follow an AppendField
			/// call. Only int, ulong, DateTime and string are accepted; any other type, and null
			/// (which fails every type test), throws.
			/// </summary>
			internal void AppendValue(object value)
			{
				Tag += Resources2.StringLookup.GetString2(42284);
				if (value is int)
				{
					string text = Tag;
					int num = (int)value;
					Tag = text + num.ToString();
				}
				else if (value is DateTime)
				{
					string text2 = Tag;
					DateTime dateTime = (DateTime)value;
					int year = dateTime.Year;
					// Year, month and day are each formatted with their own lookup format and
					// joined with no separator. ParseDate reads them back by fixed positions 4, 2
					// and 2, so the date only parses back if those widths are produced.
					string text3 = year.ToString(Resources2.StringLookup.GetString2(42290));
					DateTime dateTime2 = (DateTime)value;
					int month = dateTime2.Month;
					string text4 = month.ToString(Resources2.StringLookup.GetString2(42298));
					DateTime dateTime3 = (DateTime)value;
					int day = dateTime3.Day;
					Tag = text2 + text3 + text4 + day.ToString(Resources2.StringLookup.GetString2(42306));
				}
				else if (value is ulong)
				{
					string text5 = Tag;
					ulong num2 = (ulong)value;
					Tag = text5 + num2.ToString();
				}
				else
				{
					if (!(value is string))
					{
						throw new Exception(Resources2.StringLookup.GetString2(42314));
					}
					// Strings are appended unescaped. A Holder containing the character
					// DecryptAndParse splits on would shift every later name/value pair.
					Tag = Tag + value.ToString();
				}
			}
		}

		/// <summary>
		/// Holds trial policy settings. Fields not given a value in the constructor start as false,
		/// 0 or null, for example TimeoutSeconds and EnableCaching. LoadLicenseBlob overwrites only
		/// the fields named in the blob.
		/// </summary>
		internal class TrialPolicy
		{
			internal string RawContent;

			internal ArrayList RecordList;

			internal bool EnableLogging;

			internal bool EnableTracing;

			internal bool EnableDebugMode;

			internal bool EnableCaching;

			internal bool EnableCompression;

			internal bool EnableEncryption;

			internal bool UseAttemptLimit;

			internal bool EnableSecureTransport;

			internal bool TerminateOnExpiry;

			internal bool EnableFallback;

			internal bool EnableMetrics;

			internal string LicenseHolder;

			internal bool EnableNotifications;

			internal bool EnableAudit;

			internal bool EnableSync;

			internal string ServerUrl;

			internal string ProductKey;

			internal int MaxRetryCount;

			internal int TimeoutSeconds;

			internal bool EnableHeartbeat;

			internal bool EnableOfflineMode;

			internal int MaxDays;

			internal bool EnableAutoRenew;

			internal DateTime ExpiryDate;

			internal bool EnableLocalCache;

			internal int MaxUses;

			internal bool EnableProxy;

			internal int ReadTimeout;

			internal bool EnableVerboseLog;

			internal int CheckIntervalMinutes;

			internal bool EnableBackup;

			internal int BatchSize;

			internal bool EnableThrottling;

			internal bool EnableHashCheck;

			internal bool EnableSignature;

			internal bool EnableTimeCheck;

			internal bool EnableClockSkewCheck;

			internal bool EnableHostCheck;

			internal bool EnableRegionCheck;

			internal bool EnableUpdateCheck;

			internal bool EnableExtendedCheck;

			internal bool ShowExpiryMessage;

			internal bool ShowDaysExpiredMessage;

			internal bool LockOnExpiry;

			internal bool ShowDateExpiredMessage;

			internal bool EnableLegacyMode;

			internal string DateExpiredMessage;

			internal string MessageInvalid;

			internal string ExpiryMessage;

			internal string MessageServerError;

			internal string DaysExpiredMessage;

			internal string MessageConnectionLost;

			internal string MessageWelcome;

			internal string MessageUpgrade;

			internal string ExtraInfo;

			internal string MessageUnknown;

			internal Hashtable ExtraFields;

			/// <summary>
			/// Sets the defaults that remain in effect for any field a later LoadLicenseBlob does
			/// not mention.
			/// </summary>
			public TrialPolicy()
			{
				RawContent = "";
				RecordList = new ArrayList();
				EnableLogging = true;
				EnableTracing = true;
				EnableEncryption = true;
				TerminateOnExpiry = true;
				LicenseHolder = "";
				EnableNotifications = true;
				ServerUrl = Resources2.StringLookup.GetString2(42350);
				ProductKey = ActivationLicenseProvider.EncodedStrings.LookupValue12;
				MaxRetryCount = 5;
				MaxDays = 31;
				// The default expiry date is one day after construction, in local time.
				ExpiryDate = DateTime.Now.AddDays(1.0);
				MaxUses = 20;
				ReadTimeout = 10;
				CheckIntervalMinutes = 60;
				BatchSize = 1;
				EnableHashCheck = true;
				EnableSignature = true;
				EnableTimeCheck = true;
				EnableClockSkewCheck = true;
				EnableHostCheck = true;
				EnableRegionCheck = true;
				EnableUpdateCheck = true;
				EnableExtendedCheck = true;
				ShowExpiryMessage = true;
				ShowDaysExpiredMessage = true;
				LockOnExpiry = true;
				ShowDateExpiredMessage = true;
				DateExpiredMessage = Resources2.StringLookup.GetString2(42368);
				MessageInvalid = Resources2.StringLookup.GetString2(42680);
				ExpiryMessage = Resources2.StringLookup.GetString2(42902);
				MessageServerError = Resources2.StringLookup.GetString2(43330);
				DaysExpiredMessage = Resources2.StringLookup.GetString2(43600);
				MessageConnectionLost = Resources2.StringLookup.GetString2(43774);
				MessageWelcome = Resources2.StringLookup.GetString2(44108);
				MessageUpgrade = Resources2.StringLookup.GetString2(44162);
				ExtraInfo = "";
				MessageUnknown = Resources2.StringLookup.GetString2(44324);
				ExtraFields = new Hashtable();
			}

			/// <summary>
			/// Reads a little-endian Int32 length N, then N prefix bytes, and treats all remaining
			/// bytes as data. For example, a 300-byte blob whose length field is 128 gives 128
			/// prefix bytes and 300 - 4 - 128 = 168 data bytes. The result is whatever
			/// VerifySignature returns for those parts with the object built by CreateRsaFromXml.
			/// Any exception, such as a negative length or a truncated blob, yields false.
			/// </summary>
			internal bool VerifyLicenseBlob(byte[] blob)
			{
				try
				{
					MemoryStream input = new MemoryStream(blob);
					BinaryReader binaryReader = new BinaryReader(input);
					input.Position = 0L;
					byte[] key = binaryReader.ReadBytes(binaryReader.ReadInt32());
					// The data length comes from the prefix bytes actually read. If N is larger
					// than the blob, the prefix is short and the data comes out empty instead of
					// throwing here.
					byte[] data = binaryReader.ReadBytes((int)(input.Length - 4 - key.Length));
					binaryReader.Close();
					if (ActivationLicenseProvider.VerifySignature(ActivationLicenseProvider.CreateRsaFromXml(Resources2.StringLookup.GetString2(44346)), data, key))
					{
						return true;
					}
					return false;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Splits the blob the same way as VerifyLicenseBlob, skips the prefix bytes, and
			/// parses the remaining UTF-16 text as name/value pairs into fields. Unknown names are
			/// ignored. Any exception returns false but leaves the collections cleared and keeps
			/// the fields assigned before the failure.
			/// </summary>
			internal bool LoadLicenseBlob(byte[] blob)
			{
				try
				{
					MemoryStream input = new MemoryStream(blob);
					BinaryReader binaryReader = new BinaryReader(input);
					input.Position = 0L;
					byte[] key = binaryReader.ReadBytes(binaryReader.ReadInt32());
					byte[] array = binaryReader.ReadBytes((int)(input.Length - 4 - key.Length));
					binaryReader.Close();
					string text = Encoding.Unicode.GetString(array, 0, array.Length);
					// Both collections are emptied before parsing, so extra fields from an earlier
					// load never carry over. Scalar fields, by contrast, keep their previous
					// values when the new blob omits them.
					RecordList.Clear();
					ExtraFields.Clear();
					string[] array2 = text.Split(Conversions.ToCharArrayRankOne("|"));
					for (int i = 0; i < array2.Length / 2; i++)
					{
						string field = array2[i * 2];
						string value = array2[i * 2 + 1];
						if (field == Resources2.StringLookup.GetString2(45180))
						{
							EnableDebugMode = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45224))
						{
							EnableCaching = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45258))
						{
							EnableLogging = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45280))
						{
							EnableTracing = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45302))
						{
							EnableCompression = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45330))
						{
							EnableEncryption = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45340))
						{
							UseAttemptLimit = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45350))
						{
							TerminateOnExpiry = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45362))
						{
							EnableFallback = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45370))
						{
							EnableMetrics = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45394))
						{
							// Text values are Base64-encoded UTF-16 and go through DecodeText.
							// Because of that encoding they can contain the pipe character without
							// breaking the outer pair split.
							LicenseHolder = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45420))
						{
							EnableSecureTransport = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45430))
						{
							EnableNotifications = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45452))
						{
							EnableAudit = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45480))
						{
							EnableSync = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45500))
						{
							ServerUrl = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45530))
						{
							ProductKey = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45554))
						{
							MaxRetryCount = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45598))
						{
							TimeoutSeconds = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45630))
						{
							EnableHeartbeat = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45668))
						{
							EnableOfflineMode = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45700))
						{
							MaxDays = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45744))
						{
							EnableAutoRenew = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45776))
						{
							ExpiryDate = ParseDate(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45820))
						{
							EnableLocalCache = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45844))
						{
							MaxUses = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45880))
						{
							EnableProxy = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45898))
						{
							ReadTimeout = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45928))
						{
							EnableVerboseLog = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45952))
						{
							CheckIntervalMinutes = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(45988))
						{
							EnableBackup = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46010))
						{
							BatchSize = ParseInt(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46044))
						{
							EnableThrottling = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46060))
						{
							EnableHashCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46108))
						{
							EnableSignature = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46162))
						{
							EnableTimeCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46188))
						{
							EnableClockSkewCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46222))
						{
							EnableHostCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46270))
						{
							EnableRegionCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46296))
						{
							EnableUpdateCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46322))
						{
							EnableExtendedCheck = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46360))
						{
							ShowDaysExpiredMessage = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46406))
						{
							LockOnExpiry = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46442))
						{
							ShowDateExpiredMessage = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46472))
						{
							EnableLegacyMode = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46496))
						{
							ShowExpiryMessage = ParseBool(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46528))
						{
							DateExpiredMessage = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46566))
						{
							MessageInvalid = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46604))
						{
							ExpiryMessage = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46654))
						{
							MessageServerError = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46712))
						{
							DaysExpiredMessage = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46760))
						{
							MessageConnectionLost = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46802))
						{
							MessageUpgrade = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46838))
						{
							MessageWelcome = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46882))
						{
							ExtraInfo = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46926))
						{
							MessageUnknown = DecodeText(value);
						}
						else if (field == Resources2.StringLookup.GetString2(46952))
						{
							// The decoded value is itself pipe-separated pairs. For example, a
							// decoded "a|1|b|2" gives keys a and b with values "1" and "2".
							// Hashtable.Add throws on a repeated key, which makes the whole load
							// return false.
							string[] array3 = DecodeText(value).Split(Conversions.ToCharArrayRankOne("|"));
							for (int j = 0; j < array3.Length / 2; j++)
							{
								ExtraFields.Add(array3[j * 2], array3[j * 2 + 1]);
							}
						}
					}
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Exact, case-sensitive comparison with one lookup string. Any other text, including
			/// empty, means false.
			/// </summary>
			internal bool ParseBool(string text)
			{
				if (text == Resources2.StringLookup.GetString2(46982))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Same behaviour as TrialState.ParseInt: null gives 0, and bad or out-of-range text
			/// throws.
			/// </summary>
			internal int ParseInt(string text)
			{
				return Convert.ToInt32(text);
			}

			/// <summary>
			/// Empty input returns "" without decoding. Other input is decoded from Base64, read as
			/// UTF-16 and trimmed of surrounding whitespace. Invalid Base64 throws FormatException,
			/// and null throws on the Length check.
			/// </summary>
			internal string DecodeText(string text)
			{
				if (text.Length != 0)
				{
					byte[] array = Convert.FromBase64String(text);
					return Encoding.Unicode.GetString(array, 0, array.Length).Trim();
				}
				return "";
			}

			/// <summary>
			/// Same fixed YYYYMMDD slicing as TrialState.ParseDate, with the same exceptions for
			/// short or invalid text.
			/// </summary>
			internal DateTime ParseDate(string text)
			{
				string value = text.Substring(0, 4);
				string value2 = text.Substring(4, 2);
				string value3 = text.Substring(6, 2);
				return new DateTime(Convert.ToInt32(value), Convert.ToInt32(value2), Convert.ToInt32(value3));
			}
		}

		[DebuggerStepThrough, DesignerCategory("code"), GeneratedCode("wsdl", "2.0.50727.42"), WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
		internal partial class ActivationService : SoapHttpClientProtocol
		{
			private SendOrPostCallback activateCallback;

			private ActivationCompletedHandler activateCompletedHandler;

			/// <summary>
			/// Custom accessors update the handler field without a lock, so concurrent subscribe
			/// and unsubscribe calls do not lose each other's changes.
			/// </summary>
			public event ActivationCompletedHandler ActivationCompleted
			{
				add
				{
					ActivationCompletedHandler current = activateCompletedHandler;
					ActivationCompletedHandler previous;
					do
					{
						previous = current;
						// CompareExchange stores the combined delegate only if the field still
						// holds the value read. Otherwise it returns the newer value, and the loop
						// recombines from that value.
						current = Interlocked.CompareExchange(ref activateCompletedHandler, (ActivationCompletedHandler)Delegate.Combine(previous, value), previous);
					}
					while (current != previous);
				}
				remove
				{
					ActivationCompletedHandler current = activateCompletedHandler;
					ActivationCompletedHandler previous;
					do
					{
						previous = current;
						// Delegate.Remove takes out the last matching handler and leaves the list
						// unchanged if the handler is not present. Removing the only handler sets
						// the field to null.
						current = Interlocked.CompareExchange(ref activateCompletedHandler, (ActivationCompletedHandler)Delegate.Remove(previous, value), previous);
					}
					while (current != previous);
				}
			}

			/// <summary>
			/// The given URL becomes the endpoint used by this SoapHttpClientProtocol instance for
			/// its requests.
			/// </summary>
			public ActivationService(string url)
			{
				Url = url;
			}
		}
	}
}
