/*
 * Defines a syncable record of one model deleted on a device. It names the deleted object by
 * DeletedId and DeletedCsConceptId, keeps its JSON, and flags whether the delete is permanent.
 * Through ICsDeviceDataSyncableModel it carries the device, workspace and user filters, target
 * database and IsSyncApplied.
 */
using System;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataDelete: ICsModelT<ICsDeviceDataDelete>, ICsDeviceDataSyncableModel, ICsAppModelT<ICsDeviceDataDelete>
   {
      Models.CsConcept Selected_DeletedCsConceptId_CsConcept { get; set; }
      
      Guid DeletedId { get; set; }
      Guid DeletedCsConceptId { get; set; }
		bool IsDeletePermanent { get; set; }
		/// <summary>
		/// The deleted JSON is held as a CsLongString marked ClientIgnoreForPersistence and as a
		/// string marked ServerIgnoreForPersistence, so the two forms must be kept in step.
		/// </summary>
		[ClientIgnoreForPersistence]
		talretra.cs.core.net.Types.CsLongString DeletedJSON_AsCsLongString { get; set; }
		[ServerIgnoreForPersistence]
		string DeletedJSON { get; set; }

      Task<ICsConcept> Selected_DeletedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string DeletedIdAsString = "", string DeletedCsConceptCodeAsString = "", string DeletedJSONAsString = "", string IsDeletePermanentAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
