/*
 * Holds a token, an encrypted byte array and extra results. The constructor makes both strings
 * empty and leaves the array null until it is set.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CSKeyResult
    {
        public CSKeyResult()
        {
            Token = string.Empty;
            AdditionalResults = string.Empty;
        }

        public string Token { get; set; }

        public byte[] EncryptedDataArray { get; set; }

        public string AdditionalResults { get; set; }
    }
}
