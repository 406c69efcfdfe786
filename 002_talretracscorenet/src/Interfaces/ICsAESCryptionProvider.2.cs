/*
 * Contract for encrypting and decrypting byte arrays with string key and IV.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAESCryptionProvider
    {
        byte[] EncryptData256(byte[] bytearraytoencrypt, string key, string iv);
        byte[] DecryptData256(byte[] bytearraytodecrypt, string key, string iv);
    }
}
