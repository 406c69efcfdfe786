/*
 * Declares the action-manager contract for CsLocationSource over
 * ICsActionManagerT<CsLocationSource>. A source carries a name and three flags about how a
 * location was obtained. These arrive as typed arguments in GetNewTAsync and
 * AddOrUpdateByParametersAsync, or as strings in AddOrUpdateByStringParametersAsync and
 * PopulateFromStringValuesAsync. One member returns the CsConcept tied to a source.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsLocationSourceCsActionManagerT : ICsActionManagerT<CsLocationSource>
    {
        /// <summary>
        /// Returns the same interface type for chaining, keeping the calling ICsActionManager.
        /// </summary>
        ICsLocationSourceCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// SourceName and the three boolean flags are required. Since the flags are all bool, their
        /// order must match exactly, so pass them by name.
        /// </summary>
        Task<CsLocationSource> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string SourceName,
            bool IsLocationConnectionDerived,
            bool IsLocationConnectionMocked,
            bool IsLocationHardwareDerived,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        );
        /// <summary>
        /// Here CsConceptCodeAsString precedes PersistenceCsDatabaseEnumAsString, and each value,
        /// including the flags, is text defaulting to empty.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string SourceNameAsString = "",
            string IsLocationConnectionDerivedAsString = "",
            string IsLocationConnectionMockedAsString = "",
            string IsLocationHardwareDerivedAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// The concept is a code string rather than the Guid used by GetNewTAsync. Only IsNew is
        /// nullable, and the parent model and device-record flag come last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string SourceName,
            bool IsLocationConnectionDerived,
            bool IsLocationConnectionMocked,
            bool IsLocationHardwareDerived,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Fills the given model from text, using the same order as the string add-or-update, and
        /// returns no value.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string SourceNameAsString = "",
            string IsLocationConnectionDerivedAsString = "",
            string IsLocationConnectionMockedAsString = "",
            string IsLocationHardwareDerivedAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Returns the CsConcept type referenced by the location source.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsLocationSource csModelT);
    }
}
