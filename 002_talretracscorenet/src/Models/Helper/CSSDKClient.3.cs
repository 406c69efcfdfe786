/*
 * Immutable record of one SDK client: its Id, code and secret key, readable only inside this
 * assembly.
 */
namespace talretra.cs.core.net.Models.Helper
{
    internal sealed class CSSDKClient
    {
        private readonly Guid _Id;

        private readonly string _ClientCode;

        /// <summary>
        /// The secret key of the client.
        /// </summary>
        private readonly string _ClientSecretKey;

        #region Properties

        internal Guid Id
        {
            get
            {
                return _Id;
            }
        }

        internal string ClientCode
        {
            get
            {
                return _ClientCode;
            }
        }

        internal string ClientSecretKey
        {
            get
            {
                return _ClientSecretKey;
            }
        }
        #endregion

        /// <summary>
        /// Copies each argument into a readonly field. Calling ToString on a null code or key
        /// throws NullReferenceException, so both are required. The Guid round trip through its
        /// string gives an equal value.
        /// </summary>
        internal CSSDKClient(Guid id, string clientCode, string clientSecretKey)
        {
            _Id = new Guid(id.ToString());
            _ClientCode = clientCode.ToString();
            _ClientSecretKey = clientSecretKey.ToString();
        }

        public bool Validate()
        {
            return true;
        }
    }
}
