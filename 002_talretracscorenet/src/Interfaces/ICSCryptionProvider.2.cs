/*
 * Declares encryption from a generic request or raw bytes, and decryption from a string, a
 * CSRESTString, an earlier CryptionResult or a CryptedFile. Every method returns a CryptionResult,
 * and GetCryptionResultFromString turns a string into one.
 */
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSCryptionProvider
    {
        CryptionResult GetCryptionResultFromString(string data);
        CryptionResult Encrypt<T>(CryptionRequest<T> cryptionRequest);
        CryptionResult Encrypt(byte[] dataArray);
        CryptionResult Decrypt(string data);
        CryptionResult Decrypt(CSRESTString csRESTString);
        CryptionResult Decrypt(CryptionResult encryptionResult);
        CryptionResult Decrypt(CryptedFile cryptedFile);
    }
}
