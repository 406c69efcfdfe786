/*
 * Declares the action manager contract for role membership records, which link a role to a member
 * user with an access-granted flag. Besides the usual factory, add-or-update, populate and
 * resolvers, it looks memberships up by role id or role code plus user id. It can also set the
 * member user from a search email address on the record.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces;

public interface ICsRoleMemberCsActionManagerT : ICsActionManagerT<Models.CsRoleMember> {
    /// <summary>
    /// Lookup keyed by role id and member user id, returning the interface type. The next lookup
    /// instead takes a role code and also filters on isAccessGranted.
    /// </summary>
    Task<ICsRoleMember> GetModelTByCsRoleIdAndMemberCsUserIdAsync(ICsContext csContext, Guid csRoleId, Guid memberCsUserId, bool initSelectedAndUiProperties);
    Task<ICsRoleMember> GetModelTByCsRoleCodeAndMemberCsUserIdAndIsAccessGrantedAsync(ICsContext csContext, string csRoleCode, Guid memberCsUserId, bool isAccessGranted, bool initSelectedAndUiProperties);
    /// <summary>
    /// Works on the membership passed in and returns no value. It takes no separate email argument,
    /// so the address it searches with comes from that record.
    /// </summary>
    Task SetMemberCsUserIdBySearchMemberCsUserEmailAddressAsync(ICsContext csContext, ICsRoleMember csRoleMember);
    /// <summary>
    /// Shadows the base WithT to return this membership-specific interface.
    /// </summary>
    new ICsRoleMemberCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// CsRoleId and IsAccessGranted are required. MemberCsUserId and SearchMemberCsUserEmailAddress
    /// are both optional, so a record can be created with an email and no user id.
    /// </summary>
    Task<Models.CsRoleMember> GetNewTAsync(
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
        string SearchMemberCsUserEmailAddress = null,
        Guid? MemberCsUserId = null
    );

    /// <summary>
    /// String overload taking both MemberCsUserCodeAsString and
    /// SearchMemberCsUserEmailAddressAsString; every field defaults to an empty string.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsRoleCodeAsString = "",
        string MemberCsUserCodeAsString = "",
        string SearchMemberCsUserEmailAddressAsString = "",
        string IsAccessGrantedAsString = "",
        string IsLockedForEditAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Typed counterpart: the role and member user are given as codes, the lock and access flags as
    /// plain booleans, and only IsNew may be null.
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
        string MemberCsUserCode,
        string SearchMemberCsUserEmailAddress,
        bool IsAccessGranted,
        bool IsLockedForEdit,
        bool IsLockedForDelete,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords
    );

    /// <summary>
    /// Populates a caller-supplied model from the same string fields, without parent model or
    /// device-data arguments.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsRoleCodeAsString = "",
        string MemberCsUserCodeAsString = "",
        string SearchMemberCsUserEmailAddressAsString = "",
        string IsAccessGrantedAsString = "",
        string IsLockedForEditAsString = "",
        string IsLockedForDeleteAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Resolvers for the membership's concept, role and member user links.
    /// </summary>
    Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleMember csModelT);
    Task<Models.CsRole> UpdateAndGetSelected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsRoleMember csModelT);
    Task<Models.CsUser> UpdateAndGetSelected_MemberCsUserId_CsUserAsync(ICsContext csContext, ICsRoleMember csModelT);
}
