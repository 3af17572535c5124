/*
 * Encrypts and decrypts strings with AES, using the UTF-8 bytes of a text key as the AES key, so
 * that key must encode to 16, 24 or 32 bytes. Encrypt draws a fresh IV on each call and returns
 * Base64 of the IV followed by the ciphertext. Decrypt reads the first 16 bytes back as the IV, so
 * it only accepts output in that layout.
 */
using System.Security.Cryptography;
using System.Text;

namespace PrinoTor.NorteVik.Model.Helpers
{
    public static class Aes
    {
        /// <summary>
        /// Uses the Aes.Create defaults, CBC with PKCS7 padding. Example: 5 bytes of UTF-8 text pad
        /// to one 16-byte block, and with the 16-byte IV that makes 32 bytes, or 44 Base64
        /// characters. The same input never yields the same output twice.
        /// </summary>
        public static string Encrypt(string plainText, string key)
        {
            byte[] Key = Encoding.UTF8.GetBytes(key);

            byte[] encrypted;
            byte[] IV;

            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                // Setting Key throws CryptographicException when the byte length is not a valid
                // AES key size.
                aesAlg.Key = Key;
                aesAlg.GenerateIV();
                IV = aesAlg.IV;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                    }
                    // Read only after the CryptoStream is disposed, because disposing it writes
                    // the final padded block.
                    encrypted = msEncrypt.ToArray();
                }
            }

            if (IV is null)
                return string.Empty;

            // The IV is stored in clear ahead of the ciphertext so Decrypt can recover it without
            // a separate field.
            var combinedIvCt = new byte[IV.Length + encrypted.Length];
            Buffer.BlockCopy(IV, 0, combinedIvCt, 0, IV.Length);
            Buffer.BlockCopy(encrypted, 0, combinedIvCt, IV.Length, encrypted.Length);

            return Convert.ToBase64String(combinedIvCt);
        }

        public static string Decrypt(string cipherText, string key)
        {
            byte[] cipherTextCombined = Convert.FromBase64String(cipherText);
            // 16 is the AES block and IV size, matching what Encrypt prepends.
            byte[] IV = new byte[16];
            // Non-Base64 input has already thrown FormatException; decoded input shorter than 16
            // bytes makes this length negative and the allocation throws.
            byte[] cipherTextNew = new byte[cipherTextCombined.Length - IV.Length];

            Buffer.BlockCopy(cipherTextCombined, 0, IV, 0, IV.Length);
            Buffer.BlockCopy(cipherTextCombined, IV.Length, cipherTextNew, 0, cipherTextCombined.Length - IV.Length);

            byte[] Key = Encoding.UTF8.GetBytes(key);
            string plaintext = null;


            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                // Set the key.
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // A wrong key or damaged data usually surfaces as a CryptographicException about
                // padding while the reader runs.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (var msDecrypt = new MemoryStream(cipherTextNew))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }
    }
}
