/*
 * Declares the typed contract for version migration records, each holding a system code, a numeric
 * version and both a persistence and a target database enum. GetNewTAsync builds a record from
 * typed values with most fields optional. AddOrUpdateByParametersAsync stores one from typed
 * values with the concept given by code. AddOrUpdateByStringParametersAsync takes every field as
 * text. PopulateFromStringValuesAsync applies the same text fields to a model the caller already
 * has. The sub-model method returns a migration's concept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// The generic argument ties the inherited typed members to CsVersionMigration.
    /// </summary>
    public interface ICsVersionMigrationCsActionManagerT : ICsActionManagerT<CsVersionMigration>
    {
        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsVersionMigrationCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Only CsSystemCode and Version are required. Both database enums are nullable and default
        /// to null, next to the ids and timestamps. Version is a double, so it is compared as a
        /// number and not as text.
        /// </summary>
        Task<CsVersionMigration> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, string CsSystemCode, double Version, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null);
        /// <summary>
        /// VersionAsString and TargetCsDatabaseEnumAsString carry the numeric version and the
        /// target enum as text, alongside the persistence enum. The concept is named by code.
        /// Omitted fields stay "".
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync
        (
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsSystemCodeAsString = "",
            string VersionAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Unlike GetNewTAsync, both PersistenceCsDatabaseEnum and TargetCsDatabaseEnum are
        /// required and non-nullable here, as are Id and the timestamps; only IsNew may be null.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            CsEnums.CsDatabaseEnum TargetCsDatabaseEnum,
            string CsSystemCode,
            double Version,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Updates the csModel passed in and returns nothing, using the same text fields in the
        /// same order as the string overload.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsSystemCodeAsString = "",
            string VersionAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsVersionMigration csModelT);
    }
}
