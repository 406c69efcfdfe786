/*
 * Exposes a single lazily created instance through SharedInstance and declares no other members.
 */
using talretra.cs.core.net.Enums;
using System.Security.Cryptography;
using talretra.cs.core.net.Extensions;

namespace talretra.cs.core.net.Helpers
{
    public class CsCryptionHelper
    {
        #region Private Variables

        private static CsCryptionHelper _sharedInstance;

        #endregion // Private Variables

        #region Private Methods

        /// <summary>
        /// The constructor is private, so code outside the class cannot create instances and must
        /// go through SharedInstance.
        /// </summary>
        private CsCryptionHelper()
        {

        }

        #endregion // Private Methods

        #region Public Properties

        public static CsCryptionHelper SharedInstance
        {
            get
            {
                // The first read creates the instance, and every later read returns the stored
                // object.
                if (_sharedInstance == null)
                {
                    _sharedInstance = new CsCryptionHelper();
                }

                return _sharedInstance;
            }
        }

        #endregion // Public Properties

        #region Public Methods


        #endregion // Public Methods





    }
}
