/*
 * Defines the response to a sync request. It links back by CsDeviceDataSyncRequestId, records
 * whether the sync succeeded, and groups the returned items. It shares device, direction, filter
 * and target database fields with requests and items through ICsDeviceDataSyncRecord.
 * PopulateFromStringValuesAsync takes the request by code and the success flag and item count as
 * strings.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncResponse : ICsModelT<ICsDeviceDataSyncResponse>, ICsDeviceDataSyncRecord, ICsAppModelT<ICsDeviceDataSyncResponse>
   {
		Models.CsDeviceDataSyncRequest Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest { get; set; }
		/// <summary>
		/// The list is marked with both ServerIgnoreForPersistence and ClientIgnoreForPersistence.
		/// NoOfCsDeviceDataSyncResponseItems carries the item count as an ordinary field.
		/// </summary>
		[ServerIgnoreForPersistence]
		[ClientIgnoreForPersistence]
		List<talretra.cs.core.net.Models.CsDeviceDataSyncResponseItem> CsDeviceDataSyncResponseItems { get; set; }
		bool IsSuccessful { get; set; }
		int NoOfCsDeviceDataSyncResponseItems { get; set; }

		Guid CsDeviceDataSyncRequestId { get; set; }

		Task <ICsDeviceDataSyncRequest>Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
		Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string IsSuccessfulAsString = "", string NoOfCsDeviceDataSyncResponseItemsAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceDataSyncDirectionEnumAsString = "", string CsDeviceDataSyncRequestCodeAsString = "", string CsDeviceCodeAsString = "", string FilterCsUserCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
