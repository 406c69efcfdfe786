using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Only one version of the app is installed at a time, because of the rule on VersionNumber.
    /// </summary>
    public interface ICSApp : ICSModelT<ICSApp>, ICSModel // Clever, yes, but not practically useful, stop it!
    {
        string AppName { get; set; }
        System.Guid BaseCSLanguageId { get; set; }
        string VersionName { get; set; }

        // Version numbers increment with major changes to the API's and DataModels and NO BACKWARDS COMPATIBILITY!!! so only one installed at any one time
        decimal VersionNumber { get; set; }

        bool IsAppOfflineModeAllowed { get; set; }
        bool IsAppActive { get; set; }

        // ALL REFERENCES
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSLanguage Selected_BaseCSLanguageId_CSLanguage { get; }
    }
}
