/*
 * Holds a byte payload plus untyped side data and turns them into transport forms: a CsRestString
 * whose text is two Base64 parts joined by a space, that wrapper as JSON, or the bytes as
 * printable ASCII text. CsDecryptedData and CsEncryptedData add no members of their own.
 */
using System.Text;
using System.Text.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public abstract class CsCryptedDataBase
    {
        public byte[] DataArray { get; set; }
        public object? AdditionalData { get; set; }

        protected string CleanStringFromUnprintableCharacters(string value)
        {
            var cleanText = System.Text.RegularExpressions.Regex.Replace(value, @"[^\u0020-\u007E]", string.Empty);
            return cleanText;
        }

        /// <summary>
        /// The first part is Base64 of the UTF-8 JSON of AdditionalData (null becomes the JSON text
        /// null), the second is Base64 of DataArray; Base64 never contains a space, so the single
        /// space splits them unambiguously. A null DataArray throws.
        /// </summary>
        public CsRestString GetAsCsRestString()
        {
            var dataArrayAsBase64String = Convert.ToBase64String(DataArray);
            var additionalDataAsJson = JsonConvert.SerializeObject(AdditionalData, CsJsonSerializerSettings.SharedInstance);
            return new CsRestString($"{Convert.ToBase64String(Encoding.UTF8.GetBytes(additionalDataAsJson))} {dataArrayAsBase64String}");
        }

        public string GetAsJson()
        {
            var csRestString = GetAsCsRestString();
            // The wrapper built above keeps Result false, so the JSON always carries a false
            // success flag.
            var results = JsonConvert.SerializeObject(csRestString, CsJsonSerializerSettings.SharedInstance);
            return results;
        }

        /// <summary>
        /// Decodes DataArray as UTF-8, then removes every character outside the range space to
        /// tilde, so newlines, tabs and non-ASCII letters vanish: "ab\ncé" becomes "abc".
        /// </summary>
        public string GetDataArrayAsString()
        {
            var results = System.Text.Encoding.UTF8.GetString(DataArray);
            results = CleanStringFromUnprintableCharacters(results);
            return results;
        }
    }

    [Serializable]
    public sealed class CsDecryptedData : CsCryptedDataBase
    {
    }

    [Serializable]
    public class CsEncryptedData : CsCryptedDataBase
    {
    }
}
