/*
 * Encrypts and decrypts bytes or text under a password with one shared Rijndael instance, so
 * settings changed through the public Algorithm property affect every later call. Each call
 * derives a 16-byte key and a 16-byte IV from the password with PBKDF2 over a fixed salt and 1000
 * iterations, so a given password always yields the same key and IV. The string overloads wrap the
 * byte forms with UTF-8 and Base64.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace ToolLib
{
    public class Crypt
    {

        public static Rijndael Algorithm
        {
            get { return m_Algorithm; }
        }
        private static Rijndael m_Algorithm = Rijndael.Create();

        public static byte[] Encrypt(byte[] data, string password)
        {
            Rfc2898DeriveBytes pwdBytes = GetPasswordBytes(password);
            // The first GetBytes call supplies the key and the second continues the same
            // derivation for the IV, so the two differ. InternalDecrypt must request them in the
            // same order.
            ICryptoTransform enc = Algorithm.CreateEncryptor(pwdBytes.GetBytes(16), pwdBytes.GetBytes(16));

            MemoryStream buffer = new MemoryStream();
            CryptoStream stream = new CryptoStream(buffer, enc, CryptoStreamMode.Write);
            stream.Write(data, 0, data.Length);
            stream.FlushFinalBlock();
            return buffer.ToArray();
        }

        private static Rfc2898DeriveBytes GetPasswordBytes(string password)
        {
            byte[] salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            return new Rfc2898DeriveBytes(password, salt, 1000);
        }

        public static string Encrypt(string data, string password)
        {
            return Convert.ToBase64String(
                Encrypt(Encoding.UTF8.GetBytes(data), password)
            );
        }

        public static byte[] Decrypt(byte[] data, string password)
        {
            BinaryReader stream = new BinaryReader(InternalDecrypt(data, password));
            // ReadBytes stops at the end of the stream, and padded ciphertext is never shorter
            // than its plaintext, so asking for data.Length returns the whole plaintext.
            return stream.ReadBytes(data.Length);
        }
        public static string Decrypt(string data, string password)
        {
            // Null or empty data or password returns null instead of throwing.
            if (data == null || data == "" || password == null || password == "") { return null; }
            CryptoStream stream = InternalDecrypt(Convert.FromBase64String(data), password);
            StreamReader reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        private static CryptoStream InternalDecrypt(byte[] data, string password)
        {
            Rfc2898DeriveBytes pwdBytes = GetPasswordBytes(password);
            ICryptoTransform dec = Algorithm.CreateDecryptor(pwdBytes.GetBytes(16), pwdBytes.GetBytes(16));

            MemoryStream buffer = new MemoryStream(data);
            return new CryptoStream(buffer, dec, CryptoStreamMode.Read);
        }
    }
}
