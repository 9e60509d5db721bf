using System;
using System.Linq;
using System.Security.Cryptography;
using Licensing;
using Xunit;

namespace DORVIREL.Tests
{
    public class LicensingSupportTests
    {
        [Fact]
        public void FingerprintIsTheSameOnEveryCallAndReadsTheMachine()
        {
            string first = ActivationLicenseProvider.ComputeFingerprint(true, true, true, true, true, true);
            Assert.Equal(first, ActivationLicenseProvider.ComputeFingerprint(true, true, true, true, true, true));
            // With every identifier off the sections hash only the text built so far.
            Assert.NotEqual(first, ActivationLicenseProvider.ComputeFingerprint(false, false, false, false, false, false));
        }

        [Fact]
        public void DecryptStringGivesTextTheStateReaderReadsBack()
        {
            var state = new ActivationLicenseProvider.TrialState();
            string text = ActivationLicenseProvider.EncodedStrings.LookupValue26 + "|7";
            Assert.True(state.DecryptAndParse(ActivationLicenseProvider.DecryptString(text), new byte[32], new byte[16]));
            Assert.Equal(7, state.Edition);
        }

        [Fact]
        public void SignatureCheckAcceptsOnlyTheBlockForTheData()
        {
            // A public key with exponent 1 leaves a block unchanged, so the PKCS #1 block itself is
            // its signature; no private key exists.
            // (The key XML's element names are hidden strings, so the key is imported directly.)
            RSA rsa = new ActivationLicenseProvider.LicenseRsaCrypto(1024);
            rsa.ImportParameters(new RSAParameters { Modulus = Enumerable.Repeat((byte)0xFF, 128).ToArray(), Exponent = new byte[] { 1 } });
            byte[] data = { 1, 2, 3 };
            byte[] prefix = { 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2B, 0x0E, 0x03, 0x02, 0x1A, 0x05, 0x00, 0x04, 0x14 };
            byte[] block = new byte[128];
            block[1] = 1;
            for (int i = 2; i < 128 - 36; i++) block[i] = 0xFF;
            prefix.CopyTo(block, 128 - 35);
            new SHA1Managed().ComputeHash(data).CopyTo(block, 128 - 20);

            Assert.True(ActivationLicenseProvider.VerifySignature(rsa, data, block));
            Assert.False(ActivationLicenseProvider.VerifySignature(rsa, new byte[] { 1, 2, 4 }, block));
            block[5] = 0xFE;
            Assert.False(ActivationLicenseProvider.VerifySignature(rsa, data, block));
        }
    }
}
