/*
 * Creates new model instances of seven kinds for the partial CsModelHelperBase helper: warmers,
 * data source provider types and providers, role types, roles, role members and
 * role-concept-action links. Each public method runs the same two awaited steps in order. First
 * the shared generic GetNewAsync builds the concrete type, targeting that type's static default
 * persistence database. Then the same context, connection container and new instance go to
 * IndicateModificationAsync. The instance is returned typed only as ICsModel, so callers needing
 * the concrete interface must cast it.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// Builds a CsWarmer with the caller's Id and Code under parentCsModel. GetNewAsync takes
        /// its arguments in a different order from this method's parameters: context, database,
        /// parent, container, then Id and Code. Keep that order when adding sibling methods.
        /// </summary>
        public async Task<ICsModel> CsWarmer_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsWarmer csModel = await GetNewAsync<CsWarmer>(csContext, CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           // Awaited only after creation has finished and on the same container, so the instance
           // is marked as modified before the caller receives it.
           await IndicateModificationAsync<CsWarmer>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        /// <summary>
        /// Same create-then-mark sequence for a CsDataSourceProviderType; Id and Code pass straight
        /// through from the caller.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProviderType_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsDataSourceProviderType csModel = await GetNewAsync<CsDataSourceProviderType>(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsDataSourceProviderType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        /// <summary>
        /// Same sequence for a CsDataSourceProvider, placed under parentCsModel.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProvider_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsDataSourceProvider csModel = await GetNewAsync<CsDataSourceProvider>(csContext, CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsDataSourceProvider>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        /// <summary>
        /// Same sequence for a CsRoleType.
        /// </summary>
        public async Task<ICsModel> CsRoleType_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsRoleType csModel = await GetNewAsync<CsRoleType>(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsRoleType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        /// <summary>
        /// Same sequence for a CsRole.
        /// </summary>
        public async Task<ICsModel> CsRole_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsRole csModel = await GetNewAsync<CsRole>(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsRole>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        /// <summary>
        /// Same sequence for a CsRoleMember.
        /// </summary>
        public async Task<ICsModel> CsRoleMember_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           ICsRoleMember csModel = await GetNewAsync<CsRoleMember>(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsRoleMember>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    
        public async Task<ICsModel> CsRoleCsConceptCsAction_GetNewAsync(
		        ICsContext csContext, 
		        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		        Guid Id,
				string Code,
		        ICsModel parentCsModel)
        {
           // The target database comes from the concrete type's static member, so each kind can
           // persist to its own database without the caller choosing one.
           ICsRoleCsConceptCsAction csModel = await GetNewAsync<CsRoleCsConceptCsAction>(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
           await IndicateModificationAsync<CsRoleCsConceptCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
           return csModel;
        }
	    	    
        /// <summary>
        /// Static, so one list is shared by every instance of every class derived from this base;
        /// it starts empty.
        /// </summary>
        private static List<string> InitPersistenceTableForTargetCsDatabaseEnumList { get; set; } = new List<string>();
    }
}
