using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Licensing
{
    internal partial class ActivationLicenseProvider : System.ComponentModel.LicenseProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptString(string e)
        {
            byte[] key = new byte[32];
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            jz(rijndael, CipherMode.CBC);
            // The transform uses the 32-byte key and 16-byte IV, so this is AES-256 with an IV the
            // size of one CBC block.
            ICryptoTransform decryptor = (ICryptoTransform)UQfWztYyJZ(rijndael, key, iv);

            MemoryStream memory = new MemoryStream();
            // In Write mode, decrypted bytes are pushed into memory as ciphertext is written to
            // crypto.
            CryptoStream crypto = new CryptoStream(memory, decryptor, CryptoStreamMode.Write);

            byte[] input = (byte[])kDhoCshdOH(IIroF7QAWI(), e);
            SODoWZVuwV(crypto, input, 0, input.Length);
            XS9oofLKLh(crypto);

            // Memory is read only after crypto has been passed to XS9oofLKLh, so output follows
            // all written input.
            byte[] output = (byte[])e7xoGy6NE1(memory);
            pLOogi3wgq(memory);
            pLOogi3wgq(crypto);

            return (string)aTZobvfHF6(output);
        }
    }
}
