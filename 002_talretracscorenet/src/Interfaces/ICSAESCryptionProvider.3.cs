/*
 * Contract to encrypt and decrypt byte arrays with string key and IV values.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAESCryptionProvider
    {
        byte[] EncryptData256(byte[] bytearraytoencrypt, string key, string iv);
        byte[] DecryptData256(byte[] bytearraytodecrypt, string key, string iv);
    }
}
