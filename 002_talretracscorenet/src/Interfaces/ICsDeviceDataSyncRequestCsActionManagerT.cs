/*
 * Declares the typed action manager for CsDeviceDataSyncRequest records, which carry device,
 * FilterCsUserId and FilterCsWksId links, a sync direction and a second concept id,
 * CsDeviceDataSyncRequestCsConceptId. GetNewTAsync builds a record from typed Guid links. The
 * string and typed AddOrUpdate overloads name linked records by code, and
 * PopulateFromStringValuesAsync fills an existing model. Each UpdateAndGetSelected method resolves
 * one stored id.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataSyncRequestCsActionManagerT :
        ICsActionManagerT<CsDeviceDataSyncRequest>
    {
        /// <summary>
        /// WithT returns this same interface, so a typed call such as GetNewTAsync can follow it
        /// directly.
        /// </summary>
        ICsDeviceDataSyncRequestCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// CsDeviceDataSyncRequestCsConceptId is the only required field.
        /// CsDeviceDataSyncDirectionEnum and every other optional argument default to null when
        /// omitted.
        /// </summary>
        Task<CsDeviceDataSyncRequest> GetNewTAsync(ICsContext csContext
            , ICsModel parentCsModel, bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid CsDeviceDataSyncRequestCsConceptId
            , CsLongString Code = default !
            , CsLongString IntegrationCode = default !
            , Guid? Id = default !
            , Guid? CsConceptId = default !
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default !
            , CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default !
            , Guid? CsDeviceId = default !
            , Guid? FilterCsUserId = default !
            , Guid? FilterCsWksId = default !
            , CsEnums.CsDeviceDataSyncDirectionEnum? CsDeviceDataSyncDirectionEnum = default !
            , DateTime? CreationDateTimeUtc = default !
            , DateTime? LastModifiedDateTimeUtc = default !);


        /// <summary>
        /// FilterCsUserCode comes before FilterCsWksCode here, the opposite of
        /// ICsDeviceDataDeleteCsActionManagerT. A positional string argument list copied between
        /// the two would therefore swap those values.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceDataSyncRequestCsConceptCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// Here the direction is a required CsDeviceDataSyncDirectionEnum, while the string
        /// overloads receive it as text that defaults to empty.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , string CsConceptCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
            , string CsDeviceDataSyncRequestCsConceptCode
            , string CsDeviceCode
            , string FilterCsUserCode
            , string FilterCsWksCode
            , CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Mirrors the string overload's parameter order exactly, so the same set of string values
        /// can be passed to either method.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceDataSyncRequestCsConceptCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext
            , ICsDeviceDataSyncRequest csModelT);
        /// <summary>
        /// Two methods here return CsConcept: this one follows CsDeviceDataSyncRequestCsConceptId,
        /// and the other follows the record's own CsConceptId.
        /// </summary>
        Task<CsConcept>
            UpdateAndGetSelected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync(ICsContext csContext
                , ICsDeviceDataSyncRequest csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext
            , ICsDeviceDataSyncRequest csModelT);
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext
            , ICsDeviceDataSyncRequest csModelT);
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext
            , ICsDeviceDataSyncRequest csModelT);
    }
}
