using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

[assembly: InternalsVisibleTo("Product360Spin.Tests")]

namespace SignatureProtectedConfigurationProvider
{
    /// <summary>
    /// Key handling, AES obfuscation and white-space normalisation for the signed configuration
    /// provider and SignedConfigHelper.
    /// </summary>
    internal static class Utils
    {
        // Public half of the signing key, compiled in so that a replaced configuration file cannot
        // bring its own key. Placeholder, like Turntable's pk: until the real key is put here,
        // GetPublicKey yields no key and the provider refuses every section.
        const string PublicKeyXml = @"<RSAKeyValue>RSA_KEY_PLACEHOLDER</RSAKeyValue>";

        // PUBLICKEYBLOB layout: BLOBHEADER (8 bytes) and RSAPUBKEY (12 bytes) precede the modulus.
        const int BlobHeaderSize = 20;
        const int MinimumKeyBits = 1024;

        /// <summary>
        /// Loads the compiled-in public key as a CSP public key blob. Leaves key null when the key
        /// cannot be read.
        /// </summary>
        public static void GetPublicKey(ref byte[] key)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKeyXml);
                    key = rsa.ExportCspBlob(false);
                }
            }
            catch (CryptographicException)
            {
                key = null;
            }
        }

        /// <summary>
        /// True for a public key blob of at least 1024 bits whose length matches its bit length.
        /// </summary>
        public static bool IsValidKeyLength(byte[] key)
        {
            if (key == null || key.Length < BlobHeaderSize)
            {
                return false;
            }

            int bits = BitConverter.ToInt32(key, 12);
            return bits >= MinimumKeyBits && key.Length == BlobHeaderSize + bits / 8;
        }

        public static RSAParameters FillRSAParameters(byte[] key)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportCspBlob(key);
                return rsa.ExportParameters(false);
            }
        }

        public static void ZeroFill(byte[] data)
        {
            if (data != null)
            {
                Array.Clear(data, 0, data.Length);
            }
        }

        /// <summary>
        /// AES-256 in CBC mode, with key and IV taken from a SHA-384 hash of the public modulus and
        /// exponent, so that whoever holds the public key can read an obfuscated section.
        /// </summary>
        public static RijndaelManaged GetAESFromRSAParameters(ref RSAParameters RSAKeyInfo)
        {
            byte[] material = new byte[RSAKeyInfo.Modulus.Length + RSAKeyInfo.Exponent.Length];
            Buffer.BlockCopy(RSAKeyInfo.Modulus, 0, material, 0, RSAKeyInfo.Modulus.Length);
            Buffer.BlockCopy(RSAKeyInfo.Exponent, 0, material, RSAKeyInfo.Modulus.Length, RSAKeyInfo.Exponent.Length);

            byte[] hash;
            using (SHA384 sha = SHA384.Create())
            {
                hash = sha.ComputeHash(material);
            }

            RijndaelManaged aes = new RijndaelManaged();
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            byte[] aesKey = new byte[32];
            byte[] aesIV = new byte[16];
            Buffer.BlockCopy(hash, 0, aesKey, 0, 32);
            Buffer.BlockCopy(hash, 32, aesIV, 0, 16);
            aes.Key = aesKey;
            aes.IV = aesIV;

            ZeroFill(material);
            ZeroFill(hash);
            ZeroFill(aesKey);
            ZeroFill(aesIV);
            return aes;
        }

        public static byte[] EncryptString(string text, RijndaelManaged aes)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public static string DecryptBytes(byte[] data, RijndaelManaged aes)
        {
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Removes every white-space character, e.g. the line breaks in Base64 text.
        /// </summary>
        public static string StripWhiteSpace(string text)
        {
            return Regex.Replace(text, @"\s+", "");
        }

        /// <summary>
        /// Removes the white space between tags and around the whole text, which reformatting the
        /// configuration file may change, so that signing and verifying see the same text.
        /// </summary>
        public static string StripXMLWhiteSpace(string xml)
        {
            return Regex.Replace(xml, @">\s+<", "><").Trim();
        }
    }
}
