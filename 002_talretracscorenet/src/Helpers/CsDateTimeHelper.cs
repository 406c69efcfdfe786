/*
 * Formats dates as text through one method on a lazily created shared instance.
 */
using System;

namespace talretra.cs.core.net.Helpers
{
    public class CsDateTimeHelper
    {
        #region Private Variables

        private static CsDateTimeHelper _sharedCsDateTimeHelper;

        #endregion // Private Variables

        #region Public Methods

        public string ConvertDateTimeToString(DateTime date)
        {
            // The output has a four-digit year, a 24-hour clock and no zone or fraction. The ':'
            // in a custom pattern is the current culture's time separator.
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }


        #endregion // Public Methods

        #region Public Properties

        public static CsDateTimeHelper SharedInstance
        {
            get
            {
                if (_sharedCsDateTimeHelper == null)
                {
                    _sharedCsDateTimeHelper = new CsDateTimeHelper();
                }

                return _sharedCsDateTimeHelper;
            }
        }

        #endregion // Public Properties
    }
}
