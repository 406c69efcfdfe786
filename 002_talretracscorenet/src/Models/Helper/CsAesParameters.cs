/*
 * Holds AES key and IV bytes with block and key sizes; the Base64 properties re-encode the arrays
 * on every read and throw if an array is null.
 */
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsAesParameters
    {
        public string Base64Key => Convert.ToBase64String(EncodedKey);
        public string Base64Iv => Convert.ToBase64String(EncodedIv);

        public byte[] EncodedKey { get; set; }
        public byte[] EncodedIv { get; set; }
        public int BlockSize { get; set; }
        public int KeySize { get; set; }
    }
}
