/*
 * Gathers small static helpers that each take loosely typed object arguments, cast them to one
 * concrete type and make a single framework or settings call, so callers can hold values as object
 * and still reach typed members. The helpers cover non-generic collections, strings, assemblies
 * and the app domain, processes and the file system, symmetric encryption steps, and writes to a
 * Settings.ConfigStore. No argument is tested before its cast, so a wrong type throws
 * InvalidCastException, and a null passed to an instance call throws NullReferenceException. The
 * nested EncodedStrings class fills its fields from Resources2.StringLookup, and TrialState holds
 * dated usage counters with defaults set in its constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.ComponentModel;



namespace Licensing
{
   internal partial class ActivationLicenseProvider : LicenseProvider
   {
      /// <summary>
      /// Attach, Detach and Raise write three separate ConfigStore endpoint slots: primary,
      /// secondary and fallback. GetCallbackArgs reads the primary slot back.
      /// </summary>
      internal static void AttachHandler(object target, Codes.Endpoint endpoint)
      {
         ((Settings.ConfigStore)target).set_PrimaryEndpoint(endpoint);
      }

      internal static void DetachHandler(object target, Codes.Endpoint endpoint)
      {
         ((Settings.ConfigStore)target).set_SecondaryEndpoint(endpoint);
      }

      internal static void RaiseHandler(object target, Codes.Endpoint endpoint)
      {
         ((Settings.ConfigStore)target).set_FallbackEndpoint(endpoint);
      }

      /// <summary>
      /// Indexer assignment adds the key or replaces the value already stored under it.
      /// SortedListAdd instead throws ArgumentException on a duplicate key, and a null key throws
      /// ArgumentNullException in both.
      /// </summary>
      internal static void SortedListSet(object list, object key, object value)
      {
         ((SortedList)list)[key] = value;
      }

      internal static object SubstringOf(object text, int start, int length)
      {
         // Start is zero based, so SubstringOf("ABCDEF", 2, 3) yields "CDE". A start plus length
         // past the end throws ArgumentOutOfRangeException.
         return ((string)text).Substring(start, length);
      }

      internal static bool StringNotEquals(object left, object right)
      {
         // The string operator compares characters ordinally rather than by reference. Two nulls
         // count as equal, so the result for them is false.
         return (string)left != (string)right;
      }

      internal static LicenseUsageMode GetLicenseUsageMode(object context)
      {
         return ((LicenseContext)context).UsageMode;
      }

      internal static object GetCurrentAppDomain()
      {
         return AppDomain.CurrentDomain;
      }

      internal static object GetAppDomainAssemblies(object domain)
      {
         // Returns a snapshot array of the assemblies loaded at call time; assemblies loaded
         // afterwards are not in it.
         return ((AppDomain)domain).GetAssemblies();
      }

      internal static object GetHashtableEnumerator(object table)
      {
         // The key and value helpers below read the current entry, so EnumeratorMoveNext must
         // return true first. Reading before that, or after it returns false, throws
         // InvalidOperationException, and changing the Hashtable invalidates the enumerator.
         return ((Hashtable)table).GetEnumerator();
      }

      internal static object GetDictionaryEntryKey(object enumerator)
      {
         return ((IDictionaryEnumerator)enumerator).Key;
      }

      internal static object GetDictionaryEntryValue(object enumerator)
      {
         return ((IDictionaryEnumerator)enumerator).Value;
      }

      internal static bool EnumeratorMoveNext(object enumerator)
      {
         return ((IEnumerator)enumerator).MoveNext();
      }

      /// <summary>
      /// Overwrites every byte of the buffer with pseudo-random values whose sequence depends on
      /// how the Random was seeded.
      /// </summary>
      internal static void RandomNextBytes(object random, object buffer)
      {
         ((Random)random).NextBytes((byte[])buffer);
      }

      internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
      {
         // Overlapping ranges in the same array are copied as if through a temporary buffer.
         // Ranges past either end throw ArgumentException.
         Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
      }

      internal static object ToBase64Substring(object bytes, int offset, int length)
      {
         // Encodes only the bytes from offset to offset+length-1. Three bytes give four
         // characters, and four bytes give eight characters ending in two '=' pads.
         return Convert.ToBase64String((byte[])bytes, offset, length);
      }

      /// <summary>
      /// NoInlining keeps this method as its own stack frame. If the JIT inlined it,
      /// GetCallingAssembly would report the assembly of the caller's caller instead of the direct
      /// caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetCallingAssembly()
      {
         return Assembly.GetCallingAssembly();
      }

      internal static bool AssemblyNotEquals(object left, object right)
      {
         // Uses Assembly's own equality operators rather than a plain reference check; null on
         // both sides counts as equal.
         return (Assembly)left != (Assembly)right;
      }

      internal static int ArrayListAdd(object list, object item)
      {
         // Returns the zero-based index the item received, which equals the count before the add.
         return ((ArrayList)list).Add(item);
      }

      internal static object GetEntryAssembly()
      {
         // Can return null when no managed entry point started the process, for example when the
         // code is hosted from unmanaged code.
         return Assembly.GetEntryAssembly();
      }

      internal static object GetExecutingAssembly()
      {
         return Assembly.GetExecutingAssembly();
      }

      internal static object StringReplace(object text, object oldValue, object newValue)
      {
         // An empty oldValue throws ArgumentException, and a null newValue removes each match
         // instead of substituting text.
         return ((string)text).Replace((string)oldValue, (string)newValue);
      }

      internal static object ArrayListItem(object list, int index)
      {
         return ((ArrayList)list)[index];
      }

      internal static object GetManifestResourceNames2(object assembly)
      {
         return ((Assembly)assembly).GetManifestResourceNames();
      }

      internal static object ToUpperText(object text)
      {
         // Applies the current culture's casing rules, so results for some letters vary with the
         // machine's culture setting.
         return ((string)text).ToUpper();
      }

      internal static int StreamRead(object stream, object buffer, int offset, int count)
      {
         // May return fewer bytes than count even before the end of the stream, and returns zero
         // only at the end. Callers that need exactly count bytes must loop.
         return ((Stream)stream).Read((byte[])buffer, offset, count);
      }

      internal static int ArrayListCount(object list)
      {
         return ((ArrayList)list).Count;
      }

      internal static object GetStoredName()
      {
         // Returns whatever GetExecutablePath yields, typed as object.
         return GetExecutablePath();
      }

      internal static object GetBaseDirectory(object domain)
      {
         return ((AppDomain)domain).BaseDirectory;
      }

      internal static bool DirectoryExists(object path)
      {
         // Returns false rather than throwing for null, empty or malformed paths, and when the
         // caller lacks permission to see the directory.
         return Directory.Exists((string)path);
      }

      internal static int ArrayListIndexOf(object list, object item)
      {
         // Matches with Equals, scanning from the start, and returns -1 when no element matches.
         return ((ArrayList)list).IndexOf(item);
      }

      internal static object GetSetupInformation(object domain)
      {
         return ((AppDomain)domain).SetupInformation;
      }

      internal static object GetPrivateBinPath(object setup)
      {
         // Null when the app domain was set up without private probing paths.
         return ((AppDomainSetup)setup).PrivateBinPath;
      }

      internal static object GetAppDomainData(object domain, object name)
      {
         return ((AppDomain)domain).GetData((string)name);
      }

      internal static object GetDirectoryFiles(object path, object pattern)
      {
         // Searches only the top directory; a missing directory throws DirectoryNotFoundException.
         return Directory.GetFiles((string)path, (string)pattern);
      }

      internal static object GetCurrentProcess()
      {
         return Process.GetCurrentProcess();
      }

      internal static IntPtr GetMainWindowHandle(object process)
      {
         // IntPtr.Zero when the process has no visible main window, such as a console or service
         // process.
         return ((Process)process).MainWindowHandle;
      }

      internal static void ShowMessageBox(object message)
      {
         ActivationLicenseProvider.ShowMessage((string)message);
      }

      internal static DateTime GetNow()
      {
         // Local wall-clock time, so changing the system clock or time zone shifts the value
         // returned.
         return DateTime.Now;
      }

      internal static b.ReminderStatus GetTargetHandle(object target)
      {
         return ((Settings.ConfigStore)target).get_Owner();
      }

      internal static Codes.Endpoint GetCallbackArgs(object target)
      {
         return ((Settings.ConfigStore)target).get_PrimaryEndpoint();
      }

      /// <summary>
      /// Each bool, int, date and string setter below writes one ConfigStore property and validates
      /// nothing itself.
      /// </summary>
      internal static void SetTargetBoolFirst(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsDirty(value);
      }

      internal static void SetTargetBoolSecond(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsHidden(value);
      }

      internal static void SetTargetIntFirst(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Timeout(value);
      }

      internal static void SetTargetIntSecond(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Interval(value);
      }

      internal static void SetTargetBoolThird(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsEnabled(value);
      }

      internal static void SetTargetDate(object target, DateTime value)
      {
         ((Settings.ConfigStore)target).set_Date(value);
      }

      internal static void SetTargetBoolFourth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsPaused(value);
      }

      internal static void SetTargetIntThird(object target, int value)
      {
         ((Settings.ConfigStore)target).set_RetryCount(value);
      }

      internal static void SetTargetIntFourth(object target, int value)
      {
         ((Settings.ConfigStore)target).set_MaxRetries(value);
      }

      internal static void SetTargetBoolFifth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsLogging(value);
      }

      internal static void SetTargetIntFifth(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Port(value);
      }

      internal static void SetTargetIntSixth(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Flags(value);
      }

      internal static void SetTargetBoolSixth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsConnected(value);
      }

      internal static void SetTargetIntSeventh(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Generation(value);
      }

      internal static void SetTargetBoolSeventh(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsLocked(value);
      }

      internal static void SetTargetIntEighth(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Attempts(value);
      }

      internal static object GetTargetValue(object target)
      {
         return ((Settings.ConfigStore)target).get_Entries();
      }

      internal static void ClearSortedList(object list)
      {
         ((SortedList)list).Clear();
      }

      /// <summary>
      /// Inserts in key order and throws ArgumentException if the key is already present;
      /// SortedListSet is the overwriting form.
      /// </summary>
      internal static void SortedListAdd(object list, object key, object value)
      {
         ((SortedList)list).Add(key, value);
      }

      internal static void SetTargetBoolEighth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsVisible(value);
      }

      internal static void SetTargetString(object target, object value)
      {
         ((Settings.ConfigStore)target).set_StoreKey((string)value);
      }

      internal static void SetTargetStringSecond(object target, object value)
      {
         ((Settings.ConfigStore)target).set_ProfileName((string)value);
      }

      internal static void SetTargetBoolNinth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsSilent(value);
      }

      internal static void SetTargetBoolTenth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsCompressed(value);
      }

      internal static void SetTargetBoolEleventh(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsVerbose(value);
      }

      internal static void SetTargetBoolTwelfth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsAuthorized(value);
      }

      internal static void SetTargetBoolThirteenth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsBusy(value);
      }

      internal static void SetTargetBoolFourteenth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsRetrying(value);
      }

      internal static void SetTargetBoolFifteenth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsSecure(value);
      }

      internal static void SetTargetIntNinth(object target, int value)
      {
         ((Settings.ConfigStore)target).set_Priority(value);
      }

      internal static void SetTargetBoolSixteenth(object target, bool value)
      {
         ((Settings.ConfigStore)target).set_IsReadOnly(value);
      }

      internal static object GetProcessName(object process)
      {
         // The name carries no file extension, which is the form GetProcessesByName expects, so
         // the two calls can be chained to find processes with the same name.
         return ((Process)process).ProcessName;
      }

      internal static object GetProcessesByName(object name)
      {
         // Returns an empty array, not null, when no process has that name, and the calling
         // process itself appears if its name matches.
         return Process.GetProcessesByName((string)name);
      }

      internal static int AbsoluteValue(int value)
      {
         // Math.Abs(-7) gives 7, but Math.Abs(int.MinValue) throws OverflowException because
         // 2147483648 does not fit in an int.
         return Math.Abs(value);
      }

      internal static int CompareDates(DateTime first, DateTime second)
      {
         // Compares tick counts only and ignores DateTimeKind, so local and UTC values with equal
         // ticks compare equal. The result is negative, zero or positive.
         return DateTime.Compare(first, second);
      }

      internal static bool IsDateGreaterOrEqual(DateTime first, DateTime second)
      {
         // Uses the same tick-based comparison as CompareDates, also ignoring DateTimeKind.
         return first >= second;
      }

      internal static bool IsAlwaysTrue()
      {
         return true;
      }

      internal static bool IsAlwaysFalse()
      {
         return false;
      }

      /// <summary>
      /// Mode must be set before CreateEncryptor3, because the transform it returns fixes the mode
      /// when created.
      /// </summary>
      internal static void SetCipherMode2(object algorithm, CipherMode mode)
      {
         ((SymmetricAlgorithm)algorithm).Mode = mode;
      }

      internal static object CreateEncryptor3(object algorithm, object key, object iv)
      {
         // Key and IV lengths must be sizes the algorithm accepts, or CryptographicException is
         // thrown.
         return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
      }

      internal static object GetUnicodeEncoding2()
      {
         // UTF-16 little-endian, so GetEncodingBytes2 yields two bytes per character: six bytes
         // for "abc".
         return Encoding.Unicode;
      }

      internal static object GetEncodingBytes2(object encoding, object text)
      {
         return ((Encoding)encoding).GetBytes((string)text);
      }

      internal static void WriteStreamBytes2(object stream, object buffer, int offset, int count)
      {
         ((Stream)stream).Write((byte[])buffer, offset, count);
      }

      /// <summary>
      /// Pads and encrypts the final partial block. It must run before ToMemoryArray reads the
      /// underlying stream, or the last block is missing, and a second call throws
      /// NotSupportedException.
      /// </summary>
      internal static void FlushCryptoStream(object stream)
      {
         ((CryptoStream)stream).FlushFinalBlock();
      }

      internal static object ToMemoryArray(object stream)
      {
         // ToArray still works after the stream is closed, so CloseStream may come before this
         // call.
         return ((MemoryStream)stream).ToArray();
      }

      internal static void CloseStream(object stream)
      {
         ((Stream)stream).Close();
      }

      internal static object ToBase64String(object bytes)
      {
         return Convert.ToBase64String((byte[])bytes);
      }

      internal static bool IsAlwaysTrueAlt()
      {
         return true;
      }

      internal static bool IsAlwaysFalseAlt()
      {
         return false;
      }   

      /// <summary>
      /// Each field is filled once, in declaration order, when the class is first used, by passing
      /// its integer to Resources2.StringLookup.GetString2. If any call throws, type initialization
      /// fails and every later access throws TypeInitializationException.
      /// </summary>
      internal class EncodedStrings
      {
         internal static string LookupValue01 = Resources2.StringLookup.GetString2(41338);

         internal static string LookupValue02 = Resources2.StringLookup.GetString2(41388);

         internal static string LookupValue03 = Resources2.StringLookup.GetString2(41404);

         internal static string LookupValue04 = Resources2.StringLookup.GetString2(41442);

         internal static string LookupValue05 = Resources2.StringLookup.GetString2(41474);

         internal static string LookupValue06 = Resources2.StringLookup.GetString2(41512);

         internal static string LookupValue07 = Resources2.StringLookup.GetString2(41554);

         internal static string LookupValue08 = Resources2.StringLookup.GetString2(41596);

         internal static string LookupValue09 = Resources2.StringLookup.GetString2(41634);

         internal static string LookupValue10 = Resources2.StringLookup.GetString2(41672);

         internal static string LookupValue11 = Resources2.StringLookup.GetString2(41718);

         internal static string LookupValue12 = Resources2.StringLookup.GetString2(41752);

         internal static string LookupValue13 = Resources2.StringLookup.GetString2(41814);

         internal static string LookupValue14 = Resources2.StringLookup.GetString2(41846);

         internal static string LookupValue15 = Resources2.StringLookup.GetString2(41872);

         internal static string LookupValue16 = Resources2.StringLookup.GetString2(41902);

         internal static string LookupValue17 = Resources2.StringLookup.GetString2(41926);

         internal static string LookupValue18 = Resources2.StringLookup.GetString2(41964);

         internal static string LookupValue19 = Resources2.StringLookup.GetString2(41996);

         internal static string LookupValue20 = Resources2.StringLookup.GetString2(42038);

         internal static string LookupValue21 = Resources2.StringLookup.GetString2(42074);

         internal static string LookupValue22 = Resources2.StringLookup.GetString2(42112);

         internal static string LookupValue23 = Resources2.StringLookup.GetString2(42146);

         internal static string LookupValue24 = Resources2.StringLookup.GetString2(42182);

         internal static string LookupValue25 = Resources2.StringLookup.GetString2(42210);

         internal static string LookupValue26 = Resources2.StringLookup.GetString2(42216);

         internal static string LookupValue27 = Resources2.StringLookup.GetString2(42222);

         internal static string LookupValue28 = Resources2.StringLookup.GetString2(42228);

         internal static string LookupValue29 = Resources2.StringLookup.GetString2(42234);

         internal static string LookupValue30 = Resources2.StringLookup.GetString2(42240);

         internal static string LookupValue31 = Resources2.StringLookup.GetString2(42246);

         internal static string LookupValue32 = Resources2.StringLookup.GetString2(42252);

         internal static string LookupValue33 = Resources2.StringLookup.GetString2(42258);

         internal static string LookupValue34 = Resources2.StringLookup.GetString2(42266);
      }

      internal partial class TrialState
      {
         internal DateTime LastCountDate;

         internal DateTime LastRunDate;

         internal int ProductId;

         internal int Edition;

         internal int UseCount;

         internal ulong Serial;

         internal int DaysUsed;

         internal string Holder;

         private string Tag;

         /// <summary>
         /// Sets both dates to today's local midnight, UseCount to 1 and both strings to empty
         /// rather than null. ProductId, Edition, DaysUsed and Serial stay at zero.
         /// </summary>
         public TrialState()
         {
            LastCountDate = DateTime.Today;
            LastRunDate = DateTime.Today;
            UseCount = 1;
            Holder = "";
            Tag = "";
         }
      }
   }
}
