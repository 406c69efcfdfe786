/*
 * Wraps one encrypted payload; IsValid is true only when the wrapper, its encrypted data, the
 * data's byte array and its additional data are all non-null, so an empty array still passes.
 */
using System.Text.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CsCryptedFile
    {
        public CsEncryptedData? CsEncryptedData { get; set; }

        public static bool IsValid(CsCryptedFile? csCryptedFile)
        {
            return (csCryptedFile != null && 
                csCryptedFile.CsEncryptedData != null &&
                csCryptedFile.CsEncryptedData.DataArray != null && 
                csCryptedFile.CsEncryptedData.AdditionalData != null);
        }
    }
}
