/*
 * Asynchronous AES contract: make an IV, and encrypt or decrypt a whole byte array with
 * caller-supplied CsAesParameters under a context.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAesCryptionProvider
    {
        Task<byte[]> GenerateIvAsync(bool isDebugging);

        Task<byte[]> EncryptDataAsync(ICsContext csContext, byte[] byteArrayToEncrypt, CsAesParameters csAesParameters);

        Task<byte[]> DecryptDataAsync(ICsContext csContext, byte[] byteArrayToDecrypt, CsAesParameters csAesParameters);
    }
}
