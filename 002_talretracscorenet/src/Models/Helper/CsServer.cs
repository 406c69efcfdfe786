/*
 * Carries a server's reported status and version details, plus two display-only properties derived
 * from IsOnline that are kept out of JSON and persistence.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsServer
    {
        public string AppName { get; set; }
        public bool IsOnline { get; set; }
        public bool IsUpgradeRequestCurrentlyRunning { get; set; }
        public bool? LastUpgradeRequestSuccessful { get; set; }
        public string LastUpgradeRequestStatus { get; set; }
        public double LowestSupportedAppVersion { get; set; }
        public double LatestAppVersion { get; set; }
        /// <summary>
        /// Defaults to -1 rather than 0 until a value is assigned.
        /// </summary>
        public long ServerVersion { get; set; } = -1;
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string ConnectionStatus
        {
            // Translates both labels through the shared language helper on every read and returns
            // the one matching IsOnline.
            get
            {
                var stringTranslationForOnline = CsLanguageHelper.SharedInstance.Translate("Online");
                var stringTranslationForOffline = CsLanguageHelper.SharedInstance.Translate("Offline");
                return IsOnline ? stringTranslationForOnline : stringTranslationForOffline;
            }
        }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string ConnectionStatusColourHexCode
        {
            get
            {
                // Returns one of two fixed hex colour strings, chosen by IsOnline.
                return IsOnline ? "#006400" : "#8B0000";
            }
        }

        public CsServer() { }
    }
}
