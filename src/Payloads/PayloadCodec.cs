/*
 * Runs byte arrays through the license provider's Execute call while holding its shared lock.
 * HasMatch reports whether Execute returned a value. Transform gathers its result in the static
 * Payload buffer.
 */
using System;

namespace Payloads
{
    internal class PayloadCodec
    {
        internal static byte[] Payload;

        public PayloadCodec()
        {
            Bootstrap.AppInitializer.Initialize();
        }

        static PayloadCodec()
        {
            Bootstrap.AppInitializer.Initialize();
            Payload = new byte[0];
        }

        public static bool HasMatch(byte[] data)
        {
            bool result;
            lock (Licensing.ActivationLicenseProvider.LicenseLock)
            {
                // Any non-null return counts as a match; the data goes in with a different flag
                // pattern from Transform's.
                result = (new Licensing.ActivationLicenseProvider().Execute(null, Type.GetTypeFromHandle(Handles.HandleTable.GetTypeHandle(33554551)), null, true, false, false, false, "", "", data, false, true, false) != null);
            }
            return result;
        }
        
        public static byte[] Transform(byte[] data)
        {
            // Cleared first, so if Execute never sets Payload the caller gets an empty array
            // instead of an earlier result.
            PayloadCodec.Payload = new byte[0];
            lock (Licensing.ActivationLicenseProvider.LicenseLock)
            {
                // The return value of Execute is ignored; the method returns whatever Payload
                // holds afterwards.
                new Licensing.ActivationLicenseProvider().Execute(null, Type.GetTypeFromHandle(Handles.HandleTable.GetTypeHandle(33554551)), null, true, false, false, false, "", "", data, false, false, true);
            }
            return PayloadCodec.Payload;
        }
    }
}
