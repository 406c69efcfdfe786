/*
 * Immutable record of one app under an SDK client: its own Id, the owning client's Id, an app code
 * and a secret key, all readable only inside this assembly.
 */
namespace talretra.cs.core.net.Models.Helper
{
    internal sealed class CSSDKClientApp
    {
        private readonly Guid _Id;

        private readonly Guid _CSSDKClientId;

        private readonly string _AppCode;

        /// <summary>
        /// The secret key of the app.
        /// </summary>
        private readonly string _AppSecretKey;

        #region Properties

        internal Guid Id
        {
            get
            {
                return _Id;
            }
        }

        internal Guid CSSDKClientId
        {
            get
            {
                return _CSSDKClientId;
            }
        }

        internal string AppCode
        {
            get
            {
                return _AppCode;
            }
        }
        internal string AppSecretKey
        {
            get
            {
                return _AppSecretKey;
            }
        }

        #endregion

        /// <summary>
        /// Both Guids are rebuilt from their strings, giving equal values. A null app code or key
        /// makes ToString throw NullReferenceException, so neither may be null.
        /// </summary>
        internal CSSDKClientApp(Guid id, Guid csSDKClientId, string appCode, string appSecretKey)
        {
            _Id = new Guid(id.ToString());
            _CSSDKClientId = new Guid(csSDKClientId.ToString());
            _AppCode = appCode.ToString();
            _AppSecretKey = appSecretKey.ToString();
        }

        public bool Validate()
        {
            return true;
        }
    }
}
