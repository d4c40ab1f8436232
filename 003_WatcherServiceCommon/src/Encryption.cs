using System;
using System.Text;
using System.Security.Cryptography;

namespace WatcherService.Common
{
    public static class Encryption
    {
        private const string CRYPT_KEY = "<CRYPT_KEY_PLACEHOLDER>";
        
        public static string DeCrypt(string strValue)
        {
            try
            {
                //Instance of TripleDES Provider
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                //Instance of MD5 Provider
                MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();


                DES.Key = MD5.ComputeHash(Encoding.ASCII.GetBytes(CRYPT_KEY));
                DES.Mode = CipherMode.ECB;

                ICryptoTransform DESDecrypt = DES.CreateDecryptor();
                //Convert Base64 String To Byte Array
                var Buffer = Convert.FromBase64String(strValue);
                return Encoding.ASCII.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));

            }
            catch
            {
                throw;
            }
        }

        public static string Encrypt(string strValue)
        {
            try
            {
                //Instance of TripleDES Provider
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                //Instance of MD5 Provider
                MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();


                DES.Key = MD5.ComputeHash(Encoding.ASCII.GetBytes(CRYPT_KEY));
                DES.Mode = CipherMode.ECB;

                ICryptoTransform DESEncrypt = DES.CreateEncryptor();
                //Convert String To Byte Array
                var Buffer = Encoding.ASCII.GetBytes(strValue);
                //Convert Encrypted Value To Base64 Encoding And Return
                return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
