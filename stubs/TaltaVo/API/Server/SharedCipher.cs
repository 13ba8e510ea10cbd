// Stand-in for the maker's library TaltaVo: how the site API hands stored passwords back to the toolbox,
// encrypted with the key the toolbox's EncryptionProvider uses (AES, ECB, PKCS7, ASCII text).
using System;
using System.Security.Cryptography;
using System.Text;

namespace TaltaVo.API.Server
{
    /// <summary>Encrypts a password so the toolbox's EncryptionProvider can decrypt it.</summary>
    internal static class SharedCipher
    {
        private const string Key = "YOUR-32-CHARACTER-ENCRYPTION-KEY";

        internal static string Encrypt(string plain)
        {
            if (plain == null) return null;
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = Encoding.ASCII.GetBytes(Key);
                var bytes = Encoding.ASCII.GetBytes(plain);
                using (var encryptor = aes.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
        }
    }
}
