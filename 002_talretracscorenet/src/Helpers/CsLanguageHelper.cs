/*
 * Supplies user-facing English text: fixed labels as constants, plus methods that work on that
 * text. The methods pluralise a word, pass text through Translate unchanged, turn an action into a
 * progress word, and compose the forced-upgrade message for the device platform. The methods live
 * on a lazily created shared instance, while the constants need none.
 */
using System;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    public class CsLanguageHelper
    {
        #region Public Constants


        public const string AddText = "Add +";
        public const string BackText = "Back";
        public const string NoResultsText = "No Results";
        public const string SearchText = "Search";
        public const string OnlineText = "Online";
        public const string OfflineText = "Offline";
        public const string BiometricAuthenticationTitleText = "Authenticate";
        public const string BiometricAuthenticationReasonText = "Please Authenticate to Login";
        /// <summary>
        /// A fixed marker text; nothing in this class substitutes anything into its braces.
        /// </summary>
        public const string PasswordRemovedForSecurityText = "{RemovedForSecurity}";

        #endregion // Public Constants

        #region Private Variables

        private static CsLanguageHelper _sharedInstance;

        #endregion // Private Variables

        #region Public Properties

        public static CsLanguageHelper SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    _sharedInstance = new CsLanguageHelper();
                }

                return _sharedInstance;
            }
        }

        #endregion // Public Properties

        #region Public Methods

        public string ConvertToMultiple(string expression)
        {
            var convertedExpression = expression;

            // Only the "s" test picks the suffix: a word for which Right(1) gives "s" gets "es",
            // and any other word gets "s". The comparison is case-sensitive, so a word ending in
            // upper-case "S" takes "s".
            if (convertedExpression.Right(1).Equals("s"))
            {
                convertedExpression = convertedExpression + "es";
            }
            else
            {
                convertedExpression = convertedExpression + "s";
            }

            return convertedExpression;
        }

        public string Translate(string expression)
        {
            // Returns its input as is; no lookup is made.
            return expression;
        }

        public string ConvertActionToVerb(CsEnums.CsActionEnum csActionEnum)
        {
            var verb = string.Empty;

            var actionString = csActionEnum.ToString();

            switch (csActionEnum)
            {
                case CsEnums.CsActionEnum.Print:
                case CsEnums.CsActionEnum.Refresh:
                case CsEnums.CsActionEnum.Sync:
                    // The enum name plus "ing", so Print gives "Printing" and Sync gives
                    // "Syncing".
                    verb = actionString + "ing";
                    break;
                case CsEnums.CsActionEnum.Back:
                case CsEnums.CsActionEnum.Save:
                case CsEnums.CsActionEnum.Edit:
                case CsEnums.CsActionEnum.View:
                case CsEnums.CsActionEnum.Delete:
                case CsEnums.CsActionEnum.Add:
                case CsEnums.CsActionEnum.Share:
                    // These actions all show the same word, "Loading", rather than a form of their
                    // own name.
                    verb = "Loading";
                    break;
                case CsEnums.CsActionEnum.Custom:
                    verb = "Processing";
                    break;
                default:
                    // Any action not listed falls back to its enum name, whose underscores become
                    // spaces below.
                    verb = csActionEnum.ToString();
                    break;
            }

            // Applied after every branch, though only the fallback can carry an enum name with
            // underscores.
            verb = verb.Replace("_", " ");

            return verb;
        }

        public string GetForceUpgradeInstructions(ICsContext csContext, bool forceClose)
        {
            string platformInstructions = string.Empty;

            // The platform comes from the client configuration's device platform provider. A
            // platform without a case leaves platformInstructions empty, so the last sentence has
            // nothing between "Please" and "to update".
            switch (csContext.CsClientConfiguration.CsAppDevicePlatformInformationProvider.CsDevicePlatformEnum)
            {
                case CsEnums.CsDevicePlatformEnum.Android:
                    {
                        platformInstructions = "open the Google Playstore App";
                        break;
                    }
                case CsEnums.CsDevicePlatformEnum.iOS:
                    {
                        platformInstructions = "open the App Store App";
                        break;
                    }
                case CsEnums.CsDevicePlatformEnum.macOS:
                    {
                        platformInstructions = "open the Mac App Store App";
                        break;
                    }
                case CsEnums.CsDevicePlatformEnum.UWP:
                    {
                        platformInstructions = "open the Windows App Store App";
                        break;
                    }
                case CsEnums.CsDevicePlatformEnum.WPF:
                    {
                        platformInstructions = "Download the latest version from our website in your browser\nand click on the Windows 7/8 Download Icon";
                        break;
                    }
            }

            // Builds newline-separated text: a leading blank line, the out-of-date notice with the
            // system name, and a sentence chosen by forceClose (unusable until updated, or still
            // usable). The platform instruction comes last.
            return "\nYour version of " + csContext.SystemName + " is out of date.\n\n" + (forceClose ? "You will be able to use " + csContext.SystemName + " again once you have updated it." : "You can still run this version, but it is advised that you upgrade as soon as possible.") + "\n\nPlease " + platformInstructions + " to update to the latest version.";
        }

        #endregion // Public Methods



    }
}
