/*
 * Produces a model of one particular model type and marks it as modified before handing it back,
 * with one public method per model type. Every method takes the same two steps: it awaits the
 * shared generic GetNewAsync for its own type, then awaits IndicateModificationAsync for that same
 * type with the model it just got. The only thing that differs between methods is the type named
 * in those calls and the static DefaultTargetPersistenceCsDatabaseEnum read from that type. Both
 * steps get the caller's persistence connection wrappers container. The caller receives the model
 * only after both steps have completed.
 */
using System;
using System.Threading.Tasks;

using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        #region ICsModel
        #region CsConceptAspect
        /// <summary>
        /// Callers pass context, container, Id, Code, parent, but GetNewAsync takes context,
        /// database, parent, container, Id, Code. Each of these arguments has a distinct type
        /// (ICsContext, the database enum, ICsModel, the container, Guid, string). So misplacing
        /// one while editing a sibling method fails to compile rather than silently swapping
        /// values.
        /// </summary>
        public async Task<ICsModel> CsConceptAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            // The caller does not choose the target database. It is read from the static member on
            // CsConceptAspect itself, so changing where these models go means changing that
            // member, not this helper.
            var csModel = await GetNewAsync<CsConceptAspect>(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // Reached only if GetNewAsync completed without throwing. A fault there propagates out
            // of this method and no modification is indicated for a model that was never obtained.
            await IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // The concrete CsConceptAspect is returned typed as ICsModel, so callers needing
            // type-specific members must cast it.
            return csModel;
        }
        #endregion

        #region CsLocationSource
        /// <summary>
        /// parentCsModel is forwarded unchanged and nothing here checks it. Whatever the caller
        /// passes, including null, reaches GetNewAsync as is.
        /// </summary>
        public async Task<ICsModel> CsLocationSource_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsLocationSource>(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // The same container instance the caller supplied is reused here instead of a fresh
            // one. The retrieval and the modification step therefore work through the same
            // connection wrappers.
            await IndicateModificationAsync<CsLocationSource>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsDevice
        /// <summary>
        /// Id and Code are passed straight through with no check or defaulting here. Any rule about
        /// their values lives in GetNewAsync.
        /// </summary>
        public async Task<ICsModel> CsDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsDevice>(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // Awaited rather than started and left running, so an exception from the modification
            // step reaches the caller of CsDevice_GetNewAsync instead of being lost.
            await IndicateModificationAsync<CsDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsValidationResult
        /// <summary>
        /// Public and not virtual, so classes deriving from the abstract CsModelHelper cannot
        /// override it. Changing its behaviour means changing the shared generic methods it calls.
        /// </summary>
        public async Task<ICsModel> CsValidationResult_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsValidationResult>(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // The exact reference just obtained is passed on and then returned. Anything
            // IndicateModificationAsync changes on that object is therefore visible in what the
            // caller gets.
            await IndicateModificationAsync<CsValidationResult>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsLanguage
        /// <summary>
        /// Neither await uses ConfigureAwait, so both continuations resume on the caller's captured
        /// synchronization context when one exists.
        /// </summary>
        public async Task<ICsModel> CsLanguage_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsLanguage>(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsLanguage>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsCurrency
        /// <summary>
        /// The type is named three times in this method: in both generic arguments and in the
        /// database member lookup. Copying this block for a new model type means updating all three
        /// together.
        /// </summary>
        public async Task<ICsModel> CsCurrency_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsCurrency>(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsCurrency>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserType
        /// <summary>
        /// The method runs synchronously until the first await that does not complete at once; the
        /// remaining work continues after that. The returned Task finishes only when both awaited
        /// steps have.
        /// </summary>
        public async Task<ICsModel> CsUserType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserType>(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUser
        /// <summary>
        /// Within one call the two steps never overlap, since the second starts only after the
        /// first has finished. Separate concurrent calls share nothing declared in this file except
        /// whatever container the callers pass.
        /// </summary>
        public async Task<ICsModel> CsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUser>(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserDevice
        /// <summary>
        /// Because every method returns ICsModel, a result from one method fits the parentCsModel
        /// parameter of any other. For example, a CsUser result can be passed as the parent when
        /// calling this method.
        /// </summary>
        public async Task<ICsModel> CsUserDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserDevice>(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsApp
        /// <summary>
        /// Follows the shared two-step sequence with CsApp as the type argument and CsApp's own
        /// default database.
        /// </summary>
        public async Task<ICsModel> CsApp_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsApp>(csContext, CsApp.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsApp>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserLoginRequest
        /// <summary>
        /// Nothing here links this request model to the matching response method further down. Each
        /// is built separately with its own Id, Code and parent from its caller.
        /// </summary>
        public async Task<ICsModel> CsUserLoginRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserLoginRequest>(csContext, CsUserLoginRequest.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserLoginRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserRegistrationRequest
        /// <summary>
        /// No state is kept between calls in this method. Two calls with the same Id and Code each
        /// go through GetNewAsync, and any handling of such duplicates is left to it.
        /// </summary>
        public async Task<ICsModel> CsUserRegistrationRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserRegistrationRequest>(csContext, CsUserRegistrationRequest.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserRegistrationRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsAppStyleProvider
        /// <summary>
        /// Uses CsAppStyleProvider's DefaultTargetPersistenceCsDatabaseEnum, so its target can
        /// differ from the other types' without any change to this method.
        /// </summary>
        public async Task<ICsModel> CsAppStyleProvider_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsAppStyleProvider>(csContext, CsAppStyleProvider.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsAppStyleProvider>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserLoginResponse
        /// <summary>
        /// The response model is obtained on its own. The caller must supply any relation to a
        /// login request, for instance through parentCsModel.
        /// </summary>
        public async Task<ICsModel> CsUserLoginResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserLoginResponse>(csContext, CsUserLoginResponse.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserLoginResponse>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsUserRegistrationResponse
        /// <summary>
        /// As with the other methods, a failure in either awaited step ends the method with that
        /// exception and nothing is returned.
        /// </summary>
        public async Task<ICsModel> CsUserRegistrationResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserRegistrationResponse>(csContext, CsUserRegistrationResponse.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsUserRegistrationResponse>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsView
        /// <summary>
        /// Same two-step sequence for CsView. A view result can then serve as parentCsModel for the
        /// view-section methods below.
        /// </summary>
        public async Task<ICsModel> CsView_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsView>(csContext, CsView.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsView>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsViewSection
        /// <summary>
        /// The parent is forwarded only to GetNewAsync, not to IndicateModificationAsync. The
        /// second step receives just the context, the container and the new model.
        /// </summary>
        public async Task<ICsModel> CsViewSection_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsViewSection>(csContext, CsViewSection.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsViewSection>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsViewSectionCsAction
        /// <summary>
        /// The type argument is the full name CsViewSectionCsAction. It must match the type whose
        /// default database member is read on the next line.
        /// </summary>
        public async Task<ICsModel> CsViewSectionCsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsViewSectionCsAction>(csContext, CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsViewSectionCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsViewSectionAspect
        /// <summary>
        /// Identical sequence for CsViewSectionAspect. Nothing here relates it to the CsViewSection
        /// method beyond the caller's choice of parent.
        /// </summary>
        public async Task<ICsModel> CsViewSectionAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsViewSectionAspect>(csContext, CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsViewSectionAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsWorkspace
        /// <summary>
        /// The workspace model goes through the same retrieval-then-modification path; no extra
        /// setup is done for this type here.
        /// </summary>
        public async Task<ICsModel> CsWorkspace_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsWorkspace>(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsWorkspace>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsWorkspaceCsUser
        /// <summary>
        /// Both generic calls name CsWorkspaceCsUser, so the retrieval and the modification step
        /// treat the model as the same type.
        /// </summary>
        public async Task<ICsModel> CsWorkspaceCsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsWorkspaceCsUser>(csContext, CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsWorkspaceCsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsWorkspaceCsUserContext
        /// <summary>
        /// Handled like every other type here: the caller's Id, Code and parent go to GetNewAsync,
        /// and the result is marked as modified.
        /// </summary>
        public async Task<ICsModel> CsWorkspaceCsUserContext_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsWorkspaceCsUserContext>(csContext, CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            await IndicateModificationAsync<CsWorkspaceCsUserContext>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }
        #endregion

        #region CsDeviceDataAdd
        /// <summary>
        /// Same path for CsDeviceDataAdd, using its own default target database read from the type.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataAdd_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsDeviceDataAdd>(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // The container here is again the one the caller supplied, not a new one. Callers that
            // hold no connections yet rely on the shared generics to deal with that container.
            await IndicateModificationAsync<CsDeviceDataAdd>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // The model is returned only after it has been marked as modified, so callers never
            // see it between the two steps.
            return csModel;
        }
        #endregion
        #endregion
    }
}
