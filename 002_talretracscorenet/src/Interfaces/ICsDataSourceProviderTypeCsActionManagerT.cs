/*
 * Declares the asynchronous operations for CsDataSourceProviderType models, extending
 * ICsActionManagerT<CsDataSourceProviderType>. The type carries a name and five flags (IsActive,
 * IsFileBased, IsRESTBased, IsSOAPBased, IsUIBased), which keep the same relative order in the
 * creation, add-or-update and populate signatures. String-only and typed add-or-update variants
 * sit beside PopulateFromStringValuesAsync. CsConcept is the only related record with an
 * UpdateAndGetSelected method here.
 */
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataSourceProviderTypeCsActionManagerT : ICsActionManagerT<CsDataSourceProviderType>
    {
        /// <summary>
        /// Returns this interface for the given calling action manager, so calls can chain on it.
        /// </summary>
        ICsDataSourceProviderTypeCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// No related-record Guid is required: only the name and the five flags are, while Code,
        /// IntegrationCode, Id, CsConceptId, the database choice and both timestamps default to
        /// default(T).
        /// </summary>
        Task<CsDataSourceProviderType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string DataSourceProviderTypeName, bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Guid? CsConceptId = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?));
        /// <summary>
        /// Has no IsPartOfCs field; every value, booleans, dates and the database enum included,
        /// comes as an optional string, and the concept is given by its code.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string DataSourceProviderTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsFileBasedAsString = "", string IsRESTBasedAsString = "", string IsSOAPBasedAsString = "", string IsUIBasedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Typed form of the string overload: the concept stays a code string, IsNew is nullable,
        /// and parentCsModel and createCsDeviceDataRecords come last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string DataSourceProviderTypeName, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Uses the same string fields as the string add-or-update method, applied to a supplied
        /// csModel, with no return value.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string DataSourceProviderTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsFileBasedAsString = "", string IsRESTBasedAsString = "", string IsSOAPBasedAsString = "", string IsUIBasedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDataSourceProviderType csModelT);
    }
}
