using System;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncableModel : ICsModel, ICsDatabaseEnumReTargetable
   {

		/// <summary>
		/// IsSyncApplied marks whether the synced data has been applied locally; the apply step
		/// looks for records where it is false.
		/// </summary>
		bool IsSyncApplied { get; set; }

		Guid CsDeviceId { get; set; }
		/// <summary>
		/// The workspace and user filters are non-nullable here, unlike on ICsDeviceDataSyncRecord.
		/// </summary>
		Guid FilterCsWorkspaceId { get; set; }
		Guid FilterCsUserId { get; set; }

		Guid CreationCsUserId { get; set; }
		Guid LastModifiedCsUserId { get; set; }
   }
}
