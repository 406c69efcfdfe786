/*
 * Creates new model instances, fills in their default identity, ownership, concept, location and
 * timestamp values, keeps modification metadata current, and wraps models as device add, change
 * and delete records. New instances come either from the SimpleIoc container (GetNewAsync,
 * GetNewAsCsModelAsync) or from a per-model "_GetNewAsync" method found by reflection. Each new
 * instance then passes through ApplyDefaultsAsync, which throws when no concept id can be
 * resolved. The three conversion methods build their device records through GetNewAsync, so those
 * records get the same defaults. Concept and validation-result lookups go through the class's data
 * managers, while user, app, device and location come from the supplied context.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Serializers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
	public abstract partial class CsModelHelper : ICsModelHelper
    {

        #region properties

        /// <summary>
        /// Each field holds the data manager for one model type. The methods below use the concept
        /// and validation-result managers through the CsConceptDataManager and
        /// CsValidationResultDataManager members.
        /// </summary>
        private ICsDataManagerT<CsConcept> _CsConceptDataManager;

        private ICsDataManagerT<CsAction> _CsActionDataManager;
        private ICsDataManagerT<CsConceptAspectType> _CsConceptAspectTypeDataManager;
        private ICsDataManagerT<CsPlatformType> _CsPlatformTypeDataManager;
        private ICsDataManagerT<CsDataRegion> _CsDataRegionDataManager;
        private ICsDataManagerT<CsVersionMigration> _CsVersionMigrationDataManager;
        private ICsDataManagerT<CsPlatform> _CsPlatformDataManager;
        private ICsDataManagerT<CsConceptAspect> _CsConceptAspectDataManager;
        private ICsDataManagerT<CsLocationSource> _CsLocationSourceDataManager;
        private ICsDataManagerT<CsDevice> _CsDeviceDataManager;
        private ICsDataManagerT<CsValidationResult> _CsValidationResultDataManager;
        private ICsDataManagerT<CsLanguage> _CsLanguageDataManager;
        private ICsDataManagerT<CsCurrency> _CsCurrencyDataManager;
        private ICsDataManagerT<CsUserType> _CsUserTypeDataManager;
        private ICsDataManagerT<CsUser> _CsUserDataManager;
        private ICsDataManagerT<CsUserDevice> _CsUserDeviceDataManager;
        private ICsDataManagerT<CsApp> _CsAppDataManager;
        private ICsDataManagerT<CsUserLoginRequest> _CsUserLoginRequestDataManager;
        private ICsDataManagerT<CsUserRegistrationRequest> _CsUserRegistrationRequestDataManager;
        private ICsDataManagerT<CsAppStyleProvider> _CsAppStyleProviderDataManager;
        private ICsDataManagerT<CsUserLoginResponse> _CsUserLoginResponseDataManager;
        private ICsDataManagerT<CsUserRegistrationResponse> _CsUserRegistrationResponseDataManager;
        private ICsDataManagerT<CsView> _CsViewDataManager;
        private ICsDataManagerT<CsViewSection> _CsViewSectionDataManager;
        private ICsDataManagerT<CsViewSectionCsAction> _CsViewSectionCsActionDataManager;
        private ICsDataManagerT<CsViewSectionAspect> _CsViewSectionAspectDataManager;
        private ICsDataManagerT<CsWorkspace> _CsWorkspaceDataManager;
        private ICsDataManagerT<CsWorkspaceCsUser> _CsWorkspaceCsUserDataManager;
        private ICsDataManagerT<CsWorkspaceCsUserContext> _CsWorkspaceCsUserContextDataManager;
        private ICsDataManagerT<CsDeviceDataAdd> _CsDeviceDataAddDataManager;
        private ICsDataManagerT<CsDeviceDataChange> _CsDeviceDataChangeDataManager;
        private ICsDataManagerT<CsDeviceDataChangeAspect> _CsDeviceDataChangeAspectDataManager;
        private ICsDataManagerT<CsDeviceDataDelete> _CsDeviceDataDeleteDataManager;
        private ICsDataManagerT<CsDeviceDataSyncRequest> _CsDeviceDataSyncRequestDataManager;
        private ICsDataManagerT<CsDeviceDataSyncResponse> _CsDeviceDataSyncResponseDataManager;
        private ICsDataManagerT<CsDeviceDataSyncResponseItem> _CsDeviceDataSyncResponseItemDataManager;
        private ICsDataManagerT<CsLanding> _CsLandingDataManager;
        private ICsDataManagerT<CsHome> _CsHomeDataManager;
        private ICsDataManagerT<CsLicence> _CsLicenceDataManager;
        private ICsDataManagerT<CsWarmer> _CsWarmerDataManager;
        private ICsDataManagerT<CsDataSourceProviderType> _CsDataSourceProviderTypeDataManager;
        private ICsDataManagerT<CsDataSourceProvider> _CsDataSourceProviderDataManager;
        private ICsDataManagerT<CsRoleType> _CsRoleTypeDataManager;
        private ICsDataManagerT<CsRole> _CsRoleDataManager;
        private ICsDataManagerT<CsRoleMember> _CsRoleMemberDataManager;
        private ICsDataManagerT<CsRoleCsConceptCsAction> _CsRoleCsConceptCsActionDataManager;

		#endregion
		
		#region members

		/// <summary>
		/// Static property over a static backing field, so every helper instance in the process
		/// reads and writes the same list.
		/// </summary>
		private static List<string> InitPersistenceTableForTargetCsDatabaseEnumList
		{
			get { return _InitPersistenceTableForTargetCsDatabaseEnumList; }
			set { _InitPersistenceTableForTargetCsDatabaseEnumList = value; }
		}

		#endregion

		#region methods


		/// <summary>
		/// Resolves the creation method by name on the runtime type, so a subclass must expose a
		/// public method named after the model. For example, modelName "CsUser" looks up
		/// "CsUser_GetNewAsync".
		/// </summary>
		public async Task<ICsModel> GetNewCsModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string modelName)
		{
			var methodName = modelName + "_GetNewAsync";
			// Type.GetMethod searches public members only and throws AmbiguousMatchException if
			// the name is overloaded.
			var methodInfo = GetType().GetMethod(methodName);

			if (methodInfo == null)
			{
				throw new CsBreakoutException($"{methodName} could not be found!");
			}

			// The target must take exactly these five arguments in this order: context, container,
			// an empty Guid, an empty code and a null last argument. It must also return
			// Task<ICsModel>, otherwise the cast throws InvalidCastException.
			var result = await (Task<ICsModel>)methodInfo.Invoke(this, new object[] { csContext, existingCsPersistenceConnectionWrappersContainer, Guid.Empty, string.Empty, null });
			return result;
		}

		/// <summary>
		/// Same flow as GetNewAsync, but returns the instance typed as ICsModelT&lt;T&gt;. The
		/// container's instance of T must implement that interface or the cast throws.
		/// </summary>
		public async Task<ICsModelT<T>> GetNewAsCsModelAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid? id = null, string code = null) {
			// GetInstanceWithoutCaching hands back a fresh instance, so callers never share a
			// model object.
			var csModel = (ICsModelT <T>)GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<T>();

			// A caller-supplied id is kept; otherwise a new Guid is assigned. ApplyDefaultsAsync
			// treats Guid.Empty the same way.
			csModel.Id = id ?? System.Guid.NewGuid();
			csModel.IsNew = true;

            // This early lookup uses ModelNameViaReflection as the concept code. If it finds
            // nothing, ApplyDefaultsAsync retries with T's type name and throws if that also
            // fails.
            if (csModel.CsConceptId.Equals(Guid.Empty))
            {
				var csConcept = await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.ModelNameViaReflection);
                if (csConcept != null)
                {
					csModel.CsConceptId = csConcept.Id;
				}
            }

			// Defaults run last so they see the Id, IsNew flag and concept id set above.
			await this.ApplyDefaultsAsync<T>(csContext, persistenceCsDatabaseEnum, csModel, existingCsPersistenceConnectionWrappersContainer, code, parentCsModel);
			return csModel;
		}

		/// <summary>
		/// T must implement ICsModel. The "as" cast yields null otherwise, and the next assignment
		/// throws NullReferenceException.
		/// </summary>
		public async Task<T> GetNewAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.Guid? id = null, string code = null)
		{
			var t = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<T>();
			var csModel = t as ICsModel;
			csModel.Id = id ?? System.Guid.NewGuid();
			csModel.IsNew = true;

            if (csModel.CsConceptId.Equals(Guid.Empty))
            {
                var csConcept = await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.ModelNameViaReflection);
                if (csConcept != null)
                {
					csModel.CsConceptId = csConcept.Id;
				}
            }

			await this.ApplyDefaultsAsync<T>(csContext, persistenceCsDatabaseEnum, csModel, existingCsPersistenceConnectionWrappersContainer, code, parentCsModel);
			return t;
		}

		/// <summary>
		/// Called for both new and existing models. Identity, code, database and creation stamps
		/// are applied only when IsNew is true, while app, concept and last-modified fallbacks
		/// apply in every case. T must have a public parameterless constructor, because
		/// Activator.CreateInstance&lt;T&gt; is used when the concept id is still empty.
		/// </summary>
		public virtual async Task ApplyDefaultsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string code = null, ICsModel parentCsModel = null)
		{
			if (csModel.IsNew)
			{

				if (csModel.Id.Equals(System.Guid.Empty))
				{
					csModel.Id = System.Guid.NewGuid();
				}

				// An explicit code argument overrides whatever the model already holds. A null
				// argument keeps the existing code.
				if (code != null)
				{
					csModel.Code = code;
				}
				// An empty or null code falls back to the Id string, so a new model never reaches
				// storage without a code.
				if (csModel.Code == null || csModel.Code.Length == 0)
				{
					csModel.Code = csModel.Id.ToString();
				}
				// The database chosen by the caller applies only when the model has not already
				// picked one.
				if (csModel.PersistenceCsDatabaseEnum == CsEnums.CsDatabaseEnum.None)
				{
					csModel.PersistenceCsDatabaseEnum = persistenceCsDatabaseEnum;
				}
				csModel.CreationCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
				csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
			}

			ICsAppModel appModel = null;
			if (csModel is ICsAppModel)
			{
				appModel = (ICsAppModel)csModel;
			}

			if (appModel != null)
			{

				// CsAppId is filled from the selected app whenever it is empty, for new and
				// existing records alike.
				if (appModel.CsAppId.Equals(System.Guid.Empty))
				{
					appModel.CsAppId = (await csContext.SelectedCsAppAsync(existingCsPersistenceConnectionWrappersContainer)).Id;
				}

				// The creation user is stamped only when a logged-in user with a non-empty Id
				// exists and the record is new or has no creator. Otherwise the field keeps
				// whatever it held.
				var csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
				if (IsModelNotNullAndIdNotEmpty(csUser) && (appModel.IsNew || appModel.CreationCsUserId.Equals(Guid.Empty)))
				{
					appModel.CreationCsUserId = csUser.Id;
				}

				// Location is recorded only on a client, only for new records, and only when a
				// recorded location exists.
				if (!csContext.IsServer && appModel.IsNew && csContext != null && csContext.CsClientConfiguration != null && csContext.CsClientConfiguration.RecordedCsLocation != null)
				{
					var currentLocation = csContext.CsClientConfiguration.RecordedCsLocation ?? new CsLocation();
					// Coordinates equal to exactly 0d count as unset, so values already placed on
					// the model survive. The location source ids below are overwritten
					// unconditionally.
					if (appModel.CreationLocationLatPosition.Equals(0d))
					{
						appModel.CreationLocationLatPosition = currentLocation.Latitude;
					}
					if (appModel.CreationLocationLongPosition.Equals(0d))
					{
						appModel.CreationLocationLongPosition = currentLocation.Longitude;
					}
					appModel.CreationCsLocationSourceId = currentLocation.CsLocationSourceId;

					if (appModel.LastModifiedLocationLatPosition.Equals(0d))
					{
						appModel.LastModifiedLocationLatPosition = currentLocation.Latitude;
					}
					if (appModel.LastModifiedLocationLongPosition.Equals(0d))
					{
						appModel.LastModifiedLocationLongPosition = currentLocation.Longitude;
					}
					appModel.LastModifiedCsLocationSourceId = currentLocation.CsLocationSourceId;
				}
			}

			//programmatically populate CsConceptId for CsModel...
			if (csModel.CsConceptId == Guid.Empty)
			{
				// A throwaway T instance supplies the runtime type name used as the concept code.
				T instanceT = Activator.CreateInstance<T>();
				var modelName = instanceT.GetType().Name;
				// A concept record is its own concept, so its CsConceptId is set to its own Id
				// instead of being looked up.
				if (modelName.Equals(CsCodes.CsConcept))
				{
					csModel.CsConceptId = csModel.Id;
				}
				else
				{
					var csConcept = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, modelName);
					if (csConcept != null)
					{
						csModel.CsConceptId = csConcept.Id;
					}
				}
			}

            // Every model must end up linked to a concept. Failing here stops creation with a
            // translated message.
            if (csModel.CsConceptId == Guid.Empty)
            {
				throw new CsBreakoutException(CsLanguageHelper.SharedInstance.Translate("CsConceptId could not be determined therefore the CsModel could not be Created!"));
			}

			if (csModel != null && csModel.IsNew)
			{
				// DateTime.MinValue means never set. Only new models get the current UTC time
				// here.
				if (csModel.CreationDateTimeUTC.Equals(DateTime.MinValue))
				{
					csModel.CreationDateTimeUTC = DateTime.UtcNow;
				}
			}


			if (csModel != null)
            {
				// An unset last-modified time copies the creation time. For a new model both end
				// up equal; an existing model with an unset creation time keeps MinValue in both
				// fields.
				if (csModel.LastModifiedDateTimeUTC.Equals(DateTime.MinValue))
				{
					csModel.LastModifiedDateTimeUTC = csModel.CreationDateTimeUTC;
				}
			}

			// The model's own hook runs after all shared defaults, so it can read and override any
			// of them.
			await csModel.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
		}

		/// <summary>
		/// Refreshes last-modified metadata each time it is called. Unlike ApplyDefaultsAsync, it
		/// overwrites user and location whenever they are available, does not check IsServer, and
		/// ignores existing non-zero coordinates.
		/// </summary>
		public virtual async Task IndicateModificationAsync<T>(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
		{

			ICsAppModel appModel = null;
			if (csModel is ICsAppModel)
			{
				appModel = (ICsAppModel)csModel;
			}

			if (appModel != null)
			{

				if (appModel.CsAppId.Equals(System.Guid.Empty))
				{
					appModel.CsAppId = (await csContext.SelectedCsAppAsync(existingCsPersistenceConnectionWrappersContainer)).Id;
				}

				var csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
				// Without a logged-in user that has a non-empty Id, LastModifiedCsUserId keeps its
				// previous value.
				if (IsModelNotNullAndIdNotEmpty(csUser))
				{
					appModel.LastModifiedCsUserId = csUser.Id;
				}

				if (csContext.CsClientConfiguration != null && csContext.CsClientConfiguration.RecordedCsLocation != null)
                {
					appModel.LastModifiedLocationLatPosition = csContext.CsClientConfiguration.RecordedCsLocation.Latitude;
					appModel.LastModifiedLocationLongPosition = csContext.CsClientConfiguration.RecordedCsLocation.Longitude;
					appModel.LastModifiedCsLocationSourceId = csContext.CsClientConfiguration.RecordedCsLocation.CsLocationSourceId;
				}

			}

			// The validation id and timestamp are stamped on every model, app-scoped or not.
			csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
			csModel.LastModifiedDateTimeUTC = DateTime.UtcNow;
		}

		/// <summary>
		/// Produces a new device add record that carries the model's id, concept, JSON snapshot,
		/// target database and the current device.
		/// </summary>
		public async Task<ICsDeviceDataAdd> ConvertCsModelToCsDeviceDataAddAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
		{
			if (!IsModelNotNullAndIdNotEmpty(csModel))
			{
				throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
			}

			// The device id comes from the validation result stored under the context's
			// CsDeviceCsValidationResultId, read here through its ValidatingId.
			var csDeviceValidationResult = await CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
			// Built through GetNewAsync with no parent, so the record receives the same defaults
			// and concept checks as any new model.
			var deviceDataAdd = await GetNewAsync<CsDeviceDataAdd>(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

			deviceDataAdd.AddedId = csModel.Id;
			deviceDataAdd.AddedCsConceptId = csModel.CsConceptId;
			// The snapshot is serialized with CsJsonSerializerSettings, so the stored JSON follows
			// that project-specific configuration.
			deviceDataAdd.AddedJSON = JsonConvert.SerializeObject(csModel, new CsJsonSerializerSettings());
			deviceDataAdd.TargetCsDatabaseEnum = targetCsDatabaseEnum;
			deviceDataAdd.CsDeviceId = csDeviceValidationResult.ValidatingId;
			var csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
			// Both creation and last-modified user are set to the logged-in user, because the
			// record is created at this moment.
			if (IsModelNotNullAndIdNotEmpty(csUser))
			{
				deviceDataAdd.CreationCsUserId = csUser.Id;
				deviceDataAdd.LastModifiedCsUserId = csUser.Id;
			}
			// Workspace-scoped models copy their workspace id into FilterCsWorkspaceId; other
			// models leave it unset.
			if (csModel is ICsWorkspaceAppModel)
			{
				deviceDataAdd.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
			}
			return deviceDataAdd;
		}

		/// <summary>
		/// Same steps as the add conversion, but it fills the Changed* fields of a new device
		/// change record.
		/// </summary>
		public async Task<ICsDeviceDataChange> ConvertCsModelToCsDeviceDataChangeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
		{
			if (!IsModelNotNullAndIdNotEmpty(csModel))
			{
				throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
			}

			var csDeviceValidationResult = await CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
			var deviceDataChange = await GetNewAsync<CsDeviceDataChange>(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

			deviceDataChange.ChangedId = csModel.Id;
			deviceDataChange.ChangedCsConceptId = csModel.CsConceptId;
			deviceDataChange.ChangedJSON = JsonConvert.SerializeObject(csModel, new CsJsonSerializerSettings());
			deviceDataChange.TargetCsDatabaseEnum = targetCsDatabaseEnum;
			deviceDataChange.CsDeviceId = csDeviceValidationResult.ValidatingId;
			var csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
			if (IsModelNotNullAndIdNotEmpty(csUser))
			{
				deviceDataChange.CreationCsUserId = csUser.Id;
				deviceDataChange.LastModifiedCsUserId = csUser.Id;
			}
			if (csModel is ICsWorkspaceAppModel)
			{
				deviceDataChange.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
			}
			return deviceDataChange;
		}

		/// <summary>
		/// Same steps as the add conversion for a new device delete record. It also records whether
		/// the deletion is permanent.
		/// </summary>
		public async Task<ICsDeviceDataDelete> ConvertCsModelToCsDeviceDataDeleteAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, bool isDeletePermanent, ICsModel csModel)
		{
			if (!IsModelNotNullAndIdNotEmpty(csModel))
			{
				throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
			}

			var csDeviceValidationResult = await CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
			var deviceDataDelete = await GetNewAsync<CsDeviceDataDelete>(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

			deviceDataDelete.DeletedId = csModel.Id;
			deviceDataDelete.DeletedCsConceptId = csModel.CsConceptId;
			deviceDataDelete.DeletedJSON = JsonConvert.SerializeObject(csModel, new CsJsonSerializerSettings());
			deviceDataDelete.IsDeletePermanent = isDeletePermanent;
			deviceDataDelete.TargetCsDatabaseEnum = targetCsDatabaseEnum;
			deviceDataDelete.CsDeviceId = csDeviceValidationResult.ValidatingId;
			var csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
			if (IsModelNotNullAndIdNotEmpty(csUser))
			{
				deviceDataDelete.CreationCsUserId = csUser.Id;
				deviceDataDelete.LastModifiedCsUserId = csUser.Id;
			}
			if (csModel is ICsWorkspaceAppModel)
			{
				deviceDataDelete.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
			}
			return deviceDataDelete;
		}

		/// <summary>
		/// Looks the concept up by id when the model has one, and otherwise by the runtime type
		/// name used as the concept code. Returns whatever the data manager yields, which may be
		/// null.
		/// </summary>
		public async Task<ICsConcept> GetCsConceptFromModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
		{
			ICsConcept csConcept = null;
			if (csModel.CsConceptId.Equals(Guid.Empty))
			{
				csConcept = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.GetType().Name);
			}
			else
			{
				csConcept = await CsConceptDataManager.GetModelByIdAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.CsConceptId);
			}
			return csConcept;
		}

		/// <summary>
		/// Returns the model that matches value, loading it only when value points somewhere else.
		/// A null value, or a value equal to the current Id, returns csModel unchanged without a
		/// lookup. With a null csModel and an empty value, null is returned.
		/// </summary>
		public virtual async Task<ICsModel> UpdateSelectedPropertyAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, System.Guid? value)
		{
			if (
				(csModel == null && value.HasValue && !value.Equals(Guid.Empty)) ||
				(csModel != null && value.HasValue && !value.Equals(csModel.Id))
				)
			{
				if (csModel == null)
				{
					// A blank T instance serves only to pick the matching data manager through
					// GetBasedOnModel; it is then replaced by the loaded model.
					csModel = (ICsModel)Activator.CreateInstance<T>();
				}

				csModel = await csContext.CsDataManagerHelper.GetBasedOnModel(csContext, csModel).GetModelByIdAsCsModelAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, value.Value);
			}
			return csModel;
		}


		/// <summary>
		/// The result depends only on csModel: its Id when it is non-null with a non-empty Id, and
		/// Guid.Empty otherwise.
		/// </summary>
		public Guid DetermineIdProperty(ICsModel csModel, Guid currentValue)
		{
			Guid id = Guid.Empty;

			if (IsModelNotNullAndIdNotEmpty(csModel))
			{
				id = csModel.Id;
			}

			return id;
		}

		/// <summary>
		/// Treats a model with an empty Id the same as a missing model; both return false.
		/// </summary>
		public bool IsModelNotNullAndIdNotEmpty(ICsModel csModel)
		{
			if (csModel != null) { return !csModel.Id.Equals(Guid.Empty); }
			return false;
		}

		#endregion
	}
}
