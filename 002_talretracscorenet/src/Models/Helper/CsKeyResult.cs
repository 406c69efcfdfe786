/*
 * Carries a token, empty by default, with encrypted bytes and untyped additional data.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsKeyResult
    {
        public string Token { get; set; } = string.Empty;
        public byte[]? EncryptedDataArray { get; set; }
        public object? AdditionalData { get; set; }
    }
}
