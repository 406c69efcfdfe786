/*
 * Declares the asynchronous operations for CsDataSourceProvider models on top of
 * ICsActionManagerT<CsDataSourceProvider>. GetNewTAsync builds a model from typed values with its
 * provider type given by Guid. The two AddOrUpdate methods take the same fields either all as
 * strings or as typed values, and in both of them related records are named by code strings.
 * PopulateFromStringValuesAsync takes those string fields for a model the caller already holds.
 * The two UpdateAndGetSelected methods return the related CsDataSourceProviderType or CsConcept
 * for a model, and each async method takes an ICsContext first.
 */
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataSourceProviderCsActionManagerT : ICsActionManagerT<CsDataSourceProvider>
    {
        /// <summary>
        /// Takes the calling action manager and returns this same interface, so further calls can
        /// chain directly on the result.
        /// </summary>
        ICsDataSourceProviderCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// The provider type Guid, the file, class and name strings and three flags are required;
        /// Code, IntegrationCode, Id, CsConceptId, the database choice, IsPartOfCs and both
        /// timestamps are optional and default to default(T), which is null for the nullable ones.
        /// </summary>
        Task<CsDataSourceProvider> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsDataSourceProviderTypeId, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Guid? CsConceptId = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), bool? IsPartOfCs = default(bool?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?));
        /// <summary>
        /// Every field arrives as an optional string defaulting to an empty string, and the
        /// provider type and concept are named by code rather than Guid; the result is typed as
        /// ICsModel, not CsDataSourceProvider.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsDataSourceProviderTypeCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ConfigurationFileNameAsString = "", string DataSourceProviderClassNameAsString = "", string DataSourceProviderNameAsString = "", string IsPartOfCsAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsDefaultAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Same fields in the same order as the string overload, but all required and typed, with
        /// IsNew nullable and parentCsModel and createCsDeviceDataRecords moved to the end.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsDataSourceProviderTypeCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsPartOfCs, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Takes the same string fields as AddOrUpdateByStringParametersAsync plus an existing
        /// csModel, has no parent or device-data arguments and returns no model.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsDataSourceProviderTypeCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ConfigurationFileNameAsString = "", string DataSourceProviderClassNameAsString = "", string DataSourceProviderNameAsString = "", string IsPartOfCsAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsDefaultAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Takes the model through its ICsDataSourceProvider interface and returns the concrete
        /// CsDataSourceProviderType linked by CsDataSourceProviderTypeId.
        /// </summary>
        Task<CsDataSourceProviderType> UpdateAndGetSelected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(ICsContext csContext, ICsDataSourceProvider csModelT);
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDataSourceProvider csModelT);
    }
}
