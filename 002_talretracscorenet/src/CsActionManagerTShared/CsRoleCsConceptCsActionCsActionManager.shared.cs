/*
 * Builds, fills, resolves and validates CsRoleCsConceptCsAction records, which tie a role to a
 * concept with an access flag and optional control concept, aspect, action and action name. Every
 * method works through the generic manager given to the constructor, either directly or through a
 * cast to the type-specific manager interface. Records come from typed arguments, string arguments
 * or import table rows. Codes for concept, role, control concept, aspect and action are turned
 * into ids by short-lived related managers. The AddOrUpdate methods then add a new record or
 * update the one found by Code. Each write path marks the model modified with
 * IndicateModificationAsync, and validation adds a role check and length limits on top of the base
 * result.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
	using System;

	using System.Threading.Tasks;

	using GalaSoft.MvvmLight.Messaging;


	using global::talretra.cs.core.net.Enums;
	using global::talretra.cs.core.net.Extensions;

	using global::talretra.cs.core.net.Interfaces;
	using global::talretra.cs.core.net.Models;
	using global::talretra.cs.core.net.Models.Helper;

	using global::talretra.cs.core.net.Services;
	using global::talretra.cs.core.net.Types;
	using Newtonsoft.Json;
	using Enums = global::talretra.cs.core.net.Enums.CsEnums;

	/// <summary>
	/// Works for one model type only. Methods that take an ICsModel cast it to
	/// CsRoleCsConceptCsAction or ICsRoleCsConceptCsAction. The manager it holds has to implement
	/// ICsRoleCsConceptCsActionCsActionManagerT for CastCsActionManagerT to succeed.
	/// </summary>
	public class CsRoleCsConceptCsActionCsActionManagerTShared : CsActionManagerTSharedBase<CsRoleCsConceptCsAction>
	{
		/// <summary>
		/// Builds the list label from up to four parts, and each part is dropped when its source is
		/// missing. The parts are the control concept name, the aspect display name in brackets,
		/// the control action name, and the overridden action name with underscores turned into
		/// spaces. For example, concept Order, aspect Detail, action Save and override Save_All
		/// give "to Order (Detail) when Save (Save All)". With only the action set, the result is "
		/// when Save", leading space included.
		/// </summary>
		public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			// Direct cast: a model of another class throws InvalidCastException before any lookup
			// runs.
			var csModelT = (CsRoleCsConceptCsAction)csModel;

			// The three related models are awaited one after another, each from its own id on the
			// model, before any text is built.
			var controlCsConcept = await this.CastCsActionManagerT.UpdateAndGetSelected_ControlCsConceptId_CsConceptAsync(csContext, csModelT);
			var controlCsConceptAspect = await this.CastCsActionManagerT.UpdateAndGetSelected_ControlCsConceptAspectId_CsConceptAspectAsync(csContext, csModelT);

			var controlCsAction = await this.CastCsActionManagerT.UpdateAndGetSelected_ControlCsActionId_CsActionAsync(csContext, csModelT);

			// A related model counts only when IsModelNotNullAndIdNotEmpty accepts it. A missing
			// or unresolved model therefore adds nothing, and its name property is never read.
			return
				 (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(controlCsConcept) ? "to " + controlCsConcept.ConceptName : string.Empty)
                + (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(controlCsConceptAspect) ? " (" + controlCsConceptAspect.AspectDisplayName + ")" : string.Empty)
                + (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(controlCsAction) ? " when " + controlCsAction.ActionName : string.Empty)
				 + (string.IsNullOrEmpty(csModelT.ControlOverridedCsActionName) ? string.Empty : " (" + csModelT.ControlOverridedCsActionName.Replace("_", " ") + ")")
			 ;
		}

		/// <summary>
		/// Re-casts the base manager on every read. If the manager given to the constructor lacks
		/// the type-specific interface, the first access throws InvalidCastException; constructing
		/// the object does not fail.
		/// </summary>
		protected ICsRoleCsConceptCsActionCsActionManagerT CastCsActionManagerT
		{
			get
			{
				return (ICsRoleCsConceptCsActionCsActionManagerT)this.CsActionManager;
			}
		}

		/// <summary>
		/// Takes the generic manager that the methods here work through. It needs to implement
		/// ICsRoleCsConceptCsActionCsActionManagerT for the cast property to work.
		/// </summary>
		public CsRoleCsConceptCsActionCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

		/// <summary>
		/// Creates an unsaved record. The factory receives Id, Code and utcNow. The role and access
		/// flag then come from required arguments, and every optional argument left null falls back
		/// to an empty value: Guid.Empty, CsLongString.Empty, false, DateTime.MinValue, an empty
		/// string or CsDatabaseEnum.Empty. Nothing here adds the record to storage, so the caller
		/// has to save the returned model.
		/// </summary>
		public async Task<CsRoleCsConceptCsAction> GetNewTAsync(
			ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, Guid CsRoleId
			, bool IsAccessGranted
			, CsLongString Code = null
			, CsLongString IntegrationCode = null
			, Guid? Id = null
			, Guid? CsConceptId = null
			, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null
			, bool? IsLockedForEdit = null
			, bool? IsLockedForDelete = null
			, DateTime? CreationDateTimeUtc = null
			, DateTime? LastModifiedDateTimeUtc = null
			, string ControlOverridedCsActionName = null
			, Guid? ControlCsConceptId = null
			, Guid? ControlCsConceptAspectId = null
			, Guid? ControlCsActionId = null
			)
		{
			var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
			    csContext
				, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum
				, parentCsModel
				, Id
				, Code
				, utcNow
			);

			csModel.CsRoleId = CsRoleId;
			csModel.IsAccessGranted = IsAccessGranted;

			// Null-coalescing keeps unset fields at empty markers. For example, a call with only
			// CsRoleId and IsAccessGranted leaves all three control ids at Guid.Empty. The checks
			// added in ValidateAspectsAsync let that through, because among the ids only the role
			// is tested against Guid.Empty.
			csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
			csModel.IsLockedForEdit = IsLockedForEdit ?? false;
			csModel.IsLockedForDelete = IsLockedForDelete ?? false;
			// DateTime.MinValue marks an unset time. Both time stamps are written before defaults
			// and the modification mark are applied.
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
			csModel.ControlOverridedCsActionName = ControlOverridedCsActionName ?? string.Empty;
			csModel.ControlCsConceptId = ControlCsConceptId ?? Guid.Empty;
			csModel.ControlCsConceptAspectId = ControlCsConceptAspectId ?? Guid.Empty;
			csModel.ControlCsActionId = ControlCsActionId ?? Guid.Empty;

			// Runs after the explicit assignments, so the defaults step sees the caller's values;
			// which of them it keeps is up to that manager. It receives the same Code, parent and
			// utcNow as the factory call.
			await this.CsActionManager.ApplyDefaultsAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);

			// Marking the record modified is the last step, so the caller receives the model in
			// that marked state.
			await this.CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

			return csModel;
		}

		/// <summary>
		/// Upsert driven entirely by strings. It decides between a new and an existing record,
		/// converts and resolves every field through the manager's PopulateFromStringValuesAsync,
		/// marks the record modified, then adds or updates it. When createCsDeviceDataRecords is
		/// false, the device data add or change records are switched off for this one save.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
			ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, string IdAsString = ""
			, string CodeAsString = ""
			, string IntegrationCodeAsString = ""
			, string CsConceptCodeAsString = ""
			, string PersistenceCsDatabaseEnumAsString = ""
			, string CsRoleCodeAsString = ""
			, string ControlCsConceptCodeAsString = ""
			, string ControlCsConceptAspectCodeAsString = ""
			, string ControlCsActionCodeAsString = ""
			, string ControlOverridedCsActionNameAsString = ""
			, string IsLockedForEditAsString = ""
			, string IsAccessGrantedAsString = ""
			, string IsLockedForDeleteAsString = ""
			, string CreationDateTimeUtcAsString = ""
			, string LastModifiedDateTimeUtcAsString = ""
			, string IsNewAsString = ""
			)
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
			// keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
			// FormatException.
			Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			// Code stays the raw string and is used only for the lookup and the factory call. The
			// stored Code comes from CodeAsString during population.
			string Code = CodeAsString;

			// Stays null until one of the branches below fills it from the lookup by Code or from
			// the factory.
			ICsRoleCsConceptCsAction csModel = null;

			// Convert.ToBoolean accepts "true" or "false" in any letter case and throws
			// FormatException on other text such as "1" or "yes". Blank or whitespace input leaves
			// IsNew null, which asks for the lookup by Code.
			bool? IsNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
			// Defaults to new, but only an explicit IsNew keeps that value. A null IsNew is
			// replaced by the lookup result below.
			var isNew = IsNew ?? true;
			if (!IsNew.HasValue)
			{
				// Decides by Code alone: a miss, or a hit whose Id is Guid.Empty, counts as new.
				// For example, Code "R1" with no stored record gives isNew true and a fresh record
				// is built. If "R1" is found with a real Id, that record is updated instead.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			// A new record is built only when isNew is true. Otherwise the record found by code is
			// the one that gets overwritten. When IsNew is stated as false, the lookup by Code
			// still runs to load that record.
			if (isNew) { csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow); }
			else if (csModel == null) { csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false); }

			// Every field but a found record's Id is overwritten from the strings. The Code passed
			// to the factory above is therefore replaced.
			await this.CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsRoleCodeAsString, ControlCsConceptCodeAsString, ControlCsConceptAspectCodeAsString, ControlCsActionCodeAsString, ControlOverridedCsActionNameAsString, IsLockedForEditAsString, IsAccessGrantedAsString, IsLockedForDeleteAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

			// Marks the record modified after population, so the mark is already on the model when
			// it is handed to add or update.
			await this.CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

			// A new record is added and then IsNew is cleared on the returned model; an existing
			// one is updated. Each option is the negation of createCsDeviceDataRecords, so passing
			// true gives DisableCreateDataAddModel false.
			if (isNew) { await this.CsActionManager.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords }); csModel.IsNew = false; }
			else { await this.CsActionManager.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords }); }

			return csModel;
		}

		/// <summary>
		/// Typed upsert. It makes the same new-or-existing decision as the string version, but
		/// related records are given by code and resolved to ids here, and values are assigned
		/// directly with no string conversion. Dates, flags and the persistence enum are taken
		/// exactly as given, with no fallback to empty values.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(
			ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, Guid Id
			, CsLongString Code
			, CsLongString IntegrationCode
			, string CsConceptCode
			, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
			, string CsRoleCode
			, string ControlCsConceptCode
			, string ControlCsConceptAspectCode
			, string ControlCsActionCode
			, string ControlOverridedCsActionName
			, bool IsLockedForEdit
			, bool IsAccessGranted
			, bool IsLockedForDelete
			, DateTime CreationDateTimeUtc
			, DateTime LastModifiedDateTimeUtc
			, bool? IsNew
			)
		{
			ICsRoleCsConceptCsAction csModel = null;

			// Without a stated IsNew, the record counts as new until the lookup below finds it.
			var isNew = IsNew ?? true;
			// A null IsNew triggers a lookup by Code. When IsNew is explicitly false, the existing
			// record is loaded by Code below.
			if (!IsNew.HasValue)
			{
				// Lookup by Code; a miss or an Empty Id makes the call an add. With IsNew true
				// this lookup is skipped and the factory always builds a record, even when one
				// with that Code already exists.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			if (isNew) { csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow); }
			else if (csModel == null) { csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false); }

			// Each code is turned into an id by its own related manager, which is created from
			// this one and disposed by the using block as soon as the lookup returns. The five
			// lookups run one after another. What comes back for a blank or unknown code is
			// decided by GetRelatedIdFromCodeAsync.
			var CsConceptId = Guid.Empty; { using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) { CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode); } }
			var CsRoleId = Guid.Empty; { using (var localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(this.CastCsActionManagerT)) { CsRoleId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), CsRoleCode); } }
			// ControlCsConceptCode is resolved against concepts, the same way as CsConceptCode,
			// but through a separate manager instance.
			var ControlCsConceptId = Guid.Empty; { using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) { ControlCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ControlCsConceptCode); } }
			var ControlCsConceptAspectId = Guid.Empty; { using (var localControlCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT)) { ControlCsConceptAspectId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), ControlCsConceptAspectCode); } }
			var ControlCsActionId = Guid.Empty; { using (var localControlCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(this.CastCsActionManagerT)) { ControlCsActionId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), ControlCsActionCode); } }
			// The caller's Code replaces the one on the found or newly created record, whichever
			// path was taken; only a new record takes the caller's Id.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			// The resolved ids are written only after all five lookups finish. If a lookup throws,
			// the model keeps the field values the factory or the stored record gave it.
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.CsRoleId = CsRoleId;
			csModel.ControlCsConceptId = ControlCsConceptId;
			csModel.ControlCsConceptAspectId = ControlCsConceptAspectId;
			csModel.ControlCsActionId = ControlCsActionId;
			csModel.ControlOverridedCsActionName = ControlOverridedCsActionName;
			csModel.IsLockedForEdit = IsLockedForEdit;
			csModel.IsAccessGranted = IsAccessGranted;
			csModel.IsLockedForDelete = IsLockedForDelete;
			// Time stamps are stored exactly as passed. Unlike GetNewTAsync there is no null path,
			// so a caller who wants an unset date passes DateTime.MinValue.
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

			// Marked modified after every field is written and before the save.
			await this.CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

			// Same save step as the string version: a new record is added and IsNew is cleared,
			// otherwise the record is updated. Device data records are switched off when
			// createCsDeviceDataRecords is false.
			if (isNew) { await this.CsActionManager.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords }); csModel.IsNew = false; }
			else { await this.CsActionManager.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords }); }

			return csModel;
		}

		/// <summary>
		/// Fills an existing model from one import row without saving it. Each field is matched by
		/// its exact, case-sensitive name, and names not listed are ignored. A missing field leaves
		/// its empty default, and a field that appears twice keeps the last value read. Codes from
		/// the row are then resolved to ids, and every property, Id included, is overwritten.
		/// </summary>
		public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
		{
			// These empty values are used when the row has no column of that name. For example, a
			// row with only Code and CsRoleCode leaves Id at Guid.Empty and both dates at
			// DateTime.MinValue.
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = Enums.CsDatabaseEnum.Empty;
			var localCsRoleCode = string.Empty;
			var localControlCsConceptCode = string.Empty;
			var localControlCsConceptAspectCode = string.Empty;
			var localControlCsActionCode = string.Empty;
			var localControlOverridedCsActionName = string.Empty;
			var localIsLockedForEdit = false;
			var localIsAccessGranted = false;
			var localIsLockedForDelete = false;
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;

			// An as cast: a model that is not ICsRoleCsConceptCsAction gives null. The first
			// property assignment below then throws NullReferenceException, after the row has been
			// read and the lookups have run.
			var populateCsRoleCsConceptCsAction = csModel as ICsRoleCsConceptCsAction;

			{
				var csDataImportTableRowFieldsLength = csDataImportTableRow.Fields.Length;
				for (var i = 0; i < csDataImportTableRowFieldsLength; i++)
				{
					var csDataImportTableRowField = csDataImportTableRow.Fields[i];
					switch (csDataImportTableRowField.FieldNameAsString)
					{
						case "Id":
							// GetValueTyped is asked for the named type, and its result is unboxed
							// with a direct cast. A value of another runtime type throws
							// InvalidCastException, and a null result throws
							// NullReferenceException when unboxed to Guid.
							localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
							break;

						case "Code":
							localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
							break;

						case "IntegrationCode":
							localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
							break;

						case "CsConceptCode":
							// A null returned for a string field stays null, unlike the value
							// types, and is passed to the related id lookup as it is.
							localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "PersistenceCsDatabaseEnum":
							localPersistenceCsDatabaseEnum = (Enums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
							break;

						case "CsRoleCode":
							localCsRoleCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "ControlCsConceptCode":
							localControlCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "ControlCsConceptAspectCode":
							localControlCsConceptAspectCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "ControlCsActionCode":
							localControlCsActionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "ControlOverridedCsActionName":
							localControlOverridedCsActionName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;

						case "IsLockedForEdit":
							// Booleans and dates are unboxed the same way, so GetValueTyped has to
							// return a bool or a DateTime for these names.
							localIsLockedForEdit = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;

						case "IsAccessGranted":
							localIsAccessGranted = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;

						case "IsLockedForDelete":
							localIsLockedForDelete = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;

						case "CreationDateTimeUtc":
							localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
							break;

						case "LastModifiedDateTimeUtc":
							localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
							break;

					}
				}
			}

			var localCsConceptId = Guid.Empty;
			// Uses the row's own Id as the concept id only when the row's Code equals
			// CsCodes.CsConcept and the manager's default instance has a type named
			// CsCodes.CsConcept. In every other case the concept code from the row is resolved
			// through a temporary concept manager.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}
			// The same test guards each remaining id below. Whenever it holds, all five ids equal
			// the row's Id; otherwise five separate lookups run in turn.
			var localCsRoleId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsRoleId = localId;
			}
			else
			{
				using (var localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(this.CastCsActionManagerT))
				{
					localCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localCsRoleCode);
				}
			}
			var localControlCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsConceptId = localId;
			}
			else
			{
				// The control concept uses the same concept lookup as CsConceptId, with its own
				// manager instance and its own code.
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localControlCsConceptCode);
				}
			}
			var localControlCsConceptAspectId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsConceptAspectId = localId;
			}
			else
			{
				// Aspect and action codes each go through their own related manager type and are
				// disposed right after the id is read.
				using (var localControlCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localControlCsConceptAspectCode);
				}
			}
			var localControlCsActionId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsActionId = localId;
			}
			else
			{
				using (var localControlCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localControlCsActionCode);
				}
			}

			// Nothing is written to the model until every lookup has finished, so a failing lookup
			// leaves it untouched. Id is always overwritten, so a row without an Id column sets
			// the model's Id to Guid.Empty.
			populateCsRoleCsConceptCsAction.Id = localId;
			populateCsRoleCsConceptCsAction.Code = localCode;
			populateCsRoleCsConceptCsAction.IntegrationCode = localIntegrationCode;
			populateCsRoleCsConceptCsAction.CsConceptId = localCsConceptId;
			populateCsRoleCsConceptCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsRoleCsConceptCsAction.CsRoleId = localCsRoleId;
			populateCsRoleCsConceptCsAction.ControlCsConceptId = localControlCsConceptId;
			populateCsRoleCsConceptCsAction.ControlCsConceptAspectId = localControlCsConceptAspectId;
			populateCsRoleCsConceptCsAction.ControlCsActionId = localControlCsActionId;
			populateCsRoleCsConceptCsAction.ControlOverridedCsActionName = localControlOverridedCsActionName;
			populateCsRoleCsConceptCsAction.IsLockedForEdit = localIsLockedForEdit;
			populateCsRoleCsConceptCsAction.IsAccessGranted = localIsAccessGranted;
			populateCsRoleCsConceptCsAction.IsLockedForDelete = localIsLockedForDelete;
			populateCsRoleCsConceptCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsRoleCsConceptCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// Marks the model modified at utcNow and leaves saving to the caller.
			await this.CsActionManager.IndicateModificationAsync(csContext, populateCsRoleCsConceptCsAction, utcNow);
		}

		/// <summary>
		/// Same flow as the import-row version, but each field comes from its own string argument
		/// and is converted by the model helper's GetValueTyped with a type name. Every field, Id
		/// included, is overwritten whatever the strings hold. That is why
		/// AddOrUpdateByStringParametersAsync passes the model's current Id as IdAsString.
		/// </summary>
		public async Task PopulateFromStringValuesAsync(
			ICsContext csContext
			, ICsModel csModel
			, DateTime? utcNow
			, string IdAsString = ""
			, string CodeAsString = ""
			, string IntegrationCodeAsString = ""
			, string CsConceptCodeAsString = ""
			, string PersistenceCsDatabaseEnumAsString = ""
			, string CsRoleCodeAsString = ""
			, string ControlCsConceptCodeAsString = ""
			, string ControlCsConceptAspectCodeAsString = ""
			, string ControlCsActionCodeAsString = ""
			, string ControlOverridedCsActionNameAsString = ""
			, string IsLockedForEditAsString = ""
			, string IsAccessGrantedAsString = ""
			, string IsLockedForDeleteAsString = ""
			, string CreationDateTimeUtcAsString = ""
			, string LastModifiedDateTimeUtcAsString = ""
			, string IsNewAsString = ""
			)
		{
			// Every one of these values is replaced by the conversions below; they only fix the
			// type of each local.
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = Enums.CsDatabaseEnum.Empty;
			var localCsRoleCode = string.Empty;
			var localControlCsConceptCode = string.Empty;
			var localControlCsConceptAspectCode = string.Empty;
			var localControlCsActionCode = string.Empty;
			var localControlOverridedCsActionName = string.Empty;
			var localIsLockedForEdit = false;
			var localIsAccessGranted = false;
			var localIsLockedForDelete = false;
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;

			// As in the import-row version, a model of another type leaves this null, and the
			// assignments below then throw NullReferenceException.
			var populateCsRoleCsConceptCsAction = csModel as ICsRoleCsConceptCsAction;

			// Each string is converted by the type name given and unboxed with a direct cast, and
			// a result of the wrong runtime type throws InvalidCastException. Every argument
			// defaults to an empty string, and what that converts to is decided by GetValueTyped.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localPersistenceCsDatabaseEnum = (Enums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localCsRoleCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleCodeAsString);
			localControlCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsConceptCodeAsString);
			localControlCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsConceptAspectCodeAsString);
			localControlCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsActionCodeAsString);
			localControlOverridedCsActionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlOverridedCsActionNameAsString);
			localIsLockedForEdit = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForEditAsString);
			localIsAccessGranted = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAccessGrantedAsString);
			localIsLockedForDelete = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForDeleteAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

			var localCsConceptId = Guid.Empty;
			// The same CsConcept test as in the import-row version decides, for each of the five
			// ids in turn, whether the model's own Id is reused or the code is looked up.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}
			var localCsRoleId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsRoleId = localId;
			}
			else
			{
				using (var localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(this.CastCsActionManagerT))
				{
					localCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localCsRoleCode);
				}
			}
			var localControlCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsConceptId = localId;
			}
			else
			{
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localControlCsConceptCode);
				}
			}
			var localControlCsConceptAspectId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsConceptAspectId = localId;
			}
			else
			{
				using (var localControlCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localControlCsConceptAspectCode);
				}
			}
			var localControlCsActionId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localControlCsActionId = localId;
			}
			else
			{
				using (var localControlCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(this.CastCsActionManagerT))
				{
					localControlCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localControlCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localControlCsActionCode);
				}
			}

			// Fields are written only after all lookups finish, so an exception during a lookup
			// leaves the model unchanged.
			populateCsRoleCsConceptCsAction.Id = localId;
			populateCsRoleCsConceptCsAction.Code = localCode;
			populateCsRoleCsConceptCsAction.IntegrationCode = localIntegrationCode;
			populateCsRoleCsConceptCsAction.CsConceptId = localCsConceptId;
			populateCsRoleCsConceptCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsRoleCsConceptCsAction.CsRoleId = localCsRoleId;
			populateCsRoleCsConceptCsAction.ControlCsConceptId = localControlCsConceptId;
			populateCsRoleCsConceptCsAction.ControlCsConceptAspectId = localControlCsConceptAspectId;
			populateCsRoleCsConceptCsAction.ControlCsActionId = localControlCsActionId;
			populateCsRoleCsConceptCsAction.ControlOverridedCsActionName = localControlOverridedCsActionName;
			populateCsRoleCsConceptCsAction.IsLockedForEdit = localIsLockedForEdit;
			populateCsRoleCsConceptCsAction.IsAccessGranted = localIsAccessGranted;
			populateCsRoleCsConceptCsAction.IsLockedForDelete = localIsLockedForDelete;
			populateCsRoleCsConceptCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsRoleCsConceptCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// Marks the model modified; unlike the AddOrUpdate methods, this neither adds nor
			// updates the record.
			await this.CsActionManager.IndicateModificationAsync(csContext, populateCsRoleCsConceptCsAction, utcNow);
		}

		/// <summary>
		/// Refreshes all five Selected_ properties from the ids on the model, one lookup after
		/// another, using the methods below. Each direct cast throws InvalidCastException for a
		/// model of another type.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await this.UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsRoleCsConceptCsAction)csModel);
			await this.UpdateAndGetSelected_CsRoleId_CsRoleAsync(csContext, (ICsRoleCsConceptCsAction)csModel);
			await this.UpdateAndGetSelected_ControlCsConceptId_CsConceptAsync(csContext, (ICsRoleCsConceptCsAction)csModel);
			await this.UpdateAndGetSelected_ControlCsConceptAspectId_CsConceptAspectAsync(csContext, (ICsRoleCsConceptCsAction)csModel);
			await this.UpdateAndGetSelected_ControlCsActionId_CsActionAsync(csContext, (ICsRoleCsConceptCsAction)csModel);
		}

		/// <summary>
		/// Loads the concept with the model's CsConceptId through a temporary concept manager,
		/// stores it on Selected_CsConceptId_CsConcept and returns the same reference. The manager
		/// is disposed once the value is read. What comes back for an id with no record is up to
		/// GetModelTAsync.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT)
		{
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}

		/// <summary>
		/// A null CsRoleId is looked up as Guid.Empty, so the lookup never receives null.
		/// </summary>
		public async Task<CsRole> UpdateAndGetSelected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT)
		{
			using (var genericCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(this.CastCsActionManagerT))
			{
				csModelT.Selected_CsRoleId_CsRole = await genericCsRoleCsActionManagerT.GetModelTAsync(csContext, csModelT.CsRoleId ?? Guid.Empty, false);
				return csModelT.Selected_CsRoleId_CsRole;
			}
		}

		/// <summary>
		/// Control ids are nullable, and a null id is looked up as Guid.Empty. The result replaces
		/// whatever Selected_ControlCsConceptId_CsConcept held before.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_ControlCsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT)
		{
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
			{
				csModelT.Selected_ControlCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.ControlCsConceptId ?? Guid.Empty, false);
				return csModelT.Selected_ControlCsConceptId_CsConcept;
			}
		}

		/// <summary>
		/// Same pattern for the control aspect, with a concept aspect manager.
		/// </summary>
		public async Task<CsConceptAspect> UpdateAndGetSelected_ControlCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT)
		{
			using (var genericCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(this.CastCsActionManagerT))
			{
				csModelT.Selected_ControlCsConceptAspectId_CsConceptAspect = await genericCsConceptAspectCsActionManagerT.GetModelTAsync(csContext, csModelT.ControlCsConceptAspectId ?? Guid.Empty, false);
				return csModelT.Selected_ControlCsConceptAspectId_CsConceptAspect;
			}
		}

		/// <summary>
		/// Same pattern for the control action, with an action manager.
		/// </summary>
		public async Task<CsAction> UpdateAndGetSelected_ControlCsActionId_CsActionAsync(ICsContext csContext, ICsRoleCsConceptCsAction csModelT)
		{
			using (var genericCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(this.CastCsActionManagerT))
			{
				csModelT.Selected_ControlCsActionId_CsAction = await genericCsActionCsActionManagerT.GetModelTAsync(csContext, csModelT.ControlCsActionId ?? Guid.Empty, false);
				return csModelT.Selected_ControlCsActionId_CsAction;
			}
		}

		/// <summary>
		/// Runs base validation first and adds checks only when it succeeded. The checks run in a
		/// fixed order. The first one that fails sets ResultMessage, marks the result unsuccessful
		/// and returns it at once, so only one message is reported.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{
			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
			if (csValidationResult.ResultIsSuccessful)
			{
				// Direct cast: a model of another class throws InvalidCastException here.
				var csModelT = (CsRoleCsConceptCsAction)csModel;

				// A role id equal to Guid.Empty fails first, with "Role Not Specified!".
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.CsRoleId.Equals(Guid.Empty)) { csValidationResult.ResultMessage = "Role Not Specified!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				if (csValidationResult.ResultIsSuccessful) { if ((csModelT.ControlOverridedCsActionName ?? string.Empty).ToString().Length < 0) { csValidationResult.ResultMessage = "Control Custom Action Name Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				// A null name counts as empty. A name of 256 characters or more fails, while 255
				// passes.
				if (csValidationResult.ResultIsSuccessful) { if ((csModelT.ControlOverridedCsActionName ?? string.Empty).ToString().Length > 255) { csValidationResult.ResultMessage = "Control Custom Action Name exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				// A null CsRoleId formats as an empty string, so this length check catches it. A
				// set Guid formats to 36 characters in the default format, which the next check
				// allows.
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.CsRoleId.ToString().Length < 1) { csValidationResult.ResultMessage = "Role Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.CsRoleId.ToString().Length > 36) { csValidationResult.ResultMessage = "Role exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsConceptId.ToString().Length < 0) { csValidationResult.ResultMessage = "Control Concept Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				// Every Guid, Guid.Empty included, formats to 36 characters, and a null id formats
				// as an empty string. So set or null control ids pass these limits, and no control
				// id is required.
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsConceptId.ToString().Length > 36) { csValidationResult.ResultMessage = "Control Concept exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsConceptAspectId.ToString().Length < 0) { csValidationResult.ResultMessage = "Control Concept Aspect Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsConceptAspectId.ToString().Length > 36) { csValidationResult.ResultMessage = "Control Concept Aspect exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsActionId.ToString().Length < 0) { csValidationResult.ResultMessage = "Control Action Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.ControlCsActionId.ToString().Length > 36) { csValidationResult.ResultMessage = "Control Action exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }

				// A set flag formats as "True" or "False", 4 or 5 characters, both inside the 1 to
				// 5 range.
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.IsAccessGranted.ToString().Length < 1) { csValidationResult.ResultMessage = "Access Granted ? Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
				if (csValidationResult.ResultIsSuccessful) { if (csModelT.IsAccessGranted.ToString().Length > 5) { csValidationResult.ResultMessage = "Access Granted ? exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; } }
			}
			// Returns the base result when base validation failed, or the passed result when every
			// check here held.
			return csValidationResult;
		}
	}
}
