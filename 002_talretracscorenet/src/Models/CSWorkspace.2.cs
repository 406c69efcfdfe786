/*
 * Workspace model in the App database, holding a name, a data region id, an admin user id and two
 * flags. ApplyCustomDefaults fills in the admin from the logged-in user, and GetCSModelIndexs adds
 * a name index on top of the base indexes. Two read-only Selected_ properties load the region and
 * the admin on each read. Each read uses a freshly created persistence container that is disposed
 * before the getter returns. The loaded object is kept in a backing field and handed back to the
 * helper, with the current id, on the next read.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.resx;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Models
{
	public class CSWorkspace : CSAppModelBaseT<CSWorkspace>, ICSWorkspace
	{
		private Guid _CSDataRegionId;
		private string _WorkspaceName;
		private Guid _WorkspaceAdminCSUserId;
		private bool _IsDefaultForDataRegion;
		private bool _IsActive;

		public override string GetUIListName()
		{
			return this.WorkspaceName;
		}

		/// <summary>
		/// Order matters: base defaults run first, then ValidateIsInitialized, then the logged-in
		/// user is fetched through the caller's existing container rather than a new one. If the
		/// helper rejects that user, WorkspaceAdminCSUserId keeps whatever value it already had.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
			this.ValidateIsInitialized();
			ICSUser loggedInCSUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
			if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(loggedInCSUser))
			{
				this.WorkspaceAdminCSUserId = loggedInCSUser.Id;
			}
		}

		/// <summary>
		/// Takes the list the base builds and appends one index with a single ascending column,
		/// WorkspaceName, built from a fixed Guid and false. For example, a base list of two
		/// entries comes back with three.
		/// </summary>
		public override System.Collections.Generic.List<CSModelIndex> GetCSModelIndexs()
		{
			System.Collections.Generic.List<CSModelIndex> cSModelIndexs = base.GetCSModelIndexs();
			System.Collections.Generic.List<CSConceptAspectIndex> indexColumns = new System.Collections.Generic.List<CSConceptAspectIndex>()
			{
				new CSConceptAspectIndex() { AspectName = nameof(this.WorkspaceName), IsAscending = true },
			};
			cSModelIndexs.Add(
				CSModelIndexHelper.SharedInstance.GetCSModelIndex(Guid.Parse("754c37c7-c6a5-42dc-92a6-9db68b0f4772"), false, indexColumns)
				);
			return cSModelIndexs;
		}

		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
			get
			{
				return CSEnums.CSDatabaseEnum.App;
			}
		}
		public Guid CSDataRegionId { get { return _CSDataRegionId; } set { SetProperty(ref _CSDataRegionId, value); } }
		public string WorkspaceName { get { return _WorkspaceName; } set { SetProperty(ref _WorkspaceName, value); } }
		public Guid WorkspaceAdminCSUserId { get { return _WorkspaceAdminCSUserId; } set { SetProperty(ref _WorkspaceAdminCSUserId, value); } }
		public bool IsDefaultForDataRegion { get { return _IsDefaultForDataRegion; } set { SetProperty(ref _IsDefaultForDataRegion, value); } }
		public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }
		#region Fields
		/// <summary>
		/// Holds the region returned by the last read. It is fed back to the helper together with
		/// CSDataRegionId.
		/// </summary>
		private ICSDataRegion _Selected_CSDataRegionId_CSDataRegion;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSDataRegion Selected_CSDataRegionId_CSDataRegion
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_CSDataRegionId_CSDataRegion = (ICSDataRegion)CSContext.CSModelHelper.UpdateSelectedProperty<CSDataRegion>(CSContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSDataRegionId_CSDataRegion, this.CSDataRegionId);
				}
				return this._Selected_CSDataRegionId_CSDataRegion;
			}
		}
		#region Fields
		private ICSUser _Selected_WorkspaceAdminCSUserId_CSUser;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSUser Selected_WorkspaceAdminCSUserId_CSUser
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_WorkspaceAdminCSUserId_CSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_WorkspaceAdminCSUserId_CSUser, this.WorkspaceAdminCSUserId);
				}
				return this._Selected_WorkspaceAdminCSUserId_CSUser;
			}
		}

		/// <summary>
		/// Returns App unless the object implements ICSDeviceDataSyncRecord, in which case its
		/// TargetCSDatabaseEnum decides.
		/// </summary>
		public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
			ICSDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;
			if (csDeviceDataSyncRecord == null)
			{
				return DefaultTargetPersistenceCSDatabaseEnum;
			}
			return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
		}

	}
}
