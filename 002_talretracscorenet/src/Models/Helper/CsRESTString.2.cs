/*
 * Carries a string payload with a result flag, message and id, and builds JSON reply text from
 * plain text. The static helper wraps the text in a successful instance, passes it through the
 * configured cryption provider when encryption is enabled, and serializes whichever instance
 * results with the project's JSON settings.
 */
namespace talretra.cs.core.net.Models.Helper
{
    using talretra.cs.core.net.Interfaces;
    using Newtonsoft.Json;
    using System;

    public sealed class CsRESTString
    {
        #region Public Constructors
        public CsRESTString()
        {
        }

        /// <summary>
        /// Result defaults to false, so callers must pass true to mark success.
        /// </summary>
        public CsRESTString(string encryptedString, bool result = false)
        {
            EncryptedString = encryptedString;
            Result = result;
        }

        #endregion

        #region Public Properties
        public string EncryptedString { get; set; }

        public string DecryptedString { get; set; }

        public string Message { get; set; }

        public bool Result { get; set; }

        public Guid ResultId { get; set; }
        #endregion

        public static string GetNewAsJSONAndEncryptStringIfRequired(ICsContext csContext, ICsServerConfiguration csServerConfiguration, string decryptedString)
        {
            CsRESTString csRESTString = null;

            if (csServerConfiguration.IsEncryptionEnabled)
            {
                // The plain text is placed in EncryptedString before encryption, and the
                // provider's output is read back through AsCsRESTString.
                csRESTString = csServerConfiguration.CsCryptionProvider.Encrypt<CsRESTString>(new CryptionRequest<CsRESTString>(new CsRESTString() { EncryptedString = decryptedString, Result = true }, null)).AsCsRESTString;
            }
            else
            {
                // With encryption off, the plain text is sent as is under EncryptedString and
                // still marked successful.
                csRESTString = new CsRESTString() { EncryptedString = decryptedString, Result = true };
            }

            return JsonConvert.SerializeObject(csRESTString, new CsJsonSerializerSettings());
        }
    }
}
