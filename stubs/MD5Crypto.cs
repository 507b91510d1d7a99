// Stand-in for MD5CryptoLibrary (not to be had on these machines): the members that
// src/Program.cs and src/CommonFunctions.9.cs call, written from those callers.
// Key is the upper-case MD5 hex digest of the passphrase. Decrypt, which only the licence check
// calls, stands in for the licence decoder and refuses every text: no licence is ever valid here.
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

        /// <summary>Refuses: decodes no text into a licence (an empty result).</summary>
        public string Decrypt(string cipherText)
        {
            return "";
        }
    }
}
