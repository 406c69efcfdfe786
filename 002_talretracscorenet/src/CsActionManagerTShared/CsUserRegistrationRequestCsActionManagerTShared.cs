using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
// Provides CS Services for the CsModel-Type: CsUserRegistrationRequest

 public class CsUserRegistrationRequestCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsUserRegistrationRequest>
 {
 	#region Overrided
	
	/// <summary>
	/// 	Responds to a request by the Ui to give a UiList (of CsModels-Type: CsUserRegistrationRequest) a Name, typically because it was requested to be Selected.
	///
	/// 	This can override the default-text for the name given to a UiList - yet it may still have it's default behaviour,
	/// 	in respect of lookup generation - as determined by the ICsAction of type: ICsAction(CsUserRegistrationRequest)
	/// 	associated with CsActionManagerT. Unanticipated Exceptions are handled by the framework, by Default.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModel">The CsModel of the List for whom the name should be given on behalf of the Ui framework.</param>
	/// <returns>A new List name</returns>
	public override Task<string> GetUiListNameAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
	{
		// The list name is the request's Id as a Guid string, for example
		// "00000000-0000-0000-0000-000000000000" for an unsaved instance. The cast throws
		// InvalidCastException for any other model type.
		return Task.FromResult(((Models.CsUserRegistrationRequest)csModel).Id.ToString());
	}
 	
 	#region Business Control Methods
	/// <summary>
	/// 	Determines if a CsAction of a specific type:CsActionManagerEnum, on a CsModel belonging to a particular CsConcept & CsConceptAspect, is allowed.
	/// 	This can override the default general behaviour - as determined by the ICsAction of type: ICsAction(CsUserRegistrationRequest)
	/// 	associated with CsActionManagerT. Unanticipated Exceptions are handled by the framework, by Default.
	/// </summary>
	/// <param name="csContext"></param>
	/// <param name="csModel"></param>
	/// <param name="csActionEnum"></param>
	/// <param name="overridedCsActionName"></param>
	/// <param name="csConcept">The CsConcept, whose CsConceptCode must be constructed in order to look-up the localized string of the associated Concept-Alias.</param>
	/// <param name="csConceptAspect">The CsConceptAspect, whose CsConceptAspectCode must be constructed in order to look-up the localized string of the associated Concept-Aspect-Alias.</param>
	/// <returns></returns>
	public override async Task<bool> IsCsActionAllowedAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Enums.CsEnums.CsActionEnum csActionEnum, string overridedCsActionName, Interfaces.ICsConcept csConcept, Interfaces.ICsConceptAspect csConceptAspect)
	{
		// The base rules are applied first. The extra Save rule below can only tighten the result
		// and never grants an action the base denied.
		bool isCsActionAllowed = await base.IsCsActionAllowedAsync(csContext, csModel, csActionEnum, overridedCsActionName, csConcept, csConceptAspect);
				
		// Only Save is restricted here. Every other action keeps the base decision.
		if (isCsActionAllowed && csActionEnum == Enums.CsEnums.CsActionEnum.Save)
		{
			// Once a registration response exists for this request's Id, saving is refused, so an
			// answered request cannot be changed through Save.
			isCsActionAllowed = (! await CastCsActionManagerT.HasCsUserRegistrationResponseAsync(csContext, csModel.Id));
		}

		// The result is true only when the base allows the action and, for Save, no response
		// exists.
		return isCsActionAllowed;
	}
	#endregion Business Control Methods
 	#endregion Overrided

	#region Convenience

	/// <summary>
	/// Reveal the Strongly-Typed CsActionManager - for Convenience - since CsActionManager's base type is weakly, rather than strongly, typed.
	/// </summary>
	protected new Interfaces.ICsUserRegistrationRequestCsActionManagerT CastCsActionManagerT => (Interfaces.ICsUserRegistrationRequestCsActionManagerT)CsActionManager;

	#endregion Convenience
	#region Constructors

	/// <summary>
	/// 	Constructor to create a new ICsActionManagerT exposing functionality designed to convert from JSON -> ICsModelT, CsModels specific to CsUserRegistrationRequest.
	///
	/// 	As part of this operation, the relevant CsConcept & CsAspect CsModels are populated into the CsContext instance - if they are not already present.
	/// </summary>
	/// <param name="csActionManager">The contextually correct (ie belonging to same CsDatabaseEnum terminus operational context) ICsActionManager for CsUserRegistrationRequests to be used by this strongly typed subclass.</param>
	public CsUserRegistrationRequestCsActionManagerTShared(Interfaces.ICsActionManager csActionManager) : base(csActionManager)
	{
	}
	#endregion Constructors

 	#region Add Model To Context - New CsUserRegistrationRequest

	/// <summary>
	/// 	Create a new CsModel-Type: CsUserRegistrationRequest in this CsActionManager.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="parentCsModel">More advanced Ui Usage - this is the ICsModel of the Ui's ModelTransactionLife-cycle of the parent ICsModel instance with whom this new CsModel-Type: CsUserRegistrationRequest is associated - optional.</param>
	/// <param name="createCsDeviceDataRecords">Indicates whether execution of this Method should create CsModels of type: CsDeviceDataRecord associated with the Actions taken by this Method execution or not.</param>
	/// <param name="utcNow">What the value should be of CreatedByCsDateTimeUtc as referenced by non-end-user CsDataAccessor instances.</param>
	/// <param name="Id">The value [Id] of the CsUserRegistrationRequest instance</param>
	/// <param name="Code">The value [Code] of the CsUserRegistrationRequest instance (default: System-generated)</param>
	/// <param name="IntegrationCode">The value [IntegrationCode] of the CsUserRegistrationRequest instance (given value as: [IntegrationCode]) or if not given: Code</param>
	/// <param name="CsConceptId">The value [CsConceptId] of the CsUserRegistrationRequest instance</param>
	/// <param name="PersistenceCsDatabaseEnum">The value [PersistenceCsDatabaseEnum] of the CsUserRegistrationRequest instance</param>
	/// <param name="CsDataRegionId">The value [CsDataRegionId] of the CsUserRegistrationRequest instance</param>
	/// <param name="WorkspaceName">The value [WorkspaceName] of the CsUserRegistrationRequest instance</param>
	/// <param name="FirstName">The value [FirstName] of the CsUserRegistrationRequest instance</param>
	/// <param name="LastName">The value [LastName] of the CsUserRegistrationRequest instance</param>
	/// <param name="EmailAddress">The value [EmailAddress] of the CsUserRegistrationRequest instance</param>
	/// <param name="Password">The value [Password] of the CsUserRegistrationRequest instance (mandatory - if not given: default: string.Empty)</param>
	/// <param name="PasswordConfirm">The value [PasswordConfirm] of the CsUserRegistrationRequest instance (mandatory - if not given: default: string.Empty)</param>
	/// <param name="CsLanguageId">The value [CsLanguageId] of the CsUserRegistrationRequest instance</param>
	/// <param name="CreationDateTimeUtc">The value [CreationDateTimeUtc] of the CsUserRegistrationRequest instance</param>
	/// <param name="LastModifiedDateTimeUtc">The value [LastModifiedDateTimeUtc] of the CsUserRegistrationRequest instance</param>
	/// <returns><see cref="ICsUserRegistrationRequest"/> instance</returns>
	public async System.Threading.Tasks.Task<Models.CsUserRegistrationRequest> GetNewTAsync
	(
		Interfaces.ICsContext csContext, 
		Interfaces.ICsModel parentCsModel, 
		bool createCsDeviceDataRecords, 
		DateTime? utcNow,
		System.Guid CsDataRegionId, 
		string WorkspaceName, 
		string FirstName, 
		string LastName, 
		string EmailAddress, 
		System.Guid CsLanguageId, 
		Types.CsLongString Code = null, 
		Types.CsLongString IntegrationCode = null, 
		System.Guid? Id = null, 
		System.Guid? CsConceptId = null, 
		Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, 
		DateTime? CreationDateTimeUtc = null, 
		DateTime? LastModifiedDateTimeUtc = null,
		string Password = null, 
		string PasswordConfirm = null
	)
	{
		// Create a new instance of the CsModelT and add it to the ICsContext - at the right Transaction-Life-cycle level - as indicated by the calling Ui's parentCsModel instance.
		Models.CsUserRegistrationRequest csModel = 
			await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync
			(
				csContext: csContext,
				persistenceCsDatabaseEnum: Models.CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
				parentCsModel: parentCsModel,
				id: Id,
				code: (string)Code,
				utcNow: utcNow
			);

		// Assign the See: ICsModel properties - (CsModel-Type: CsUserRegistrationRequest-Mutable)
		csModel.CsDataRegionId = CsDataRegionId;
		// Required values are assigned directly, with no null substitution. A null name or email
		// is stored as null and is caught later by validation.
		csModel.WorkspaceName = WorkspaceName;
		csModel.FirstName = FirstName;
		csModel.LastName = LastName;
		csModel.EmailAddress = EmailAddress;
		csModel.CsLanguageId = CsLanguageId;
		// A null IntegrationCode becomes the empty CsLongString rather than falling back to Code.
		csModel.IntegrationCode = (string)(IntegrationCode ?? Types.CsLongString.Empty);
		// Optional ids and enums default to their empty values: Guid.Empty and
		// CsDatabaseEnum.Empty.
		csModel.CsConceptId = CsConceptId ?? System.Guid.Empty;
		csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? Enums.CsEnums.CsDatabaseEnum.Empty;
		// Missing timestamps default to DateTime.MinValue.
		csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
		csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
		// Null passwords become string.Empty, so validation never sees null for these fields.
		csModel.Password = Password ?? string.Empty;
		csModel.PasswordConfirm = PasswordConfirm ?? string.Empty;

		// Apply standard CsDefaults mechanism
		await CastCsActionManagerT.ApplyDefaultsAsync
		( 
			csContext: csContext, 
			persistenceCsDatabaseEnum: Models.CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, 
			csModel: csModel, 
			code: (string)Code,
			parentCsModel: parentCsModel,
  			utcNow: utcNow
		);

		// ApplyDefaultsAsync runs after the caller's values are set, and the modification flag
		// follows. This instance is not added or updated here.
		await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

		// The returned instance exists in the context only. Persisting it is left to the caller.
		return csModel;
	}
	
	#endregion Add Model To Context - New CsUserRegistrationRequest	

 	#region Add Or Update Methods By ...
 	
 	#region By String Values
	/// <summary>
	///	This method handles CsModels-Type: CsUserRegistrationRequest that either do exist on the backend or do not exist on the backend (eg. to support a button click or a share action by a user).
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="parentCsModel">More advanced Ui Usage - this is the ICsModel of the Ui's ModelTransactionLife-cycle of the parent ICsModel instance with whom this new CsModel-Type: CsUserRegistrationRequest is associated - optional.</param>
	/// <param name="createCsDeviceDataRecords">Indicates whether execution of this Method should create CsModels of type: CsDeviceDataRecord associated with the Actions taken by this Method execution or not.</param>
	/// <param name="utcNow">What the value should be of CreatedByCsDateTimeUtc as referenced by non-end-user CsDataAccessor instances.</param>
	/// <param name="IdAsString">The value [IdAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="CodeAsString">The value [CodeAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="IntegrationCodeAsString">The value [IntegrationCodeAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="CsConceptCodeAsString">The value [CsConceptCodeAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="PersistenceCsDatabaseEnumAsString">The value [PersistenceCsDatabaseEnumAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="CsDataRegionCodeAsString">The value [CsDataRegionCodeAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="WorkspaceNameAsString">The value [WorkspaceNameAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="FirstNameAsString">The value [FirstNameAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="LastNameAsString">The value [LastNameAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="EmailAddressAsString">The value [EmailAddressAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="PasswordAsString">The value [PasswordAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="PasswordConfirmAsString">The value [PasswordConfirmAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="CsLanguageCodeAsString">The value [CsLanguageCodeAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="CreationDateTimeUtcAsString">The value [CreationDateTimeUtcAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="LastModifiedDateTimeUtcAsString">The value [LastModifiedDateTimeUtcAsString] of the ICsUserRegistrationRequest instance</param>
	/// <param name="IsNewAsString">Indicates that the ICsUserRegistrationRequest instance should be treated as new (overrides automatic behaviour)</param>
	/// <returns></returns>
	public async System.Threading.Tasks.Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync
	(
		Interfaces.ICsContext csContext, 
		Interfaces.ICsModel parentCsModel, 
		bool createCsDeviceDataRecords, 
		DateTime? utcNow,
		string IdAsString = "", 
		string CodeAsString = "", 
		string IntegrationCodeAsString = "", 
		string CsConceptCodeAsString = "", 
		string PersistenceCsDatabaseEnumAsString = "", 
		string CsDataRegionCodeAsString = "", 
		string WorkspaceNameAsString = "", 
		string FirstNameAsString = "", 
		string LastNameAsString = "", 
		string EmailAddressAsString = "",
		string PasswordAsString = "", 
		string PasswordConfirmAsString = "", 
		string CsLanguageCodeAsString = "", 
		string CreationDateTimeUtcAsString = "", 
		string LastModifiedDateTimeUtcAsString = "",
		string IsNewAsString = ""
	)
	{
		// New Ids won't be supplied by the caller - which will result in an empty Guid value.
		System.Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new System.Guid(IdAsString);
		// Code is used both for the existence lookup and for creating a new instance.
		string Code = CodeAsString;

		//  If IsNew is specified as true then we can skip looking up the current model in the back-end.
		Interfaces.ICsUserRegistrationRequest csModel = null;
		bool? isNewAsNullable = null;

		// A blank or whitespace IsNewAsString means "not specified", so the code falls back to a
		// lookup by Code. Any other text goes to Convert.ToBoolean, which accepts only "True" or
		// "False" in any casing, optionally padded with whitespace, and throws FormatException for
		// anything else (for example "1" or "yes").
		if (! string.IsNullOrWhiteSpace(IsNewAsString))
		{
			isNewAsNullable = Convert.ToBoolean(IsNewAsString);
		}

		// This default of true only holds when IsNewAsString was given. When it is absent, the
		// value is replaced by the outcome of the lookup below.
		bool isNew = isNewAsNullable ?? true;

		// The backend lookup by Code decides new or existing only when the caller did not force
		// either. A caller that passes "false" gets the record looked up by Code further below.
		if (isNewAsNullable == null)
		{	
			csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);

			// A match with an empty Id counts as new, the same as no match at all. A blank Code
			// therefore normally leads to an add.
			isNew = ((csModel == null) || (csModel.Id == System.Guid.Empty));
		}
				
		// When the request is new, the instance is created with the caller's Id and Code. An empty
		// Guid Id is passed through as is, for GetNewTWithoutRequiredAspectsAsync to handle.
		if (isNew)
		{
			// Create a new instance of the CsModelT and add it to the ICsContext - at the right Transaction-Life-cycle level - as indicated by the calling Ui's parentCsModel instance.
			csModel = 
				await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync
				(
					csContext: csContext, 
					persistenceCsDatabaseEnum: Models.CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, 
					parentCsModel: parentCsModel,
					id: Id, 
					code: Code,
					utcNow: utcNow
				);
		}
		else if (csModel == null)
		{
			csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
		}

		// All string values except Id are parsed again and written over the instance; the
		// instance keeps its own Id.
		await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsDataRegionCodeAsString, WorkspaceNameAsString, FirstNameAsString, LastNameAsString, EmailAddressAsString, PasswordAsString, PasswordConfirmAsString, CsLanguageCodeAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

		// Modification is flagged after population so that the last-modified bookkeeping reflects
		// the new values, and before the add or update call.
		await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

		// New instances are added and then have IsNew cleared. Existing ones are updated.
		// createCsDeviceDataRecords is inverted into the Disable flags: passing false suppresses
		// the device data records.
		if (isNew)
		{
			await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions() {DisableCreateDataAddModel = ! createCsDeviceDataRecords});
			// IsNew is cleared only after AddModelAsync returns, so a failing add leaves the
			// instance still marked as new.
			csModel.IsNew = false;
		}
		else
		{
			// The update path reuses the instance found by Code, including when the caller forced
			// IsNew to false.
			await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions() {DisableCreateDataChangeModel = ! createCsDeviceDataRecords});
		}

		return csModel;
	}
	#endregion
		
	#region By Parameters
	/// <summary>
	/// 	This method handles CsModels-Type: CsUserRegistrationRequest that either do exist on the backend or do not exist on the backend (eg. to support a button click or a share action by a user).
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="parentCsModel">More advanced Ui Usage - this is the ICsModel of the Ui's ModelTransactionLife-cycle of the parent ICsModel instance with whom this new CsModel-Type: CsUserRegistrationRequest is associated - optional.</param>
	/// <param name="createCsDeviceDataRecords">Indicates whether execution of this Method should create CsModels of type: CsDeviceDataRecord associated with the Actions taken by this Method execution or not.</param>
	/// <param name="utcNow">What the value should be of CreatedByCsDateTimeUtc as referenced by non-end-user CsDataAccessor instances.</param>
	/// <param name="Id">The value [Id] of the CsUserRegistrationRequest instance</param>
	/// <param name="Code">The value [Code] of the CsUserRegistrationRequest instance (default: System-generated)</param>
	/// <param name="IntegrationCode">The value [IntegrationCode] of the CsUserRegistrationRequest instance (given value as: [IntegrationCode]) or if not given: Code</param>
	/// <param name="CsConceptCode">The value [CsConceptCode] of the CsUserRegistrationRequest instance</param>
	/// <param name="PersistenceCsDatabaseEnum">The value [PersistenceCsDatabaseEnum] of the CsUserRegistrationRequest instance</param>
	/// <param name="CsDataRegionCode">The value [CsDataRegionCode] of the CsUserRegistrationRequest instance</param>
	/// <param name="WorkspaceName">The value [WorkspaceName] of the CsUserRegistrationRequest instance</param>
	/// <param name="FirstName">The value [FirstName] of the CsUserRegistrationRequest instance</param>
	/// <param name="LastName">The value [LastName] of the CsUserRegistrationRequest instance</param>
	/// <param name="EmailAddress">The value [EmailAddress] of the CsUserRegistrationRequest instance</param>
	/// <param name="Password">The value [Password] of the CsUserRegistrationRequest instance</param>
	/// <param name="PasswordConfirm">The value [PasswordConfirm] of the CsUserRegistrationRequest instance</param>
	/// <param name="CsLanguageCode">The value [CsLanguageCode] of the CsUserRegistrationRequest instance</param>
	/// <param name="CreationDateTimeUtc">The value [CreationDateTimeUtc] of the CsUserRegistrationRequest instance</param>
	/// <param name="LastModifiedDateTimeUtc">The value [LastModifiedDateTimeUtc] of the CsUserRegistrationRequest instance</param>
	/// <param name="IsNew">Indicates that the ICsUserRegistrationRequest instance should be treated as new (overrides automatic behaviour)</param>
	/// <returns><see cref="ICsModel"/> instance</returns>
	public async System.Threading.Tasks.Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync
	(
		Interfaces.ICsContext csContext,
		Interfaces.ICsModel parentCsModel,
		bool createCsDeviceDataRecords,
		DateTime? utcNow,
		System.Guid Id, 
		Types.CsLongString Code, 
		Types.CsLongString IntegrationCode, 
		string CsConceptCode, 
		Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, 
		string CsDataRegionCode, 
		string WorkspaceName, 
		string FirstName, 
		string LastName, 
		string EmailAddress, 
		string Password,
		string PasswordConfirm, 
		string CsLanguageCode, 
		DateTime CreationDateTimeUtc, 
		DateTime LastModifiedDateTimeUtc,
		bool? IsNew
	)
	{
		//  If IsNew is specified as true then we can skip looking up the current model in the back-end.
		Interfaces.ICsUserRegistrationRequest csModel = null;
		// This method follows the same add-or-update decision as the string variant. A null IsNew
		// triggers a lookup by Code, and a non-null IsNew is trusted as given.
		bool isNew = IsNew ?? true;

		if (IsNew == null)
		{	
			// The cast turns the CsLongString Code into a string for the lookup.
			csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);

			// A missing model, or one with an empty Id, makes this an add rather than an update.
			isNew = ((csModel == null) || (csModel.Id == System.Guid.Empty));
		}
		
		if (isNew)
		{
			// Create a new instance of the CsModelT and add it to the ICsContext - at the right Transaction-Life-cycle level - as indicated by the calling Ui's parentCsModel instance.
			csModel = 
				await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync
				(
					csContext: csContext, 
					persistenceCsDatabaseEnum: Models.CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, 
					parentCsModel: parentCsModel,
					id: Id, 
					code: (string)Code,
					utcNow: utcNow
				);
		}
		else if (csModel == null)
		{
			csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
		}

		// x.CsConceptId => CsConceptCode
		System.Guid CsConceptId = System.Guid.Empty;
		
		// Each related-code resolution uses its own short-lived action manager, created from this
		// one and disposed of straight after the lookup.
		using (Interfaces.ICsConceptCsActionManagerT CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
		{
			// The concept code is turned into an id. Whatever the lookup returns, including an
			// empty Guid for an unknown or blank code, is stored unchanged.
			CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
		}

		// x.CsDataRegionId => CsDataRegionCode
		System.Guid CsDataRegionId = System.Guid.Empty;
		
		using (Interfaces.ICsDataRegionCsActionManagerT CsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
		{
			// The region code is resolved the same way. An unresolved code ends up as an empty
			// CsDataRegionId, which ValidateAspectsAsync rejects with "Region Not Specified!".
			CsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsDataRegionIdCsDataRegionCsActionManagerT, Models.CsCodes.CsDataRegion.ToString(), CsDataRegionCode);
		}

		// x.CsLanguageId => CsLanguageCode
		System.Guid CsLanguageId = System.Guid.Empty;
		
		using (Interfaces.ICsLanguageCsActionManagerT CsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
		{
			// The language code is resolved the same way. An empty result fails validation with
			// "Language Not Specified!".
			CsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsLanguageIdCsLanguageCsActionManagerT, Models.CsCodes.CsLanguage.ToString(), CsLanguageCode);
		}

		// Assign the See: ICsModel properties - (CsModel-Type: CsUserRegistrationRequest-Mutable).
		if (isNew) csModel.Id = Id;
		// Every other property, including Code and both timestamps, is overwritten with the
		// caller's values. On an update the found instance keeps its own Id.
		csModel.Code = (string)Code;
		csModel.IntegrationCode = (string)IntegrationCode;
		csModel.CsConceptId = CsConceptId;
		csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
		csModel.CsDataRegionId = CsDataRegionId;
		csModel.WorkspaceName = WorkspaceName;
		csModel.FirstName = FirstName;
		csModel.LastName = LastName;
		csModel.EmailAddress = EmailAddress;
		csModel.Password = Password;
		csModel.PasswordConfirm = PasswordConfirm;
		csModel.CsLanguageId = CsLanguageId;
		csModel.CreationDateTimeUtc = CreationDateTimeUtc;
		csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

		// Modification is flagged after all assignments and before the add or update call,
		// matching the string-based path.
		await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

		if (isNew)
		{
			// As in the string variant, a false createCsDeviceDataRecords disables creation of the
			// add record.
			await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions() {DisableCreateDataAddModel = ! createCsDeviceDataRecords});
			csModel.IsNew = false;
		}
		else
		{
			// A false createCsDeviceDataRecords likewise disables creation of the change record.
			await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions() {DisableCreateDataChangeModel = ! createCsDeviceDataRecords});
		}

		return csModel;
	}
	#endregion By Parameters
	
	#region By DataRows

	/// <summary>
	/// 	Populate an CsModels-Type: CsUserRegistrationRequest from CsDataImportTableRow.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModel">The CsModel-Type: CsUserRegistrationRequest to be populated</param>
	/// <param name="utcNow">What the value should be of CreatedByCsDateTimeUtc as referenced by non-end-user CsDataAccessor instances.</param>
	/// <param name="csDataImportTableRow">A CsDataImportTableRow to use in populating each Property of the instance of See: ICsModel.</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
	public async System.Threading.Tasks.Task PopulateFromCsDataImportTableRowAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, DateTime? utcNow, Models.Helper.CsDataImportTableRow csDataImportTableRow)
	{
		// Default.ZZZ => System.Guid.Empty
		System.Guid localId = System.Guid.Empty;

		// Default.ZZZ => Types.CsLongString.Empty
		Types.CsLongString localCode =Types.CsLongString.Empty;

		// Default.ZZZ => Types.CsLongString.Empty
		Types.CsLongString localIntegrationCode =Types.CsLongString.Empty;

		// x.CsConceptId => CsConceptCode
		string localCsConceptCode = string.Empty;

		// Default.ZZZ => Enums.CsEnums.CsDatabaseEnum.Empty
		Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

		// x.CsDataRegionId => CsDataRegionCode
		string localCsDataRegionCode = string.Empty;

		// Default.ZZZ => string.Empty
		string localWorkspaceName = string.Empty;

		// Default.ZZZ => string.Empty
		string localFirstName = string.Empty;

		// Default.ZZZ => string.Empty
		string localLastName = string.Empty;

		// Default.ZZZ => string.Empty
		string localEmailAddress = string.Empty;

		// Default.ZZZ => string.Empty
		string localPassword = string.Empty;

		// Default.ZZZ => string.Empty
		string localPasswordConfirm = string.Empty;

		// x.CsLanguageId => CsLanguageCode
		string localCsLanguageCode = string.Empty;

		// Default.ZZZ => DateTime.MinValue
		DateTime localCreationDateTimeUtc = DateTime.MinValue;

		// Default.ZZZ => DateTime.MinValue
		DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;


		// Populate the ICsModel - referred to as ICsModel instance, as ICsModel, or CsModel in naming, comments, and strings etc.
		var populateCsUserRegistrationRequest = csModel as Interfaces.ICsUserRegistrationRequest;

		// Populate from the data(/string)s
		int countFields = csDataImportTableRow.Fields.Length;

		// Fields are matched by exact, case-sensitive name. Unknown names are ignored, and missing
		// fields keep the defaults declared above. When a name appears twice, the last occurrence
		// wins.
		for (int indexField=0;indexField<countFields;indexField++)
		{
			Models.Helper.CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[indexField];

			switch (csDataImportTableRowField.FieldNameAsString)
			{
				case "Id":
					// GetValueTyped converts the raw field value according to the type name given.
					// The cast must match that name, or the unboxing throws InvalidCastException.
					localId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
					break;

				case "Code":
					localCode = (Types.CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
					break;

				case "IntegrationCode":
					localIntegrationCode = (Types.CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
					break;

				case "CsConceptCode":
					// Related records arrive as codes rather than ids. They are resolved to ids
					// only after every field has been read, so field order in the row does not
					// matter.
					localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "PersistenceCsDatabaseEnum":
					// The type name "CsEnums.CsDatabaseEnum" must match the name GetValueTyped
					// expects for this enum.
					localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
					break;

				case "CsDataRegionCode":
					localCsDataRegionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "WorkspaceName":
					localWorkspaceName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "FirstName":
					localFirstName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "LastName":
					localLastName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "EmailAddress":
					localEmailAddress = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "Password":
					// Password and PasswordConfirm are copied exactly as the row supplies them. No
					// comparison between the two is made here.
					localPassword = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "PasswordConfirm":
					localPasswordConfirm = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "CsLanguageCode":
					localCsLanguageCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;

				case "CreationDateTimeUtc":
					localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;

				case "LastModifiedDateTimeUtc":
					localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;
			}
		}


		// x.CsConceptId => CsConceptCode
		System.Guid localCsConceptId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// Under this condition the row's own Id is reused as the concept id, and no lookup is
			// made.
			localCsConceptId = localId;
		}
		else
		{
			// In every other case the concept code is looked up. A blank or unknown code yields
			// whatever id GetRelatedIdFromCodeAsync returns for it.
			using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
			}
		}




		// x.CsDataRegionId => CsDataRegionCode
		System.Guid localCsDataRegionId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// The same concept-shortcut condition also decides the region id, setting it to the
			// row's own Id.
			localCsDataRegionId = localId;
		}
		else
		{
			using (Interfaces.ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
			{
				// The region code from the row is resolved to an id here.
				localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, Models.CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
			}
		}




		// x.CsLanguageId => CsLanguageCode
		System.Guid localCsLanguageId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// The same shortcut condition decides the language id, setting it to the row's own Id.
			localCsLanguageId = localId;
		}
		else
		{
			using (Interfaces.ICsLanguageCsActionManagerT localCsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
			{
				// The language code from the row is resolved to an id here.
				localCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsLanguageIdCsLanguageCsActionManagerT, Models.CsCodes.CsLanguage.ToString(), localCsLanguageCode);
			}
		}





		// Assign the See: ICsModel properties - (CsModel-Type: CsUserRegistrationRequest-Mutable).
		populateCsUserRegistrationRequest.Id = localId;
		// Every property is assigned, so fields absent from the row reset the model to the
		// defaults: an empty string, an empty Guid, CsDatabaseEnum.Empty or DateTime.MinValue.
		populateCsUserRegistrationRequest.Code = (string)localCode ;
		populateCsUserRegistrationRequest.IntegrationCode = (string)localIntegrationCode ;
		populateCsUserRegistrationRequest.CsConceptId = localCsConceptId ;
		populateCsUserRegistrationRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum ;
		populateCsUserRegistrationRequest.CsDataRegionId = localCsDataRegionId ;
		populateCsUserRegistrationRequest.WorkspaceName = localWorkspaceName ;
		populateCsUserRegistrationRequest.FirstName = localFirstName ;
		populateCsUserRegistrationRequest.LastName = localLastName ;
		populateCsUserRegistrationRequest.EmailAddress = localEmailAddress ;
		populateCsUserRegistrationRequest.Password = localPassword ;
		populateCsUserRegistrationRequest.PasswordConfirm = localPasswordConfirm ;
		populateCsUserRegistrationRequest.CsLanguageId = localCsLanguageId ;
		populateCsUserRegistrationRequest.CreationDateTimeUtc = localCreationDateTimeUtc ;
		populateCsUserRegistrationRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc ;

		// Modification is flagged only once, after all properties are set.
		await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserRegistrationRequest, utcNow);
	}

	#endregion
	
	#region By String Values

	/// <summary>
	/// 	Populate an CsModels-Type: CsUserRegistrationRequest from string arguments (as an example of behaviour, where this mechanism is used if a suitable source of properly typed argument values has not be provided).
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModel">The CsModel-Type: CsUserRegistrationRequest to be populated</param>
	/// <param name="utcNow">What the value should be of CreatedByCsDateTimeUtc as referenced by non-end-user CsDataAccessor instances.</param>
	/// <param name="IdAsString">The property IdAsString of See: ICsModel.</param>
	/// <param name="CodeAsString">The property CodeAsString of See: ICsModel.</param>
	/// <param name="IntegrationCodeAsString">The property IntegrationCodeAsString of See: ICsModel.</param>
	/// <param name="CsConceptCodeAsString">The property CsConceptCodeAsString of See: ICsModel.</param>
	/// <param name="PersistenceCsDatabaseEnumAsString">The property PersistenceCsDatabaseEnumAsString of See: ICsModel.</param>
	/// <param name="CsDataRegionCodeAsString">The property CsDataRegionCodeAsString of See: ICsModel.</param>
	/// <param name="WorkspaceNameAsString">The property WorkspaceNameAsString of See: ICsModel.</param>
	/// <param name="FirstNameAsString">The property FirstNameAsString of See: ICsModel.</param>
	/// <param name="LastNameAsString">The property LastNameAsString of See: ICsModel.</param>
	/// <param name="EmailAddressAsString">The property EmailAddressAsString of See: ICsModel.</param>
	/// <param name="PasswordAsString">The property PasswordAsString of See: ICsModel.</param>
	/// <param name="PasswordConfirmAsString">The property PasswordConfirmAsString of See: ICsModel.</param>
	/// <param name="CsLanguageCodeAsString">The property CsLanguageCodeAsString of See: ICsModel.</param>
	/// <param name="CreationDateTimeUtcAsString">The property CreationDateTimeUtcAsString of See: ICsModel.</param>
	/// <param name="LastModifiedDateTimeUtcAsString">The property LastModifiedDateTimeUtcAsString of See: ICsModel.</param>
	/// <param name="IsNewAsString">Indicates that the ICsUserRegistrationRequest instance should be treated as new (overrides automatic behaviour)</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
	public async System.Threading.Tasks.Task PopulateFromStringValuesAsync
	(
		Interfaces.ICsContext csContext, 
		Interfaces.ICsModel csModel, 
		DateTime? utcNow, 
		string IdAsString = "", 
		string CodeAsString = "", 
		string IntegrationCodeAsString = "", 
		string CsConceptCodeAsString = "", 
		string PersistenceCsDatabaseEnumAsString = "", 
		string CsDataRegionCodeAsString = "", 
		string WorkspaceNameAsString = "", 
		string FirstNameAsString = "", 
		string LastNameAsString = "", 
		string EmailAddressAsString = "", 
		string PasswordAsString = "", 
		string PasswordConfirmAsString = "", 
		string CsLanguageCodeAsString = "", 
		string CreationDateTimeUtcAsString = "", 
		string LastModifiedDateTimeUtcAsString = "", 
		string IsNewAsString = ""
	)
	{

		// Default.ZZZ => System.Guid.Empty
		System.Guid localId = System.Guid.Empty;

		// Default.ZZZ => Types.CsLongString.Empty
		Types.CsLongString localCode =Types.CsLongString.Empty;

		// Default.ZZZ => Types.CsLongString.Empty
		Types.CsLongString localIntegrationCode =Types.CsLongString.Empty;

		// x.CsConceptId => CsConceptCode
		string localCsConceptCode = string.Empty;

		// Default.ZZZ => Enums.CsEnums.CsDatabaseEnum.Empty
		Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

		// x.CsDataRegionId => CsDataRegionCode
		string localCsDataRegionCode = string.Empty;

		// Default.ZZZ => string.Empty
		string localWorkspaceName = string.Empty;

		// Default.ZZZ => string.Empty
		string localFirstName = string.Empty;

		// Default.ZZZ => string.Empty
		string localLastName = string.Empty;

		// Default.ZZZ => string.Empty
		string localEmailAddress = string.Empty;

		// Default.ZZZ => string.Empty
		string localPassword = string.Empty;

		// Default.ZZZ => string.Empty
		string localPasswordConfirm = string.Empty;

		// x.CsLanguageId => CsLanguageCode
		string localCsLanguageCode = string.Empty;

		// Default.ZZZ => DateTime.MinValue
		DateTime localCreationDateTimeUtc = DateTime.MinValue;

		// Default.ZZZ => DateTime.MinValue
		DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;


		// Populate the ICsModel - referred to as ICsModel instance, as ICsModel, or CsModel in naming, comments, and strings etc.
		var populateCsUserRegistrationRequest = csModel as Interfaces.ICsUserRegistrationRequest;

		// Populate from the supplied values first.
		localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
		// Each string goes through CsModelHelper.GetValueTyped with an explicit type name. The
		// cast on the left must agree with that name. How empty strings convert depends on
		// GetValueTyped.
		localCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
		localIntegrationCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
		localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
		// The enum is parsed through the same helper. The type name string has to match the one
		// used for data-import rows.
		localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
		localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
		localWorkspaceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", WorkspaceNameAsString);
		localFirstName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FirstNameAsString);
		localLastName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastNameAsString);
		localEmailAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", EmailAddressAsString);
		localPassword = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordAsString);
		localPasswordConfirm = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordConfirmAsString);
		localCsLanguageCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsLanguageCodeAsString);
		// Both timestamps are parsed from text by the helper, so their format is whatever
		// GetValueTyped accepts for "DateTime".
		localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
		localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

		// x.CsConceptId => CsConceptCode
		System.Guid localCsConceptId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// This shortcut reuses the parsed Id as the concept id when both concept conditions
			// hold. Otherwise the code lookup below runs.
			localCsConceptId = localId;
		}
		else
		{
			using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				// The concept code is resolved with a dedicated action manager that is disposed of
				// immediately afterwards.
				localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
			}
		}




		// x.CsDataRegionId => CsDataRegionCode
		System.Guid localCsDataRegionId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// The same concept-shortcut condition is applied to the region id.
			localCsDataRegionId = localId;
		}
		else
		{
			using (Interfaces.ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
			{
				// The region code is resolved to an id here.
				localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, Models.CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
			}
		}




		// x.CsLanguageId => CsLanguageCode
		System.Guid localCsLanguageId = System.Guid.Empty;
		
		// If we are dealing with a Concept, then we already have the Id - there is no need to look it up
		if (
				(localCode.Value.Equals(Models.CsCodes.CsConcept)) &&
				(CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
			)
		{
			// The same concept-shortcut condition is applied to the language id.
			localCsLanguageId = localId;
		}
		else
		{
			using (Interfaces.ICsLanguageCsActionManagerT localCsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
			{
				// The language code is resolved to an id here.
				localCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsLanguageIdCsLanguageCsActionManagerT, Models.CsCodes.CsLanguage.ToString(), localCsLanguageCode);
			}
		}





		// Assign the See: ICsModel properties - (CsModel-Type: CsUserRegistrationRequest-Mutable).
		populateCsUserRegistrationRequest.Id = localId;
		// All fields are written back, so this fully replaces the model's values. IsNewAsString is
		// accepted but never read in this method.
		populateCsUserRegistrationRequest.Code = (string)localCode ;
		populateCsUserRegistrationRequest.IntegrationCode = (string)localIntegrationCode ;
		populateCsUserRegistrationRequest.CsConceptId = localCsConceptId ;
		populateCsUserRegistrationRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum ;
		populateCsUserRegistrationRequest.CsDataRegionId = localCsDataRegionId ;
		populateCsUserRegistrationRequest.WorkspaceName = localWorkspaceName ;
		populateCsUserRegistrationRequest.FirstName = localFirstName ;
		populateCsUserRegistrationRequest.LastName = localLastName ;
		populateCsUserRegistrationRequest.EmailAddress = localEmailAddress ;
		populateCsUserRegistrationRequest.Password = localPassword ;
		populateCsUserRegistrationRequest.PasswordConfirm = localPasswordConfirm ;
		populateCsUserRegistrationRequest.CsLanguageId = localCsLanguageId ;
		populateCsUserRegistrationRequest.CreationDateTimeUtc = localCreationDateTimeUtc ;
		populateCsUserRegistrationRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc ;

		// Modification is flagged after population. Callers such as
		// AddOrUpdateByStringParametersAsync call IndicateModificationAsync again afterwards.
		await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserRegistrationRequest, utcNow);
	}
	#endregion By String Values
	
	#endregion Add Or Update Methods By ...

 	#region Update And Get Selected Properties of Contextual Type - ICsModelT
 	/// <summary>
 	/// 	A convenience method to enable the updating of the See: ICsModel available Selected_ Properties of a See: ICsModel: CsUserRegistrationRequest instance - particularly useful for web-service response-transformations.
 	/// </summary>
 	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModel">The CsModel for which the CsConcept & CsConceptAspect related selected properties should be updated.</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
 	public async System.Threading.Tasks.Task UpdateSelectedPropertiesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
 	{
 		// The three Selected_ navigation properties are refreshed one after another from the ids
 		// currently stored on the model. Each refresh awaits its own fetch.
 		await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (Interfaces.ICsUserRegistrationRequest)csModel);
 		await UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(csContext, (Interfaces.ICsUserRegistrationRequest)csModel);
 		await UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(csContext, (Interfaces.ICsUserRegistrationRequest)csModel);
 	}
 	
	/// <summary>
	///     Get related Selected_CsConceptId_CsConcept based upon: CsConceptId.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModelT">The CsModel whose related instance is to be retrieved.</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
	public async System.Threading.Tasks.Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsUserRegistrationRequest csModelT)
	{
		using (Interfaces.ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
		{
			// A fresh fetch by CsConceptId replaces any earlier Selected_ value. The returned
			// value is cast to Models.CsConcept, so a result of another runtime type would throw
			// InvalidCastException.
			csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);

			return csModelT.Selected_CsConceptId_CsConcept;
		}
	}


	/// <summary>
	///     Get related Selected_CsDataRegionId_CsDataRegion based upon: CsDataRegionId.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModelT">The CsModel whose related instance is to be retrieved.</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
	public async System.Threading.Tasks.Task<Models.CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(Interfaces.ICsContext csContext, Interfaces.ICsUserRegistrationRequest csModelT)
	{
		using (Interfaces.ICsDataRegionCsActionManagerT genericCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
		{
			// This refreshes the region selection from CsDataRegionId in the same way, through a
			// disposable action manager.
			csModelT.Selected_CsDataRegionId_CsDataRegion = await genericCsDataRegionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDataRegionId);

			return csModelT.Selected_CsDataRegionId_CsDataRegion;
		}
	}


	/// <summary>
	///     Get related Selected_CsLanguageId_CsLanguage based upon: CsLanguageId.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModelT">The CsModel whose related instance is to be retrieved.</param>
	/// <returns><see cref="Task"/> - supports await syntax.</returns>
	public async System.Threading.Tasks.Task<Models.CsLanguage> UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(Interfaces.ICsContext csContext, Interfaces.ICsUserRegistrationRequest csModelT)
	{
		using (Interfaces.ICsLanguageCsActionManagerT genericCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
		{
			// This refreshes the language selection from CsLanguageId in the same way.
			csModelT.Selected_CsLanguageId_CsLanguage = await genericCsLanguageCsActionManagerT.GetModelTAsync(csContext, csModelT.CsLanguageId);

			return csModelT.Selected_CsLanguageId_CsLanguage;
		}
	}

 	#endregion Update And Get Selected Properties of Contextual Type - ICsModelT
	
	#region Validation Methods
	/// <summary>
	/// 	The method to Validate - a business rule method - basic (generated) Validation.
	/// 	This is a good place to specify any CsConceptAspectModelMethod-based validation.
	/// </summary>
	/// <param name="csContext">The CsContext that is associated in the current scope - in which the calling business logic is running - eg. <see cref="ICsContext"/> instance</param>
	/// <param name="csModel">The CsModel whose properties are to be Validated.</param>
	/// <param name="csValidationResult"></param>
	/// <returns><see cref="Task"/><<see cref="ICsValidationResult"/>> - supports await syntax.</returns>
 	public override async System.Threading.Tasks.Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Interfaces.ICsValidationResult csValidationResult)
 	{
 		// First run the base validation logic - which deals with Aspects relevant to the CsAction type TCsAction.
		csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

		// Type-specific checks run only when the base validation succeeded. A base failure is
		// returned unchanged.
		if (csValidationResult.ResultIsSuccessful)
		{
			Models.CsUserRegistrationRequest csUserRegistrationRequest = (Models.CsUserRegistrationRequest)csModel;
			
			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.WorkspaceName ?? string.Empty).Equals(string.Empty))
				{
					// Checks run in a fixed order, and the first failure returns immediately. Only
					// one message is reported per call.
					csValidationResult.ResultMessage = "Workspace Name Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.FirstName ?? string.Empty).Equals(string.Empty))
				{
					// Null and empty both count as "not specified". Whitespace-only text passes
					// this check.
					csValidationResult.ResultMessage = "First Name Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.LastName ?? string.Empty).Equals(string.Empty))
				{
					// Last name follows the same rule: null or empty fails, whitespace-only
					// passes.
					csValidationResult.ResultMessage = "Last Name Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.EmailAddress ?? string.Empty).Equals(string.Empty))
				{
					// Email presence is the only check made here. Its format is not checked.
					csValidationResult.ResultMessage = "Email Address Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// x.CsDataRegionId => CsDataRegionCode

				if (csUserRegistrationRequest.CsDataRegionId.Equals(System.Guid.Empty))
				{
					// The region counts as missing when the id is empty, which is what an
					// unresolved region code produces.
					csValidationResult.ResultMessage = "Region Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// x.CsLanguageId => CsLanguageCode

				if (csUserRegistrationRequest.CsLanguageId.Equals(System.Guid.Empty))
				{
					// The language counts as missing when the id is empty, which is what an
					// unresolved language code produces.
					csValidationResult.ResultMessage = "Language Not Specified!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}


			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [WorkspaceName]
				// MinimumCharacterCount is set to: [1]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.WorkspaceName ?? string.Empty).ToString().Length < 1)
				{
					// The minimum is 1 character, measured after null becomes an empty string.
					csValidationResult.ResultMessage = "Workspace Name Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [WorkspaceName]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.WorkspaceName ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters. A 256-character workspace name fails here.
					csValidationResult.ResultMessage = "Workspace Name exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [FirstName]
				// MinimumCharacterCount is set to: [1]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.FirstName ?? string.Empty).ToString().Length < 1)
				{
					// The minimum is 1 character.
					csValidationResult.ResultMessage = "First Name Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [FirstName]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.FirstName ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters.
					csValidationResult.ResultMessage = "First Name exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [LastName]
				// MinimumCharacterCount is set to: [1]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.LastName ?? string.Empty).ToString().Length < 1)
				{
					// The minimum is 1 character.
					csValidationResult.ResultMessage = "Last Name Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [LastName]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.LastName ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters.
					csValidationResult.ResultMessage = "Last Name exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [EmailAddress]
				// MinimumCharacterCount is set to: [1]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.EmailAddress ?? string.Empty).ToString().Length < 1)
				{
					// The minimum is 1 character.
					csValidationResult.ResultMessage = "Email Address Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [EmailAddress]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.EmailAddress ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters, counted as UTF-16 code units through Length.
					csValidationResult.ResultMessage = "Email Address exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [Password]
				// MinimumCharacterCount is set to: [0]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.Password ?? string.Empty).ToString().Length < 0)
				{
					// The configured minimum for the password is 0 characters.
					csValidationResult.ResultMessage = "Password Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [Password]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.Password ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters.
					csValidationResult.ResultMessage = "Password exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [PasswordConfirm]
				// MinimumCharacterCount is set to: [0]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.PasswordConfirm ?? string.Empty).ToString().Length < 0)
				{
					// The configured minimum for the confirmation is 0 characters.
					csValidationResult.ResultMessage = "Confirm Password Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [PasswordConfirm]
				// MaximumCharacterCount is set to: [255]

				// Default.ZZZ => string.Empty
				if ((csUserRegistrationRequest.PasswordConfirm ?? string.Empty).ToString().Length > 255)
				{
					// The maximum is 255 characters.
					csValidationResult.ResultMessage = "Confirm Password exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [CsDataRegionCode]
				// MinimumCharacterCount is set to: [1]

				// x.CsDataRegionId => CsDataRegionCode

				if (csUserRegistrationRequest.CsDataRegionId.ToString().Length < 1)
				{
					// Length here is measured on the Guid's default string form, which has 32 hex
					// digits and 4 hyphens, giving 36 characters.
					csValidationResult.ResultMessage = "Region Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [CsDataRegionCode]
				// MaximumCharacterCount is set to: [36]

				// x.CsDataRegionId => CsDataRegionCode

				if (csUserRegistrationRequest.CsDataRegionId.ToString().Length > 36)
				{
					// The 36-character limit matches the default string form of a Guid.
					csValidationResult.ResultMessage = "Region exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MinimumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [CsLanguageCode]
				// MinimumCharacterCount is set to: [1]

				// x.CsLanguageId => CsLanguageCode

				if (csUserRegistrationRequest.CsLanguageId.ToString().Length < 1)
				{
					// The same Guid-string length rule as for the region applies.
					csValidationResult.ResultMessage = "Language Does not meet minimum number of characters!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}

			// Run the Null-ValidationResult.ResultIsSuccessful logic if there is no prior ValidationResult.ResultIsSuccessful state set
			if (csValidationResult.ResultIsSuccessful)
			{
				// Implying: Specify MaximumCharacterCount for TCsModelType of: Models.CsUserRegistrationRequest, CsModelPropertyName of : [CsLanguageCode]
				// MaximumCharacterCount is set to: [36]

				// x.CsLanguageId => CsLanguageCode

				if (csUserRegistrationRequest.CsLanguageId.ToString().Length > 36)
				{
					// The 36-character limit matches the default string form of a Guid.
					csValidationResult.ResultMessage = "Language exceeds the maximum number of characters allowed!";
					csValidationResult.ResultIsSuccessful = false;

					return csValidationResult;
				}
			}
		}

 		// When every check passes, the base result is returned unchanged.
 		return csValidationResult;
 	}
	#endregion Validaton Methods
}

}
