using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// The licence granted by the first full check of this process. GetLicense runs twice per
        /// start and each call makes a new provider, so the one-time work lives here.
        /// </summary>
        private static License grantedLicense;

        /// <summary>
        /// Keeps the started trackers, and so their timers, reachable for the life of the process.
        /// </summary>
        private static ArrayList runningTrackers = new ArrayList();

        /// <summary>
        /// The name pattern of licence files looked for next to the program. A hidden string whose
        /// place in the string table is not known, so it holds a marker of its name.
        /// </summary>
        internal static string LicenseFilePattern = "[LicenseFilePattern]";

        /// <summary>
        /// The registry key suffix and value name each tracker saves the evaluation state under.
        /// </summary>
        private static readonly int[][] StateRegistryNames = new int[][] { new int[] { 47048, 47054 }, new int[] { 47060, 47066 }, new int[] { 47072, 47078 } };

        internal License Execute(LicenseContext context, Type type, object instance, bool allowExceptions, bool flag5, bool readStatus, bool verifyToken, string text, string text2, byte[] data, bool flag11, bool matchBlob, bool transform)
        {
            return uqavk68bh(context, type, instance, allowExceptions, flag5, readStatus, verifyToken, text, text2, data, flag11, matchBlob, transform);
        }

        /// <summary>
        /// The mode calls (status, token, blob, transform; context null) answer and return at
        /// once. A plain call looks for licence files: one that fails the signature or machine
        /// check refuses the start. Without a licence the evaluation runs under the policy's
        /// defaults. Either way the state is read back or started and the trackers for the locks
        /// the policy enables start. No caller sets flag5, text2 or flag11.
        /// </summary>
        private License uqavk68bh(LicenseContext context, Type type, object instance, bool allowExceptions, bool flag5, bool readStatus, bool verifyToken, string text, string text2, byte[] data, bool flag11, bool matchBlob, bool transform)
        {
            TrialPolicy policy = new TrialPolicy();
            if (readStatus)
            {
                Verification.StatusGuard.CachedValue = text.Length > 0 ? text : ComputeFingerprint(true, true, true, true, true, true);
                return null;
            }
            if (verifyToken)
            {
                try
                {
                    return AcceptBlob(policy, Convert.FromBase64String(text)) ? new ProviderLicense(this, policy.LicenseHolder) : null;
                }
                catch
                {
                    return null;
                }
            }
            if (matchBlob)
            {
                return AcceptBlob(policy, data) ? new ProviderLicense(this, policy.LicenseHolder) : null;
            }
            if (transform)
            {
                try
                {
                    Payloads.PayloadCodec.Payload = new ActivationService(policy.ServerUrl).Activate(data);
                }
                catch
                {
                }
                return null;
            }
            if (grantedLicense != null) return grantedLicense;
            ArrayList files = FindLicenseFiles();
            bool licensed = false;
            foreach (string file in files)
            {
                policy = new TrialPolicy();
                try
                {
                    licensed = AcceptBlob(policy, File.ReadAllBytes(file));
                }
                catch
                {
                }
                if (licensed) break;
            }
            if (files.Count > 0 && !licensed)
            {
                policy = new TrialPolicy();
                ShowMessage(policy.MessageInvalid);
                if (allowExceptions) throw new LicenseException(type, instance, policy.MessageInvalid);
                return null;
            }
            byte[] key;
            byte[] iv;
            DeriveStateKeys(out key, out iv);
            TrialState state = ReadState(type, key, iv);
            if (state == null)
            {
                state = new TrialState();
                SaveState(state, type, key, iv);
            }
            object[] trackers = BuildTrackers(policy, state, type, key, iv);
            runningTrackers.Add(trackers);
            // The switches of the four locks: uses (EnableLocalCache, one count per start), days
            // (EnableTimeCheck), expiry date (EnableAutoRenew), run time in minutes (EnableVerboseLog).
            if (policy.EnableLocalCache) ((LicenseRecord)trackers[0]).ReminderTimer.Change(0, Timeout.Infinite);
            if (policy.EnableTimeCheck) ((UsageTracker)trackers[1]).ReminderTimer.Change(0, 60000);
            if (policy.EnableAutoRenew) ((ExpiryChecker)trackers[2]).ReminderTimer.Change(0, 60000);
            if (policy.EnableVerboseLog) ((LicenseCheckWorker)trackers[3]).ReminderTimer.Change(policy.CheckIntervalMinutes * 60000, Timeout.Infinite);
            grantedLicense = new ProviderLicense(this, policy.LicenseHolder);
            return grantedLicense;
        }

        /// <summary>
        /// Loads the blob into the policy only after its signature holds. A licence naming a
        /// machine (ExtraInfo) holds only where the machine's fingerprint is that one.
        /// </summary>
        private static bool AcceptBlob(TrialPolicy policy, byte[] blob)
        {
            if (!policy.VerifyLicenseBlob(blob) || !policy.LoadLicenseBlob(blob)) return false;
            return policy.ExtraInfo.Length == 0 || policy.ExtraInfo == ComputeFingerprint(true, true, true, true, true, true);
        }

        /// <summary>
        /// Licence files in the program's folder, the AppDomain base folder and its private bin
        /// path, each file once.
        /// </summary>
        private static ArrayList FindLicenseFiles()
        {
            ArrayList folders = new ArrayList();
            ArrayList files = new ArrayList();
            string executable = (string)GetStoredName();
            if (executable.Length > 0) folders.Add(Path.GetDirectoryName(executable));
            AppDomain domain = AppDomain.CurrentDomain;
            folders.Add(domain.BaseDirectory);
            string privateBin = domain.SetupInformation.PrivateBinPath;
            if (privateBin != null)
            {
                foreach (string folder in privateBin.Split(';')) folders.Add(Path.Combine(domain.BaseDirectory, folder));
            }
            foreach (string folder in folders)
            {
                try
                {
                    if (!Directory.Exists(folder)) continue;
                    foreach (string file in Directory.GetFiles(folder, LicenseFilePattern))
                    {
                        if (files.IndexOf(file) < 0) files.Add(file);
                    }
                }
                catch
                {
                }
            }
            return files;
        }

        /// <summary>
        /// The state's AES key and IV come from the generator seeded with a hash of the product's
        /// key name, so every run derives the same pair.
        /// </summary>
        internal void DeriveStateKeys(out byte[] key, out byte[] iv)
        {
            Reseed(BitConverter.ToInt32(new MD5CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes(ProductKeyName.ToString())), 0));
            key = new byte[32];
            iv = new byte[16];
            NextBytes(key);
            NextBytes(iv);
        }

        private static RegistryKey StateRegistryRoot()
        {
            return IsLegacyWindows() ? Registry.LocalMachine : Registry.CurrentUser;
        }

        private static string StateFileNextToProgram(Type type)
        {
            return Path.Combine(Path.GetDirectoryName(Resources2.StringLookup.GetAssemblyLocation(type.Assembly)), LicenseFileName);
        }

        private static string StateFileInCommonData()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStrings.DataFolder + LicenseFileName;
        }

        /// <summary>
        /// Reads the state from the places the trackers save it (registry, the file next to the
        /// program, the common-data copy) and keeps the copy furthest on; null when none reads.
        /// </summary>
        internal static TrialState ReadState(Type type, byte[] key, byte[] iv)
        {
            ArrayList texts = new ArrayList();
            foreach (int[] names in StateRegistryNames)
            {
                try
                {
                    RegistryKey registryKey = StateRegistryRoot().OpenSubKey(LicenseStrings.RegistryRoot + ProductKeyName + Resources2.StringLookup.GetString2(names[0]), false);
                    if (registryKey == null) continue;
                    texts.Add(registryKey.GetValue(Resources2.StringLookup.GetString2(names[1])));
                    registryKey.Close();
                }
                catch
                {
                }
            }
            try { texts.Add(File.ReadAllText(StateFileNextToProgram(type), Encoding.Unicode)); } catch { }
            try { texts.Add(File.ReadAllText(StateFileInCommonData(), Encoding.Unicode)); } catch { }
            TrialState result = null;
            foreach (object text in texts)
            {
                TrialState state = new TrialState();
                try
                {
                    if (text is string && state.DecryptAndParse((string)text, key, iv) && (result == null || state.UseCount + state.DaysUsed > result.UseCount + result.DaysUsed)) result = state;
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a new state to the same three places the trackers write.
        /// </summary>
        private static void SaveState(TrialState state, Type type, byte[] key, byte[] iv)
        {
            string text = state.SerializeAndEncrypt(key, iv);
            try
            {
                RegistryKey registryKey = StateRegistryRoot().CreateSubKey(LicenseStrings.RegistryRoot + ProductKeyName + Resources2.StringLookup.GetString2(StateRegistryNames[0][0]));
                registryKey.SetValue(Resources2.StringLookup.GetString2(StateRegistryNames[0][1]), text);
                registryKey.Close();
            }
            catch
            {
            }
            try { WriteLicenseFile(Path.GetDirectoryName(Resources2.StringLookup.GetAssemblyLocation(type.Assembly)), LicenseFileName, text); } catch { }
            try { File.WriteAllBytes(StateFileInCommonData(), Encoding.Unicode.GetBytes(text)); } catch { }
        }

        /// <summary>
        /// Builds the four trackers with their timers created stopped, and sets every field and
        /// cross-link first: a tick disposes its own timer and counts on the other tracker.
        /// Returns { LicenseRecord, UsageTracker, ExpiryChecker, LicenseCheckWorker }.
        /// </summary>
        internal static object[] BuildTrackers(TrialPolicy policy, TrialState state, Type type, byte[] key, byte[] iv)
        {
            LicenseRecord record = new LicenseRecord(policy, state, type, key, iv);
            UsageTracker usage = new UsageTracker(policy, state, type, key, iv);
            ExpiryChecker expiry = new ExpiryChecker(policy, state, type, key, iv);
            LicenseCheckWorker worker = new LicenseCheckWorker(policy, type.Assembly);
            usage.expiryChecker = expiry;
            expiry.usageTracker = usage;
            usage.RunLimit = policy.MaxRetryCount;
            expiry.MaxAttempts = policy.MaxRetryCount;
            record.ReminderTimer = new Timer(new TimerCallback(record.OnTimerTick), null, Timeout.Infinite, Timeout.Infinite);
            usage.ReminderTimer = new Timer(new TimerCallback(usage.OnTick), null, Timeout.Infinite, Timeout.Infinite);
            expiry.ReminderTimer = new Timer(new TimerCallback(expiry.OnTick), null, Timeout.Infinite, Timeout.Infinite);
            worker.ReminderTimer = new Timer(new TimerCallback(worker.OnTick), null, Timeout.Infinite, Timeout.Infinite);
            return new object[] { record, usage, expiry, worker };
        }
    }
}
