/*
 * Declares string encryption and decryption where the caller passes no key.
 */
namespace ManagementToolbox.Providers.Security
{
    public interface IEncryptionProvider : IBaseProvider
    {
        string Encrypt(string plain);
        string Decrypt(string encrypted);
    }
}
