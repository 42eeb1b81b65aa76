/*
 * Encrypts strings to Base64 AES ciphertext and decrypts them back. On each call the key and IV
 * are derived again from the same built-in passphrase and salt, so text encrypted by this class
 * can be decrypted by it later.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GeneralLib.PasswordUtil
{
    public static class PasswordUtil
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("GeneralLib.PasswordUtil");

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            // PBKDF2 with 1000 iterations. The IV is taken from the same derived stream right
            // after the 32-byte key, so the order of the two GetBytes calls must stay the same for
            // existing ciphertext to decrypt.
            using (Rfc2898DeriveBytes db = new Rfc2898DeriveBytes("ASN-ADMgmt-Pwd#2014", Salt, 1000))
            {
                aes.Key = db.GetBytes(32);
                aes.IV = db.GetBytes(16);
            }
            return aes;
        }

        public static string GetEncryptPasswordString(string plainText)
        {
            // Null and empty pass through unchanged, so they round-trip without encryption.
            if (string.IsNullOrEmpty(plainText)) return plainText;
            using (Aes aes = CreateAes())
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string GetDecryptedPasswordString(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            using (Aes aes = CreateAes())
            using (ICryptoTransform dec = aes.CreateDecryptor())
            {
                // Text that is not valid Base64 throws FormatException; data that does not decrypt
                // with this key fails in TransformFinalBlock with a CryptographicException.
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
