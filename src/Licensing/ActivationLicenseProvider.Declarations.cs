using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        internal static readonly object LicenseLock = new object();

        private static readonly object HashLock = new object();

        private static string IgnoBVGH4l;

        /// <summary>
        /// The xorshift state. Reseed sets all four words; the three fixed words are SeedY,
        /// 3579807591 and SeedW.
        /// </summary>
        private uint oNsokdEku2;

        private uint stateY;

        private uint stateZ;

        private uint stateW;

        private uint bitBuffer;

        /// <summary>
        /// Starts at 1, so the first NextBool draws a fresh sample.
        /// </summary>
        private uint bitCounter = 1;

        private const uint SeedY = 842502087U;

        private const uint SeedW = 273326509U;

        private const uint TopBitMask = 0x80000000U;

        private const double ScaleBy2To31 = 1.0 / (int.MaxValue + 1.0);

        private const double ScaleBy2To32 = 1.0 / (uint.MaxValue + 1.0);

        /// <summary>
        /// The runtime's own names. Their values are hidden strings whose places in the string table
        /// are not known, so each holds a marker of its name, as GetString2 answers a marker of its id.
        /// </summary>
        internal static string LicenseFileName = "[LicenseFileName]";

        internal static string ProductKeyName = "[ProductKeyName]";

        internal static string ProductId
        {
            get { return ProductKeyName; }
        }

        internal class LicenseStrings
        {
            internal static string RegistryRoot = "[RegistryRoot]";

            // A folder under the common data folder: the marker stands between separators, so the
            // copy there stops at the missing folder instead of landing beside it.
            internal static string DataFolder = Path.DirectorySeparatorChar + "[DataFolder]" + Path.DirectorySeparatorChar;

            internal static string ExpiryDateToken = "[ExpiryDateToken]";

            internal static string CurrentDateToken = "[CurrentDateToken]";

            internal static string DaysUsedToken = "[DaysUsedToken]";

            internal static string DaysAllowedToken = "[DaysAllowedToken]";

            internal static string DaysLeftToken = "[DaysLeftToken]";

            internal static string UsedToken = "[UsedToken]";

            internal static string LimitToken = "[LimitToken]";

            internal static string RemainingToken = "[RemainingToken]";
        }

        internal delegate void ActivationCompletedHandler(object sender, ActivateCompletedEventArgs e);

        /// <summary>
        /// The digest a signature block names. The MD values are the algorithm numbers written into
        /// the MD digest identifier.
        /// </summary>
        internal enum SignatureHashKind
        {
            None = 0,
            Sha1 = 1,
            Md2 = 2,
            Md4 = 4,
            Md5 = 5,
            Reserved = 6
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetModuleFileName(System.Runtime.InteropServices.HandleRef module, StringBuilder buffer, int length);

        [DllImport("user32.dll")]
        internal static extern bool EnableWindow(IntPtr window, bool enable);

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        internal static extern bool SetWindowEnabled(IntPtr window, bool enable);

        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess")]
        private static extern bool NativeTerminateProcess(IntPtr process, int exitCode);

        /// <summary>
        /// Where kernel32 is missing (under Mono) the process is ended through Process.Kill, so an
        /// expired evaluation still stops the program.
        /// </summary>
        internal static bool TerminateProcess(IntPtr process, int exitCode)
        {
            try
            {
                return NativeTerminateProcess(process, exitCode);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                if (process != Process.GetCurrentProcess().Handle)
                {
                    throw;
                }
                Process.GetCurrentProcess().Kill();
                return true;
            }
        }

        internal static IntPtr GetCurrentProcessHandle()
        {
            return Process.GetCurrentProcess().Handle;
        }

        internal static bool TerminateProcess(object process, int exitCode)
        {
            return TerminateProcess(((Process)process).Handle, exitCode);
        }

        /// <summary>
        /// Writes the text as UTF-16, as the common-data copy is written, replacing any earlier file.
        /// </summary>
        internal static void WriteLicenseFile(string directory, string name, string content)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(content);
            FileStream fileStream = new FileStream(Path.Combine(directory, name), FileMode.Create, FileAccess.ReadWrite);
            fileStream.Write(bytes, 0, bytes.Length);
            fileStream.Close();
        }

        /// <summary>
        /// Reads a public key from RSAKeyValue XML; anything else throws. FromXmlString matches the
        /// element names against hidden strings, so with the stand-in markers no key reads.
        /// </summary>
        internal static RSA CreateRsaFromXml(string xml)
        {
            LicenseRsaCrypto reader = new LicenseRsaCrypto();
            reader.FromXmlString(xml);
            RSAParameters parameters = reader.ExportParameters(false);
            // The block size follows the key's modulus, whatever its length.
            LicenseRsaCrypto rsa = new LicenseRsaCrypto(parameters.Modulus.Length * 8);
            rsa.ImportParameters(parameters);
            return rsa;
        }

        /// <summary>
        /// True only when the signature is the PKCS #1 v1.5 signature of the data's SHA-1 digest
        /// under the key.
        /// </summary>
        internal static bool VerifySignature(RSA rsa, byte[] data, byte[] signature)
        {
            byte[] hash = new SHA1Managed().ComputeHash(data);
            return ((LicenseRsaCrypto)rsa).VerifyWithHash(hash, signature, SignatureHashKind.Sha1);
        }

        // The six machine identifiers. Each is read with calls that work on Windows and under Mono
        // (no WMI), reads only what stays the same between runs, and answers "" when it cannot read.
        private static string Je2RDUthN()
        {
            try
            {
                return Environment.MachineName;
            }
            catch
            {
                return "";
            }
        }

        private static string uR9KvGDDU()
        {
            try
            {
                return Environment.ProcessorCount.ToString() + Environment.Is64BitOperatingSystem.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The volume holding the framework: its file system and size.
        /// </summary>
        private static string dvWYhA4dn()
        {
            try
            {
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(typeof(object).Assembly.Location));
                return drive.DriveFormat + drive.TotalSize.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The lowest hardware address among the network adapters other than loopback and tunnels,
        /// so the adapters' order does not matter.
        /// </summary>
        private static string F0NcR86TW()
        {
            try
            {
                string result = "";
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string address = adapter.GetPhysicalAddress().ToString();
                    if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel && address.Length > 0 && (result.Length == 0 || string.CompareOrdinal(address, result) < 0))
                    {
                        result = address;
                    }
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        private static string ix()
        {
            try
            {
                return Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.Major.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The installation's machine id: /etc/machine-id where it exists, else Windows' MachineGuid.
        /// </summary>
        private static string UBwS8X3rS()
        {
            try
            {
                if (File.Exists("/etc/machine-id"))
                {
                    return File.ReadAllText("/etc/machine-id").Trim();
                }
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", false);
                return key == null ? "" : Convert.ToString(key.GetValue("MachineGuid"));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// An unsigned integer read and written big-endian, as RSAParameters holds its numbers.
        /// </summary>
        internal class BigNumber
        {
            private System.Numerics.BigInteger value;

            private BigNumber(System.Numerics.BigInteger value)
            {
                this.value = value;
            }

            public BigNumber(byte[] bigEndian)
            {
                // BigInteger reads little-endian two's complement, so the bytes are reversed and a
                // zero byte is left on top to keep the number positive.
                byte[] littleEndian = new byte[bigEndian.Length + 1];
                for (int i = 0; i < bigEndian.Length; i++)
                {
                    littleEndian[i] = bigEndian[bigEndian.Length - 1 - i];
                }
                this.value = new System.Numerics.BigInteger(littleEndian);
            }

            /// <summary>
            /// The shortest big-endian form, without the sign byte; zero gives one zero byte.
            /// </summary>
            public byte[] GetBytes()
            {
                byte[] littleEndian = this.value.ToByteArray();
                int length = littleEndian.Length;
                if (length > 1 && littleEndian[length - 1] == 0)
                {
                    length--;
                }
                byte[] bigEndian = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    bigEndian[i] = littleEndian[length - 1 - i];
                }
                return bigEndian;
            }

            public BigNumber ModPow(BigNumber exponent, BigNumber modulus)
            {
                return new BigNumber(System.Numerics.BigInteger.ModPow(this.value, exponent.value, modulus.value));
            }

            public BigNumber Gcd(BigNumber other)
            {
                return new BigNumber(System.Numerics.BigInteger.GreatestCommonDivisor(this.value, other.value));
            }

            public static bool operator >=(BigNumber left, BigNumber right)
            {
                return left.value >= right.value;
            }

            public static bool operator <=(BigNumber left, BigNumber right)
            {
                return left.value <= right.value;
            }

            public static BigNumber operator *(BigNumber left, BigNumber right)
            {
                return new BigNumber(left.value * right.value);
            }

            public static BigNumber operator -(BigNumber left, uint right)
            {
                return new BigNumber(left.value - right);
            }

            public static bool operator ==(BigNumber left, BigNumber right)
            {
                if (Object.ReferenceEquals(left, null) || Object.ReferenceEquals(right, null))
                {
                    return Object.ReferenceEquals(left, right);
                }
                return left.value == right.value;
            }

            public static bool operator !=(BigNumber left, BigNumber right)
            {
                return !(left == right);
            }

            public static bool operator ==(BigNumber left, uint right)
            {
                return !Object.ReferenceEquals(left, null) && left.value == right;
            }

            public static bool operator !=(BigNumber left, uint right)
            {
                return !(left == right);
            }

            public override bool Equals(object obj)
            {
                BigNumber other = obj as BigNumber;
                return !Object.ReferenceEquals(other, null) && this.value == other.value;
            }

            public override int GetHashCode()
            {
                return this.value.GetHashCode();
            }
        }

        internal partial class LicenseRsaCrypto : RSA
        {
            /// <summary>
            /// Reads the element's Base64 text into the parameter when the element has the expected
            /// name; otherwise reads nothing and answers false.
            /// </summary>
            private bool TryReadParameter(XmlTextReader reader, string name, string expected, ref BigNumber parameter)
            {
                if (name != expected)
                {
                    return false;
                }
                parameter = new BigNumber(Convert.FromBase64String(reader.ReadString()));
                return true;
            }

            /// <summary>
            /// Puts zero bytes in front up to the length; a longer array is returned as it is.
            /// </summary>
            private byte[] PadToLength(byte[] data, int length)
            {
                if (data.Length >= length)
                {
                    return data;
                }
                byte[] result = new byte[length];
                Array.Copy(data, 0, result, length - data.Length, data.Length);
                return result;
            }

            /// <summary>
            /// Opens the signature with the public key and answers true only when the block is the
            /// one SignWithHash builds for this hash and kind.
            /// </summary>
            public bool VerifyWithHash(byte[] hash, byte[] signature, SignatureHashKind kind)
            {
                byte[] prefix;
                if (kind == SignatureHashKind.None)
                {
                    prefix = new byte[0];
                }
                else if (kind == SignatureHashKind.Sha1 && hash.Length == 20)
                {
                    prefix = (byte[])LicenseRsaCrypto.legacyDigestPrefix.Clone();
                }
                else if ((kind == SignatureHashKind.Md2 || kind == SignatureHashKind.Md4 || kind == SignatureHashKind.Md5) && hash.Length == 16)
                {
                    prefix = (byte[])LicenseRsaCrypto.digestInfoPrefix.Clone();
                    prefix[13] = (byte)kind;
                }
                else
                {
                    return false;
                }
                int padLength = this.keySizeBytes - 3 - prefix.Length - hash.Length;
                if (padLength < 8)
                {
                    return false;
                }
                byte[] expected = new byte[this.keySizeBytes];
                expected[1] = 1;
                for (int i = 0; i < padLength; i++)
                {
                    expected[i + 2] = byte.MaxValue;
                }
                Array.Copy(prefix, 0, expected, padLength + 3, prefix.Length);
                Array.Copy(hash, 0, expected, padLength + 3 + prefix.Length, hash.Length);
                byte[] block = this.RawPublicOperation(this.PadToLength(signature, this.keySizeBytes));
                for (int i = 0; i < expected.Length; i++)
                {
                    if (block[i] != expected[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
