using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using AppHost;
using Licensing;
using Payloads;
using Verification;
using Xunit;

namespace DORVIREL.Tests
{
    public class LicensingTests
    {
        private static byte[] Bytes(int length, int seed)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        // The program itself, copied to a folder of its own with a licence file that is no licence:
        // Main refuses with the policy's message. Run without a display, the message box fails
        // quietly (ShowMessage swallows it) instead of waiting for a click.
        [Fact]
        public void CorruptLicenceFileNextToTheProgramRefusesTheStart()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dorvirel-lic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string exe = Path.Combine(folder, "DORVIREL.exe");
                File.Copy(typeof(ActivationLicenseProvider).Assembly.Location, exe);
                File.WriteAllBytes(Path.Combine(folder, ActivationLicenseProvider.LicenseFilePattern), Bytes(300, 1));
                var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true, WorkingDirectory = folder };
                start.EnvironmentVariables.Remove("DISPLAY");
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEndAsync();
                    string error = process.StandardError.ReadToEnd();
                    Assert.True(process.WaitForExit(60000));
                    Assert.NotEqual(0, process.ExitCode);
                    Assert.Contains("LicenseException: " + new ActivationLicenseProvider.TrialPolicy().MessageInvalid, error);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // With no licence, the evaluation runs under the policy's defaults: Main's check passes, a
        // licence comes back and the evaluation state is there to read back.
        [Fact]
        public void WithoutLicenceTheEvaluationStarts()
        {
            LicenseManager.Validate(typeof(StartupApplication));
            Assert.NotNull(new ActivationLicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(StartupApplication), null, true));
            byte[] key, iv;
            new ActivationLicenseProvider().DeriveStateKeys(out key, out iv);
            Assert.NotNull(ActivationLicenseProvider.ReadState(typeof(StartupApplication), key, iv));
        }

        [Fact]
        public void StatusIsTheFingerprintHandedInElseTheMachines()
        {
            Assert.Equal(ActivationLicenseProvider.ComputeFingerprint(true, true, true, true, true, true), StatusGuard.ReadStatus());
            Assert.Equal(ActivationLicenseProvider.ComputeFingerprint(true, false, true, false, false, true), StatusGuard.ReadStatusWithFlags(true, false, true, false, false, true));
        }

        // A token or blob passes only through the signature check; junk answers false, no throw.
        [Fact]
        public void JunkTokensAndBlobsAreRefused()
        {
            Assert.False(StatusGuard.VerifyToken("not base64 !"));
            Assert.False(StatusGuard.VerifyToken(Convert.ToBase64String(Bytes(300, 2))));
            Assert.False(PayloadCodec.HasMatch(Bytes(300, 3)));
            Assert.False(PayloadCodec.HasMatch(null));
        }

        // The activation service's address is a hidden string, so the call cannot be made and
        // Transform answers the empty payload.
        [Fact]
        public void TransformWithoutAServiceLeavesTheEmptyPayload()
        {
            Assert.Empty(PayloadCodec.Transform(Bytes(64, 4)));
        }

        // The days tracker, driven directly with a policy that ends no process and shows no message:
        // three days since the last count pass a limit of two, both linked trackers count the
        // attempt, and the state is saved where the start reads it back.
        [Fact]
        public void DaysTrackerCountsPastItsLimitAndSaves()
        {
            var policy = new ActivationLicenseProvider.TrialPolicy { MaxDays = 2, ShowDaysExpiredMessage = false, TerminateOnExpiry = false };
            var state = new ActivationLicenseProvider.TrialState { DaysUsed = 0, LastCountDate = DateTime.Today.AddDays(-3) };
            byte[] key = Bytes(32, 5), iv = Bytes(16, 6);
            object[] trackers = ActivationLicenseProvider.BuildTrackers(policy, state, typeof(StartupApplication), key, iv);
            var days = (ActivationLicenseProvider.UsageTracker)trackers[1];
            days.OnTick(null);
            Assert.Equal(3, state.DaysUsed);
            Assert.Equal(DateTime.Today, state.LastCountDate);
            Assert.Equal(1, days.RunCount);
            Assert.Equal(1, ((ActivationLicenseProvider.ExpiryChecker)trackers[2]).AttemptCount);
            Assert.Equal(3, Services2.SharedState.Instance.DaysUsed);
            Assert.Contains(Codes.Endpoint.TrialExpired, Services2.SharedState.Instance.Reported);
            Assert.NotNull(ActivationLicenseProvider.ReadState(typeof(StartupApplication), key, iv));
        }

        // The state decrypts with the key it was saved under and throws with another. (Its fields
        // are joined by hidden separators, so under the stand-in they do not come back.)
        [Fact]
        public void TrialStateDecryptsOnlyWithItsKey()
        {
            byte[] key = Bytes(32, 7), iv = Bytes(16, 8);
            string text = new ActivationLicenseProvider.TrialState { UseCount = 4 }.SerializeAndEncrypt(key, iv);
            Assert.True(new ActivationLicenseProvider.TrialState().DecryptAndParse(text, key, iv));
            Assert.ThrowsAny<CryptographicException>(() => new ActivationLicenseProvider.TrialState().DecryptAndParse(text, Bytes(32, 9), iv));
        }
    }
}
