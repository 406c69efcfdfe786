/*
 * Defines one item of a sync response: a sync record that belongs to a response through
 * CsDeviceDataSyncResponseId and names one synced object by ItemCsConceptId and ItemId.
 * IsDeliveredToClient marks whether the item has reached the client. PopulateFromStringValuesAsync
 * takes linked records by code and the item by an id string, with only IsNewAsString required.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncResponseItem : ICsModelT<ICsDeviceDataSyncResponseItem>, ICsDeviceDataSyncRecord, ICsAppModelT<ICsDeviceDataSyncResponseItem>
   {
		Models.CsConcept Selected_ItemCsConceptId_CsConcept { get; set; }
		Models.CsDeviceDataSyncResponse Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse { get; set; }
		bool IsDeliveredToClient { get; set; }
		int NoOfCsDeviceDataSyncResponseItems { get; set; }

		Guid CsDeviceDataSyncResponseId { get; set; }
		/// <summary>
		/// Concept and id are read as a pair: ItemCsConceptId says which kind of model the Guid in
		/// ItemId belongs to.
		/// </summary>
		Guid ItemCsConceptId { get; set; }
		Guid ItemId { get; set; }

		/// <summary>
		/// Resolves CsDeviceDataSyncResponseId to the response the item belongs to.
		/// </summary>
		Task <ICsDeviceDataSyncResponse>Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
		/// <summary>
		/// Resolves ItemCsConceptId to the concept of the synced object, using the given context
		/// and connection container.
		/// </summary>
		Task <ICsConcept>Selected_ItemCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
		Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string IsDeliveredToClientAsString = "", string NoOfCsDeviceDataSyncResponseItemsAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceDataSyncDirectionEnumAsString = "", string CsDeviceDataSyncRequestCodeAsString = "", string CsDeviceCodeAsString = "", string FilterCsUserCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
