/*
 * Declares the typed contract for user type records, which carry a name and two flags,
 * IsSuperAdmin and IsUserSelectable. GetNewTAsync builds a record from typed values.
 * AddOrUpdateByParametersAsync stores one from typed values with the concept given as a code.
 * AddOrUpdateByStringParametersAsync takes every field as text, defaulting to "".
 * PopulateFromStringValuesAsync applies the same text fields to a model the caller already has.
 * The one sub-model method returns the concept of a user type.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Binds the generic action manager to CsUserType, so the inherited typed members work on that
    /// model.
    /// </summary>
    public interface ICsUserTypeCsActionManagerT : ICsActionManagerT<CsUserType>
    {
        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsUserTypeCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// UserTypeName and both flags are required. Code, IntegrationCode, the ids, the database
        /// enum and the timestamps are optional and default to null. It returns the concrete
        /// CsUserType rather than ICsModel.
        /// </summary>
        Task<CsUserType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, string UserTypeName, bool IsSuperAdmin, bool IsUserSelectable, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null);
        /// <summary>
        /// The two flags arrive as text, IsSuperAdminAsString and IsUserSelectableAsString. The
        /// concept is named by code, not by Guid. Any field not passed stays "".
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
            string UserTypeNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IsSuperAdminAsString = "",
            string IsUserSelectableAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Here the flags are real bools and every value but IsNew is non-nullable, so Id and both
        /// timestamps must be given; the parent and createCsDeviceDataRecords move to the end
        /// compared with the string overload.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string UserTypeName,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            bool IsSuperAdmin,
            bool IsUserSelectable,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Works on the csModel passed in and returns no model, taking the same text fields in the
        /// same order as AddOrUpdateByStringParametersAsync.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string UserTypeNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IsSuperAdminAsString = "",
            string IsUserSelectableAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserType csModelT);
    }
}
