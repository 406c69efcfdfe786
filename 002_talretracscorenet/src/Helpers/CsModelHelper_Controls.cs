/*
 * Creates new model instances, one asynchronous factory method per model type, and flags each new
 * instance as modified before returning it. Every method forwards its context, existing
 * persistence connection container, Id, Code and parent model to the shared generic
 * GetNewAsync<T>, together with that type's DefaultTargetPersistenceCsDatabaseEnum. It then passes
 * the returned model to IndicateModificationAsync<T> with the same context and container. Creation
 * is awaited first because the second step needs the created instance. Results come back typed as
 * ICsModel, so callers need a cast to reach the concrete type.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        /// <summary>
        /// Static, so one list is shared by every instance and every derived helper in the process
        /// rather than held per object; a plain List&lt;T&gt; does no locking of its own.
        /// </summary>
        private static List<string> _InitPersistenceTableForTargetCsDatabaseEnumList = new List<string>();

        /// <summary>
        /// Protected because the class is abstract, so only derived helpers construct it;
        /// construction does nothing beyond the static field initializer above.
        /// </summary>
        protected CsModelHelper()
        {
        }

        #region Controls

        #region CsDeviceDataChange

        #region CsDeviceDataChange_GetNewAsync

        /// <summary>
        /// The arguments are reordered here: this signature puts the container before Id, Code and
        /// parent, while GetNewAsync takes the parent first, then the container, Id and Code. Keep
        /// that mapping when adding a factory for a new model type. The same container goes into
        /// both calls, so creation and modification flagging use the caller's existing connection
        /// wrappers.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChange_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            // The target database comes from the model type's own static default, not from the
            // caller, so moving a type to another database means changing that default.
            var result = await GetNewAsync<CsDeviceDataChange>(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            // Runs only after GetNewAsync has completed. If creation throws, the await passes the
            // exception on and no modification is indicated.
            await IndicateModificationAsync<CsDeviceDataChange>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDeviceDataChangeAspect

        #region CsDeviceDataChangeAspect_GetNewAsync

        /// <summary>
        /// Follows the same create-then-flag sequence, with CsDeviceDataChangeAspect as both the
        /// generic argument and the source of the default target database.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChangeAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDeviceDataChangeAspect>(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDeviceDataChangeAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDeviceDataDelete

        #region CsDeviceDataDelete_GetNewAsync

        /// <summary>
        /// The generic argument and the class whose DefaultTargetPersistenceCsDatabaseEnum is read
        /// must be the same type, here CsDeviceDataDelete. If they differ, one type is created with
        /// another type's default target database.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataDelete_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDeviceDataDelete>(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDeviceDataDelete>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDeviceDataSyncRequest

        #region CsDeviceDataSyncRequest_GetNewAsync

        /// <summary>
        /// Id and Code are forwarded unchanged and are not checked here, so an empty Guid or a null
        /// Code reaches GetNewAsync exactly as given.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDeviceDataSyncRequest>(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDeviceDataSyncRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDeviceDataSyncResponse

        #region CsDeviceDataSyncResponse_GetNewAsync

        /// <summary>
        /// parentCsModel is forwarded as it is, so a null parent reaches GetNewAsync unaltered;
        /// this wrapper adds no checks of its own.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDeviceDataSyncResponse>(csContext, CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDeviceDataSyncResponse>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDeviceDataSyncResponseItem

        #region CsDeviceDataSyncResponseItem_GetNewAsync

        /// <summary>
        /// The two awaits run one after the other, never concurrently, so the item exists before it
        /// is flagged as modified.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponseItem_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDeviceDataSyncResponseItem>(csContext, CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDeviceDataSyncResponseItem>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsLanding

        #region CsLanding_GetNewAsync

        /// <summary>
        /// The result is typed as ICsModel but still holds the instance that
        /// GetNewAsync&lt;CsLanding&gt; returned, after IndicateModificationAsync has processed it.
        /// </summary>
        public async Task<ICsModel> CsLanding_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsLanding>(csContext, CsLanding.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsLanding>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsHome

        #region CsHome_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsHome; the default target database is read from CsHome, not
        /// supplied by the caller.
        /// </summary>
        public async Task<ICsModel> CsHome_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsHome>(csContext, CsHome.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsHome>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsLicence

        #region CsLicence_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsLicence; a failure in either awaited step ends the call
        /// with that exception and returns no model.
        /// </summary>
        public async Task<ICsModel> CsLicence_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsLicence>(csContext, CsLicence.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsLicence>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsWarmer

        #region CsWarmer_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsWarmer; the container is passed through unchanged rather
        /// than created here.
        /// </summary>
        public async Task<ICsModel> CsWarmer_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsWarmer>(csContext, CsWarmer.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsWarmer>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDataSourceProviderType

        #region CsDataSourceProviderType_GetNewAsync

        /// <summary>
        /// The type argument alone decides which DefaultTargetPersistenceCsDatabaseEnum is read,
        /// here the one on CsDataSourceProviderType.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProviderType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDataSourceProviderType>(csContext, CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDataSourceProviderType>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsDataSourceProvider

        #region CsDataSourceProvider_GetNewAsync

        /// <summary>
        /// Kept separate from the provider-type factory above; each generic call is closed over its
        /// own concrete type.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProvider_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsDataSourceProvider>(csContext, CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDataSourceProvider>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsRoleType

        #region CsRoleType_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsRoleType; the modification flag is raised with the
        /// identical context and container used for creation.
        /// </summary>
        public async Task<ICsModel> CsRoleType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsRoleType>(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsRoleType>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsRole

        #region CsRole_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsRole; nothing links the new role to the parent except what
        /// GetNewAsync does with parentCsModel.
        /// </summary>
        public async Task<ICsModel> CsRole_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsRole>(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsRole>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsRoleMember

        #region CsRoleMember_GetNewAsync

        /// <summary>
        /// Uses the same pattern with CsRoleMember; Id, Code and parent pass straight through.
        /// </summary>
        public async Task<ICsModel> CsRoleMember_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsRoleMember>(csContext, CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsRoleMember>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #region CsRoleCsConceptCsAction

        #region CsRoleCsConceptCsAction_GetNewAsync

        /// <summary>
        /// The last factory in the region, with the same two awaited steps as every method above.
        /// Copy one of these methods when adding a new model type so the parameter reordering stays
        /// intact.
        /// </summary>
        public async Task<ICsModel> CsRoleCsConceptCsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var result = await GetNewAsync<CsRoleCsConceptCsAction>(csContext, CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsRoleCsConceptCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, result);
            return result;
        }
        #endregion

        #endregion

        #endregion
    }
}
