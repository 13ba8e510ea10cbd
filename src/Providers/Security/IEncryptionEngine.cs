/*
 * Declares encrypting and decrypting strings with a key the caller supplies, plus settable text
 * encoding and BouncyCastle block cipher padding.
 */
using Org.BouncyCastle.Crypto.Paddings;
using System.Text;

namespace ManagementToolbox.Providers.Security
{
    public interface IEncryptionEngine
    {
        void SetEncoding(Encoding encoding);

        void SetPadding(IBlockCipherPadding padding);

        string Encrypt(string plain, string key);

        string Decrypt(string value, string key);
    }
}
