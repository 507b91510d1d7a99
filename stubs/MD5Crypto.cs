// Stand-in for MD5CryptoLibrary (not to be had on these machines): the members that
// src/Program.cs and src/CommonFunctions.9.cs / .10.cs call, written from those callers.
// Key is the upper-case MD5 hex digest of the passphrase; Encrypt/Decrypt are TripleDES
// (ECB, PKCS7) keyed by the MD5 of the passphrase, with Base64 cipher text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace MD5CryptoLibrary
{
    public class MD5Crypto
    {
        private readonly byte[] keyHash;

        public MD5Crypto(string key)
        {
            using (MD5 md5 = MD5.Create())
                keyHash = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
        }

        /// <summary>A hardware-id style code: the MD5 digest of the key as upper-case hex.</summary>
        public string Key
        {
            get { return BitConverter.ToString(keyHash).Replace("-", ""); }
        }

        public string Encrypt(string plainText)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
            using (TripleDES des = CreateCipher())
            using (ICryptoTransform encryptor = des.CreateEncryptor())
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>Throws (FormatException, CryptographicException) when the text is not a cipher text of this key.</summary>
        public string Decrypt(string cipherText)
        {
            if (cipherText == null)
                throw new ArgumentNullException("cipherText");
            byte[] data = Convert.FromBase64String(cipherText);
            using (TripleDES des = CreateCipher())
            using (ICryptoTransform decryptor = des.CreateDecryptor())
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
        }

        private TripleDES CreateCipher()
        {
            TripleDES des = TripleDES.Create();
            des.Key = keyHash;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
