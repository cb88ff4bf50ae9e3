using System;
using System.Security.Cryptography;
using System.Text;

namespace AgentFramework
{
    /// <summary>
    /// Encrypts passwords for the wire with AES; the controller's end uses this same class. The
    /// text is Base64 of a random IV followed by the cipher text. Null stays null, since the
    /// fields it reads are optional.
    /// </summary>
    public static class Security
    {
        private static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("AgentFramework.Security"));

        public static string Encrypt(string text)
        {
            if (text == null)
            {
                return null;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
                byte[] data = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(data, 0);
                cipher.CopyTo(data, aes.IV.Length);
                return Convert.ToBase64String(data);
            }
        }

        public static string Decrypt(string text)
        {
            if (text == null)
            {
                return null;
            }

            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                int ivLength = aes.BlockSize / 8;
                return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength)));
            }
        }
    }
}
