/*
 * Holds the workspace id and workspace-user id that make up a user's current context in the App
 * database; Reset sets both back to Guid.Empty. Its list name and its description are both just
 * the Id as text. GetCSActionContainers always offers the same two view actions: Login at the top
 * left and Home at the top right. Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser loads the linked
 * workspace user through a container opened for each read.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.resx;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models
{
	public class CSWorkspaceCSUserContext : CSWorkspaceAppModelBaseT<CSWorkspaceCSUserContext>, ICSWorkspaceCSUserContext
	{
		private Guid _CSWorkspaceCSUserId;

		public override string GetUIListName()
		{
			return this.Id.ToString();
		}

		public override string GetUIListDescription()
		{
			return this.Id.ToString();
		}

		/// <summary>
		/// A new list is built on every call. A new CSUserLoginRequest is created through
		/// this.CSContext and the caller's existing container, so each call yields a fresh request
		/// object, while a new CSHome is constructed directly. Both entries set this object as
		/// CallerModel and set GoBackAfter to false.
		/// </summary>
		public override List<CSActionContainer> GetCSActionContainers(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSActionContainer currentCSActionContainer, bool isCurrentHistory, bool addHomeIfNoBack)
		{
			List<CSActionContainer> cSActionContainers = new List<CSActionContainer>()
			{
				new CSActionContainer() { CSActionEnum = CSEnums.CSActionEnum.View, CSActionCustomText = (CSEnums.CSActionCustomEnum.Login).ToString(), CSActionHorizontalPositionEnum = CSEnums.CSActionHorizontalPositionEnum.PageTopLeft, Parameter = new CSActionContainerParameter() { CallerModel = this, Model = this.CSContext.CSModelHelper.GetNew<CSUserLoginRequest>(this.CSContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, null, existingCSPersistenceConnectionWrappersContainer) }, GoBackAfter = false},
				new CSActionContainer() { CSActionEnum = CSEnums.CSActionEnum.View, CSActionCustomText = CSEnums.CSActionCustomEnum.Home.ToString(), CSActionHorizontalPositionEnum=CSEnums.CSActionHorizontalPositionEnum.PageTopRight, Parameter = new CSActionContainerParameter() { CallerModel = this, Model = new CSHome() }, GoBackAfter = false}
			};
			return cSActionContainers;
		}

		/// <summary>
		/// Sets the inherited CSWorkspaceId and then CSWorkspaceCSUserId to Guid.Empty. Derived
		/// types may override it.
		/// </summary>
		public virtual void Reset()
		{
			this.CSWorkspaceId = Guid.Empty;
			this.CSWorkspaceCSUserId = Guid.Empty;
		}

		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
			get
			{
				return CSEnums.CSDatabaseEnum.App;
			}
		}
		public Guid CSWorkspaceCSUserId { get { return _CSWorkspaceCSUserId; } set { SetProperty(ref _CSWorkspaceCSUserId, value); } }
		#region Fields
		/// <summary>
		/// Kept between reads and passed back to the helper together with the current
		/// CSWorkspaceCSUserId.
		/// </summary>
		private ICSWorkspaceCSUser _Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSWorkspaceCSUser Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser = (ICSWorkspaceCSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSWorkspaceCSUser>(CSContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser, this.CSWorkspaceCSUserId);
				}
				return this._Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser;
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
