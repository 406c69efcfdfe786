/*
 * Declares the action-manager contract for CsMenu over ICsActionManagerT<CsMenu>. It adds a
 * navigation call that is addressed by menu item name and a Guid. The contract also carries the
 * usual typed and string-based members for field values. Two members return the CsConcept for the
 * menu's own concept and for its access concept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMenuCsActionManagerT : ICsActionManagerT<CsMenu>
    {
        /// <summary>
        /// The target menu item is identified by name string, together with a Guid for the current
        /// view navigation request.
        /// </summary>
        Task NavigateToCsMenuItemAsync(ICsContext csContext, string csMenuItemName, Guid currentCsViewNavigationRequestId);
        /// <summary>
        /// Returns the same interface type so calls can chain into the other members.
        /// </summary>
        ICsMenuCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// AccessCsConceptId, MenuIconText and CsMenuPositionEnum are required. MenuName and
        /// MenuDescription are optional and placed last, after the identity and timestamp defaults,
        /// so they are easiest to set by name.
        /// </summary>
        Task<CsMenu> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            Guid AccessCsConceptId,
            string MenuIconText,
            CsEnums.CsMenuPositionEnum CsMenuPositionEnum,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string? MenuName = null,
            string? MenuDescription = null
        );
        /// <summary>
        /// Both concepts arrive as code text, CsConceptCodeAsString and
        /// AccessCsConceptCodeAsString. The position enum also comes as a string, and every value
        /// defaults to empty.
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
            string AccessCsConceptCodeAsString = "",
            string MenuNameAsString = "",
            string MenuDescriptionAsString = "",
            string MenuIconTextAsString = "",
            string CsMenuPositionEnumAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Here MenuName and MenuDescription are required non-nullable strings, unlike in
        /// GetNewTAsync. Both concept links are code strings instead of Guids.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string AccessCsConceptCode,
            string MenuName,
            string MenuDescription,
            string MenuIconText,
            CsEnums.CsMenuPositionEnum CsMenuPositionEnum,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Follows the same string order as AddOrUpdateByStringParametersAsync, but works on a
        /// given model with no parent or device-record arguments.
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
            string AccessCsConceptCodeAsString = "",
            string MenuNameAsString = "",
            string MenuDescriptionAsString = "",
            string MenuIconTextAsString = "",
            string CsMenuPositionEnumAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsMenu csModelT);
        /// <summary>
        /// The return type matches Selected_AccessCsConceptId_CsConcept and resolves the access
        /// concept separately from the concept resolved above.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_AccessCsConceptId_CsConceptAsync(ICsContext csContext, ICsMenu csModelT);
    }
}
