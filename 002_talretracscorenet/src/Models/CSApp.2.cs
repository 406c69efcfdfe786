/*
 * Models an application record with a name, a base language, a version name and number, and
 * offline and active flags. When defaults are applied, it looks up the language marked both
 * default and active and records its Id as the base language. The base language object itself is
 * resolved on demand and cached. UI lists label apps by AppName, which also gets its own index.
 * The target database is chosen from device sync data when present, falling back to CS.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using GalaSoft.MvvmLight.Ioc;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	/// <summary>
	/// An App is a piece of software
	/// </summary>
	public class CSApp : CSModelBaseT<CSApp>, ICSApp
	{
		#region CSCachedModel Overrides

		public override string GetUIListName()
		{
			return this.AppName;
		}

		#endregion

		#region CSModelBase Overrides

		/// <summary>
		/// Runs the base defaults first. It then queries CSLanguage, in that model's own default
		/// database and through the caller's connection container, for a row with IsDefaultLanguage
		/// and IsActive both true.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

			var bistLanguage = this.CSContext.CSModelHelper.CSLanguageDataManager.GetModelByAspectNames(this.CSContext,
																													CSLanguage.DefaultTargetPersistenceCSDatabaseEnum,
																													existingCSPersistenceConnectionWrappersContainer,
																													"IsDefaultLanguage", true,
																													"IsActive", true);
			// With no matching language, BaseCSLanguageId keeps whatever value it already had
			// instead of failing.
			if (bistLanguage != null)
			{
				this.BaseCSLanguageId = bistLanguage.Id;
			}
		}

		/// <summary>
		/// Apps carry no list description, so an empty string is returned rather than null.
		/// </summary>
		public override string GetUIListDescription()
		{
			return string.Empty;
		}

		/// <summary>
		/// Adds a single index on AppName ascending to the base indexes.
		/// </summary>
		public override List<CSModelIndex> GetCSModelIndexs()
		{
			var result = base.GetCSModelIndexs();

			var indexNameList = new List<CSConceptAspectIndex>();
			indexNameList.Add(new CSConceptAspectIndex() { AspectName = "AppName", IsAscending = true });
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("f3a3967d-0135-4f9d-9c2a-c686b10c8e32"), false, indexNameList));

			return result;
		}

		#endregion

		#region ICSApp Members
		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

		private string _AppName;
		public string AppName
		{
			get
			{
				return this._AppName;
			}
			set
			{
				SetProperty(ref this._AppName, value, "AppName");
			}
		}

		private Guid _BaseCSLanguageId;
		public Guid BaseCSLanguageId
		{
			get
			{
				return this._BaseCSLanguageId;
			}
			set
			{
				SetProperty(ref this._BaseCSLanguageId, value, "BaseCSLanguageId");
			}
		}

		private string _VersionName;
		public string VersionName
		{
			get
			{
				return this._VersionName;
			}
			set
			{
				SetProperty(ref this._VersionName, value, "VersionName");
			}
		}

		private decimal _VersionNumber;
		public decimal VersionNumber
		{
			get
			{
				return this._VersionNumber;
			}
			set
			{
				SetProperty(ref this._VersionNumber, value, "VersionNumber");
			}
		}

		private bool _IsAppOfflineModeAllowed;
		public bool IsAppOfflineModeAllowed
		{
			get
			{
				return this._IsAppOfflineModeAllowed;
			}
			set
			{
				SetProperty(ref this._IsAppOfflineModeAllowed, value, "IsAppOfflineModeAllowed");
			}
		}

		private bool _IsAppActive;
		public bool IsAppActive
		{
			get
			{
				return this._IsAppActive;
			}
			set
			{
				SetProperty(ref this._IsAppActive, value, "IsAppActive");
			}
		}

		#endregion

		#region Non-Persisted
		private ICSLanguage _Selected_BaseCSLanguageId_CSLanguage;
		/// <summary>
		/// This field will be populated when then model is initialized and will be updated when this.BaseCSLanguageId is updated
		/// </summary>
		[ServerIgnoreForPersistence]
		[ClientIgnoreForPersistence]
		[JsonIgnore]
		public ICSLanguage Selected_BaseCSLanguageId_CSLanguage
		{
			get
			{
				this.ValidateIsInitialized();

				// Each read requires an initialized model and opens and disposes a fresh
				// connection container. UpdateSelectedProperty receives the cached language and
				// BaseCSLanguageId, and its return value becomes the new cache.
				using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_BaseCSLanguageId_CSLanguage = (ICSLanguage)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSLanguage>(csContext: this.CSContext,
																						targetCSDatabaseEnum: Models.CSLanguage.DefaultTargetPersistenceCSDatabaseEnum,
																		csPersistenceConnectionWrappersContainer: csPersistenceConnectionWrappersContainer,
																		selectedModel: this._Selected_BaseCSLanguageId_CSLanguage,
																		targetId: this.BaseCSLanguageId);
				}

				return this._Selected_BaseCSLanguageId_CSLanguage;
			}
		}
		#endregion

		#region Constructor(s)

		public CSApp() : base()
		{
		}

		#endregion

        /// <summary>
        /// Same rule as CSAction: the ICSDeviceDataSyncRecord target when this instance implements
        /// that interface, otherwise the static CS default.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
			var deviceDataSyncRecordModel = this as ICSDeviceDataSyncRecord;

			if(deviceDataSyncRecordModel == null)
            {
				return DefaultTargetPersistenceCSDatabaseEnum;
            }
            else
            {
				return deviceDataSyncRecordModel.TargetCSDatabaseEnum;
            }
        }
    }
}
