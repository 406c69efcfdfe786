/*
 * Checks caller-supplied SDK client and app identifiers against lists of registered ones. The
 * constructor builds a CSSDKClient and a CSSDKClientApp from the arguments and ties the app to the
 * given client Id. Validate then looks each one up in its registered list and returns true, or
 * throws BreakoutException at the first miss. The registered lists are instance fields, so every
 * instance builds its own copies.
 */
using talretra.cs.core.net.Exceptions;
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CSSDKIdentifiers
    {
        private readonly CSSDKClient _CSSDKClient;

        private readonly CSSDKClientApp _CSSDKClientApp;

        #region Properties
        private CSSDKClient CSSDKClient
        {
            get
            {
                return _CSSDKClient;
            }
        }

        private CSSDKClientApp CSSDKClientApp
        {
            get
            {
                return _CSSDKClientApp;
            }
        }
        #endregion

        /// <summary>
        /// List of Client Secret Keys
        /// </summary>
        private readonly List<CSSDKClient> _CSSDKClients =
            new()
        {
           new (new Guid("00000000-0000-0000-0000-000000000001"), "SS", "CLIENT_SECRET_KEY_PLACEHOLDER")
        };

        /// <summary>
        /// List of Client App Secret Keys
        /// </summary>
        private readonly List<CSSDKClientApp> _CSSDKClientApps =
            new()
            {
                new (new Guid("00000000-0000-0000-0000-000000000002"), new Guid("00000000-0000-0000-0000-000000000001"), "VT", "APP_SECRET_KEY_PLACEHOLDER")
            };

        /// <summary>
        /// The argument order differs from CSSDKClient's constructor: here the client secret key
        /// comes before the client code.
        /// </summary>
        public CSSDKIdentifiers(Guid csSDKClientId, string csSDKClientSecretKey, string csSDKClientCode, Guid csSDKClientAppId, string csSDKClientAppCode, string csSDKClientAppSecretKey)
        {
            _CSSDKClient = new(csSDKClientId, csSDKClientCode, csSDKClientSecretKey);
            _CSSDKClientApp = new(csSDKClientAppId, csSDKClientId, csSDKClientAppCode, csSDKClientAppSecretKey);
        }

        public bool Validate()
        {
            // A match needs the same Id and secret key; the client code is not compared.
            var csSDKClient = _CSSDKClients.Where(c => c.Id == _CSSDKClient.Id && c.ClientSecretKey == _CSSDKClient.ClientSecretKey).FirstOrDefault();

            if (csSDKClient == null)
            {
                throw new BreakoutException("The specified csSDKIdentifiers are not valid!");
            }

            csSDKClient.Validate();

            // Matched on the app Id and app secret key only; neither the app code nor the owning
            // client Id is compared.
            var csSDKClientApps = _CSSDKClientApps.Where(c => c.Id == _CSSDKClientApp.Id && c.AppSecretKey == _CSSDKClientApp.AppSecretKey).FirstOrDefault();

            if (csSDKClientApps == null)
            {
                throw new BreakoutException("The specified csSDKIdentifiers are not valid!");
            }

            csSDKClientApps.Validate();

            return true;
        }
    }
}
