/*
 * Manages login request records: it builds new instances with defaults, adds or updates records
 * from typed or string inputs, fills records from import rows or raw strings, loads the linked
 * concept and data region, reads a finished MFA result, and validates the fields. The creation
 * paths first get a base instance from CastCsActionManagerT, then set fields, then call
 * IndicateModificationAsync, and the add-or-update paths end with AddModelAsync or
 * UpdateModelAsync. Related Ids are found by code through short-lived action managers that
 * CsModelHelper creates and that are disposed in using blocks. Validation runs the base checks
 * first, then a chain of field checks that stops at the first failure.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

namespace talretra.cs.core.net.CsActionManagerTShared
{
	/// <summary>
	/// Typed to CsUserLoginRequest; each persistence call goes through CastCsActionManagerT, so the
	/// action manager given to the constructor must implement ICsUserLoginRequestCsActionManagerT.
	/// </summary>
	public class CsUserLoginRequestCsActionManagerTShared : CsActionManagerTSharedBase<CsUserLoginRequest>
	{
		#region Virtual Methods

		/// <summary>
		/// Runs the base defaults first, then requires a CsUserLoginRequest with a non-empty Id,
		/// and then sets CsDataRegionId from the data region whose code matches the context's
		/// CsDataRegionCodeEnum name.
		/// </summary>
		public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string? code = null, ICsModel? parentCsModel = null, DateTime? utcNow = null)
		{
			await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

			// The check runs after the base call, so an Id assigned there counts; a model of
			// another type, or one whose Id is still empty, stops the call with
			// CsBreakoutException.
			if (!(csModel is CsUserLoginRequest csUserLoginRequest) || !csUserLoginRequest.IsIdNotEmpty())
			{
				throw new CsBreakoutException("csModel is not of type CsApp!");
			}

			// The region manager is created with this manager as its argument and is disposed as
			// soon as the lookup ends.
			using (ICsDataRegionCsActionManagerT csDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
			{
				var csDataRegion = await csDataRegionCsActionManagerT.GetModelTByCodeAsync(csContext, csContext.CsDataRegionCodeEnum.ToString());

				// A lookup that returns null compares as null == true, which is false, so
				// CsDataRegionId keeps its previous value in that case, and also when the found
				// region has an empty Id.
				if (csDataRegion?.IsIdNotEmpty() == true)
				{
					csUserLoginRequest.CsDataRegionId = csDataRegion.Id;
				}
			}
		}

		/// <summary>
		/// Finds the MFA processor whose caller is this request, matched by the request's
		/// CsConceptId and Id, and returns null unless that processor exists, is processed and
		/// holds a non-blank Result.
		/// </summary>
		public async Task<MfaCsUser?> GetAuthenticatedMfaCsUserAsync(ICsContext csContext, ICsUserLoginRequest csUserLoginRequest)
		{
			MfaCsUser? authenticatedMfaCsUser = null;

			using (ICsMfaProcessorCsActionManagerT csMfaProcessorCsActionManagerT = csContext.CsModelHelper.GetNewCsMfaProcessorCsActionManagerT(CastCsActionManagerT))
			{
				var csMfaProcessor = await csMfaProcessorCsActionManagerT.GetByCallerCsConceptIdAndCallerItemIdAsync(csContext, csUserLoginRequest.CsConceptId, csUserLoginRequest.Id);

				// All three conditions are needed: an unprocessed processor, or one with an empty
				// or whitespace Result, gives null instead of a parse attempt.
				if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csMfaProcessor) && csMfaProcessor.IsProcessed && !String.IsNullOrWhiteSpace(csMfaProcessor.Result))
				{
					// Result is read as JSON with the shared serializer settings; malformed JSON
					// makes JsonConvert throw, and the literal JSON null yields a null user.
					authenticatedMfaCsUser = JsonConvert.DeserializeObject<MfaCsUser>(csMfaProcessor.Result, CsJsonSerializerSettings.SharedInstance);
				}
			}
			
			return authenticatedMfaCsUser;
		}

		public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			// The list name is the Id in Guid text form; a model that is not a CsUserLoginRequest
			// throws InvalidCastException here.
			return Task.FromResult(((CsUserLoginRequest)csModel).Id.ToString());
		}

		#endregion

		#region Constructor

		/// <summary>
		/// The cast is repeated on each access and throws InvalidCastException if CsActionManager
		/// does not implement the typed interface.
		/// </summary>
		protected ICsUserLoginRequestCsActionManagerT CastCsActionManagerT => (ICsUserLoginRequestCsActionManagerT)CsActionManager;
		public CsUserLoginRequestCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
		{
			// nothing needed
		}

		#endregion

		#region Get New T

		/// <summary>
		/// Builds a request in four ordered steps: a base instance, the given values,
		/// ApplyDefaultsAsync, then IndicateModificationAsync. Because defaults run after the
		/// values are set, a region found from the context replaces the CsDataRegionId passed in,
		/// and an empty Id at that point makes ApplyDefaultsAsync throw.
		/// </summary>
		public async Task<CsUserLoginRequest> GetNewTAsync(
			ICsContext csContext,
			ICsModel? parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			Guid CsDataRegionId,
			string EmailAddress,
			bool IsResponseRemembered,
			CsLongString? Code = null,
			CsLongString? IntegrationCode = null,
			Guid? Id = null,
			Guid? CsConceptId = null,
			CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
			bool? IsPartOfCs = null,
			DateTime? CreationDateTimeUtc = null,
			DateTime? LastModifiedDateTimeUtc = null,
			string? Password = null,
			Guid? MfaCsUserLoginRequestId = null
		)
		{
			// get a base instance
			var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
				csContext,
				CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
				parentCsModel,
				Id,
				(string?)Code,
				utcNow
			);

			// add values
			csModel.CsDataRegionId = CsDataRegionId;
			// From here on, each optional argument left null falls back to an empty or zero value;
			// for example, a null Password becomes string.Empty and a null MfaCsUserLoginRequestId
			// becomes Guid.Empty.
			csModel.EmailAddress = EmailAddress;
			csModel.IsResponseRemembered = IsResponseRemembered;
			// A missing IntegrationCode is replaced by CsLongString.Empty before the string
			// conversion, so the conversion never gets null.
			csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;
			// The remaining fields fall back to the default of their type when left null, that is,
			// the zero value of the enum, false, or DateTime.MinValue.
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
			csModel.IsPartOfCs = IsPartOfCs ?? default;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? default;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? default;
			csModel.Password = Password ?? string.Empty;
			csModel.MfaCsUserLoginRequestId = MfaCsUserLoginRequestId ?? Guid.Empty;

			// apply defaults
			await CastCsActionManagerT.ApplyDefaultsAsync(
				csContext,
				CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
				csModel,
				(string?)Code,
				parentCsModel,
				utcNow
			);

			// Runs last, with the same utcNow that was given to the base instance, so it sees the
			// values after defaults are applied.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			return csModel;
		}

		#endregion

		#region Add Or Update

		/// <summary>
		/// This method will just modify the parameters into a new instance and call the suggested method. It's suggested to handle validation.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
			ICsContext csContext,
			ICsModel? parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string CsConceptCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsDataRegionCodeAsString = "",
			string EmailAddressAsString = "",
			string PasswordAsString = "",
			string MfaCsUserLoginRequestIdAsString = "",
			string IsResponseRememberedAsString = "",
			string IsPartOfCsAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = ""
		)
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
			// keeps its own. Other text must be a well-formed Guid, or new Guid(string) throws
			// FormatException.
			var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			// The code string is used both to look up an existing record and as the new record's
			// code.
			var Code = CodeAsString;
			ICsUserLoginRequest? csModel = null;
			// Convert.ToBoolean accepts "true" or "false" in any letter case after trimming, and
			// throws FormatException for other non-blank text such as "yes".
			var IsNew = string.IsNullOrWhiteSpace(IsNewAsString) ? null : (bool?)Convert.ToBoolean(IsNewAsString);
			// When IsNew was given explicitly, that value is trusted; for false the record is
			// then loaded by code.
			var isNew = IsNew ?? true;

			// When IsNew is not given, the record is new only if no record has this code or the
			// found record has an empty Id.
			if (!IsNew.HasValue)
			{
				// The found record is kept in csModel, so the update path below does not load it a
				// second time.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}

			if (isNew)
			{
				// A new record starts from a base instance that carries the parsed Id, or
				// Guid.Empty when IdAsString was blank.
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}
			else if (csModel == null)
			{
				// Reached only when IsNew was given as false, since the lookup above was skipped
				// in that case.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
			}

			// The model's own Id is passed instead of IdAsString because
			// PopulateFromStringValuesAsync overwrites Id; this keeps the Id chosen above for both
			// new and found records.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsDataRegionCodeAsString, EmailAddressAsString, PasswordAsString, MfaCsUserLoginRequestIdAsString, IsResponseRememberedAsString, IsPartOfCsAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			if (isNew)
			{
				// Device data records for the add are turned off unless createCsDeviceDataRecords
				// is true.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
				// Clears IsNew after the add, so the returned model reads as a stored record.
				csModel.IsNew = false;
			}
			else
			{
				// The update follows the same rule: the data-change record is skipped when
				// createCsDeviceDataRecords is false.
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords});
			}

			return csModel;
		}

		/// <summary>
		/// This method will just modify the parameters into a new instance and call the suggested method. It's suggested to handle validation.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(
			ICsContext csContext,
			ICsModel? parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			Guid Id,
			CsLongString Code,
			CsLongString IntegrationCode,
			string CsConceptCode,
			CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
			string CsDataRegionCode,
			string EmailAddress,
			string Password,
			Guid MfaCsUserLoginRequestId,
			bool IsResponseRemembered,
			bool IsPartOfCs,
			DateTime CreationDateTimeUtc,
			DateTime LastModifiedDateTimeUtc,
			bool? IsNew
		)
		{

			// Same new-or-existing choice as the string version: an explicit IsNew wins, otherwise
			// a code lookup decides.
			ICsUserLoginRequest? csModel = null;
			var isNew = IsNew ?? true;

			if (!IsNew.HasValue)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
				// For example, with IsNew null and no record for the code, csModel stays null and
				// isNew is true, so a base instance is created below.
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}


			if (isNew)
			{
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
			}
			else if (csModel == null)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
			}

			// retrieve several Id associated with this object
			var CsConceptId = Guid.Empty;
			// CsConceptCode is turned into an Id through a concept manager that is disposed right
			// after the lookup.
			using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}

			// CsDataRegionCode is resolved the same way through a data region manager.
			var CsDataRegionId = Guid.Empty;
			using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
			{
				CsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), CsDataRegionCode);
			}

			// set values
			if (isNew) csModel.Id = Id;
			// The Id line just above changes only new records, so a found record keeps its stored
			// Id. From here every field is overwritten, on found records too, including
			// CreationDateTimeUtc.
			csModel.Code = (string)Code;
			csModel.IntegrationCode = (string)IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.CsDataRegionId = CsDataRegionId;
			csModel.EmailAddress = EmailAddress;
			csModel.Password = Password;
			csModel.MfaCsUserLoginRequestId = MfaCsUserLoginRequestId;
			csModel.IsResponseRemembered = IsResponseRemembered;
			csModel.IsPartOfCs = IsPartOfCs;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

			// Marks the change after all fields are set and before the record is stored.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			if (isNew)
			{
				// Each add or update passes !createCsDeviceDataRecords as its disable flag, the
				// same as in the string version.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
				csModel.IsNew = false;
			}
			else
			{
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords});
			}

			return csModel;
		}

		/// <summary>
		/// Copies one import row into the model: each field is matched by its name and turned into
		/// a typed value, the linked concept and region Ids are resolved from their codes, then
		/// every property is written and the change is marked.
		/// </summary>
		public async Task PopulateFromCsDataImportTableRowAsync(
			ICsContext csContext,
			ICsModel csModel,
			DateTime? utcNow,
			CsDataImportTableRow csDataImportTableRow
		)
		{
			// These defaults stand in for any field the row lacks, and they are still written to
			// the model below.
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			var localCsDataRegionCode = string.Empty;
			var localEmailAddress = string.Empty;
			var localPassword = string.Empty;
			var localMfaCsUserLoginRequestId = Guid.Empty;
			var localIsResponseRemembered = default(bool);
			var localIsPartOfCs = default(bool);
			var localCreationDateTimeUtc = default(DateTime);
			var localLastModifiedDateTimeUtc = default(DateTime);
			// The as cast gives null for a model of another type, and the assignments below then
			// throw NullReferenceException after the lookups have already run.
			ICsUserLoginRequest populateCsUserLoginRequest = csModel as ICsUserLoginRequest;

			// parse arguments into typed values
			for (int index = 0; index < csDataImportTableRow.Fields.Length; index++)
			{
				var csDataImportTableRowField = csDataImportTableRow.Fields[index];

				// Names match exactly and case-sensitively; unknown names are ignored, and if a
				// name occurs twice, the later field wins.
				switch (csDataImportTableRowField.FieldNameAsString)
				{
					case "Id":
						// Each value comes from GetValueTyped with the type name it must have; an
						// object of another type makes the cast throw InvalidCastException.
						localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
						break;
					case "Code":
						localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					case "IntegrationCode":
						localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					case "CsConceptCode":
						localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "PersistenceCsDatabaseEnum":
						localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
						break;
					case "CsDataRegionCode":
						localCsDataRegionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "EmailAddress":
						localEmailAddress = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "Password":
						localPassword = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "MfaCsUserLoginRequestId":
						localMfaCsUserLoginRequestId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
						break;
					case "IsResponseRemembered":
						localIsResponseRemembered = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsPartOfCs":
						localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "CreationDateTimeUtc":
						localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
					case "LastModifiedDateTimeUtc":
						localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
				}
			}

			// retrieve several Id associated with this object
			var localCsConceptId = Guid.Empty;
			// The row's own Id is used as the concept Id only when the row's Code equals
			// CsCodes.CsConcept and this manager's default instance type is named the same;
			// otherwise the Id is looked up from CsConceptCode.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}

			var localCsDataRegionId = Guid.Empty;
			// The same two-part test picks the region Id: either the row's own Id, or a lookup
			// from CsDataRegionCode.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsDataRegionId = localId;
			}
			else
			{
				using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
				{
					localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
				}
			}

			// assign fields
			populateCsUserLoginRequest.Id = localId;
			// Every property is written, so a field missing from the row replaces the model's
			// value with the default from the top; a row with no Password column, for example,
			// leaves Password empty.
			populateCsUserLoginRequest.Code = (string)localCode;
			populateCsUserLoginRequest.IntegrationCode = (string)localIntegrationCode;
			populateCsUserLoginRequest.CsConceptId = localCsConceptId;
			populateCsUserLoginRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsUserLoginRequest.CsDataRegionId = localCsDataRegionId ;
			populateCsUserLoginRequest.EmailAddress = localEmailAddress;
			populateCsUserLoginRequest.Password = localPassword;
			populateCsUserLoginRequest.MfaCsUserLoginRequestId = localMfaCsUserLoginRequestId;
			populateCsUserLoginRequest.IsResponseRemembered = localIsResponseRemembered;
			populateCsUserLoginRequest.IsPartOfCs = localIsPartOfCs;
			populateCsUserLoginRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsUserLoginRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// Marks the change only after all values are assigned.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserLoginRequest, utcNow);
		}

		/// <summary>
		/// Does the same work as the import-row version, but each value is parsed from its own
		/// string argument by CsModelHelper.GetValueTyped; IsNewAsString is accepted but not read.
		/// </summary>
		public async Task PopulateFromStringValuesAsync(
			ICsContext csContext,
			ICsModel csModel,
			DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string CsConceptCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsDataRegionCodeAsString = "",
			string EmailAddressAsString = "",
			string PasswordAsString = "",
			string MfaCsUserLoginRequestIdAsString = "",
			string IsResponseRememberedAsString = "",
			string IsPartOfCsAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = ""
		)
		{
			// Each of these starting values is replaced by the parse step below, since every
			// argument is parsed, blank ones included.
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			var localCsDataRegionCode = string.Empty;
			var localEmailAddress = string.Empty;
			var localPassword = string.Empty;
			var localMfaCsUserLoginRequestId = Guid.Empty;
			var localIsResponseRemembered = default(bool);
			var localIsPartOfCs = default(bool);
			var localCreationDateTimeUtc = default(DateTime);
			var localLastModifiedDateTimeUtc = default(DateTime);
			ICsUserLoginRequest populateCsUserLoginRequest = csModel as ICsUserLoginRequest;

			// parse arguments into typed values
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			// The result of each parse is cast to the type named in the call; a parser result of
			// another type throws InvalidCastException.
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
			localEmailAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", EmailAddressAsString);
			localPassword = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordAsString);
			localMfaCsUserLoginRequestId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", MfaCsUserLoginRequestIdAsString);
			localIsResponseRemembered = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsResponseRememberedAsString);
			localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

			// retrieve several Id associated with this object
			var localCsConceptId = Guid.Empty;
			// Same test as in the import version: the parsed Id becomes the concept Id only when
			// both the code and the default instance type name equal CsCodes.CsConcept.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}

			var localCsDataRegionId = Guid.Empty;
			// The region Id follows the same test, with a lookup from CsDataRegionCode otherwise.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsDataRegionId = localId;
			}
			else
			{
				using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
				{
					localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
				}
			}

			// assign fields
			populateCsUserLoginRequest.Id = localId;
			// Id was assigned from IdAsString just above; AddOrUpdateByStringParametersAsync
			// passes the model's own Id there, so the Id survives that call.
			populateCsUserLoginRequest.Code = (string)localCode;
			populateCsUserLoginRequest.IntegrationCode = (string)localIntegrationCode;
			populateCsUserLoginRequest.CsConceptId = localCsConceptId;
			populateCsUserLoginRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsUserLoginRequest.CsDataRegionId = localCsDataRegionId ;
			populateCsUserLoginRequest.EmailAddress = localEmailAddress;
			populateCsUserLoginRequest.Password = localPassword;
			populateCsUserLoginRequest.MfaCsUserLoginRequestId = localMfaCsUserLoginRequestId;
			populateCsUserLoginRequest.IsResponseRemembered = localIsResponseRemembered;
			populateCsUserLoginRequest.IsPartOfCs = localIsPartOfCs;
			populateCsUserLoginRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsUserLoginRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// The modification mark comes after the assignments, as in the other populate path.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserLoginRequest, utcNow);
		}

		#endregion

		#region Update Selected Properties

		/// <summary>
		/// Loads the linked concept, then the linked region, into the model's Selected_ properties;
		/// a model that is not an ICsUserLoginRequest throws InvalidCastException.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await this.UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUserLoginRequest)csModel);
			await this.UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(csContext, (ICsUserLoginRequest)csModel);
		}

		/// <summary>
		/// Loads the concept for CsConceptId through a disposable manager, stores it on the model
		/// and returns the same object.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserLoginRequest csModelT)
		{
			using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}

		/// <summary>
		/// Loads the data region for CsDataRegionId the same way, storing and returning it.
		/// </summary>
		public async Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsUserLoginRequest csModelT)
		{
			using (ICsDataRegionCsActionManagerT genericCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsDataRegionId_CsDataRegion = await genericCsDataRegionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDataRegionId);
				return csModelT.Selected_CsDataRegionId_CsDataRegion;
			}
		}

		#endregion

		#region Validate

		/// <summary>
		/// The base validation runs first and is returned unchanged if it fails; otherwise the
		/// field checks run in order, and the first failure sets ResultMessage, clears
		/// ResultIsSuccessful and returns.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{

			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

			if (csValidationResult.ResultIsSuccessful)
			{
				// The cast needs the concrete CsUserLoginRequest class, so a model that only
				// implements the interface throws InvalidCastException.
				var csUserLoginRequest = (CsUserLoginRequest)csModel;
				if (csValidationResult.ResultIsSuccessful)
				{
					// A null email is treated as empty, so both null and "" fail here with "Email
					// Address Not Specified!"; a single space passes, because it is not equal to
					// the empty string.
					if ((csUserLoginRequest.EmailAddress ?? string.Empty).Equals(string.Empty))
					{
						csValidationResult.ResultMessage = "Email Address Not Specified!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// A request with no region, that is, a CsDataRegionId of Guid.Empty, fails
					// before any length check runs.
					if (csUserLoginRequest.CsDataRegionId.Equals(Guid.Empty))
					{
						csValidationResult.ResultMessage = "Region Not Specified!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if ((csUserLoginRequest.EmailAddress ?? string.Empty).ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "Email Address Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// The email limit is 255 characters: a 255-character address passes, and a
					// 256-character one fails.
					if ((csUserLoginRequest.EmailAddress ?? string.Empty).ToString().Length > 255)
					{
						csValidationResult.ResultMessage = "Email Address exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if ((csUserLoginRequest.Password ?? string.Empty).ToString().Length < 0)
					{
						csValidationResult.ResultMessage = "Password Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// Password uses the same 255-character limit, and a null password is counted
					// as empty.
					if ((csUserLoginRequest.Password ?? string.Empty).ToString().Length > 255)
					{
						csValidationResult.ResultMessage = "Password exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.CsDataRegionId.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "Region Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.CsDataRegionId.ToString().Length > 36)
					{
						csValidationResult.ResultMessage = "Region exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.MfaCsUserLoginRequestId.ToString().Length < 0)
					{
						csValidationResult.ResultMessage = "MfaCsUserLoginRequestId Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.MfaCsUserLoginRequestId.ToString().Length > 36)
					{
						csValidationResult.ResultMessage = "MfaCsUserLoginRequestId exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.IsResponseRemembered.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "Remember me ? Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csUserLoginRequest.IsResponseRemembered.ToString().Length > 5)
					{
						csValidationResult.ResultMessage = "Remember me ? exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
			}

			return csValidationResult;
		}

		#endregion
	}
}
