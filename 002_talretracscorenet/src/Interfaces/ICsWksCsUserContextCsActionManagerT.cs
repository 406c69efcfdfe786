/*
 * Declares the action manager for workspace-user context records: lookups by context, by user and
 * by workspace-and-user pair, a reset, creation of new instances, two add-or-update paths, a
 * populate step from strings, and resolvers for the Selected_ objects. Creation refers to related
 * records by Guid. The add-or-update and populate members name concept, workspace, user and view
 * by code strings instead.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWksCsUserContextCsActionManagerT : ICsActionManagerT<CsWksCsUserContext>
    {
        /// <summary>
        /// Returns the interface type, while the workspace-and-user lookup returns the concrete
        /// CsWksCsUserContext class; all three lookups take the same initSelectedAndUiProperties
        /// flag.
        /// </summary>
        Task<ICsWksCsUserContext> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties);
        /// <summary>
        /// Returns a list, so one csUserId can yield several contexts, unlike the single result of
        /// the workspace-and-user lookup.
        /// </summary>
        Task<List<ICsWksCsUserContext>> GetModelsTByCsUserIdAsync(ICsContext csContext, Guid csUserId, bool initSelectedAndUiProperties);
        Task<CsWksCsUserContext> GetModelTByCsWksIdAndCsUserIdAsync(ICsContext csContext, Guid csWksId, Guid csUserId, bool initSelectedAndUiProperties);

        /// <summary>
        /// Synchronous and returns nothing, so any effect lands on the passed csWksCsUserContext or
        /// on state reached through csContext.
        /// </summary>
        void Reset(ICsContext csContext, ICsWksCsUserContext csWksCsUserContext);
        /// <summary>
        /// Takes the calling action manager and returns this typed interface, so the typed members
        /// can be called on the result.
        /// </summary>
        ICsWksCsUserContextCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// CsWksId, CsUserId and LastId have no default and must be given; every later field is
        /// nullable and defaults to null.
        /// </summary>
        Task<CsWksCsUserContext> GetNewTAsync(
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid CsWksId
            , Guid CsUserId
            , Guid LastId
            , CsLongString Code = null
            , CsLongString IntegrationCode = null
            , Guid? Id = null
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null

            , Guid? CsConceptId = null
            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null

            , CsEnums.CsDatabaseEnum? LastTargetCsDatabaseEnum = null
            , CsEnums.CsActionEnum? LastCsActionEnum = null
            , Guid? LastCsConceptId = null
            , Guid? LastCsViewId = null
            );

        /// <summary>
        /// Every field arrives as a string defaulting to "", with concept, workspace, user and view
        /// named by code rather than Guid, and the result typed as the base ICsModel.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsWksCodeAsString = ""
            , string CsUserCodeAsString = ""
            , string LastTargetCsDatabaseEnumAsString = ""
            , string LastCsActionEnumAsString = ""
            , string LastCsConceptCodeAsString = ""
            , string LastIdAsString = ""
            , string LastCsViewCodeAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );

        /// <summary>
        /// Typed counterpart of the string overload: context and utcNow come first, parentCsModel
        /// and createCsDeviceDataRecords come last, and IsNew is a nullable bool.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , string CsConceptCode
            , string CsWksCode
            , string CsUserCode
            , CsEnums.CsDatabaseEnum LastTargetCsDatabaseEnum
            , CsEnums.CsActionEnum LastCsActionEnum
            , string LastCsConceptCode
            , Guid LastId
            , string LastCsViewCode
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            );

        /// <summary>
        /// Takes the same string fields as AddOrUpdateByStringParametersAsync, but receives a
        /// target csModel in place of the parent and device-record flag, and returns no model.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsWksCodeAsString = ""
            , string CsUserCodeAsString = ""
            , string LastTargetCsDatabaseEnumAsString = ""
            , string LastCsActionEnumAsString = ""
            , string LastCsConceptCodeAsString = ""
            , string LastIdAsString = ""
            , string LastCsViewCodeAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );

        /// <summary>
        /// One resolver per Selected_ member of ICsWksCsUserContext, each taking the context model
        /// and returning the matching object type.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsWksCsUserContext csModelT);

        Task<CsWks> UpdateAndGetSelected_CsWksId_CsWksAsync(ICsContext csContext, ICsWksCsUserContext csModelT);

        Task<CsUser> UpdateAndGetSelected_CsUserId_CsUserAsync(ICsContext csContext, ICsWksCsUserContext csModelT);

        Task<CsConcept> UpdateAndGetSelected_LastCsConceptId_CsConceptAsync(ICsContext csContext, ICsWksCsUserContext csModelT);

        Task<CsView> UpdateAndGetSelected_LastCsViewId_CsViewAsync(ICsContext csContext, ICsWksCsUserContext csModelT);
    }
}
