/*
 * Creates new model instances of many concrete types for the model helper, one public async method
 * per type, all following the same two-step path. Each method asks the shared generic GetNewAsync
 * to build an instance of its type under the given parent, with the caller's Id and Code. The
 * target database comes from that type's static StaticDefaultTargetPersistenceCsDatabaseEnum. The
 * same instance then goes to IndicateModificationAsync with the same context and container, and
 * only after that is it returned as ICsModel. The caller's container is shared by both steps.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using static talretra.cs.core.net.Constants.CsConstants;

namespace talretra.cs.core.net.Helpers {
	public abstract partial class CsModelHelperBase : ICsModelHelper {

		/// <summary>
		/// Builds a CsApp. The database comes from CsApp's own static default rather than from any
		/// parameter, so callers cannot redirect where a new app is persisted through this method.
		/// </summary>
		public async Task<ICsModel> CsApp_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			// Id and Code are named arguments, so they bind by name wherever they sit in
			// GetNewAsync's parameter list. parentCsModel and the container are forwarded
			// unchanged.
			ICsModel csModel = await GetNewAsync<CsApp>(
				csContext
				, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			// Runs only after the awaited creation has finished, so the object it marks is the
			// completed result. If creation throws, this step is skipped and the exception
			// surfaces through the returned task.
			await IndicateModificationAsync<CsApp>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			// The caller receives the same reference that was just marked, typed as the ICsModel
			// interface. A cast to CsApp is needed to reach type-specific members.
			return csModel;
			}

		/// <summary>
		/// Creates a CsUserLoginRequest with the create-then-mark sequence. The one container
		/// argument is reused by both awaited calls, so both steps work against whatever container
		/// the caller supplies.
		/// </summary>
		public async Task<ICsModel> CsUserLoginRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsUserLoginRequest>(
				csContext
				, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			// Uses the same type argument as the creation call, so the modification is recorded
			// for CsUserLoginRequest.
			await IndicateModificationAsync<CsUserLoginRequest>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// Same two-step path for CsUserRegistrationRequest. csContext is forwarded to both calls,
		/// so the caller's context governs creation and marking alike.
		/// </summary>
		public async Task<ICsModel> CsUserRegistrationRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsUserRegistrationRequest>(
				csContext
				, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsUserRegistrationRequest>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsAppStyleProvider. Creation targets
		/// CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, and the new instance is
		/// marked modified before it is returned.
		/// </summary>
		public async Task<ICsModel> CsAppStyleProvider_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsAppStyleProvider>(
				csContext
				, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsAppStyleProvider>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsUserLoginResponse. parentCsModel goes only to creation; the marking step receives
		/// just the context, the container and the new model.
		/// </summary>
		public async Task<ICsModel> CsUserLoginResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsUserLoginResponse>(
				csContext
				, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsUserLoginResponse>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsUserRegistrationResponse. If the marking call fails, the model has already been
		/// created, yet the caller gets the exception instead of the model.
		/// </summary>
		public async Task<ICsModel> CsUserRegistrationResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsUserRegistrationResponse>(
				csContext
				, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsUserRegistrationResponse>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsView. Both awaits run in sequence inside this method, so callers must await the
		/// returned task before relying on the modification having been recorded.
		/// </summary>
		public async Task<ICsModel> CsView_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsView>(
				csContext
				, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsView>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsViewSection. The returned value is exactly what GetNewAsync produced; this method
		/// changes nothing on it apart from the marking call.
		/// </summary>
		public async Task<ICsModel> CsViewSection_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsViewSection>(
				csContext
				, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsViewSection>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsViewSectionCsAction. The model is built under parentCsModel with the given Id and
		/// Code, then marked modified and returned.
		/// </summary>
		public async Task<ICsModel> CsViewSectionCsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsViewSectionCsAction>(
				csContext
				, CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsViewSectionCsAction>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsViewSectionAspect. The persistence target is read from the type's static member at
		/// each call, so changing that member changes where every instance made here is directed.
		/// </summary>
		public async Task<ICsModel> CsViewSectionAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsViewSectionAspect>(
				csContext
				, CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsViewSectionAspect>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsWorkspace. This method neither checks nor defaults Id or Code; both pass straight
		/// to GetNewAsync.
		/// </summary>
		public async Task<ICsModel> CsWorkspace_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsWorkspace>(
				csContext
				, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsWorkspace>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsWorkspaceCsUser. The generic argument CsWorkspaceCsUser selects both the static
		/// database default and the type that GetNewAsync instantiates.
		/// </summary>
		public async Task<ICsModel> CsWorkspaceCsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsWorkspaceCsUser>(
				csContext
				, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsWorkspaceCsUser>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsWorkspaceCsUserContext. Like its siblings, it returns only after
		/// IndicateModificationAsync completes, so marking is never left running in the background
		/// by this method.
		/// </summary>
		public async Task<ICsModel> CsWorkspaceCsUserContext_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsWorkspaceCsUserContext>(
				csContext
				, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsWorkspaceCsUserContext>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataAdd. The two calls share the same csContext and container, and the model
		/// from the first call is the third argument of the second.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataAdd_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataAdd>(
				csContext
				, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataAdd>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataChange. The result is declared as ICsModel, so this method fits callers
		/// that handle many model types through one interface.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataChange_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataChange>(
				csContext
				, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataChange>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataChangeAspect. Creation and marking are awaited one after the other
		/// rather than concurrently, because marking needs the created instance.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataChangeAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataChangeAspect>(
				csContext
				, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataChangeAspect>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataDelete. Despite the type name, this method only creates and marks a new
		/// CsDeviceDataDelete instance; it performs no removal itself.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataDelete_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataDelete>(
				csContext
				, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataDelete>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataSyncRequest. The caller's Id and Code go to GetNewAsync unchanged, so
		/// two calls with the same Id reach it with the same Id.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataSyncRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataSyncRequest>(
				csContext
				, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataSyncRequest>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataSyncResponse. The database is CsDeviceDataSyncResponse's static default,
		/// which can differ from the one its request counterpart uses.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataSyncResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataSyncResponse>(
				csContext
				, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataSyncResponse>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsDeviceDataSyncResponseItem. parentCsModel passes through as given, so the caller
		/// decides which model, such as a response, the item is created under.
		/// </summary>
		public async Task<ICsModel> CsDeviceDataSyncResponseItem_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsDeviceDataSyncResponseItem>(
				csContext
				, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsDeviceDataSyncResponseItem>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsLanding. The steps are the same as the other methods here: create via GetNewAsync,
		/// mark via IndicateModificationAsync, return the instance.
		/// </summary>
		public async Task<ICsModel> CsLanding_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsLanding>(
				csContext
				, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsLanding>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsHome. Exceptions from either awaited call are not caught here and reach the caller
		/// through the task.
		/// </summary>
		public async Task<ICsModel> CsHome_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsHome>(
				csContext
				, CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsHome>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}

		/// <summary>
		/// For CsLicence, the last of the per-type creators. When adding another type, its method
		/// should keep the same sequence and pass the same type argument to both generic calls.
		/// </summary>
		public async Task<ICsModel> CsLicence_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid Id, string Code, ICsModel parentCsModel)
			{
			ICsModel csModel = await GetNewAsync<CsLicence>(
				csContext
				, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, existingCsPersistenceConnectionWrappersContainer
				, Id: Id
				, Code: Code
				);
			;
			await IndicateModificationAsync<CsLicence>(
				csContext
				, existingCsPersistenceConnectionWrappersContainer
				, csModel
				);
			return csModel;
			}
		}
}
