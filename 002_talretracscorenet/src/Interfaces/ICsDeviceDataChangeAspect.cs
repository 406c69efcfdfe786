/*
 * Defines a syncable record of one changed aspect inside a device data change. It points at its
 * parent change by CsDeviceDataChangeId and names the changed object, its concept and the aspect
 * by three Guids. Both old and new JSON of the aspect are kept, so each row reads as a before and
 * after pair. A second change link, LastCsDeviceDataChange, appears only as a Selected_ model
 * property here and as a code in PopulateFromStringValuesAsync.
 */
using System;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataChangeAspect: ICsModelT<ICsDeviceDataChangeAspect>, ICsDeviceDataSyncableModel, ICsAppModelT<ICsDeviceDataChangeAspect>
   {
      Models.CsDeviceDataChange Selected_LastCsDeviceDataChangeId_CsDeviceDataChange { get; set; }
      Models.CsDeviceDataChange Selected_CsDeviceDataChangeId_CsDeviceDataChange { get; set; }
      Models.CsConcept Selected_ChangedCsConceptId_CsConcept { get; set; }
      Models.CsConceptAspect Selected_ChangedAspectId_CsConceptAspect { get; set; }

      /// <summary>
      /// Links this aspect row to its parent ICsDeviceDataChange, which
      /// Selected_CsDeviceDataChangeId_CsDeviceDataChangeAsync resolves.
      /// </summary>
      Guid CsDeviceDataChangeId { get; set; }
      Guid ChangedId { get; set; }
      Guid ChangedCsConceptId { get; set; }
      Guid ChangedAspectId { get; set; }
		/// <summary>
		/// Each of the old and new values is held in two forms, a CsLongString marked
		/// ClientIgnoreForPersistence and a string marked ServerIgnoreForPersistence.
		/// </summary>
		[ClientIgnoreForPersistence]
		talretra.cs.core.net.Types.CsLongString ChangedOldJSON_AsCsLongString { get; set; }
		[ServerIgnoreForPersistence]
		string ChangedOldJSON { get; set; }
		[ClientIgnoreForPersistence]
		talretra.cs.core.net.Types.CsLongString ChangedNewJSON_AsCsLongString { get; set; }
		[ServerIgnoreForPersistence]
		string ChangedNewJSON { get; set; }

      Task<ICsDeviceDataChange> Selected_CsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task<ICsConcept> Selected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task<ICsConceptAspect> Selected_ChangedAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      /// <summary>
      /// The parent change, concept and aspect arrive as codes rather than Guids, while ChangedId
      /// stays an id string. Only IsNewAsString is required.
      /// </summary>
      Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string CsDeviceDataChangeCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedAspectCodeAsString = "", string ChangedOldJSONAsString = "", string ChangedNewJSONAsString = "", string LastCsDeviceDataChangeCodeAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");

   }
}
