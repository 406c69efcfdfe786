/*
 * JSON envelope for a REST string, with an optional encryption step.
 * GetNewAsJSONAndEncryptStringIfRequired puts the plain text in EncryptedString and sets Result to
 * true. When the server configuration enables encryption, it passes that envelope through the
 * configured CSCryptionProvider. In either case it serializes the envelope with
 * CSJsonSerializerSettings.
 */
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CSRESTString
    {
        public CSRESTString()
      : base()
        {
        }

        public CSRESTString(string encryptedString, bool result = false)
        : this()
        {
            EncryptedString = encryptedString;
            Result = result;
        }

        public string EncryptedString { get; set; }

        public string DecryptedString { get; set; }

        public string Message { get; set; }

        public bool Result { get; set; }

        public Guid ResultId { get; set; }

        public static string GetNewAsJSONAndEncryptStringIfRequired(ICSContext csContext, ICSServerConfiguration csServerConfiguration, string decryptedString)

        {
            CSRESTString csRESTString = null;

            if (csServerConfiguration.IsEncryptionEnabled)
            {
               csRESTString = csServerConfiguration.CSCryptionProvider.Encrypt(new CryptionRequest<CSRESTString>(new CSRESTString() { EncryptedString = decryptedString, Result = true}, null)).AsCSRESTString;
            }
            else
            {
                // Here EncryptedString carries plain text as well, so a reader must know
                // IsEncryptionEnabled to tell the two forms apart.
                csRESTString = new CSRESTString() { EncryptedString = decryptedString, Result = true };
            }

            return JsonConvert.SerializeObject(csRESTString, new CSJsonSerializerSettings());
        }
    }
}
