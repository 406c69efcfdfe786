/*
 * Holds the result of one login attempt: the request it answers, the data region, the user, a
 * success flag and a message. Parent links are stored as Guid Ids, and each has a cached
 * association object that its ...Async method fills through
 * CsModelHelper.UpdateSelectedPropertyAsync. ApplyCustomDefaultsAsync ties a new instance to its
 * parent CsUserLoginRequest. ValidateAsync runs only on the server and rechecks the stored
 * record's user and primary device. The two populate methods read raw values, resolve codes to
 * Ids, then assign every property and flag the model as modified.
 */
namespace talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

using GalaSoft.MvvmLight.Ioc;


using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Models.Helper;


public class CsUserLoginResponse : CsModelBaseT<CsUserLoginResponse>, ICsUserLoginResponse
{
	#region static methods 

	#region Default Properties

	/// <summary>
	/// Target database used when the instance is not an ICsDeviceDataSyncRecord; see
	/// GetDefaultTargetPersistenceCsDatabaseEnum.
	/// </summary>
	public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

	#endregion

	#region Common Methods
	#endregion

	#region Child-Class Specific Methods
	#endregion

	#endregion static methods

	#region properties

	/// <summary>
	/// Backing fields for the public properties; every setter goes through SetProperty.
	/// </summary>
	private Guid _CsUserLoginRequestId;
	private Guid _CsDataRegionId;
	private Guid _CsUserId;
	private bool _IsUserLoginSuccessful;
	private string _LoginMessage;

	#region Associations

	/// <summary>
	/// Cached parent request, held as the interface but exposed as the concrete class through "as".
	/// The getter therefore returns null if the cache holds some other ICsUserLoginRequest
	/// implementation. The attributes keep it out of JSON and out of persistence on both server and
	/// client, so only CsUserLoginRequestId is stored.
	/// </summary>
	private ICsUserLoginRequest _Selected_CsUserLoginRequestId_CsUserLoginRequest;
	[Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
	public CsUserLoginRequest Selected_CsUserLoginRequestId_CsUserLoginRequest { get => _Selected_CsUserLoginRequestId_CsUserLoginRequest as CsUserLoginRequest; set => _Selected_CsUserLoginRequestId_CsUserLoginRequest = value; }
	/// <summary>
	/// Cached data region, following the same pattern as the request cache above: it is not
	/// serialized or persisted, and it is refreshed by Selected_CsDataRegionId_CsDataRegionAsync.
	/// </summary>
	private ICsDataRegion _Selected_CsDataRegionId_CsDataRegion;
	[Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
	public CsDataRegion Selected_CsDataRegionId_CsDataRegion { get => _Selected_CsDataRegionId_CsDataRegion as CsDataRegion; set => _Selected_CsDataRegionId_CsDataRegion = value; }
	/// <summary>
	/// Cached user, following the same pattern. ValidateAsync reaches the user through this cache
	/// on the stored copy, not on this instance.
	/// </summary>
	private ICsUser _Selected_CsUserId_CsUser;
	[Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
	public CsUser Selected_CsUserId_CsUser { get => _Selected_CsUserId_CsUser as CsUser; set => _Selected_CsUserId_CsUser = value; }

	#endregion Associations

	public bool IsUserLoginSuccessful
	{
		get { return this._IsUserLoginSuccessful; }
		set { SetProperty(ref this._IsUserLoginSuccessful, value); }
	}

	public string LoginMessage
	{
		get { return this._LoginMessage; }
		set { SetProperty(ref this._LoginMessage, value); }
	}

	#endregion properties

	#region constructors
	public CsUserLoginResponse() : base()
	{

	}

	#endregion constructors

	#region CsDeviceDataSync Comparison Methods 

	/// <summary>
	/// The type test happens at run time, so a subclass that implements ICsDeviceDataSyncRecord
	/// supplies its own TargetCsDatabaseEnum. Any other instance gets App.
	/// </summary>
	public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
	{
		ICsDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
		return csDeviceDataSyncRecord != null ? csDeviceDataSyncRecord.TargetCsDatabaseEnum : StaticDefaultTargetPersistenceCsDatabaseEnum;
	}

	#endregion

	#region Methods

	public override async System.Threading.Tasks.Task ApplyCustomDefaultsAsync(
		ICsContext csContext,
		ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		ICsModel parentCsModel = null)
	{
		// Base defaults are applied first, and only then is the parent link set, so the base
		// cannot overwrite CsUserLoginRequestId.
		await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
		if (parentCsModel is CsUserLoginRequest parentCsUserLoginRequest)
		{
			CsUserLoginRequestId = parentCsUserLoginRequest.Id;
		}
		else
		{
			// A null parent and a parent of any other type both fail the pattern match and both
			// end here with ArgumentNullException. A response therefore cannot get defaults
			// without a CsUserLoginRequest parent.
			throw new ArgumentNullException(nameof(parentCsModel), $@"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsUserLoginRequest)} for this class!");
		}
	}

	/// <summary>
	/// The list label is LoginMessage as it stands, which may be null or empty. The method awaits
	/// nothing, so it completes synchronously.
	/// </summary>
	public override async System.Threading.Tasks.Task<string> GetUiListNameAsync(
		ICsContext csContext,
		ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
		)
	{
		return this.LoginMessage;
	}


	#endregion

	#region Validation

	/// <summary>
	/// Sealed, so subclasses cannot skip these checks. Each failed check throws CsBreakoutException
	/// instead of returning an incomplete result.
	/// </summary>
	public sealed override async Task<ICsValidationResult> ValidateAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel modelToCompare)
	{
		// A client call stops here, before the base validation or any database read.
		if (!csContext.IsServer)
		{
			throw new CsBreakoutException($@"You cannot Validate a User LoginResponseValidation from the client - only from the Server!!");
		}

		var validationResult = await base.ValidateAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, modelToCompare);
		var thisTyped = (CsUserLoginResponse)modelToCompare;
		// Reloads the saved record with this Id from the requested database, using the data
		// manager from SimpleIoc. The following checks use the stored user link, not values edited
		// on this instance.
		var dbObject = await SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserLoginResponse>>().GetModelByIdAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Id);
		if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(dbObject))
		{
			throw new CsBreakoutException($@"User LoginResponse does NOT exist on the Server!!");
		}
		// The user is resolved through the stored object's association cache, using its CsUserId
		// and CsUser's default database.
		var csUser = await dbObject.Selected_CsUserId_CsUserAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
		if (csUser.IsBlocked)
		{
			throw new CsBreakoutException($@"User LoginResponse is no longer valid as the User is Blocked!!");
		}
		// Looks up the user-device row that matches both the user and that user's
		// PrimaryCsDeviceId. For example, an unblocked user whose primary device has no
		// CsUserDevice row for that user fails at the next check, even if other device rows exist.
		var userDevice = await csContext.CsModelHelper.CsUserDeviceDataManager.GetModelByAspectNamesAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer,
			nameof(CsUserDevice.CsUserId), csUser.Id,
			nameof(CsUserDevice.CsDeviceId), csUser.PrimaryCsDeviceId);
		if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(userDevice))
		{
			throw new CsBreakoutException($@"Cs User Device Not Found!");
		}
		// IsNotBlocked is a positive flag, so a blocked device is the false case.
		if (!userDevice.IsNotBlocked)
		{
			throw new CsBreakoutException($@"Cs User Device Is Blocked!");
		}

		// Set only after every check has passed.
		validationResult.IsCompleted = true;

		return validationResult;
	}

	#endregion

	#region Associations

	#region Associations - Parent Associations

	/// <summary>
	/// Parent request Id, set from the parent in ApplyCustomDefaultsAsync or from a resolved code
	/// in the populate methods.
	/// </summary>
	public Guid CsUserLoginRequestId
	{
		get { return this._CsUserLoginRequestId; }
		set { SetProperty(ref this._CsUserLoginRequestId, value); }
	}
	/// <summary>
	/// Passes the current cache and Id to CsModelHelper.UpdateSelectedPropertyAsync and stores
	/// whatever it returns back into the cache. It returns that same object, so
	/// Selected_CsUserLoginRequestId_CsUserLoginRequest matches the last resolution.
	/// </summary>
	public async Task<ICsUserLoginRequest> Selected_CsUserLoginRequestId_CsUserLoginRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
	{
		var returnCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUserLoginRequest>(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsUserLoginRequestId_CsUserLoginRequest, CsUserLoginRequestId);
		this._Selected_CsUserLoginRequestId_CsUserLoginRequest = (ICsUserLoginRequest)returnCsModel;
		return this._Selected_CsUserLoginRequestId_CsUserLoginRequest;
	}

	public Guid CsDataRegionId
	{
		get { return this._CsDataRegionId; }
		set { SetProperty(ref this._CsDataRegionId, value); }
	}
	/// <summary>
	/// Same resolve-and-cache pattern for the data region, using CsDataRegion's default database.
	/// </summary>
	public async Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
	{
		var returnCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsDataRegionId_CsDataRegion, CsDataRegionId);
		this._Selected_CsDataRegionId_CsDataRegion = (ICsDataRegion)returnCsModel;
		return this._Selected_CsDataRegionId_CsDataRegion;
	}

	public Guid CsUserId
	{
		get { return this._CsUserId; }
		set { SetProperty(ref this._CsUserId, value); }
	}
	/// <summary>
	/// Same resolve-and-cache pattern for the user, using CsUser's default database.
	/// </summary>
	public async Task<ICsUser> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
	{
		var returnCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsUserId_CsUser, CsUserId);
		this._Selected_CsUserId_CsUser = (ICsUser)returnCsModel;
		return this._Selected_CsUserId_CsUser;
	}

	#endregion Associations - Parent Associations
	#endregion Associations

	#region CsDataImport

	/// <summary>
	/// Any field missing from the row keeps its starting value: Guid.Empty, an empty string, false,
	/// CsDatabaseEnum.Empty or default DateTime. For example, a row with only Id and LoginMessage
	/// produces a response with no links and IsUserLoginSuccessful false.
	/// </summary>
	public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
	{
		var localId = Guid.Empty;
		string localCode = string.Empty;
		string localIntegrationCode = string.Empty;
		string localCsConceptCode = string.Empty;
		string localCsUserLoginRequestCode = string.Empty;
		CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
		string localCsDataRegionCode = string.Empty;
		string localCsUserCode = string.Empty;
		bool localIsUserLoginSuccessful = default(bool);
		string localLoginMessage = string.Empty;
		System.DateTime localCreationDateTimeUTC = default;
		System.DateTime localLastModifiedDateTimeUTC = default;

		// Fields are matched by exact name. If a name appears twice, the later value overwrites
		// the earlier one.
		foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
		{
			switch (csDataImportTableRowField.FieldNameAsString)
			{
				case "Id":
					// Each field is read with an explicit type name. The cast then unboxes the
					// result, so a value of another runtime type throws InvalidCastException.
					localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
					break;
				case "Code":
					localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "IntegrationCode":
					localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "CsConceptCode":
					localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "CsUserLoginRequestCode":
					localCsUserLoginRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "PersistenceCsDatabaseEnum":
					localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
					break;
				case "CsDataRegionCode":
					localCsDataRegionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "CsUserCode":
					localCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "IsUserLoginSuccessful":
					localIsUserLoginSuccessful = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
					break;
				case "LoginMessage":
					localLoginMessage = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "CreationDateTimeUTC":
					localCreationDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;
				case "LastModifiedDateTimeUTC":
					localLastModifiedDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;
				// Columns with other names are ignored without error.
				default:
					break;
			}
		}

		// Codes are resolved to Ids only after every field is read, so the column order in the row
		// does not matter. A null or empty code gives Guid.Empty without a lookup.
		var localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
			csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
		var localCsUserLoginRequestId = string.IsNullOrEmpty(localCsUserLoginRequestCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserLoginRequestDataManager.GetModelByCodeAsync(
			csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserLoginRequestCode)).Id;
		var localCsDataRegionId = string.IsNullOrEmpty(localCsDataRegionCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(
			csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id;
		var localCsUserId = string.IsNullOrEmpty(localCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
			csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserCode)).Id;
		// Properties are assigned only after every lookup has finished. A lookup that throws
		// therefore leaves this instance unchanged.
		Id = localId;
		Code = localCode;
		IntegrationCode = localIntegrationCode;
		CsConceptId = localCsConceptId;
		CsUserLoginRequestId = localCsUserLoginRequestId;
		PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
		CsDataRegionId = localCsDataRegionId;
		CsUserId = localCsUserId;
		IsUserLoginSuccessful = localIsUserLoginSuccessful;
		LoginMessage = localLoginMessage;
		CreationDateTimeUTC = localCreationDateTimeUTC;
		LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
		// Runs once, after all assignments, so the modification is reported for the finished
		// state.
		await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
	}

	/// <summary>
	/// Mirrors the import path, but each field arrives as its own string argument. Each is parsed
	/// in a fixed order, whether or not the caller passed it.
	/// </summary>
	public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.DateTime utcNow,
		string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsUserLoginRequestCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "",
		string CsDataRegionCodeAsString = "", string CsUserCodeAsString = "", string IsUserLoginSuccessfulAsString = "", string LoginMessageAsString = "", string CreationDateTimeUTCAsString = "",
		string LastModifiedDateTimeUTCAsString = "")
	{
		var localId = Guid.Empty;
		string localCode = string.Empty;
		string localIntegrationCode = string.Empty;
		string localCsConceptCode = string.Empty;
		string localCsUserLoginRequestCode = string.Empty;
		CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
		string localCsDataRegionCode = string.Empty;
		string localCsUserCode = string.Empty;
		bool localIsUserLoginSuccessful = default(bool);
		string localLoginMessage = string.Empty;
		System.DateTime localCreationDateTimeUTC = default;
		System.DateTime localLastModifiedDateTimeUTC = default;

		{
			// Each conversion sits in its own block. nameof(Guid) yields "Guid" and
			// nameof(CsDatabaseEnum) yields "CsDatabaseEnum", the same type names the import
			// method passes as literals.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
		}
		{
			localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
		}
		{
			localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
		}
		{
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
		}
		{
			localCsUserLoginRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserLoginRequestCodeAsString);
		}
		{
			localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);
		}
		{
			localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
		}
		{
			localCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
		}
		{
			localIsUserLoginSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUserLoginSuccessfulAsString);
		}
		{
			localLoginMessage = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LoginMessageAsString);
		}
		{
			localCreationDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
		}
		{
			localLastModifiedDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);
		}
		// Codes are resolved to Ids only after all parsing, with the same rule as the import path:
		// an empty code gives Guid.Empty without a lookup.
		var localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
			csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
		var localCsUserLoginRequestId = string.IsNullOrEmpty(localCsUserLoginRequestCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserLoginRequestDataManager.GetModelByCodeAsync(
			csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserLoginRequestCode)).Id;
		var localCsDataRegionId = string.IsNullOrEmpty(localCsDataRegionCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(
			csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id;
		var localCsUserId = string.IsNullOrEmpty(localCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
			csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserCode)).Id;
		// As in the import path, nothing on the instance changes until every conversion and lookup
		// has succeeded.
		Id = localId;
		Code = localCode;
		IntegrationCode = localIntegrationCode;
		CsConceptId = localCsConceptId;
		CsUserLoginRequestId = localCsUserLoginRequestId;
		PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
		CsDataRegionId = localCsDataRegionId;
		CsUserId = localCsUserId;
		IsUserLoginSuccessful = localIsUserLoginSuccessful;
		LoginMessage = localLoginMessage;
		CreationDateTimeUTC = localCreationDateTimeUTC;
		LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
		// Reports the modification once, after all properties are set.
		await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
	}

	#endregion
}
