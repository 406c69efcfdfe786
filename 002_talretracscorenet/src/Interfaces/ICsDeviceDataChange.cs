/*
 * Defines a syncable record of one model changed on a device. It names the changed object by
 * ChangedId, its concept by ChangedCsConceptId, and holds its JSON. Through
 * ICsDeviceDataSyncableModel it carries the device, workspace and user filters, target database
 * and IsSyncApplied used by sync.
 */
using System;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataChange : ICsModelT<ICsDeviceDataChange>, ICsDeviceDataSyncableModel, ICsAppModelT<ICsDeviceDataChange>
   {
      Models.CsConcept Selected_ChangedCsConceptId_CsConcept { get; set; }

      Guid ChangedId { get; set; }
      Guid ChangedCsConceptId { get; set; }
      /// <summary>
      /// The changed JSON is held in two forms, a CsLongString marked ClientIgnoreForPersistence
      /// and a string marked ServerIgnoreForPersistence. Keep both in step when editing either.
      /// </summary>
      [ClientIgnoreForPersistence]
      talretra.cs.core.net.Types.CsLongString ChangedJSON_AsCsLongString { get; set; }
      [ServerIgnoreForPersistence]
      string ChangedJSON { get; set; }

      Task<ICsConcept> Selected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
