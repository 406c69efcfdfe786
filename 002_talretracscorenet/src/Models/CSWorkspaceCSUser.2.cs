/*
 * Links a user and a licence to a workspace, with flags for offline use and for activity, stored
 * in the App database. It must be created under a CSWorkspace, whose Id becomes the inherited
 * CSWorkspaceId. Its list label is the linked user's full name, loaded through
 * Selected_CSUserId_CSUser. That getter, like the licence getter, opens and disposes its own
 * persistence container on each read and keeps the loaded object for the next call.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.resx;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Models
{
	public class CSWorkspaceCSUser : CSWorkspaceAppModelBaseT<CSWorkspaceCSUser>, ICSWorkspaceCSUser
	{
		private Guid _CSUserId;
		private Guid _CSLicenceId;
		private bool _IsAppOfflineModeAllowed;
		private bool _IsActive;

		/// <summary>
		/// The as-cast yields null both for a missing parent and for a parent of another type, so
		/// both cases throw ArgumentNullException. Base defaults have already run by the time it
		/// throws.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
			CSWorkspace csWorkspace = parentCSModel as CSWorkspace;
			if (csWorkspace == null)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSWorkspaceCSDataRegion for this class!");
			}
			this.CSWorkspaceId = csWorkspace.Id;
		}

		public override string GetUIListName()
		{
			string result;
			// No user chosen yet, so a translated placeholder is returned and nothing is loaded.
			if (this.CSUserId.Equals(Guid.Empty))
			{
				result = CSLanguageHelper.SharedInstance.Translate("{ User Not Selected }");
			}
			else
			{
				// The user getter is read twice here, so building the label opens two persistence
				// containers. For example, FirstName "Anna" and LastName "Berg" give "Anna Berg".
				result = this.Selected_CSUserId_CSUser.FirstName + " " + this.Selected_CSUserId_CSUser.LastName;
			}
			return result;
		}

		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
			get
			{
				return CSEnums.CSDatabaseEnum.App;
			}
		}
		public Guid CSUserId { get { return _CSUserId; } set { SetProperty(ref _CSUserId, value); } }
		public Guid CSLicenceId { get { return _CSLicenceId; } set { SetProperty(ref _CSLicenceId, value); } }
		public bool IsAppOfflineModeAllowed { get { return _IsAppOfflineModeAllowed; } set { SetProperty(ref _IsAppOfflineModeAllowed, value); } }
		public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }
		#region Fields
		/// <summary>
		/// The last user returned by the helper. It is passed back on the next read along with
		/// CSUserId.
		/// </summary>
		private ICSUser _Selected_CSUserId_CSUser;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSUser Selected_CSUserId_CSUser
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_CSUserId_CSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSUserId_CSUser, this.CSUserId);
				}
				return this._Selected_CSUserId_CSUser;
			}
		}
		#region Fields
		private ICSLicence _Selected_CSLicenceId_CSLicence;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSLicence Selected_CSLicenceId_CSLicence
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_CSLicenceId_CSLicence = (ICSLicence)CSContext.CSModelHelper.UpdateSelectedProperty<CSLicence>(CSContext, CSLicence.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSLicenceId_CSLicence, this.CSLicenceId);
				}
				return this._Selected_CSLicenceId_CSLicence;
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
