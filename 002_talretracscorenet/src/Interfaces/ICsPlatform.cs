/*
 * Declares a platform record with a platform type link, image folder, names and an active flag,
 * and an async lookup for its platform type.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPlatform : ICsModelT<ICsPlatform>
    {
        public Guid CsPlatformTypeId { get; set; }
        public string CsPlatformImageFolder { get; set; }
        public string CsPlatformName { get; set; }
        public string CsPlatformVendorName { get; set; }
        public bool IsActive { get; set; }

        Task<ICsPlatformType> Selected_CsPlatformTypeId_CsPlatformTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Fills the record from string values: IsNewAsString is required and every other string
        /// defaults to "". The platform type arrives as CsPlatformTypeCodeAsString, a code, while
        /// the property it relates to is the Guid CsPlatformTypeId; utcNow is passed in by the
        /// caller.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsPlatformTypeCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsPlatformImageFolderAsString = "", string CsPlatformNameAsString = "", string CsPlatformVendorNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
