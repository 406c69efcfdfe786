/*
 * Declares the action-manager contract for CsDevicePlatformType on top of
 * ICsActionManagerT<CsDevicePlatformType>. Four members take the record's field values in
 * different forms. GetNewTAsync and AddOrUpdateByParametersAsync take typed arguments.
 * AddOrUpdateByStringParametersAsync and PopulateFromStringValuesAsync take every field as text.
 * One more member returns the CsConcept for a given platform type.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDevicePlatformTypeCsActionManagerT : ICsActionManagerT<CsDevicePlatformType>
    {
        /// <summary>
        /// Returns this same interface type, so the result can be chained straight into the other
        /// members while keeping the calling ICsActionManager passed in.
        /// </summary>
        ICsDevicePlatformTypeCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// The seven platform fields are required and positional, and the identity, code, database,
        /// concept and timestamp arguments are nullable with null defaults. Here
        /// PersistenceCsDatabaseEnum comes before CsConceptId, which is the reverse of the index
        /// manager, so pass these by name.
        /// </summary>
        Task<CsDevicePlatformType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string PlatformTypeName,
            bool IsActive,
            bool IsDesktop,
            bool IsMDIEnabled,
            bool IsMobile,
            bool IsServer,
            bool IsWebBrowser,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        );
        /// <summary>
        /// Every field is a string defaulting to empty, so a caller passes only the columns it has.
        /// Because all of them share one type, a value in the wrong position still compiles, and
        /// named arguments guard against that. The concept is given by code text here, not by Guid.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string PlatformTypeNameAsString = "",
            string IsActiveAsString = "",
            string IsDesktopAsString = "",
            string IsMDIEnabledAsString = "",
            string IsMobileAsString = "",
            string IsServerAsString = "",
            string IsWebBrowserAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Unlike the string form, parentCsModel and createCsDeviceDataRecords come last here. Only
        /// IsNew is nullable, so every other field must be supplied.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string PlatformTypeName,
            bool IsActive,
            bool IsDesktop,
            bool IsMDIEnabled,
            bool IsMobile,
            bool IsServer,
            bool IsWebBrowser,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Takes an existing model instead of a parent model and the device-record flag, and
        /// returns a Task with no result value.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string PlatformTypeNameAsString = "",
            string IsActiveAsString = "",
            string IsDesktopAsString = "",
            string IsMDIEnabledAsString = "",
            string IsMobileAsString = "",
            string IsServerAsString = "",
            string IsWebBrowserAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDevicePlatformType csModelT);
    }
}
