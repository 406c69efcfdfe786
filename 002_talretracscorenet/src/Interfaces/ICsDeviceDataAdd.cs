/*
 * Defines a syncable record of one model added on a device. It names the added object by AddedId,
 * its concept by AddedCsConceptId, and holds its JSON. As an ICsDeviceDataSyncableModel it also
 * carries the device, workspace and user filters, the target database and the IsSyncApplied flag.
 */
using System;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataAdd : ICsModelT<ICsDeviceDataAdd>, ICsDeviceDataSyncableModel, ICsAppModelT<ICsDeviceDataAdd>
   {
		Models.CsConcept Selected_AddedCsConceptId_CsConcept { get; set; }

		
		Guid AddedId { get; set; }
		Guid AddedCsConceptId { get; set; }
		/// <summary>
		/// The added JSON is held twice: as a CsLongString marked ClientIgnoreForPersistence and as
		/// a plain string marked ServerIgnoreForPersistence. A change to one form has to be matched
		/// in the other.
		/// </summary>
		[ClientIgnoreForPersistence]
		talretra.cs.core.net.Types.CsLongString AddedJSON_AsCsLongString { get; set; }
		[ServerIgnoreForPersistence]
		string AddedJSON { get; set; }

		Task <ICsConcept>Selected_AddedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
		Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string AddedIdAsString = "", string AddedCsConceptCodeAsString = "", string AddedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
