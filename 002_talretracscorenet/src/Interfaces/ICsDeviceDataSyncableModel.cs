/*
 * Declares what device-synced add, change and delete records carry: device, workspace and user
 * filters, the creating and modifying users, and the target database. IsSyncApplied marks whether
 * the record has been applied.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncableModel : ICsModel, ICsDatabaseEnumReTargetable
   {
		Models.CsUser Selected_FilterCsUserId_CsUser { get; set; }
		Models.CsDevice Selected_CsDeviceId_CsDevice { get; set; }

		bool IsSyncApplied { get; set; }

		Guid CsDeviceId { get; set; }
		Guid FilterCsWorkspaceId { get; set; }
		Guid FilterCsUserId { get; set; }
		/// <summary>
		/// FilterCsWorkspaceId under the short Wks name the action managers use.
		/// </summary>
		Guid FilterCsWksId { get; set; }
		Models.CsWks Selected_FilterCsWksId_CsWks { get; set; }

		Guid CreationCsUserId { get; set; }
		Guid LastModifiedCsUserId { get; set; }
   }
}
