/*
 * Adds string extension methods that DES-encrypt text and Base64-encode the result, and that
 * reverse it. Both use the same static key and IV, so Decrypt only recovers text produced under
 * those values. Text is converted to and from bytes as UTF-16 through Encoding.Unicode.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rennefen.Classes;

namespace Rennefen.Classes
{
    public static class StringUtil
    {
        static byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static byte[] iv = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };

        public static string Crypt(this string text)
        {
            var des = DES.Create();
            var encryptor = des.CreateEncryptor(key, iv);
            var bytes = Encoding.Unicode.GetBytes(text);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
        }

        public static string Decrypt(this string text)
        {
            var des = DES.Create();
            var decryptor = des.CreateDecryptor(key, iv);
            // Input that is not Base64 throws FormatException here, and ciphertext whose padding
            // fails to check throws CryptographicException from TransformFinalBlock.
            var bytes = Convert.FromBase64String(text);
            var b = decryptor.TransformFinalBlock(bytes, 0, bytes.Length);
            return Encoding.Unicode.GetString(b);
        }
    }

}
