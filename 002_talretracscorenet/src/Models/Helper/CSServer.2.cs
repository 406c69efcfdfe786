/*
 * Describes an API server's state: version, app name, online flag, upgrade status and the
 * supported app version range. Two display-only properties are derived from IsOnline.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CSServer
    {
        /// <summary>
        /// Starts at -1 until a real version is assigned.
        /// </summary>
        public long ServerVersion { get; set; } = -1;

        public string? AppName { get; set; }

        public bool IsOnline { get; set; }

        public bool IsUpgradeRequestCurrentlyRunning { get; set; }

        public bool? LastUpgradeRequestSuccessful { get; set; }

        public string? LastUpgradeRequestStatus { get; set; }

        public double LowestSupportedAppVersion { get; set; }

        public double LatestAppVersion { get; set; }

        #region Eureka Specific
        /// <summary>
        /// Computed on each read and never persisted or serialized. Both status texts are
        /// translated every time, even though only one is returned.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string ConnectionStatus
        {
            get
            {
                var connectionOnlineText = CSLanguageHelper.SharedInstance.Translate($"{CSEurekaEnum.Online}");
                var connectionOfflineText = CSLanguageHelper.SharedInstance.Translate($"{CSEurekaEnum.Offline}");

                if (!IsOnline)
                {
                    return connectionOfflineText;
                }

                return connectionOnlineText;
            }
        }

        /// <summary>
        /// Returns the hex code of RGBColour.DarkRed when offline and of RGBColour.DarkGreen when
        /// online.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string ConnectionStatusColourHexCode
        {
            get
            {
                if (!IsOnline)
                {
                    return RGBColour.DarkRed.HexCode;
                }

                return RGBColour.DarkGreen.HexCode;
            }
        }
        #endregion
    }
}
