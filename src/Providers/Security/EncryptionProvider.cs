/*
 * Wraps an encryption engine with one fixed key, so callers pass only the text. The key is kept in
 * a SecureString and turned back into a plain string on each call.
 */
using System;
using System.Net;
using System.Security;
using log4net;

namespace ManagementToolbox.Providers.Security
{
    public class EncryptionProvider : IEncryptionProvider, IBaseProvider
    {
        protected static readonly ILog Logger = LogManager.GetLogger("EncryptionProvider");

        private IEncryptionEngine _encryption;
        private SecureString _password;

        public EncryptionProvider(IEncryptionEngine encryption)
        {
            if(encryption == null)
                throw new ArgumentNullException("encryption");

            _encryption = encryption;
            _password = new NetworkCredential(String.Empty, "YOUR-32-CHARACTER-ENCRYPTION-KEY").SecurePassword;
        }

        public string Encrypt(string plain)
        {
            // Any failure, such as bad Base64 or a key the cipher rejects, is logged and yields an
            // empty string, which is also what null input yields.
            try {
                return _encryption.Encrypt(plain, new NetworkCredential(String.Empty, _password).Password);
            } catch(Exception e) {
                Logger.Error(e);
            }
            return String.Empty;
        }

        public string Decrypt(string cipher)
        {
            try {
                return _encryption.Decrypt(cipher, new NetworkCredential(String.Empty, _password).Password);
            } catch(Exception e) {
                Logger.Error(e);
            }
            return String.Empty;
        }

        /// <summary>
        /// Holds no state to reset, so this does nothing.
        /// </summary>
        public void Reset()
        {
        }
    }
}
