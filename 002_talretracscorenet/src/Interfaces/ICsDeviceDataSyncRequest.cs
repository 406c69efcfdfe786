/*
 * Defines a sync request: a sync record that also names the concept it asks to sync by
 * CsDeviceDataSyncRequestCsConceptId. PopulateFromStringValuesAsync takes direction, concept,
 * device, user and workspace as strings. Linked records are given by code, and only IsNewAsString
 * is required.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncRequest : ICsModelT<ICsDeviceDataSyncRequest>, ICsDeviceDataSyncRecord, ICsAppModelT<ICsDeviceDataSyncRequest>
   {
		Models.CsConcept Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept { get; set; }
		
		Guid CsDeviceDataSyncRequestCsConceptId { get; set; }

		Task<ICsConcept> Selected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
		Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceDataSyncDirectionEnumAsString = "", string CsDeviceDataSyncRequestCsConceptCodeAsString = "", string CsDeviceCodeAsString = "", string FilterCsUserCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   
    }
}
