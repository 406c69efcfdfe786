/*
 * Holds hex colour strings as constants and hands out one lazily created shared instance; the
 * constants can be read without that instance, and no other member of the class uses them.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Helpers
{
    public class CsColorHelper
    {

        #region Constants

        public const string WhiteHexCode = "#FFFFFF";
        public const string BlackHexCode = "#000000";
        public const string DarkGreenHexCode = "#006400";
        public const string DarkRedHexCode = "#8B0000";
        /// <summary>
        /// Unlike the six-digit codes around it, this one has eight hex digits, the #AARRGGBB form
        /// whose first pair is an alpha channel, here fully opaque.
        /// </summary>
        public const string LightGreyHexCode = "#FFD3D3D3";
        public const string SilverGreyHexCode = "#C0C0C0";
        public const string GreyHexCode = "#808080";
        public const string DarkGreyHexCode = "#A9A9A9";

        #endregion

        #region Private Variables

        private static CsColorHelper _sharedCsColorHelper;

        #endregion // Private Variables

        #region Public Properties

        public static CsColorHelper SharedInstance
        {
            get
            {
                // The first read creates the instance, and every later read returns that same
                // object.
                if (_sharedCsColorHelper == null)
                {
                    _sharedCsColorHelper = new CsColorHelper();
                }

                return _sharedCsColorHelper;
            }
        }

        #endregion // Public Properties

        #region Constructors


        #endregion // Constructors

    }
}
