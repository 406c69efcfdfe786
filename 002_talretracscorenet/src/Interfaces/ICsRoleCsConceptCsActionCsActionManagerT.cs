/*
 * Declares the action manager contract for records that tie a role to a concept, a concept aspect
 * and an action, with an access-granted flag. Like the other managers here, it offers a factory,
 * typed and string add-or-update calls, a string populate step and resolvers for each linked
 * record. It has no extra lookup of its own.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces;

public interface ICsRoleCsConceptCsActionCsActionManagerT : ICsActionManagerT<Models.CsRoleCsConceptCsAction> {
    /// <summary>
    /// Shadows the base WithT, so callers keep this interface type after chaining.
    /// </summary>
    new ICsRoleCsConceptCsActionCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// Only CsRoleId and IsAccessGranted are required. The Control links and
    /// ControlOverridedCsActionName are optional, so a record may name its action by id, by name,
    /// or by neither.
    /// </summary>
    Task<Models.CsRoleCsConceptCsAction> GetNewTAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        Guid CsRoleId,
        bool IsAccessGranted,
        CsLongString Code = null,
        CsLongString IntegrationCode = null,
        Guid? Id = null,
        Guid? CsConceptId = null,
        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        bool? IsLockedForEdit = null,
        bool? IsLockedForDelete = null,
        DateTime? CreationDateTimeUtc = null,
        DateTime? LastModifiedDateTimeUtc = null,
        string ControlOverridedCsActionName = null,
        Guid? ControlCsConceptId = null,
        Guid? ControlCsConceptAspectId = null,
        Guid? ControlCsActionId = null
    );

    /// <summary>
    /// Every link in this string overload is a code rather than an id. IsLockedForEditAsString sits
    /// before IsAccessGrantedAsString here, unlike in the factory, so positional calls must follow
    /// this order.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsRoleCodeAsString = "",
        string ControlCsConceptCodeAsString = "",
        string ControlCsConceptAspectCodeAsString = "",
        string ControlCsActionCodeAsString = "",
        string ControlOverridedCsActionNameAsString = "",
        string IsLockedForEditAsString = "",
        string IsAccessGrantedAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Typed overload mirroring the string field order. Links are still given as codes, and
    /// parentCsModel and createCsDeviceDataRecords move to the end.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(
        ICsContext csContext,
        DateTime? utcNow,
        Guid Id,
        CsLongString Code,
        CsLongString IntegrationCode,
        string CsConceptCode,
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        string CsRoleCode,
        string ControlCsConceptCode,
        string ControlCsConceptAspectCode,
        string ControlCsActionCode,
        string ControlOverridedCsActionName,
        bool IsLockedForEdit,
        bool IsAccessGranted,
        bool IsLockedForDelete,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords
    );

    /// <summary>
    /// Applies the same string fields as the string add-or-update to a model the caller passes in.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsRoleCodeAsString = "",
        string ControlCsConceptCodeAsString = "",
        string ControlCsConceptAspectCodeAsString = "",
        string ControlCsActionCodeAsString = "",
        string ControlOverridedCsActionNameAsString = "",
        string IsLockedForEditAsString = "",
        string IsAccessGrantedAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Resolvers cover the five links: the owning concept, the role and the three Control targets.
    /// Two return CsConcept, one for CsConceptId and one for ControlCsConceptId.
    /// </summary>
    Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT);
    Task<Models.CsRole> UpdateAndGetSelected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT);
    Task<Models.CsConcept> UpdateAndGetSelected_ControlCsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT);
    Task<Models.CsConceptAspect> UpdateAndGetSelected_ControlCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT);
    Task<Models.CsAction> UpdateAndGetSelected_ControlCsActionId_CsActionAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT);
}
