/*
 * Declares separate encryption and decryption key lookups for a generic cryption request, each
 * returning a CSKeyResult, plus a method that returns a salt string.
 */
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSCryptionKeyProvider
    {
        CSKeyResult EncryptionKey<T>(CryptionRequest<T> cryptionRequest);
        CSKeyResult DecryptionKey<T>(CryptionRequest<T> cryptionRequest);
        string Salt();
    }
}
