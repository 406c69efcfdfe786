/*
 * Declares the typed contract for validation results, which record which concept and which item
 * were validated, a message, and whether validation completed and succeeded. GetNewTAsync builds a
 * record from typed values with Guid ids. AddOrUpdateByParametersAsync stores typed values with
 * concepts given by code. AddOrUpdateByStringParametersAsync takes every field as text.
 * PopulateFromStringValuesAsync fills a model the caller already holds from the same text fields.
 * Two sub-model methods return a CsConcept, one for the validating concept and one for the
 * record's own concept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Fixes the generic action manager to CsValidationResult so the inherited typed members work
    /// on that model.
    /// </summary>
    public interface ICsValidationResultCsActionManagerT : ICsActionManagerT<CsValidationResult>
    {
        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsValidationResultCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// The validating concept id, message, validating item id and both flags are required.
        /// IsCompleted and ResultIsSuccessful are separate, so a result can be recorded as not yet
        /// complete. Optional values default to null, and the concrete CsValidationResult is
        /// returned.
        /// </summary>
        Task<CsValidationResult> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, System.Guid ValidatingCsConceptId, string ResultMessage, System.Guid ValidatingId, bool IsCompleted, bool ResultIsSuccessful, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null);
        /// <summary>
        /// The validating concept is named by code, but ValidatingIdAsString carries the item's id
        /// itself as text, since it has no code form here. Unset fields remain "".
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
            string ValidatingCsConceptCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ResultMessageAsString = "",
            string ValidatingIdAsString = "",
            string IsCompletedAsString = "",
            string ResultIsSuccessfulAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Both concepts are referenced by code while ValidatingId stays a Guid. Only IsNew is
        /// nullable, so the id, flags and timestamps must always be supplied.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string ValidatingCsConceptCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ResultMessage,
            System.Guid ValidatingId,
            bool IsCompleted,
            bool ResultIsSuccessful,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Acts on the csModel passed in rather than creating one, and returns no model; the text
        /// fields line up with AddOrUpdateByStringParametersAsync.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ValidatingCsConceptCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ResultMessageAsString = "",
            string ValidatingIdAsString = "",
            string IsCompletedAsString = "",
            string ResultIsSuccessfulAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsConcept> UpdateAndGetSelected_ValidatingCsConceptId_CsConceptAsync(ICsContext csContext, ICsValidationResult csModelT);
        /// <summary>
        /// Returns the same CsConcept type as the method above but follows CsConceptId, not
        /// ValidatingCsConceptId, so the two can yield different concepts for one result.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsValidationResult csModelT);
    }
}
