/*
 * Supplies fixed English interface strings and small text helpers: pluralising a word, passing
 * text through Translate, turning an action into a progress verb, and building an upgrade message.
 * The message text depends on the device platform and environment read from the given context.
 * SharedInstance is created lazily on first read, and the methods keep no state between calls.
 */
using System;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// CSLanguageHelper
    /// </summary>
    public class CSLanguageHelper
    {
        #region constants
        #region action
        /// <summary>
        /// AddText
        /// </summary>
        public const string AddText = "Add +";
        #endregion

        #region list
        /// <summary>
        /// BackText
        /// </summary>
        public const string BackText = "Back";
        /// <summary>
        /// NoResultsText
        /// </summary>
        public const string NoResultsText = "No Results";
        /// <summary>
        /// SearchText
        /// </summary>
        public const string SearchText = "Search";
        #endregion

        #region online | offline
        /// <summary>
        /// OnlineText
        /// </summary>
        public const string OnlineText = "Online";
        /// <summary>
        /// OfflineText
        /// </summary>
        public const string OfflineText = "Offline";
        #endregion

        #region sign in
        /// <summary>
        /// BiometricAuthenticationTitleText
        /// </summary>
        public const string BiometricAuthenticationTitleText = "Authenticate";
        /// <summary>
        /// BiometricAuthenticationReasonText
        /// </summary>
        public const string BiometricAuthenticationReasonText = "Please Authenticate to Login";

        /// <summary>
        /// PasswordRemovedForSecurityText
        /// </summary>
        public const string PasswordRemovedForSecurityText = "{RemovedForSecurity}";
        #endregion
        #endregion

        #region SharedInstance
        /// <summary>
        /// Stays null until SharedInstance is first read; after that the same object is returned
        /// every time.
        /// </summary>
        private static CSLanguageHelper _sharedInstance;
        public static CSLanguageHelper SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    _sharedInstance = new CSLanguageHelper();
                }
                return _sharedInstance;
            }
        }
        #endregion

        #region methods
        #region convert
        /// <summary>
        /// ConvertToMultiple
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public string ConvertToMultiple(string expression)
        {
            // Pluralises by suffix only: "Class" becomes "Classes" and "Item" becomes "Items".
            string stringToReturn = expression;

            // The compare is case-sensitive, so a trailing uppercase "S" does not match and only
            // "s" is added: "ITEMS" becomes "ITEMSs".
            if (stringToReturn.Right(1).Equals("s"))
            {
                stringToReturn = $"{stringToReturn}es";
            }
            else
            {
                stringToReturn = $"{stringToReturn}s";
            }
            return stringToReturn;
        }
        #endregion

        #region translate
        /// <summary>
        /// Translate
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public string Translate(string expression)
        {
            // No lookup takes place; the input string comes back unchanged.
            return expression;
        }
        #endregion

        #region convert
        /// <summary>
        /// ConvertActionToVerb
        /// </summary>
        /// <param name="csActionEnum"></param>
        /// <returns></returns>
        public string ConvertActionToVerb(CSActionEnum csActionEnum)
        {
            // Every branch of the switch below assigns this, including default, so the empty start
            // value is never returned.
            string stringToReturn = string.Empty;

            // convert the action to a verb
            string stringCSActionEnum = csActionEnum.ToString();

            // The enum's name is reused for "-ing" forms and for the default case, so renaming an
            // enum member changes the text shown.
            switch (csActionEnum)
            {
                // These actions get "ing" appended to their enum name, e.g. Print gives "Printing"
                // and Sync gives "Syncing".
                case CSActionEnum.Print:
                case CSActionEnum.Refresh:
                case CSActionEnum.Sync:
                    stringToReturn = $"{stringCSActionEnum}ing";
                    break;
                // These actions all map to the same generic "Loading" text rather than their own
                // verb.
                case CSActionEnum.Add:
                case CSActionEnum.Delete:
                case CSActionEnum.Back:
                case CSActionEnum.View:
                case CSActionEnum.Edit:
                case CSActionEnum.Save:
                case CSActionEnum.Share:
                    stringToReturn = $"{"Loading"}";
                    break;
                // Custom has no name to turn into a verb, so it gets the neutral "Processing".
                case CSActionEnum.Custom:
                    stringToReturn = $"{"Processing"}";
                    break;
                default:
                    // Any other action returns its enum name, and the replace below turns a name
                    // such as A_B into "A B".
                    stringToReturn = csActionEnum.ToString();
                    break;
            }

            // replace the underscores with spaces, so that its a valid language string
            stringToReturn = stringToReturn.Replace("_", " ");

            // return the string
            return stringToReturn;
        }
        #endregion

        #region GetForceUpgradeInstructions
        /// <summary>
        /// GetForceUpgradeInstructions
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="forceClose"></param>
        /// <returns></returns>
        public string GetForceUpgradeInstructions(ICSContext csContext, bool forceClose)
        {
            // Stays empty if the platform matches none of the cases below, so the final sentence
            // then reads "Please  to update...".
            string instructions = string.Empty;

            // csContext, its client configuration and platform provider are dereferenced directly,
            // so each must be non-null.
            switch (csContext.CSClientConfiguration.CSAppDevicePlatformInformationProvider.CSDevicePlatformEnum)
            {
                case CSDevicePlatformEnum.Android:
                    // On every platform, only the live environment points at the public store or
                    // download; any other environment gets the testing route.
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"open the Google Playstore App";
                    }
                    else
                    {
                        instructions = $"use the Google Playstore Alpha link you have";
                    }
                    break;
                case CSDevicePlatformEnum.GTK:
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"go to www.downloads.example in your browser and click on the Linux Download Icon";
                    }
                    else
                    {
                        instructions = $"use the unique testing download link you have";
                    }
                    break;
                case CSDevicePlatformEnum.iOS:
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"open the App Store App";
                    }
                    else
                    {
                        instructions = $"open the TestFlight App";
                    }
                    break;
                case CSDevicePlatformEnum.macOS:
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"the Mac App Store App";
                    }
                    else
                    {
                        instructions = $"open the TestFlight App";
                    }
                    break;
                case CSDevicePlatformEnum.UWP:
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"open the Windows App Store App";
                    }
                    else
                    {
                        instructions = $"use the unique testing download link you have";
                    }
                    break;
                case CSDevicePlatformEnum.WPF:
                    if (csContext.CSEnvironmentCodeEnum == CSEnvironmentCodeEnum.live)
                    {
                        instructions = $"go to www.downloads.example in your browser and click on the Windows 7/8 Download Icon";
                    }
                    else
                    {
                        instructions = $"use the unique testing download link you have";
                    }
                    break;
            }

            // forceClose picks the middle paragraph: true says the app can be used again only
            // after updating, false says this version still runs but should be upgraded soon.
            return $"\nYour version of {csContext.SystemName} is out of date.\n\n{(forceClose ? $"You will be able to use {csContext.SystemName} again once you have updated it." : $"You can still run this version, but it is advised that you upgrade as soon as possible.")}\n\nPlease {instructions} to update to the latest version.";
        }
        #endregion
        #endregion
    }
}
