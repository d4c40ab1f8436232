using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace WatcherService.Common
{
    public static class Encryption
    {
        private const string CRYPT_KEY = "<CRYPT_KEY_PLACEHOLDER>";
        
        /// <summary>
        /// Expects the Base64 of a 16-byte salt, a 16-byte IV and then the ciphertext, as Encrypt
        /// writes them. Input that is not Base64 throws FormatException.
        /// </summary>
        public static string DeCrypt(string strValue)
        {
            try
            {
                //Instance of AES Provider
                Aes AES = Aes.Create();
                //Convert Base64 String To Byte Array: salt, IV, then the encrypted value
                var Buffer = Convert.FromBase64String(strValue);
                //Key derived with PBKDF2 from the salt the value was encrypted with
                AES.Key = new Rfc2898DeriveBytes(CRYPT_KEY, Buffer.Take(16).ToArray(), 10000, HashAlgorithmName.SHA256).GetBytes(32);
                AES.IV = Buffer.Skip(16).Take(16).ToArray();
                AES.Mode = CipherMode.CBC;

                ICryptoTransform AESDecrypt = AES.CreateDecryptor();
                // Offset 32 skips the salt and the IV.
                return Encoding.UTF8.GetString(AESDecrypt.TransformFinalBlock(Buffer, 32, Buffer.Length - 32));

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The salt and IV are random, so the same input gives different output on every call, and
        /// two outputs cannot be compared for equality.
        /// </summary>
        public static string Encrypt(string strValue)
        {
            try
            {
                //Instance of AES Provider, with a new random IV
                Aes AES = Aes.Create();
                //Key derived with PBKDF2 from a new random salt
                Rfc2898DeriveBytes PBKDF2 = new Rfc2898DeriveBytes(CRYPT_KEY, 16, 10000, HashAlgorithmName.SHA256);
                AES.Key = PBKDF2.GetBytes(32);
                AES.Mode = CipherMode.CBC;

                // Example: 5 UTF-8 bytes pad to one 16-byte block, giving 48 bytes in all and 64
                // Base64 characters.
                ICryptoTransform AESEncrypt = AES.CreateEncryptor();
                //Convert String To Byte Array
                var Buffer = Encoding.UTF8.GetBytes(strValue);
                //Convert Salt, IV And Encrypted Value To Base64 Encoding And Return
                return Convert.ToBase64String(PBKDF2.Salt.Concat(AES.IV).Concat(AESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length)).ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
