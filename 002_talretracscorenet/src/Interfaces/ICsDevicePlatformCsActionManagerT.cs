/*
 * Declares the typed action manager for CsDevicePlatform records. It has the same create,
 * add-or-update, populate and resolve members as the sync managers, but only platform fields and
 * no device, filter or target database links. GetNewTAsync takes the platform type by Guid, while
 * the AddOrUpdate and Populate members take it by code. Two UpdateAndGetSelected methods resolve
 * CsConceptId and CsDevicePlatformTypeId.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDevicePlatformCsActionManagerT :
        ICsActionManagerT<CsDevicePlatform>
    {
        ICsDevicePlatformCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// PlatformImageFolder is the only optional platform field and comes last, after the shared
        /// optional Code, ids and dates. PersistenceCsDatabaseEnum precedes CsConceptId here,
        /// unlike in the sync managers.
        /// </summary>
        Task<CsDevicePlatform> GetNewTAsync(ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid CsDevicePlatformTypeId
            , string PlatformName
            , string PlatformVendorName
            , bool IsActive
            , CsLongString Code = default !
            , CsLongString IntegrationCode = default !
            , Guid? Id = default !
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default !
            , Guid? CsConceptId = default !
            , DateTime? CreationDateTimeUtc = default !
            , DateTime? LastModifiedDateTimeUtc = default !
            , string PlatformImageFolder = default !);

        /// <summary>
        /// Each field arrives as text that defaults to empty, with the platform type named by
        /// CsDevicePlatformTypeCodeAsString and IsActive given as a string.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel
            , bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsDevicePlatformTypeCodeAsString = ""
            , string PlatformNameAsString = ""
            , string PlatformVendorNameAsString = ""
            , string PlatformImageFolderAsString = ""
            , string IsActiveAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// PlatformImageFolder is declared string? here, the only nullable record field besides
        /// IsNew, which matches its optional position in GetNewTAsync.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , string CsConceptCode
            , string CsDevicePlatformTypeCode
            , string PlatformName
            , string PlatformVendorName
            , string? PlatformImageFolder
            , bool IsActive
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Takes the same strings in the same order as AddOrUpdateByStringParametersAsync and
        /// writes them into the given csModel.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsDevicePlatformTypeCodeAsString = ""
            , string PlatformNameAsString = ""
            , string PlatformVendorNameAsString = ""
            , string PlatformImageFolderAsString = ""
            , string IsActiveAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext
            , ICsDevicePlatform csModelT);
        /// <summary>
        /// Returns the CsDevicePlatformType behind the platform's CsDevicePlatformTypeId, the
        /// object the model exposes as Selected_CsDevicePlatformTypeId_CsDevicePlatformType.
        /// </summary>
        Task<CsDevicePlatformType> UpdateAndGetSelected_CsDevicePlatformTypeId_CsDevicePlatformTypeAsync
            (ICsContext csContext
            , ICsDevicePlatform csModelT);
    }
}
