using System;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Writes log messages to the console, and only when debug is true.
    /// </summary>
    public static class CsLogHelper
    {
        #region Private Variables

        const string _INFOMessageTemplate = "INFO: {DateTime.UtcNow} {className}.{methodName}() : {message}";
        const string _WARNINGMessageTemplate = "WARNING: {DateTime.UtcNow} {className}.{methodName}() : {message}";
        /// <summary>
        /// The ERROR template also has an {exception} placeholder, which is filled only when an
        /// exception is given.
        /// </summary>
        const string _ERRORMessageTemplate = "ERROR: {DateTime.UtcNow} {className}.{methodName} () : {message} : EXCEPTION: {exception}";

        #endregion // Private Variables

        #region Public Methods

        /// <summary>
        /// When debug is false the method returns without building anything, so calls cost
        /// little outside debugging.
        /// </summary>
        public static void Log(CsEnums.CsLogTypeEnum logType, bool debug, string className, string method, string message = null, Exception exception = null)
        {
            if (debug)
            {
                string messageTemplate = null;

                switch (logType)
                {
                    case CsEnums.CsLogTypeEnum.INFO:
                        {
                            messageTemplate = _INFOMessageTemplate;
                            break;
                        }
                    case CsEnums.CsLogTypeEnum.WARNING:
                        {
                            messageTemplate = _WARNINGMessageTemplate;
                            break;
                        }
                    case CsEnums.CsLogTypeEnum.ERROR:
                        {
                            messageTemplate = _ERRORMessageTemplate;
                            break;
                        }
                }

                // IF WE'RE USING OUR LOG LEVEL CONSTANT
                if (!string.IsNullOrEmpty(messageTemplate))
                {
                    // Each placeholder is replaced by plain text substitution. These are not
                    // interpolated strings, so the braces in the template are literal.
                    messageTemplate = messageTemplate.Replace("{className}", className);

                    // Reads DateTime.UtcNow twice, so the date part and the time part can come
                    // from slightly different moments.
                    messageTemplate = messageTemplate.Replace("{DateTime.UtcNow}", DateTime.UtcNow.ToLongDateString() + " " + DateTime.UtcNow.ToLongTimeString());

                    // A null method or message is shown as a marker text instead of being left
                    // blank.
                    messageTemplate = messageTemplate.Replace("{methodName}", (method == null ? "--NO methodName specified--" : method));

                    messageTemplate = messageTemplate.Replace("{message}", (message == null ? "--NO message specified--" : message));

                    if (exception != null)
                    {
                        messageTemplate = messageTemplate.Replace("{exception}", exception.ToString());
                    }

                    // JUST SO WE GET CLEAR SEPARATIONS IN DEVELOPER CONSOLE LOGGING, NOT NEEDED ELSEWHERE
                    Console.WriteLine(Environment.NewLine);
                    Console.WriteLine(Environment.NewLine);

                    Console.WriteLine(messageTemplate);
                }
            }
        }

        #endregion // Public Methods
    }
}
