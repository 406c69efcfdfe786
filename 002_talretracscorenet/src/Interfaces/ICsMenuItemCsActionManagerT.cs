/*
 * Declares the action-manager contract for CsMenuItem over ICsActionManagerT<CsMenuItem>. Menu
 * item fields arrive as typed arguments in GetNewTAsync and AddOrUpdateByParametersAsync, or as
 * strings in AddOrUpdateByStringParametersAsync and PopulateFromStringValuesAsync. Four members
 * return the linked objects: the item's concept, its menu, its target view and its target concept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMenuItemCsActionManagerT : ICsActionManagerT<CsMenuItem>
    {
        /// <summary>
        /// Returns the same interface type for chaining and keeps the calling ICsActionManager.
        /// </summary>
        ICsMenuItemCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// The menu, action, custom text, target view, target concept, order and new-target flag
        /// are required. MenuItemIconText alone trails the defaults as an optional nullable string.
        /// The links are given here as Guids.
        /// </summary>
        Task<CsMenuItem> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            Guid CsMenuId,
            CsEnums.CsActionEnum CsActionEnum,
            string CsActionCustomText,
            Guid TargetCsViewId,
            Guid TargetCsConceptId,
            int OrderBy,
            bool IsTargetNew,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string? MenuItemIconText = null
        );
        /// <summary>
        /// The menu, target view and target concept links arrive as code strings, not Guids.
        /// OrderBy and IsTargetNew also arrive as text, and every argument defaults to empty, so
        /// named arguments avoid silent misplacement among these many strings.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsMenuCodeAsString = "",
            string CsActionEnumAsString = "",
            string CsActionCustomTextAsString = "",
            string MenuItemIconTextAsString = "",
            string TargetCsViewCodeAsString = "",
            string TargetCsConceptCodeAsString = "",
            string OrderByAsString = "",
            string IsTargetNewAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Three link codes, CsMenuCode, TargetCsViewCode and TargetCsConceptCode, are all strings
        /// next to each other, so swapping them by position compiles unnoticed. Only IsNew is
        /// nullable.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string CsMenuCode,
            CsEnums.CsActionEnum CsActionEnum,
            string CsActionCustomText,
            string MenuItemIconText,
            string TargetCsViewCode,
            string TargetCsConceptCode,
            int OrderBy,
            bool IsTargetNew,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Uses the same string order as the string add-or-update, but fills the given model and
        /// returns no result value.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsMenuCodeAsString = "",
            string CsActionEnumAsString = "",
            string CsActionCustomTextAsString = "",
            string MenuItemIconTextAsString = "",
            string TargetCsViewCodeAsString = "",
            string TargetCsConceptCodeAsString = "",
            string OrderByAsString = "",
            string IsTargetNewAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsMenuItem csModelT);
        /// <summary>
        /// Returns the CsMenu type held by Selected_CsMenuId_CsMenu on the item.
        /// </summary>
        Task<CsMenu> UpdateAndGetSelected_CsMenuId_CsMenuAsync(ICsContext csContext, ICsMenuItem csModelT);
        /// <summary>
        /// Returns the CsView type matching the item's Selected_TargetCsViewId_CsView.
        /// </summary>
        Task<CsView> UpdateAndGetSelected_TargetCsViewId_CsViewAsync(ICsContext csContext, ICsMenuItem csModelT);
        /// <summary>
        /// Resolves the target concept, which is distinct from the item's own concept resolved by
        /// UpdateAndGetSelected_CsConceptId_CsConceptAsync.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_TargetCsConceptId_CsConceptAsync(ICsContext csContext, ICsMenuItem csModelT);
    }
}
