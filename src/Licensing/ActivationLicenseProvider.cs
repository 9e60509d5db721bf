/*
 * Supplies licenses through the standard component-licensing hook and carries helpers for the
 * checks around it. GetLicense serializes every request on LicenseLock and forwards it to a worker
 * with fixed default arguments. A xorshift-style generator keeps its state in four uint words
 * (oNsokdEku2, stateY, stateZ, stateW), and every Next* method advances those same words, so calls
 * from any of them draw from one sequence. Other helpers read or match assembly attributes by
 * reflection, test the Windows version, show a message, cache the executable path and build an
 * MD5-based fingerprint string.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // Holding LicenseLock means concurrent license requests run the worker one at a time.
            // Only context, type, instance and allowExceptions come from the caller, and every
            // other argument is a fixed false, empty string or null.
            lock (LicenseLock)
            {
                return uqavk68bh(context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false);
            }
        }
        internal void Reseed(int seed)
        {
            // The seed's bits are reinterpreted as uint, so a negative seed such as -1 becomes
            // 4294967295. The other three words are reset to fixed values, so equal seeds replay
            // the same sequence. Bits already buffered for NextBool keep being served until that
            // buffer runs out.
            oNsokdEku2 = (uint)seed;
            stateY = SeedY;
            stateZ = (3579807591U);
            stateW = SeedW;
        }
        internal int NextInt()
        {
            // Each draw shifts the four words down one place and derives the new stateW from the
            // old first word and the old stateW. The same step is repeated inline in every Next*
            // method below.
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8));
            // Masking keeps the low 31 bits, and the value 2147483647 is rejected by drawing
            // again. The result therefore lies in 0 to 2147483646.
            uint result = stateW & 2147483647U;
            if (result == 2147483647U) return NextInt();
            return (int)result;
        }
        internal int NextBelow(int maxValue)
        {
            // A negative bound throws before the state advances. A bound of zero yields 0, because
            // the product is multiplied by zero.
            if (maxValue < 0) throw new Exception(Resources2.StringLookup.GetString2(39500) + maxValue.ToString() + Resources2.StringLookup.GetString2(39526));
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            // The new stateW is stored and also used as the sample. Its low 31 bits are scaled by
            // ScaleBy2To31 and by maxValue, and the cast truncates toward zero.
            return (int)(ScaleBy2To31 * (2147483647 & (stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8)))) * maxValue);
        }
        internal int NextRange(int minValue, int maxValue)
        {
            int result = NextRangeCore(minValue, maxValue);
            // Any result outside minValue..maxValue, including one produced by floating rounding
            // at the upper end, is replaced with maxValue.
            if (result < minValue || result > maxValue) return maxValue;
            return result;
        }
        private int NextRangeCore(int minValue, int maxValue)
        {
            // Reversed bounds throw before the state advances.
            if (minValue > maxValue) throw new Exception(Resources2.StringLookup.GetString2(39578));
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            // This subtraction wraps when the span exceeds int.MaxValue. For example, minValue =
            // int.MinValue and maxValue = int.MaxValue give 4294967295, which wraps to -1.
            int range = maxValue - minValue;
            uint sample;
            if (range < 0)
            {
                // On the wrapped path the span is recomputed in long arithmetic, and the full
                // 32-bit sample is scaled by ScaleBy2To32 instead of the 31-bit one.
                return minValue + (int)(ScaleBy2To32 * (sample = (stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8)))) * ((long)maxValue - (long)minValue));
            }
            return minValue + (int)(ScaleBy2To31 * (2147483647 & (int)(sample = (stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8))))) * range);
        }
        internal double NextDouble()
        {
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            // The result is the low 31 bits of the new stateW multiplied by ScaleBy2To31.
            return ScaleBy2To31 * (2147483647 & (int)(stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8))));
        }
        internal void NextBytes(byte[] buffer)
        {
            // The state is copied into locals for the loop and written back once at the end. A
            // null buffer throws at buffer.Length before any state changes.
            uint x = oNsokdEku2;
            uint y = stateY;
            uint z = stateZ;
            uint w = stateW;
            int index = 0;
            uint t;
            // The loop runs only while at least four bytes remain (index + 4 <= Length). For
            // Length 10 it fills indices 0 to 7 in two draws and leaves two bytes for the tail.
            // For an empty buffer the limit is -3, nothing is written, and the state is unchanged.
            int limit = buffer.Length - 3;
            while (index < limit)
            {
                t = (x ^ (x << 11));
                x = y;
                y = z;
                z = w;
                w = (w ^ (w >> 19)) ^ (t ^ (t >> 8));
                // Each draw is written low byte first.
                buffer[index++] = (byte)w;
                buffer[index++] = (byte)(w >> 8);
                buffer[index++] = (byte)(w >> 16);
                buffer[index++] = (byte)(w >> 24);
            }
            // A tail of one to three bytes takes one more draw and uses only its low bytes. The
            // rest of that draw is discarded, but the state still advances past it.
            if (index < buffer.Length)
            {
                t = (x ^ (x << 11));
                x = y;
                y = z;
                z = w;
                w = (w ^ (w >> 19)) ^ (t ^ (t >> 8));
                buffer[index++] = (byte)w;
                if (index < buffer.Length)
                {
                    buffer[index++] = (byte)(w >> 8);
                    if (index < buffer.Length)
                    {
                        buffer[index++] = (byte)(w >> 16);
                        if (index < buffer.Length)
                        {
                            buffer[index] = (byte)(w >> 24);
                        }
                    }
                }
            }
            oNsokdEku2 = x;
            stateY = y;
            stateZ = z;
            stateW = w;
        }
        internal uint NextUInt()
        {
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            // Unlike NextInt and NextInt31, this returns all 32 bits, so the full uint range
            // including 4294967295 is possible.
            return stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8));
        }
        internal int NextInt31()
        {
            uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
            oNsokdEku2 = stateY;
            stateY = stateZ;
            stateZ = stateW;
            // Unlike NextInt, the value 2147483647 is not rejected here.
            return 2147483647 & (int)((stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8))));
        }
        /// <summary>
        /// Answers come one bit at a time from a 32-bit draw held in bitBuffer, with bitCounter as
        /// the mask of the bit to test next.
        /// </summary>
        internal bool NextBool()
        {
            // A counter of 1 means the last bit of the buffer has been used, so a fresh draw is
            // taken. Testing restarts at the TopBitMask position.
            if (bitCounter == 1)
            {
                uint t = (oNsokdEku2 ^ (oNsokdEku2 << 11));
                oNsokdEku2 = stateY;
                stateY = stateZ;
                stateZ = stateW;
                uint sample = (stateW = (stateW ^ (stateW >> 19)) ^ (t ^ (t >> 8)));
                bitBuffer = sample;
                bitCounter = TopBitMask;
                // The answer is true when the tested bit is zero.
                return (bitBuffer & bitCounter) == 0;
            }
            uint buffer = bitBuffer;
            // Shifting the mask right tests the next lower bit on each later call. When the mask
            // reaches 1, the following call refills the buffer.
            uint mask = bitCounter >> 1;
            bitCounter = mask;
            return (buffer & mask) == 0;
        }
        private void NoOp()
        {
        }
        /// <summary>
        /// The attribute type picks which property is read, using the first matching attribute on
        /// the assembly. A missing attribute makes the [0] index throw, and the catch turns that
        /// into "".
        /// </summary>
        private string GetAssemblyAttributeValue(Assembly assembly, Type attributeType)
        {
            try
            {
                string value;
                if (attributeType == (typeof(System.Reflection.AssemblyCompanyAttribute)))
                {
                    value = ((System.Reflection.AssemblyCompanyAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Company.ToString();
                    return value;
                }
                if (attributeType == (typeof(System.Reflection.AssemblyCopyrightAttribute)))
                {
                    value = ((System.Reflection.AssemblyCopyrightAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Copyright.ToString();
                    return value;
                }
                if (attributeType == (typeof(System.Reflection.AssemblyDescriptionAttribute)))
                {
                    value = ((System.Reflection.AssemblyDescriptionAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Description.ToString();
                    return value;
                }
                if (attributeType == (typeof(System.Reflection.AssemblyProductAttribute)))
                {
                    value = ((System.Reflection.AssemblyProductAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Product.ToString();
                    return value;
                }
                if (attributeType == (typeof(System.Reflection.AssemblyTitleAttribute)))
                {
                    value = ((System.Reflection.AssemblyTitleAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Title.ToString();
                    return value;
                }
                if (attributeType == (typeof(System.Reflection.AssemblyTrademarkAttribute)))
                {
                    value = ((System.Reflection.AssemblyTrademarkAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Trademark.ToString();
                    return value;
                }
                // AssemblyName and String are used as selectors rather than attributes. The first
                // gives the version text with two looked-up substrings removed, and the second
                // gives the simple assembly name. Any other type falls through to "".
                if (attributeType == (typeof(System.Reflection.AssemblyName)))
                {
                    value = assembly.GetName().Version.ToString().Replace(Resources2.StringLookup.GetString2(39888), "").Replace(Resources2.StringLookup.GetString2(39896), "");
                    return value;
                }
                if (attributeType == (typeof(System.String)))
                {
                    value = assembly.GetName().Name;
                    return value;
                }
            }
            catch
            {
                string value = "";
                return value;
            }
            return "";
        }
        private bool MatchAssemblyAttribute(Type attributeType, string expected)
        {
            // Every assembly loaded in the current AppDomain is checked. The first exact,
            // case-sensitive match returns true.
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int i = 0; i < assemblies.Length; i++)
            {
                Assembly assembly = assemblies[i];
                // An exception from an assembly without the attribute, or with a null value, only
                // skips that assembly.
                try
                {
                    if (attributeType == (typeof(System.Reflection.AssemblyCompanyAttribute)))
                    {
                        if (((System.Reflection.AssemblyCompanyAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Company.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyCopyrightAttribute)))
                    {
                        if (((System.Reflection.AssemblyCopyrightAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Copyright.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyDescriptionAttribute)))
                    {
                        if (((System.Reflection.AssemblyDescriptionAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Description.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyProductAttribute)))
                    {
                        if (((System.Reflection.AssemblyProductAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Product.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyTitleAttribute)))
                    {
                        if (((System.Reflection.AssemblyTitleAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Title.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyTrademarkAttribute)))
                    {
                        if (((System.Reflection.AssemblyTrademarkAttribute)assembly.GetCustomAttributes(attributeType, false)[0]).Trademark.ToString() == expected) return true;
                    }
                    else if (attributeType == (typeof(System.Reflection.AssemblyName)))
                    {
                        // The same two looked-up substrings are removed from both the version and
                        // the expected text before comparing, so the two sides agree on them.
                        if (assembly.GetName().Version.ToString().Replace(Resources2.StringLookup.GetString2(39902), "").Replace(Resources2.StringLookup.GetString2(39910), "") == expected.Replace(Resources2.StringLookup.GetString2(39916), "").Replace(Resources2.StringLookup.GetString2(39924), "")) return true;
                    }
                    else if (attributeType == (typeof(System.String)))
                    {
                        if (assembly.GetName().Name.ToString() == expected) return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true for the Win32Windows platform and for NT 5.1. For example, NT 5.1 gives
        /// true, while NT 4.x, 5.0, 5.2 and any other major version give false.
        /// </summary>
        internal static bool IsLegacyWindows()
        {
            OperatingSystem os = System.Environment.OSVersion;
            if (os.Platform == PlatformID.Win32Windows) return true;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major == 4) return false;
                else if (os.Version.Major == 5)
                {
                    if (os.Version.Minor != 1) return false;
                    else return true;
                }
            }
            return false;
        }
        internal static void ShowMessage(string message)
        {
            try
            {
                try
                {
                    // A type in this assembly marked with the attribute of the given full name
                    // takes over display. Its static method, found by the looked-up name, is
                    // invoked with the message, and the search stops there.
                    Type[] types = typeof(ActivationLicenseProvider).Assembly.GetTypes();
                    for (int i = 0; i < types.Length; i++)
                    {
                        object[] attributes = types[i].GetCustomAttributes(false);
                        for (int j = 0; j < attributes.Length; j++)
                        {
                            if (attributes[j].GetType().FullName == "5o5OoJCtw4jDZTa1Uf1.apo3ppCaMkdSK8a0Pgg")
                            {
                                types[i].InvokeMember(Resources2.StringLookup.GetString2(39930), System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { message });
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
                // This is reached when no marked type exists or when reflection or the invoked
                // method throws. In the second case the message can be shown twice, once by each
                // route.
                MessageBox.Show(message);
            }
            catch
            {
            }
        }
        private static string GetExecutablePath()
        {
            try
            {
                // The path is resolved once and cached in IgnoBVGH4l. If an exception occurs
                // before the assignment, the field stays null and a later call tries again.
                if (IgnoBVGH4l == null)
                {
                    Assembly entryAssembly = Assembly.GetEntryAssembly();
                    // Without a managed entry assembly, GetModuleFileName is called with a null
                    // module handle, which asks Win32 for the current process executable. The
                    // 260-character buffer matches the classic MAX_PATH limit.
                    if (entryAssembly == null)
                    {
                        System.Text.StringBuilder buffer = new System.Text.StringBuilder(260);
                        GetModuleFileName(new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero), buffer, buffer.Capacity);
                        IgnoBVGH4l = System.IO.Path.GetFullPath(buffer.ToString());
                    }
                    else
                    {
                        string codeBase = entryAssembly.EscapedCodeBase;
                        Uri uri = new Uri(codeBase);
                        // Only code bases whose scheme equals the looked-up string are turned into
                        // a local path. Any other scheme is kept as the URI text.
                        if (uri.Scheme == Resources2.StringLookup.GetString2(39956)) IgnoBVGH4l = UriToLocalPath(codeBase);
                        else IgnoBVGH4l = uri.ToString();
                    }
                }
                return IgnoBVGH4l;
            }
            catch
            {
                return "";
            }
        }
        internal static string UriToLocalPath(string uriText)
        {
            Uri uri = new Uri(uriText);
            return uri.LocalPath + uri.Fragment;
        }
        internal static string ComputeFingerprint(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            // HashLock serializes callers while each builds its own MD5 instance.
            lock (HashLock)
            {
                string result = "";
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // Sections are appended in the fixed order fifth, first, second, third, fourth,
                // sixth. Reordering them changes every fingerprint.
                if (fifth)
                {
                    // An enabled section hashes the UTF-16 bytes of its source string and appends
                    // bytes 3 and 11, each formatted with a looked-up format string, followed by a
                    // looked-up separator.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(Je2RDUthN()));
                    result = hash[3].ToString(Resources2.StringLookup.GetString2(39968));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(39976)) + Resources2.StringLookup.GetString2(39984);
                }
                else
                {
                    // When fifth is off, the fingerprint starts from a fixed looked-up string
                    // instead of a hash.
                    result = Resources2.StringLookup.GetString2(39990);
                }
                if (first)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(uR9KvGDDU()));
                    result = result + hash[3].ToString(Resources2.StringLookup.GetString2(40004));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(40012)) + Resources2.StringLookup.GetString2(40020);
                }
                else
                {
                    // A disabled section hashes the text built so far and appends other byte
                    // positions. Its output therefore still depends on every earlier section.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(result));
                    result = result + hash[6].ToString(Resources2.StringLookup.GetString2(40026));
                    result = result + hash[7].ToString(Resources2.StringLookup.GetString2(40034)) + Resources2.StringLookup.GetString2(40042);
                }
                if (second)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(dvWYhA4dn()));
                    result = result + hash[3].ToString(Resources2.StringLookup.GetString2(40048));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(40056)) + Resources2.StringLookup.GetString2(40064);
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(result));
                    result = result + hash[15].ToString(Resources2.StringLookup.GetString2(40070));
                    result = result + hash[7].ToString(Resources2.StringLookup.GetString2(40078)) + Resources2.StringLookup.GetString2(40086);
                }
                if (third)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(F0NcR86TW()));
                    result = result + hash[3].ToString(Resources2.StringLookup.GetString2(40092));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(40100)) + Resources2.StringLookup.GetString2(40108);
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(result));
                    result = result + hash[2].ToString(Resources2.StringLookup.GetString2(40114));
                    result = result + hash[14].ToString(Resources2.StringLookup.GetString2(40122)) + Resources2.StringLookup.GetString2(40130);
                }
                if (fourth)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(ix()));
                    result = result + hash[3].ToString(Resources2.StringLookup.GetString2(40136));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(40144)) + Resources2.StringLookup.GetString2(40152);
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(result));
                    result = result + hash[1].ToString(Resources2.StringLookup.GetString2(40158));
                    result = result + hash[9].ToString(Resources2.StringLookup.GetString2(40166)) + Resources2.StringLookup.GetString2(40174);
                }
                if (sixth)
                {
                    // The sixth section ends the fingerprint, so unlike the others it appends no
                    // separator.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(UBwS8X3rS()));
                    result = result + hash[3].ToString(Resources2.StringLookup.GetString2(40180));
                    result = result + hash[11].ToString(Resources2.StringLookup.GetString2(40188));
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(result));
                    result = result + hash[6].ToString(Resources2.StringLookup.GetString2(40196));
                    result = result + hash[8].ToString(Resources2.StringLookup.GetString2(40204));
                }
                return result;
            }
        }
    }
}
