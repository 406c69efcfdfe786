/*
 * Declares a platform type record: a name, an active flag and flags for desktop, MDI, mobile,
 * server and web browser kinds.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPlatformType : ICsModelT<ICsPlatformType>
    {
        public string PlatformTypeName { get; set; }
        public bool IsActive { get; set; }
        public bool IsDesktop { get; set; }
        public bool IsMDIEnabled { get; set; }
        public bool IsMobile { get; set; }
        public bool IsServer { get; set; }
        public bool IsWebBrowser { get; set; }

        /// <summary>
        /// Each flag has a matching string parameter, all defaulting to "" except the required
        /// IsNewAsString; since every optional parameter is a string, a value passed positionally
        /// in the wrong slot still compiles, so use named arguments.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string PlatformTypeNameAsString = "", string IsActiveAsString = "", string IsDesktopAsString = "", string IsMDIEnabledAsString = "", string IsMobileAsString = "", string IsServerAsString = "", string IsWebBrowserAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
