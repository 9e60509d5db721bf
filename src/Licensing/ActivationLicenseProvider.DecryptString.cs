/*
 * Converts a string to bytes, runs them through a Rijndael CBC transform into an in-memory stream,
 * and returns the resulting bytes as Base64 text.
 */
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
            // The 32-byte key selects 256-bit Rijndael, and the 16-byte IV matches the default
            // 128-bit block that CBC requires.
            byte[] key = new byte[32];
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            SetCipherMode2(rijndael, CipherMode.CBC);
            ICryptoTransform decryptor = (ICryptoTransform)CreateEncryptor3(rijndael, key, iv);

            MemoryStream memory = new MemoryStream();
            // In write mode, each byte written to crypto is transformed and pushed on into memory.
            CryptoStream crypto = new CryptoStream(memory, decryptor, CryptoStreamMode.Write);

            byte[] input = (byte[])GetEncodingBytes2(GetUnicodeEncoding2(), e);
            WriteStreamBytes2(crypto, input, 0, input.Length);
            FlushCryptoStream(crypto);

            // Memory is read only after crypto has been passed to FlushCryptoStream, so output follows
            // all written input.
            byte[] output = (byte[])ToMemoryArray(memory);
            CloseStream(memory);
            CloseStream(crypto);

            // Base64 keeps arbitrary transformed bytes representable as text.
            return (string)ToBase64String(output);
        }
    }
}
