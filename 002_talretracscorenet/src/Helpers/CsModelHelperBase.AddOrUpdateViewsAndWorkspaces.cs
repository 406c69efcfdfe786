using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using System.Runtime.CompilerServices;
using talretra.cs.core.net.Models;
using Newtonsoft.Json.Linq;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// A Helper class for CsModel-derived models.
    /// </summary>
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        #region CsUserRegistrationResponse_AddOrUpdateAsync

        /// <summary>
        /// Upserts a registration response keyed by Code. Linked records are passed by their codes,
        /// resolved to Ids, copied onto the model, marked modified, then added or updated. Lookups,
        /// marking and the write all share the caller's connection container.
        /// </summary>
        public async Task<ICsModel> CsUserRegistrationResponse_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

                Guid Id,
                String Code,
                String IntegrationCode,
                String CsConceptCode,
                String CsUserRegistrationRequestCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                String CsDeviceCsValidationResultCode,
                String RegistrationCsUserCode,
                Boolean IsRegistrationSuccessful,
                String RegistrationMessage,
                DateTime CreationDateTimeUTC,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false
            )
        {
            //Let's try to get a CsUserRegistrationResponse, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsUserRegistrationResponse has a non blank Code property, so we'll get it off the CsUserRegistrationResponseDataManager.

            ICsUserRegistrationResponse localCsUserRegistrationResponseCsModel = await CsUserRegistrationResponseDataManager.GetModelByCodeAsync(csContext,
                    CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A record counts as new when no record has this Code, and also when the one found has
            // an empty Id. In that second case the Add path runs, not the Update path.
            Boolean isNew = (localCsUserRegistrationResponseCsModel == null || localCsUserRegistrationResponseCsModel.Id == Guid.Empty);

            // GetNewAsync gets the caller's Id and Code, and parentCsModel is used only on this
            // path. An existing record is never re-parented.
            if (isNew)
            {
                //We need a new one if so.
                localCsUserRegistrationResponseCsModel = await GetNewAsync<CsUserRegistrationResponse>(csContext,
                    CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // Only a null or empty code gives Guid.Empty. Any other code is looked up, and .Id is
            // read straight off the result with no null check, so a non-empty code must name an
            // existing CsUserRegistrationRequest.
            Guid CsUserRegistrationRequestId = string.IsNullOrEmpty(CsUserRegistrationRequestCode) ? Guid.Empty : (await CsUserRegistrationRequestDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserRegistrationRequestCode)).Id;

            // The code is resolved through the CsValidationResult data manager and its own default
            // database enum, not the CsDevice one.
            Guid CsDeviceCsValidationResultId = string.IsNullOrEmpty(CsDeviceCsValidationResultCode) ? Guid.Empty : (await CsValidationResultDataManager.GetModelByCodeAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCsValidationResultCode)).Id;

            // Only a null or empty code gives Guid.Empty. A non-empty code must resolve to an
            // existing CsUser, or reading .Id fails.
            Guid RegistrationCsUserId = string.IsNullOrEmpty(RegistrationCsUserCode) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RegistrationCsUserCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsUserRegistrationResponseCsModel.Id = Id;
            // The caller's Id is assigned only on the add path; a record found by Code keeps its
            // Id. Matching is by Code alone; Id is never used for the lookup.
            localCsUserRegistrationResponseCsModel.Code = Code;
            localCsUserRegistrationResponseCsModel.IntegrationCode = IntegrationCode;
            localCsUserRegistrationResponseCsModel.CsConceptId = CsConceptId;
            localCsUserRegistrationResponseCsModel.CsUserRegistrationRequestId = CsUserRegistrationRequestId;
            localCsUserRegistrationResponseCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsUserRegistrationResponseCsModel.CsDeviceCsValidationResultId = CsDeviceCsValidationResultId;
            localCsUserRegistrationResponseCsModel.RegistrationCsUserId = RegistrationCsUserId;
            localCsUserRegistrationResponseCsModel.IsRegistrationSuccessful = IsRegistrationSuccessful;
            localCsUserRegistrationResponseCsModel.RegistrationMessage = RegistrationMessage;
            // Both timestamps come from the caller, on update as well as on add. Nothing here
            // stamps the current time.
            localCsUserRegistrationResponseCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            localCsUserRegistrationResponseCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsUserRegistrationResponse>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationResponseCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // Add and Update both write to the type's static default database. The
                // PersistenceCsDatabaseEnum argument is only stored on the model and does not
                // choose where it is written.
                await CsUserRegistrationResponseDataManager.AddModelAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationResponseCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsUserRegistrationResponseCsModel.IsNew = false;
            }
            else
            {
                // IsNew is left as the loaded record had it. Only the Add path resets it.
                await CsUserRegistrationResponseDataManager.UpdateModelAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationResponseCsModel, createCsDeviceDataRecords);
            }

            // The same instance is returned, typed as ICsModel. Callers need to cast it to reach
            // the registration-response members.
            return localCsUserRegistrationResponseCsModel;

        }

        #endregion

        #region CsView_AddOrUpdate

        /// <summary>
        /// Upserts a view keyed by Code. CsConceptCode and PrimaryCsConceptCode both resolve
        /// against CsConcept, so the two Ids may be the same record.
        /// </summary>
        public async Task<ICsModel> CsView_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

                Guid Id,
                String Code,
                String IntegrationCode,
                String CsConceptCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                String PrimaryCsConceptCode,
                String AppNavigationName,
                String AppViewName,
                String AppMultipleViewName,
                Boolean IsInitialView,
                DateTime CreationDateTimeUTC,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false

            )
        {
            //Let's try to get a CsView Model, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsView has a non blank Code property, so we'll get it off the CsViewDataManager.

            ICsView localCsViewCsModel = await CsViewDataManager.GetModelByCodeAsync(csContext,
                    CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A view counts as new when no view has this Code or when the one found has an empty
            // Id.
            Boolean isNew = (localCsViewCsModel == null || localCsViewCsModel.Id == Guid.Empty);

            // parentCsModel only reaches new views through GetNewAsync.
            if (isNew)
            {
                //We need a new one if so.
                localCsViewCsModel = await GetNewAsync<CsView>(csContext,
                    CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // A null or empty PrimaryCsConceptCode stores Guid.Empty. A non-empty one must match an
            // existing CsConcept, since .Id is read without a null check.
            Guid PrimaryCsConceptId = string.IsNullOrEmpty(PrimaryCsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, PrimaryCsConceptCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsViewCsModel.Id = Id;
            // The caller's Id is assigned only to a new view; a view found by Code keeps its Id.
            localCsViewCsModel.Code = Code;
            localCsViewCsModel.IntegrationCode = IntegrationCode;
            localCsViewCsModel.CsConceptId = CsConceptId;
            localCsViewCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsViewCsModel.PrimaryCsConceptId = PrimaryCsConceptId;
            localCsViewCsModel.AppNavigationName = AppNavigationName;
            localCsViewCsModel.AppViewName = AppViewName;
            localCsViewCsModel.AppMultipleViewName = AppMultipleViewName;
            // IsInitialView is copied as given. Nothing here touches the flag on other views.
            localCsViewCsModel.IsInitialView = IsInitialView;
            localCsViewCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            localCsViewCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsView>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsViewCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // The write goes to CsView's static default database, whatever
                // PersistenceCsDatabaseEnum says.
                await CsViewDataManager.AddModelAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsViewCsModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched.
                await CsViewDataManager.UpdateModelAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewCsModel, createCsDeviceDataRecords);
            }

            // Returns the instance that was written.
            return (localCsViewCsModel);
        }

        #endregion

        #region CsViewSection_AddOrUpdateAsync

        /// <summary>
        /// Upserts a view section keyed by Code. The owning view, the section concept and the
        /// filter aspect are all passed by code and resolved before assignment.
        /// </summary>
        public async Task<ICsModel> CsViewSection_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

                Guid Id,
                String Code,
                String IntegrationCode,
                String CsConceptCode,
                String CsViewCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                CsViewSectionTypeEnum CsViewSectionTypeEnum,
                String AppViewSectionCsConceptCode,
                String FilterAppViewSectionCsConceptAspectCode,
                String AppViewSectionName,
                DateTime CreationDateTimeUTC,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false

            )
        {
            //Let's try to get a CsViewSection Model, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsViewSection has a non blank Code property, so we'll get it off the CsViewSectionDataManager.

            ICsViewSection localCsViewSectionCsModel = await CsViewSectionDataManager.GetModelByCodeAsync(csContext,
                    CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A section counts as new when no section has this Code or when the one found has an
            // empty Id.
            Boolean isNew = (localCsViewSectionCsModel == null || localCsViewSectionCsModel.Id == Guid.Empty);

            // parentCsModel applies only when a section is created.
            if (isNew)
            {
                //We need a new one if so.
                localCsViewSectionCsModel = await GetNewAsync<CsViewSection>(csContext,
                    CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // A null or empty CsViewCode stores Guid.Empty, leaving the section linked to no view.
            // A non-empty code must match an existing view.
            Guid CsViewId = string.IsNullOrEmpty(CsViewCode) ? Guid.Empty : (await CsViewDataManager.GetModelByCodeAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsViewCode)).Id;

            // This resolves against CsConcept like CsConceptCode, so both lookups may return the
            // same concept.
            Guid AppViewSectionCsConceptId = string.IsNullOrEmpty(AppViewSectionCsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, AppViewSectionCsConceptCode)).Id;

            // This resolves against CsConceptAspect, not CsConcept. A non-empty code must match an
            // existing aspect.
            Guid FilterAppViewSectionCsConceptAspectId = string.IsNullOrEmpty(FilterAppViewSectionCsConceptAspectCode) ? Guid.Empty : (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterAppViewSectionCsConceptAspectCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsViewSectionCsModel.Id = Id;
            // The caller's Id applies only to a new section, not one found by Code.
            localCsViewSectionCsModel.Code = Code;
            localCsViewSectionCsModel.IntegrationCode = IntegrationCode;
            localCsViewSectionCsModel.CsConceptId = CsConceptId;
            localCsViewSectionCsModel.CsViewId = CsViewId;
            localCsViewSectionCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsViewSectionCsModel.CsViewSectionTypeEnum = CsViewSectionTypeEnum;
            localCsViewSectionCsModel.AppViewSectionCsConceptId = AppViewSectionCsConceptId;
            // The resolved aspect Id goes into FilterAppViewSectionCsConceptAspect, the property
            // name without the Id suffix.
            localCsViewSectionCsModel.FilterAppViewSectionCsConceptAspect = FilterAppViewSectionCsConceptAspectId;
            localCsViewSectionCsModel.AppViewSectionName = AppViewSectionName;
            localCsViewSectionCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            localCsViewSectionCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsViewSection>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // The write goes to CsViewSection's static default database.
                await CsViewSectionDataManager.AddModelAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsViewSectionCsModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched.
                await CsViewSectionDataManager.UpdateModelAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsModel, createCsDeviceDataRecords);
            }

            // Returns the instance that was written.
            return localCsViewSectionCsModel;
        }

        #endregion

        #region CsViewSectionCsAction_AddOrUpdateAsync

        /// <summary>
        /// Upserts the link between a view section and an action, keyed by Code. CsActionCode and
        /// RestrictForCsActionCode both resolve against CsAction.
        /// </summary>
        public async Task<ICsModel> CsViewSectionCsAction_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,


                Guid Id,
                String Code,
                String IntegrationCode,
                CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum,
                String CsConceptCode,
                String CsViewSectionCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                String CsActionCode,
                String RestrictForCsActionCode,
                int AppViewSectionCsActionOrder,
                DateTime CreationDateTimeUTC,
                string OverridedCsActionName,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false

            )
        {
            //Let's try to get a CsViewSectionCsAction Model, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsViewSectionCsAction has a non blank Code property, so we'll get it off the CsViewSectionCsActionDataManager.

            ICsViewSectionCsAction localCsViewSectionCsActionCsModel = await CsViewSectionCsActionDataManager.GetModelByCodeAsync(csContext,
                    CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A link counts as new when no link has this Code or when the one found has an empty
            // Id.
            Boolean isNew = (localCsViewSectionCsActionCsModel == null || localCsViewSectionCsActionCsModel.Id == Guid.Empty);

            // parentCsModel applies only on creation.
            if (isNew)
            {
                //We need a new one if so.
                localCsViewSectionCsActionCsModel = await GetNewAsync<CsViewSectionCsAction>(csContext,
                    CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // A null or empty section code stores Guid.Empty. A non-empty one must match an
            // existing section.
            Guid CsViewSectionId = string.IsNullOrEmpty(CsViewSectionCode) ? Guid.Empty : (await CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsViewSectionCode)).Id;

            // A non-empty action code must match an existing CsAction, or reading .Id fails.
            Guid CsActionId = string.IsNullOrEmpty(CsActionCode) ? Guid.Empty : (await CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsActionCode)).Id;

            // A null or empty restriction code stores Guid.Empty. It may name the same action as
            // CsActionCode.
            Guid RestrictForCsActionId = string.IsNullOrEmpty(RestrictForCsActionCode) ? Guid.Empty : (await CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RestrictForCsActionCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsViewSectionCsActionCsModel.Id = Id;
            // The caller's Id applies only to a new link, not one found by Code.
            localCsViewSectionCsActionCsModel.Code = Code;
            localCsViewSectionCsActionCsModel.IntegrationCode = IntegrationCode;
            localCsViewSectionCsActionCsModel.CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum;
            localCsViewSectionCsActionCsModel.CsConceptId = CsConceptId;
            localCsViewSectionCsActionCsModel.CsViewSectionId = CsViewSectionId;
            localCsViewSectionCsActionCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsViewSectionCsActionCsModel.CsActionId = CsActionId;
            localCsViewSectionCsActionCsModel.RestrictForCsActionId = RestrictForCsActionId;
            // The order value is stored as given. Duplicates and gaps among a section's actions
            // are not checked here.
            localCsViewSectionCsActionCsModel.AppViewSectionCsActionOrder = AppViewSectionCsActionOrder;
            localCsViewSectionCsActionCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            // OverridedCsActionName is stored as passed, including null.
            localCsViewSectionCsActionCsModel.OverridedCsActionName = OverridedCsActionName;
            localCsViewSectionCsActionCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsViewSectionCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsActionCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // The write goes to CsViewSectionCsAction's static default database.
                await CsViewSectionCsActionDataManager.AddModelAsync(csContext, CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsActionCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsViewSectionCsActionCsModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched.
                await CsViewSectionCsActionDataManager.UpdateModelAsync(csContext, CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCsActionCsModel, createCsDeviceDataRecords);
            }

            // Returns the instance that was written.
            return localCsViewSectionCsActionCsModel;
        }

        #endregion

        #region CsViewSectionAspect_AddOrUpdateAsync

        /// <summary>
        /// Upserts a view section aspect keyed by Code. It links a section to a concept aspect and
        /// carries a display order.
        /// </summary>
        public async Task<ICsModel> CsViewSectionAspect_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

                Guid Id,
                String Code,
                String IntegrationCode,
                String CsConceptCode,
                String CsViewSectionCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                String AppViewSectionCsConceptAspectCode,
                int AppViewSectionAspectOrder,
                DateTime CreationDateTimeUTC,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false

            )
        {
            //Let's try to get a CsViewSectionAspect Model, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsViewSectionAspect has a non blank Code property, so we'll get it off the CsViewSectionAspectDataManager.

            ICsViewSectionAspect localCsViewSectionAspectCsModel = await CsViewSectionAspectDataManager.GetModelByCodeAsync(csContext,
                    CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // An aspect counts as new when no aspect has this Code or when the one found has an
            // empty Id.
            Boolean isNew = (localCsViewSectionAspectCsModel == null || localCsViewSectionAspectCsModel.Id == Guid.Empty);

            // parentCsModel applies only on creation.
            if (isNew)
            {
                //We need a new one if so.
                localCsViewSectionAspectCsModel = await GetNewAsync<CsViewSectionAspect>(csContext,
                    CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // A null or empty section code stores Guid.Empty. A non-empty one must match an
            // existing section.
            Guid CsViewSectionId = string.IsNullOrEmpty(CsViewSectionCode) ? Guid.Empty : (await CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsViewSectionCode)).Id;

            // This resolves against CsConceptAspect. A non-empty code must match an existing
            // aspect.
            Guid AppViewSectionCsConceptAspectId = string.IsNullOrEmpty(AppViewSectionCsConceptAspectCode) ? Guid.Empty : (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, AppViewSectionCsConceptAspectCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsViewSectionAspectCsModel.Id = Id;
            // The caller's Id applies only to a new aspect, not one found by Code.
            localCsViewSectionAspectCsModel.Code = Code;
            localCsViewSectionAspectCsModel.IntegrationCode = IntegrationCode;
            localCsViewSectionAspectCsModel.CsConceptId = CsConceptId;
            localCsViewSectionAspectCsModel.CsViewSectionId = CsViewSectionId;
            localCsViewSectionAspectCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsViewSectionAspectCsModel.AppViewSectionCsConceptAspectId = AppViewSectionCsConceptAspectId;
            // The order is stored as given. Uniqueness within a section is not checked here.
            localCsViewSectionAspectCsModel.AppViewSectionAspectOrder = AppViewSectionAspectOrder;
            localCsViewSectionAspectCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            localCsViewSectionAspectCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsViewSectionAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionAspectCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // The write goes to CsViewSectionAspect's static default database.
                await CsViewSectionAspectDataManager.AddModelAsync(csContext, CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionAspectCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsViewSectionAspectCsModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched.
                await CsViewSectionAspectDataManager.UpdateModelAsync(csContext, CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsViewSectionAspectCsModel, createCsDeviceDataRecords);
            }

            // Returns the instance that was written.
            return localCsViewSectionAspectCsModel;
        }

        #endregion

        #region CsWorkspace_AddOrUpdateAsync

        /// <summary>
        /// Upserts a workspace keyed by Code. The data region and the admin user are passed by
        /// code, and contact and address fields are copied verbatim.
        /// </summary>
        public async Task<ICsModel> CsWorkspace_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

                Guid Id,
                String Code,
                String IntegrationCode,
                String CsConceptCode,
                CsDatabaseEnum PersistenceCsDatabaseEnum,
                String CsDataRegionCode,
                String CompanyRegistrationNumber,
                String EmailAddress,
                String FaxNumber,
                String MobileNumber,
                String PhoneNumber,
                String PhysicalAddress,
                String PostalAddress,
                string WorkspaceName,
                Boolean IsPartOfCs,
                String WorkspaceAdminCsUserCode,
                Boolean IsDefaultForDataRegion,
                Boolean IsActive,
                DateTime CreationDateTimeUTC,
                DateTime LastModifiedDateTimeUTC,

                ICsModel parentCsModel = null,
                Boolean createCsDeviceDataRecords = false

            )
        {
            //Let's try to get a CsWorkspace, if it currently exists, with some unique qualifying information from the full deck of arguments, 
            //  and if none exists then we need to get a new one.  CsWorkspace has a non blank Code property, so we'll get it off the CsWorkspaceDataManager.

            ICsWorkspace localCsWorkspaceCsModel = await CsWorkspaceDataManager.GetModelByCodeAsync(csContext,
                    CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A workspace counts as new when no workspace has this Code or when the one found has
            // an empty Id.
            Boolean isNew = (localCsWorkspaceCsModel == null || localCsWorkspaceCsModel.Id == Guid.Empty);

            // parentCsModel applies only on creation.
            if (isNew)
            {
                //We need a new one if so.
                localCsWorkspaceCsModel = await GetNewAsync<CsWorkspace>(csContext,
                    CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            //Let's determine all other ID values from the appropriate data managers
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

            // A null or empty region code stores Guid.Empty. A non-empty one must match an existing
            // CsDataRegion.
            Guid CsDataRegionId = string.IsNullOrEmpty(CsDataRegionCode) ? Guid.Empty : (await CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataRegionCode)).Id;

            // A null or empty admin code stores Guid.Empty. A non-empty one must match an existing
            // CsUser.
            Guid WorkspaceAdminCsUserId = string.IsNullOrEmpty(WorkspaceAdminCsUserCode) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, WorkspaceAdminCsUserCode)).Id;

            //This is a CsCreatable and CsModifiable Model, so let's indicate that it has been modified.
            if (isNew) localCsWorkspaceCsModel.Id = Id;
            // The caller's Id applies only to a new workspace, not one found by Code.
            localCsWorkspaceCsModel.Code = Code;
            localCsWorkspaceCsModel.IntegrationCode = IntegrationCode;
            localCsWorkspaceCsModel.CsConceptId = CsConceptId;
            localCsWorkspaceCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            localCsWorkspaceCsModel.CsDataRegionId = CsDataRegionId;
            localCsWorkspaceCsModel.CompanyRegistrationNumber = CompanyRegistrationNumber;
            localCsWorkspaceCsModel.EmailAddress = EmailAddress;
            localCsWorkspaceCsModel.FaxNumber = FaxNumber;
            localCsWorkspaceCsModel.MobileNumber = MobileNumber;
            localCsWorkspaceCsModel.PhoneNumber = PhoneNumber;
            localCsWorkspaceCsModel.PhysicalAddress = PhysicalAddress;
            localCsWorkspaceCsModel.PostalAddress = PostalAddress;
            localCsWorkspaceCsModel.WorkspaceName = WorkspaceName;
            localCsWorkspaceCsModel.IsPartOfCs = IsPartOfCs;
            localCsWorkspaceCsModel.WorkspaceAdminCsUserId = WorkspaceAdminCsUserId;
            // IsDefaultForDataRegion is copied as given. Other workspaces in the same region are
            // not changed here.
            localCsWorkspaceCsModel.IsDefaultForDataRegion = IsDefaultForDataRegion;
            localCsWorkspaceCsModel.IsActive = IsActive;
            localCsWorkspaceCsModel.CreationDateTimeUTC = CreationDateTimeUTC;
            localCsWorkspaceCsModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //Let's indicate that the ICsModel has been modified
            await IndicateModificationAsync<CsWorkspace>(csContext, existingCsPersistenceConnectionWrappersContainer, localCsWorkspaceCsModel);

            //And if new - add it to the database, otherwise update it.
            if (isNew)
            {
                // The write goes to CsWorkspace's static default database.
                await CsWorkspaceDataManager.AddModelAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsWorkspaceCsModel, createCsDeviceDataRecords);

                //Force the isNew determination flag to false.
                localCsWorkspaceCsModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched.
                await CsWorkspaceDataManager.UpdateModelAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer, localCsWorkspaceCsModel, createCsDeviceDataRecords);
            }

            // Returns the instance that was written.
            return localCsWorkspaceCsModel;
        }

        #endregion
    }
}
