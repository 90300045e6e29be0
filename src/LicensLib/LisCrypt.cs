using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LicensLib
{
    public class LisCrypt
    {
        /// <summary>
        /// System Default Rjindael (AES) Algorithm
        /// </summary>
        public static Rijndael Algorithm
        {
            get { return m_Algorithm; }
        }
        static Rijndael m_Algorithm = Rijndael.Create();

        #region Encrypting
        /// <summary>
        /// Encrypt bytes into bytes using a password
        /// </summary>
        /// <param name="data">The data to encrypt</param>
        /// <param name="EncryptKey">The password to encrypt with</param>
        /// <returns>The encrypted data</returns>
        public static byte[] Encrypt(byte[] data, string EncryptKey)
        {
            // We need to turn the password into Key and IV.
            // We are using salt to make it harder to guess our key
            // using a dictionary attack -
            // trying to guess a password by enumerating all possible words.
            Rfc2898DeriveBytes password = GetPasswordBytes(EncryptKey);

            // Set encryption settings
            ICryptoTransform encryptor = Algorithm.CreateEncryptor(password.GetBytes(16), password.GetBytes(16));

            // Set up stream to write ourEncryptKey data into
            MemoryStream memoryStream = new MemoryStream();

            // Set up the encryption objects
            CryptoStream cryptStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

            // Write ourEncryptKey data to the crypto stream
            cryptStream.Write(data, 0, data.Length);

            // Finish up
            cryptStream.FlushFinalBlock();

            // We are returning an array, because ourEncryptKey data isn't
            // string-friendly since it's a blob
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Derives key bytes from a password using a fixed salt
        /// </summary>
        /// <param name="password"></param>
        /// <returns>A Rfc2898DeriveBytes instance using our salt and password</returns>
        private static Rfc2898DeriveBytes GetPasswordBytes(string password)
        {
            // Placeholder salt
            byte[] ourSaltValue = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            return new Rfc2898DeriveBytes(password, ourSaltValue, 1000);
        }

        /// <summary>
        /// Encrypts a string with a given pasword, return the encrypted
        /// data in a base64-encoded string.
        /// </summary>
        /// <param name="data">The string to encrypt</param>
        /// <param name="EncryptKey">The password to encrypt with</param>
        /// <returns>Encrypted data as base64-encoded string</returns>
        public static string Encrypt(string data, string EncryptKey)
        {
            try
            {
                return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(data), EncryptKey));
            }
            catch (Exception)
            {
                return "kunne ikke Encrypt";
            }
        }
        #endregion

        #region Decrypting
        /// <summary>
        /// Decrypt blob into blob using password
        /// </summary>
        /// <param name="data">The data to decrypt</param>
        /// <param name="password">The password to decrypt with</param>
        /// <returns>The decrypted data</returns>
        public static byte[] Decrypt(byte[] data, string password)
        {
            BinaryReader reader = new BinaryReader(InternalDecrypt(data, password));
            return reader.ReadBytes((int)reader.BaseStream.Length);
        }

        /// <summary>
        /// Decrypt a base64-encoded string
        /// </summary>
        /// <param name="data">Base64-encoded sting containing encrypted information</param>
        /// <param name="password">Password to decrypt with</param>
        /// <returns>Decrypted data as string</returns>
        public static string Decrypt(string data, string password)
        {
            try
            {
                if (data == null || data == "" || password == null || password == "")
                    return null;

                CryptoStream reader = InternalDecrypt(Convert.FromBase64String(data), password);
                StreamReader s = new StreamReader(reader);
                return s.ReadToEnd();
            }
            catch (Exception)
            {
                return "kunne ikke Decrypt";
            }
        }

        /// <summary>
        /// Decrypts bytes into a cryptostream using the given password.
        /// </summary>
        /// <param name="data">The data to decrypt</param>
        /// <param name="password">The password to decrypt with</param>
        /// <returns>CryptoStream instance</returns>
        private static CryptoStream InternalDecrypt(byte[] data, string password)
        {
            Rfc2898DeriveBytes pbytes = GetPasswordBytes(password);
            ICryptoTransform decryptor = Algorithm.CreateDecryptor(pbytes.GetBytes(16), pbytes.GetBytes(16));
            MemoryStream msDecrypt = new MemoryStream(data);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            return csDecrypt;
        }
        #endregion
    }
}
