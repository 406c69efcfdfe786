/*
 * Declares the action manager contract for role type models, which carry a name, five role-kind
 * flags and a UI-selectable flag. It has no lookup of its own, only the shared factory, typed and
 * string add-or-update, a string populate step and a single concept resolver.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces;

public interface ICsRoleTypeCsActionManagerT : ICsActionManagerT<Models.CsRoleType> {
    /// <summary>
    /// Shadows the base WithT, so chaining returns this interface.
    /// </summary>
    new ICsRoleTypeCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// RoleTypeName and all six booleans are required with no default, so each new role type states
    /// every flag explicitly.
    /// </summary>
    Task<Models.CsRoleType> GetNewTAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        string RoleTypeName,
        bool IsAdminRole,
        bool IsGuestRole,
        bool IsRegularRole,
        bool IsSuperAdminRole,
        bool IsSupervisorRole,
        bool IsUiSelectable,
        CsLongString Code = null,
        CsLongString IntegrationCode = null,
        Guid? Id = null,
        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        Guid? CsConceptId = null,
        DateTime? CreationDateTimeUtc = null,
        DateTime? LastModifiedDateTimeUtc = null
    );

    /// <summary>
    /// Unlike the other role managers, PersistenceCsDatabaseEnumAsString comes before
    /// CsConceptCodeAsString here, so callers passing positional arguments must keep this order.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "",
        string RoleTypeNameAsString = "",
        string IsAdminRoleAsString = "",
        string IsGuestRoleAsString = "",
        string IsRegularRoleAsString = "",
        string IsSuperAdminRoleAsString = "",
        string IsSupervisorRoleAsString = "",
        string IsUiSelectableAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Typed overload with the same order, including PersistenceCsDatabaseEnum before
    /// CsConceptCode. The concept is the only link, so no other codes appear.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(
        ICsContext csContext,
        DateTime? utcNow,
        Guid Id,
        CsLongString Code,
        CsLongString IntegrationCode,
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        string CsConceptCode,
        string RoleTypeName,
        bool IsAdminRole,
        bool IsGuestRole,
        bool IsRegularRole,
        bool IsSuperAdminRole,
        bool IsSupervisorRole,
        bool IsUiSelectable,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords
    );

    /// <summary>
    /// Fills a caller-supplied model from the same strings in the same order.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "",
        string RoleTypeNameAsString = "",
        string IsAdminRoleAsString = "",
        string IsGuestRoleAsString = "",
        string IsRegularRoleAsString = "",
        string IsSuperAdminRoleAsString = "",
        string IsSupervisorRoleAsString = "",
        string IsUiSelectableAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// There is a single resolver because the concept is the only linked record on a role type.
    /// </summary>
    Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleType csModelT);
}
