using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using b;
using Codes;
using Resources2;
using Services2;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        private partial class LicenseRecord
        {
            internal void OnTimerTick(object e)
            {
                bool lockTaken = false;
                object syncRoot = ActivationLicenseProvider.LicenseLock;
                try
                {
                    Monitor.Enter(syncRoot, ref lockTaken);
                    ActivationLicenseProvider.TrialState trialState = this.state;
                    int useCount = trialState.UseCount;
                    trialState.UseCount = useCount + 1;
                    SharedState.get_Instance().UpdateUseCount(this.state.UseCount);
                    try
                    {
                        string keyRoot = ActivationLicenseProvider.LicenseStrings.RegistryRoot;
                        string keyName = ActivationLicenseProvider.ProductId + StringLookup.GetString2(47072);
                        RegistryKey registryKey = Registry.CurrentUser;
                        if (ActivationLicenseProvider.IsLegacyWindows())
                        {
                            registryKey = Registry.LocalMachine;
                        }
                        RegistryKey registryKey2 = registryKey.OpenSubKey(keyRoot + keyName, false);
                        if (registryKey2 == null)
                        {
                            registryKey = Registry.CurrentUser;
                            if (ActivationLicenseProvider.IsLegacyWindows())
                            {
                                registryKey = Registry.LocalMachine;
                            }
                            registryKey2 = registryKey.CreateSubKey(keyRoot + keyName);
                        }
                        registryKey = Registry.CurrentUser;
                        if (ActivationLicenseProvider.IsLegacyWindows())
                        {
                            registryKey = Registry.LocalMachine;
                        }
                        registryKey2 = registryKey.OpenSubKey(keyRoot + keyName, true);
                        if (registryKey2 != null)
                        {
                            registryKey2.SetValue(StringLookup.GetString2(47078), this.state.SerializeAndEncrypt(this.keyBlob, this.saltBlob));
                            registryKey2.Close();
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (StringLookup.GetAssemblyPath(this.hostType.Assembly).ToString().Length > 0 && System.IO.File.Exists(StringLookup.GetAssemblyPath(this.hostType.Assembly).ToString()))
                        {
                            ActivationLicenseProvider.WriteLicenseFile(System.IO.Path.GetDirectoryName(StringLookup.GetAssemblyPath(this.hostType.Assembly).ToString()), ActivationLicenseProvider.LicenseFileName, this.state.SerializeAndEncrypt(this.keyBlob, this.saltBlob));
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        System.IO.FileStream fileStream = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ActivationLicenseProvider.LicenseStrings.DataFolder + ActivationLicenseProvider.LicenseFileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                        byte[] bytes = Encoding.Unicode.GetBytes(this.state.SerializeAndEncrypt(this.keyBlob, this.saltBlob));
                        fileStream.Write(bytes, 0, bytes.Length);
                        fileStream.Close();
                    }
                    catch
                    {
                    }
                    if (this.state.UseCount >= this.policy.MaxUses)
                    {
                        SharedState.get_Instance().Log(Endpoint.TrialExpired);
                        if (SharedState.get_Instance().GetReminderStatus() == ReminderStatus.Pending)
                        {
                            SharedState.get_Instance().SubmitKey(SharedState.get_Instance().GetKey());
                        }
                        if (SharedState.get_Instance().GetReminderStatus() == ReminderStatus.Active)
                        {
                            SharedState.get_Instance().set_Instance(SharedState.get_Instance().GetKey());
                        }
                        this.ReminderTimer.Dispose();
                        if (this.policy.ShowExpiryMessage)
                        {
                            int remaining = this.policy.MaxUses - this.state.UseCount;
                            if (remaining < 0)
                            {
                                remaining = 0;
                            }
                            string message = this.policy.ExpiryMessage;
                            message = message.Replace(ActivationLicenseProvider.LicenseStrings.UsedToken, this.state.UseCount.ToString());
                            message = message.Replace(ActivationLicenseProvider.LicenseStrings.LimitToken, this.policy.MaxUses.ToString());
                            message = message.Replace(ActivationLicenseProvider.LicenseStrings.RemainingToken, remaining.ToString());
                            if (this.policy.LockOnExpiry)
                            {
                                ActivationLicenseProvider.ReminderTick.ReminderTimer = new Timer(new TimerCallback(new ActivationLicenseProvider.ReminderTick().OnTick), null, 90000, 30000);
                                try
                                {
                                    ActivationLicenseProvider.SetWindowEnabled(Process.GetCurrentProcess().MainWindowHandle, false);
                                }
                                catch
                                {
                                }
                            }
                            ActivationLicenseProvider.ShowMessage(message);
                        }
                        if (this.policy.LockOnExpiry)
                        {
                            try
                            {
                                ActivationLicenseProvider.TerminateProcess(ActivationLicenseProvider.GetCurrentProcess(), 1);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(syncRoot);
                    }
                }
            }
        }

        [ComVisible(true)]
        internal struct ModuleHandle
        {
            internal object Target;

            internal IntPtr Handle;

            public ModuleHandle(object target, IntPtr handle)
            {
                this.Target = target;
                this.Handle = handle;
            }

            [SpecialName]
            public object GetTarget()
            {
                return this.Target;
            }

            [SpecialName]
            public IntPtr GetHandle()
            {
                return this.Handle;
            }

            public static explicit operator IntPtr(ModuleHandle handle)
            {
                return handle.Handle;
            }

            public static IntPtr ToHandle(ModuleHandle handle)
            {
                return handle.Handle;
            }
        }

        [LicenseProvider(typeof(ActivationLicenseProvider))]
        private class LicenseValidator
        {
            private void Validate()
            {
                LicenseManager.Validate(typeof(ActivationLicenseProvider.LicenseValidator));
            }

            public LicenseValidator()
            {
            }
        }

        private class ProviderLicense : License
        {
            private object owner;

            private string keyText;

            public ProviderLicense(object owner, string key)
            {
                this.owner = owner;
                this.keyText = key;
            }

            public override string LicenseKey
            {
                get
                {
                    return this.keyText;
                }
            }

            public override void Dispose()
            {
            }
        }

        internal partial class LicenseRsaCrypto : RSA
        {
            public LicenseRsaCrypto()
            {
                this.keySizeBytes = 256;
            }

            public LicenseRsaCrypto(int keySizeBits)
            {
                this.keySizeBytes = keySizeBits/8;
            }

            public override void FromXmlString(string xmlString)
            {
                StringReader sr = new StringReader(xmlString);
                XmlTextReader xr = new XmlTextReader(sr);
                xr.DtdProcessing = DtdProcessing.Prohibit;
                this.modulus = (this.publicExponent = (this.primeP = (this.primeQ = (this.exponentP = (this.exponentQ = (this.inverseQ = (this.privateExponent = null)))))));
                while (true)
                {
                    switch (xr.MoveToContent())
                    {
                        case XmlNodeType.None:
                            return;
                        case XmlNodeType.Element:
                            {
                                string name = xr.Name;
                                if (!this.TryReadParameter(xr, name, StringLookup.GetString2(47084), ref this.modulus) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47102), ref this.publicExponent) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47122), ref this.primeP) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47128), ref this.primeQ) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47134), ref this.exponentP) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47142), ref this.exponentQ) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47150), ref this.inverseQ) && !this.TryReadParameter(xr, name, StringLookup.GetString2(47170), ref this.privateExponent))
                                {
                                    xr.ReadString();
                                }
                                break;
                            }
                        case XmlNodeType.EndElement:
                            xr.ReadEndElement();
                            break;
                        default:
                            throw new ArgumentException();
                    }
                }
            }

            public override void ImportParameters(RSAParameters parameters)
            {
                this.modulus = new BigNumber(parameters.Modulus);
                this.publicExponent = new BigNumber(parameters.Exponent);
                this.primeP = (Object.ReferenceEquals(parameters.P, null) ? null : new BigNumber(parameters.P));
                this.primeQ = (Object.ReferenceEquals(parameters.Q, null) ? null : new BigNumber(parameters.Q));
                this.exponentP = (Object.ReferenceEquals(parameters.DP, null) ? null : new BigNumber(parameters.DP));
                this.exponentQ = (Object.ReferenceEquals(parameters.DQ, null) ? null : new BigNumber(parameters.DQ));
                this.inverseQ = (Object.ReferenceEquals(parameters.InverseQ, null) ? null : new BigNumber(parameters.InverseQ));
                this.privateExponent = (Object.ReferenceEquals(parameters.D, null) ? null : new BigNumber(parameters.D));
            }

            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                return new RSAParameters
                {
                    Modulus = this.modulus.GetBytes(),
                    Exponent = this.publicExponent.GetBytes(),
                    P = (includePrivateParameters ? this.primeP.GetBytes() : null),
                    Q = (includePrivateParameters ? this.primeQ.GetBytes() : null),
                    DP = (includePrivateParameters ? this.exponentP.GetBytes() : null),
                    DQ = (includePrivateParameters ? this.exponentQ.GetBytes() : null),
                    InverseQ = (includePrivateParameters ? this.inverseQ.GetBytes() : null),
                    D = (includePrivateParameters ? this.privateExponent.GetBytes() : null)
                };
            }

            public byte[] RawPublicOperation(byte[] block)
            {
                if (block.Length != this.keySizeBytes)
                {
                    throw new ArgumentException(StringLookup.GetString2(47176));
                }
                if (Object.ReferenceEquals(this.modulus, null))
                {
                    throw new ArgumentException(StringLookup.GetString2(47248));
                }
                BigNumber value = new BigNumber(block);
                if (value >= this.modulus)
                {
                    throw new ArgumentException(StringLookup.GetString2(47274));
                }
                value = value.ModPow(this.publicExponent, this.modulus);
                byte[] result = value.GetBytes();
                return this.PadToLength(result, this.keySizeBytes);
            }

            public byte[] RawPrivateOperation(byte[] block)
            {
                if (block.Length != this.keySizeBytes)
                {
                    throw new ArgumentException(StringLookup.GetString2(47320));
                }
                if (Object.ReferenceEquals(this.privateExponent, null))
                {
                    throw new ArgumentException(StringLookup.GetString2(47392));
                }
                BigNumber value = new BigNumber(block);
                if (value >= this.modulus)
                {
                    throw new ArgumentException(StringLookup.GetString2(47434));
                }
                value = value.ModPow(this.privateExponent, this.modulus);
                byte[] result = value.GetBytes();
                return this.PadToLength(result, this.keySizeBytes);
            }

            public bool ValidatePrimes()
            {
                BigNumber product = this.primeP * this.primeQ;
                if (product != this.modulus)
                {
                    return false;
                }
                BigNumber pMinusOne = this.primeP - 1u;
                BigNumber qMinusOne = this.primeQ - 1u;
                BigNumber phi = pMinusOne * qMinusOne;
                BigNumber gcd = this.publicExponent.Gcd(phi);
                return gcd == 1u;
            }

            public byte[] EncryptPkcs1(byte[] data, bool useOaep)
            {
                if (useOaep)
                {
                    throw new ArgumentException(StringLookup.GetString2(47480));
                }
                int dataLength = data.Length;
                int padLength = this.keySizeBytes - 3 - dataLength;
                if (padLength < 8)
                {
                    throw new ArgumentException(StringLookup.GetString2(47550));
                }
                byte[] block = new byte[this.keySizeBytes];
                block[0] = 0;
                block[1] = 2;
                byte[] padding = new byte[padLength];
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                rng.GetBytes(padding);
                for (int i = 0; i < padLength; i++)
                {
                    if (padding[i] == 0)
                    {
                        padding[i] = (byte)i;
                    }
                    if ((byte)i == 0)
                    {
                        padding[i] = 1;
                    }
                }
                Array.Copy(padding, 0, block, 2, padLength);
                block[padLength + 2] = 0;
                Array.Copy(data, 0, block, padLength + 3, dataLength);
                return this.RawPublicOperation(block);
            }

            public byte[] DecryptPkcs1(byte[] data, bool useOaep)
            {
                if (useOaep)
                {
                    throw new ArgumentException(StringLookup.GetString2(47582));
                }
                byte[] block = this.RawPrivateOperation(data);
                if (block[0] != 0 || block[1] != 2)
                {
                    throw new ArgumentException(StringLookup.GetString2(47652));
                }
                int blockLength = block.Length;
                int i;
                for (i = 2; i < blockLength - 1; i++)
                {
                    if (block[i] == 0)
                    {
                        i++;
                        int length = blockLength - i;
                        byte[] result = new byte[length];
                        Array.Copy(block, i, result, 0, length);
                        return result;
                    }
                }
                throw new ArgumentException(StringLookup.GetString2(47702));
            }

            public SignatureHashKind MapHashKind(string oid)
            {
                SignatureHashKind result;
                if (string.Compare(oid, CryptoConfig.MapNameToOID(StringLookup.GetString2(47736)), true) == 0)
                {
                    result = SignatureHashKind.Md5;
                }
                else if (string.Compare(oid, CryptoConfig.MapNameToOID(StringLookup.GetString2(47746)), true) == 0)
                {
                    result = SignatureHashKind.Sha1;
                }
                else
                {
                    throw new ArgumentException(StringLookup.GetString2(47758));
                }
                return result;
            }

            public byte[] SignHashNamed(byte[] hash, string oid)
            {
                SignatureHashKind kind = this.MapHashKind(oid);
                return this.SignWithHash(hash, kind);
            }

            public byte[] SignWithHash(byte[] hash, SignatureHashKind kind)
            {
                int hashLength = hash.Length;
                int padLength = 0;
                switch (kind)
                {
                    case SignatureHashKind.None:
                        padLength = this.keySizeBytes - 3 - hashLength;
                        break;
                    case SignatureHashKind.Sha1:
                        if (hashLength != 20)
                        {
                            throw new ArgumentException(StringLookup.GetString2(47882));
                        }
                        padLength = this.keySizeBytes - 3 - 35;
                        break;
                    case SignatureHashKind.Md2:
                    case SignatureHashKind.Md4:
                    case SignatureHashKind.Md5:
                        if (hashLength != 16)
                        {
                            throw new ArgumentException(StringLookup.GetString2(47814));
                        }
                        padLength = this.keySizeBytes - 3 - 34;
                        break;
                    case SignatureHashKind.Reserved:
                        break;
                }
                if (padLength < 8)
                {
                    throw new ArgumentException(StringLookup.GetString2(47952));
                }
                byte[] block = new byte[this.keySizeBytes];
                block[0] = 0;
                block[1] = 1;
                for (int i = 0; i < padLength; i++)
                {
                    block[i + 2] = byte.MaxValue;
                }
                block[padLength + 2] = 0;
                switch (kind)
                {
                    case SignatureHashKind.None:
                        Array.Copy(hash, 0, block, padLength + 3, hashLength);
                        break;
                    case SignatureHashKind.Sha1:
                        Array.Copy(LicenseRsaCrypto.legacyDigestPrefix, 0, block, padLength + 3, 15);
                        Array.Copy(hash, 0, block, padLength + 3 + 15, hashLength);
                        break;
                    case SignatureHashKind.Md2:
                    case SignatureHashKind.Md4:
                    case SignatureHashKind.Md5:
                        Array.Copy(LicenseRsaCrypto.digestInfoPrefix, 0, block, padLength + 3, 18);
                        block[padLength + 3 + 13] = (byte)kind;
                        Array.Copy(hash, 0, block, padLength + 3 + 18, hashLength);
                        break;
                    case SignatureHashKind.Reserved:
                        break;
                }
                return this.RawPrivateOperation(block);
            }

            public bool VerifySignature(byte[] hash, string oid, byte[] signature)
            {
                SignatureHashKind kind = this.MapHashKind(oid);
                return this.VerifyWithHash(hash, signature, kind);
            }

            private const int SignMode = 1;

            private const int EncryptMode = 2;

            private static byte[] digestInfoPrefix = new byte[]
            {
                48,
                32,
                48,
                12,
                6,
                8,
                42,
                134,
                72,
                134,
                247,
                13,
                2,
                5,
                5,
                0,
                4,
                16
            };

            private static byte[] legacyDigestPrefix = new byte[]
            {
                48,
                33,
                48,
                9,
                6,
                5,
                43,
                14,
                3,
                2,
                26,
                5,
                0,
                4,
                20
            };

            private int keySizeBytes;

            private BigNumber modulus;

            private BigNumber publicExponent;

            private BigNumber primeP;

            private BigNumber primeQ;

            private BigNumber exponentP;

            private BigNumber exponentQ;

            private BigNumber inverseQ;

            private BigNumber privateExponent;
        }
    }
}
