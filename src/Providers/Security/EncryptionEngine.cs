/*
 * Encrypts and decrypts strings with a caller-supplied BouncyCastle block cipher. Encrypt turns
 * text into bytes with the current encoding, passes them through DoCrypto and returns Base64;
 * Decrypt decodes Base64, runs DoCrypto in reverse and turns the bytes back into text. Encoding
 * and padding chosen through the setters apply to every later call, so both directions need the
 * same settings and key.
 */
using log4net;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using System;
using System.Text;

namespace ManagementToolbox.Providers.Security
{
    public class EncryptionEngine : IEncryptionEngine
    {
        protected static readonly ILog Logger = LogManager.GetLogger("EncryptionProvider");
        // this is the symmetric encryption algorithm instance
        // that will be used for encrypting/decrypting.
        private readonly IBlockCipher _cipher;

        /// <summary>
        /// Encodes both the text and the key; the default ASCII turns characters outside its range
        /// into '?', so such text does not round-trip.
        /// </summary>
        private Encoding _encoding;
        private PaddedBufferedBlockCipher _bufferedCipher;
        private IBlockCipherPadding _padding;

        public EncryptionEngine(IBlockCipher blockCipher)
        {
            _cipher = blockCipher;
            _encoding = Encoding.ASCII;
            _padding = new Pkcs7Padding();
        }

        public void SetPadding(IBlockCipherPadding padding) { _padding = padding; }
        public void SetEncoding(Encoding encoding) { _encoding = encoding; }
        public string Encrypt(string plain, string key)
        {
            if(plain == null) { return String.Empty; }
            return Convert.ToBase64String(DoCrypto(true, _encoding.GetBytes(plain), key));
        }

        public string Decrypt(string value, string key)
        {
            if(value == null) { return String.Empty; }
            var decoded = DoCrypto(false, Convert.FromBase64String(value), key);
            return _encoding.GetString(decoded);
        }

        private byte[] DoCrypto(bool encrypt, byte[] inputBytes, string key)
        {
            try
            {
                // Rebuilt on every call so each operation starts with empty buffers; with padding
                // set to null, the library's default padding applies.
                _bufferedCipher = _padding != null ? new PaddedBufferedBlockCipher(_cipher, _padding) : new PaddedBufferedBlockCipher(_cipher);
                // The key string's encoded bytes are the raw key, so the cipher decides which byte
                // lengths it accepts.
                var keyByte = _encoding.GetBytes(key);
                _bufferedCipher.Init(encrypt, new KeyParameter(keyByte));
                return _bufferedCipher.DoFinal(inputBytes);
            }
            catch (CryptoException e)
            {
                Logger.Error(e);
                // Only the message is carried over, so the original exception type, such as a
                // padding failure from a wrong key, and its stack trace remain only in the log.
                throw new CryptoException(e.Message);
            }
        }
    }
}
