/*
 * Wraps license-provider calls in the provider's shared lock. Two methods show a stored message
 * and return false. Two read a status string: each clears the static CachedValue, runs Execute,
 * calls Begin, Track and End for the status endpoint, then returns CachedValue. Token verification
 * records the verified endpoint the same way, but only when Execute returns non-null.
 */
using System;

namespace Verification
{
    internal class StatusGuard
    {
        internal static string CachedValue;

        public StatusGuard()
        {
            Bootstrap.AppInitializer.Initialize();
        }

        static StatusGuard()
        {
            Bootstrap.AppInitializer.Initialize();
            // Starts empty; each status read resets it again before calling Execute.
            CachedValue = "";
        }

        /// <summary>
        /// Shows a stored message, then returns false unconditionally.
        /// </summary>
        public static bool DenyWithNotice()
        {
            Licensing.ActivationLicenseProvider.ShowMessage(Resources2.StringLookup.GetString2(48392));
            return false;
        }

        public static bool DenyWithWarning()
        {
            Licensing.ActivationLicenseProvider.ShowMessage(Resources2.StringLookup.GetString2(48524));
            return false;
        }

        public static string ReadStatus()
        {
            string result;
            lock (Licensing.ActivationLicenseProvider.LicenseLock)
            {
                // Reset inside the lock, so a value left by an earlier call is never returned when
                // this run sets none.
                StatusGuard.CachedValue = "";
                new Licensing.ActivationLicenseProvider().Execute(null, Type.GetTypeFromHandle(Handles.HandleTable.GetTypeHandle(33554551)), null, true, false, true, false, "", "", null, false, false, false);
                // Begin, Track and End run in this order for one endpoint before the cached value
                // is read.
                Services2.SharedState.Instance.Begin(Codes.Endpoint.Status);
                Services2.SharedState.Instance.Track(Codes.Endpoint.Status);
                Services2.SharedState.Instance.End(Codes.Endpoint.Status);
                result = StatusGuard.CachedValue;
            }
            return result;
        }

        public static string ReadStatusWithFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            string result;
            lock (Licensing.ActivationLicenseProvider.LicenseLock)
            {
                StatusGuard.CachedValue = "";
                // Unlike ReadStatus, this passes a fingerprint computed from the six flags where
                // ReadStatus passes an empty string.
                new Licensing.ActivationLicenseProvider().Execute(null, Type.GetTypeFromHandle(Handles.HandleTable.GetTypeHandle(33554551)), null, true, false, true, false, Licensing.ActivationLicenseProvider.ComputeFingerprint(first, second, third, fourth, fifth, sixth), "", null, false, false, false);
                Services2.SharedState.Instance.Begin(Codes.Endpoint.Status);
                Services2.SharedState.Instance.Track(Codes.Endpoint.Status);
                Services2.SharedState.Instance.End(Codes.Endpoint.Status);
                result = StatusGuard.CachedValue;
            }
            return result;
        }
        public static bool VerifyToken(string token)
        {
            bool result2;
            lock (Licensing.ActivationLicenseProvider.LicenseLock)
            {
                // A null result means failure, and nothing is recorded.
                if (new Licensing.ActivationLicenseProvider().Execute(null, Type.GetTypeFromHandle(Handles.HandleTable.GetTypeHandle(33554551)), null, true, false, false, true, token, "", null, false, false, false) == null)
                {
                    result2 = false;
                }
                else
                {
                    Services2.SharedState.Instance.Begin(Codes.Endpoint.Verified);
                    Services2.SharedState.Instance.Track(Codes.Endpoint.Verified);
                    Services2.SharedState.Instance.End(Codes.Endpoint.Verified);
                    result2 = true;
                }
            }
            return result2;
        }
    }
}
