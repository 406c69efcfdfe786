/*
 * Declares the action manager contract for role models, extending the generic manager for
 * Models.CsRole. It has the common factory, add-or-update, populate and related-record resolvers.
 * It also adds a permission check over a concept, a concept aspect and an action.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces;

public interface ICsRoleCsActionManagerT : ICsActionManagerT<Models.CsRole> {
    /// <summary>
    /// Returns a boolean for a concept, an aspect of it and an action enum, with
    /// overridedCsActionName passed as a string beside the enum.
    /// </summary>
    Task<bool> HasPermissionAsync(ICsContext csContext, ICsConcept csConcept, ICsConceptAspect csConceptAspect, CsEnums.CsActionEnum csActionEnum, string overridedCsActionName);
    /// <summary>
    /// Shadows the base WithT, so the chained call keeps this role-specific interface type.
    /// </summary>
    new ICsRoleCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// RoleName, CsRoleTypeId, IsActive and IsUiSelectable are required. The rest default to null,
    /// including the CsWksId and ParentCsRoleId links.
    /// </summary>
    Task<Models.CsRole> GetNewTAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        Guid CsRoleTypeId,
        string RoleName,
        bool IsActive,
        bool IsUiSelectable,
        CsLongString Code = null,
        CsLongString IntegrationCode = null,
        Guid? Id = null,
        Guid? CsConceptId = null,
        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        bool? IsLockedForEdit = null,
        bool? IsLockedForDelete = null,
        DateTime? CreationDateTimeUtc = null,
        DateTime? LastModifiedDateTimeUtc = null,
        Guid? CsWksId = null,
        Guid? ParentCsRoleId = null
    );

    /// <summary>
    /// Related records come in as codes (CsWksCodeAsString, CsRoleTypeCodeAsString,
    /// ParentCsRoleCodeAsString), while the factory takes ids. Every argument defaults to an empty
    /// string.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsWksCodeAsString = "",
        string CsRoleTypeCodeAsString = "",
        string ParentCsRoleCodeAsString = "",
        string RoleNameAsString = "",
        string IsActiveAsString = "",
        string IsUiSelectableAsString = "",
        string IsLockedForEditAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Typed form of the string overload, with the same field order. Links stay as codes, the lock
    /// flags are plain booleans, and only IsNew is a nullable boolean.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(
        ICsContext csContext,
        DateTime? utcNow,
        Guid Id,
        CsLongString Code,
        CsLongString IntegrationCode,
        string CsConceptCode,
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        string CsWksCode,
        string CsRoleTypeCode,
        string ParentCsRoleCode,
        string RoleName,
        bool IsActive,
        bool IsUiSelectable,
        bool IsLockedForEdit,
        bool IsLockedForDelete,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords
    );

    /// <summary>
    /// Takes the same string fields as the string add-or-update but writes into a model the caller
    /// supplies, and returns nothing.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsWksCodeAsString = "",
        string CsRoleTypeCodeAsString = "",
        string ParentCsRoleCodeAsString = "",
        string RoleNameAsString = "",
        string IsActiveAsString = "",
        string IsUiSelectableAsString = "",
        string IsLockedForEditAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// There is one resolver per link on a role: its concept, CsWks, role type and parent role. The
    /// parent resolver returns another CsRole, so roles can form a chain.
    /// </summary>
    Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRole csModelT);
    Task<Models.CsWks> UpdateAndGetSelected_CsWksId_CsWksAsync(ICsContext csContext, ICsRole csModelT);
    Task<Models.CsRoleType> UpdateAndGetSelected_CsRoleTypeId_CsRoleTypeAsync(ICsContext csContext, ICsRole csModelT);
    Task<Models.CsRole> UpdateAndGetSelected_ParentCsRoleId_CsRoleAsync(ICsContext csContext, ICsRole csModelT);
}
