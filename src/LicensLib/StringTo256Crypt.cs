/*
 * Builds and uses AES keys with a 128-bit block size, CBC mode and PKCS7 padding. The composite
 * key string packs the IV and the key together. The three methods agree on one format: base64 of
 * the UTF-8 text "IV-base64,key-base64". The encrypt and decrypt methods unpack that format the
 * same way, so a key string from GenerateKey works for both.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace LicensLib
{
    //String to 256 AES bit encryption........
    public class StringTo256Crypt
    {
        /// <summary>
        /// Both the IV and the key are random for each call. Nothing is derived from a password, so
        /// a lost key string cannot be recreated.
        /// </summary>
        private static string GenerateKey(int keySize)
        {
            RijndaelManaged myRijndael = new RijndaelManaged();
            myRijndael.KeySize = keySize;
            myRijndael.BlockSize = 128;
            myRijndael.Mode = CipherMode.CBC;
            myRijndael.Padding = PaddingMode.PKCS7;
            myRijndael.GenerateIV();
            string key = Convert.ToBase64String(myRijndael.IV);
            myRijndael.GenerateKey();
            string iv = Convert.ToBase64String(myRijndael.Key);
            // Base64 has no comma, so splitting on it later is unambiguous. For a 256-bit key the
            // IV is 24 characters and the key is 44, giving 69 characters, which encode to 92.
            string compkey = key + "," + iv;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(compkey));
        }
        //This function is to encrypt plain text String.....
        private static string Encrypt(string plainStr, string completeEncodedKey, int keySize)
        {
            RijndaelManaged myRijndael = new RijndaelManaged();
            myRijndael.KeySize = keySize;
            myRijndael.BlockSize = 128;
            myRijndael.Mode = CipherMode.CBC;
            myRijndael.Padding = PaddingMode.PKCS7;
            // Part 0 is the IV and part 1 is the key, which matches the order GenerateKey writes
            // them in. Setting Key resizes KeySize to the key's real length.
            myRijndael.IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(completeEncodedKey)).Split(',')[0]);
            myRijndael.Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(completeEncodedKey)).Split(',')[1]);
            byte[] plainText = Encoding.UTF8.GetBytes(plainStr);
            ICryptoTransform transform = myRijndael.CreateEncryptor();
            // PKCS7 always adds padding, so a 5-byte input gives 16 bytes and a 16-byte input
            // gives 32.
            byte[] CipherText = transform.TransformFinalBlock(plainText, 0, plainText.Length);
            return Convert.ToBase64String(CipherText);
        }
        private static string Decrypt(string encryptedText, string completeEncodedKey, int keySize)
        {

            RijndaelManaged myRijndael = new RijndaelManaged();
            myRijndael.KeySize = keySize;
            myRijndael.BlockSize = 128;
            myRijndael.Mode = CipherMode.CBC;
            myRijndael.Padding = PaddingMode.PKCS7;
            myRijndael.IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(completeEncodedKey)).Split(',')[0]);
            myRijndael.Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(completeEncodedKey)).Split(',')[1]);
            ICryptoTransform transform = myRijndael.CreateDecryptor();

            byte[] encryptedBytes = Convert.FromBase64CharArray(encryptedText.ToCharArray(), 0, encryptedText.Length);
            // With a wrong key or damaged text, the padding check normally throws instead of
            // returning garbled text.
            return Encoding.UTF8.GetString(transform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length));

        }
    }
}
