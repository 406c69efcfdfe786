/*
 * Wraps a string for REST transport with a success flag, a message and a result id. The static
 * helper turns a payload into the JSON of a CsRestString, encrypting it first when the server
 * configuration enables additional encryption.
 */
using System;
using Newtonsoft.Json;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsRestString
    {
        public CsRestString()
        {
        }

        /// <summary>
        /// Result defaults to false, so the one-argument form marks the wrapper as unsuccessful.
        /// </summary>
        public CsRestString(string encryptedString, bool result = false)
        {
            EncryptedString = encryptedString;
            Result = result;
        }

        public string? EncryptedString { get; set; }
        public string? DecryptedString { get; set; }
        public string? Message { get; set; }
        public bool Result { get; set; } //true for Success
        public Guid ResultId { get; set; }

        public static async Task<string> GetNewAsJsonAndEncryptStringIfRequiredAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, string source)
        {
            CsRestString csRestString;
            if (csServerConfiguration.IsAdditionalEncryptionEnabled)
            {
                // The provider receives a wrapper holding the plain payload; its result is
                // converted with GetAsCsRestString before serializing.
                var results = await csServerConfiguration.CsCryptionProvider.EncryptAsync(csContext, new CsRestString() { EncryptedString = source, Result = true });
                csRestString = results.GetAsCsRestString();
            }
            else
            {
                // Without encryption the payload is stored unchanged in EncryptedString, despite
                // the name, and Result is true.
                csRestString = new CsRestString() { EncryptedString = source, Result = true };
            }

            var csRestStringAsJson = JsonConvert.SerializeObject(csRestString, CsJsonSerializerSettings.SharedInstance);
            return csRestStringAsJson;
        }
    }
}
