/*
 * Formats DateTime values as text with a four-digit year, zero-padded fields and a 24-hour clock.
 * The class holds no state, so the shared instance and any new instance give the same result.
 */
using System;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// CSDateTimeHelper
    /// </summary>
    public class CSDateTimeHelper
    {
        #region SharedInstance
        /// <summary>
        /// Backing field for SharedInstance; it stays null until the property is first read.
        /// </summary>
        private static CSDateTimeHelper _sharedCSDateTimeHelper;
        public static CSDateTimeHelper SharedInstance
        {
            get
            {
                // The instance is created on the first read and the same object is returned on
                // every later read.
                if (_sharedCSDateTimeHelper == null)
                {
                    _sharedCSDateTimeHelper = new CSDateTimeHelper();
                }
                return _sharedCSDateTimeHelper;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// CSDateTimeHelper
        /// </summary>
        public CSDateTimeHelper()
        {
        }
        #endregion

        #region methods
        /// <summary>
        /// ConvertDateTimeToString
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string ConvertDateTimeToString(DateTime date)
        {
            // return the formatted date
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
