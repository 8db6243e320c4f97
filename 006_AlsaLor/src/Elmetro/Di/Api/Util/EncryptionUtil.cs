/*
 * Encrypts and decrypts setting strings with AES, using one key and IV computed once per process,
 * and exchanges the ciphertext as Base64 text. Both directions turn null or empty input into an
 * empty string. Decryption also turns any failure into an empty string, so callers cannot tell a
 * bad value from an empty one.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// 설정에 저장하는 값(요양기관기호, Mymenu.json)의 암호화/복호화 (AES, Base64 문자열)
    /// </summary>
    [Guid("3D0A6C52-8E1F-4B7A-9C25-61F4E0B8D7A3")]
    public static class EncryptionUtil
    {
        /// <summary>
        /// SHA-256 yields 32 bytes, so AES runs with a 256-bit key.
        /// </summary>
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Elmetro.Di.Api.EncryptionUtil"));
        /// <summary>
        /// MD5 of the key gives 16 bytes, which matches the AES block size an IV needs.
        /// </summary>
        private static readonly byte[] IV = MD5.Create().ComputeHash(Key);

        public static string EncryptStringToBytes(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 복호화할 수 없는 값은 빈 문자열을 반환한다.
        /// </summary>
        public static string DecryptStringFromBytes(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
                {
                    byte[] data = Convert.FromBase64String(cipherText);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch
            {
                // Invalid Base64, bad padding or a mismatched key all end up here.
                return string.Empty;
            }
        }
    }
}
