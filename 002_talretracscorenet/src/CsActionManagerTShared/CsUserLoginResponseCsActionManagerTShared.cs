/*
 * Implements the CsUserLoginResponse side of a generic action-manager pattern: it builds new
 * responses, adds or updates them from typed or string arguments, fills them from import rows,
 * loads their linked records and validates them. Related records (login request, concept, data
 * region, user) arrive as codes and are turned into Guids by GetRelatedIdFromCodeAsync, each
 * through a short-lived helper action manager that is disposed straight after the lookup. All work
 * is routed through CastCsActionManagerT, the wrapped action manager cast to its typed interface,
 * so the model-specific calls run on that object rather than on this class. Each write path sets
 * fields first, then calls IndicateModificationAsync, and only then adds or updates the record.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Dynamic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>Shared action manager logic for the CsUserLoginResponse model.</summary>
    public class CsUserLoginResponseCsActionManagerTShared : CsActionManagerTSharedBase<CsUserLoginResponse>
{
/// <summary>
/// Runs the base defaults first, then requires the model to be a CsUserLoginResponse whose Id is
/// not empty, and links it to a parent login request when one is supplied.
/// </summary>
public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            // The base call comes first so the Id check below sees any Id the base defaults may
            // have assigned.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            // The as cast gives null for any other model type, and the null-conditional check
            // below turns that null into a failed check.
            var csUserLoginResponse = csModel as CsUserLoginResponse;
            
            // Both a null model and a false IsIdNotEmpty() make this expression not true, so
            // either case throws and no defaults are applied.
            if (csUserLoginResponse?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csModel is not of type CsApp!");
            }

            // A parent of any other type, or no parent, leaves CsUserLoginRequestId as it was.
            var appParentCsModel = parentCsModel as CsUserLoginRequest;

            // Only a parent request with a non-empty Id overwrites the link; an empty parent Id is
            // ignored.
            if (appParentCsModel?.IsIdNotEmpty() == true)
            {
                csUserLoginResponse.CsUserLoginRequestId = appParentCsModel.Id;
            }
        }
/// <summary>
/// Gives the record's Id text as its list name, so every entry reads as a 36-character hyphenated
/// Guid such as the Guid.Empty form of all zeros.
/// </summary>
public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
{
// The direct cast throws InvalidCastException when csModel is not a CsUserLoginResponse, unlike
// the as cast in ApplyDefaultsAsync.
return Task.FromResult(((CsUserLoginResponse)csModel).Id.ToString());
}

 		/// <summary>Protected backing property to assist in easy casting to the appropriate Interface</summary>
		protected ICsUserLoginResponseCsActionManagerT CastCsActionManagerT => (ICsUserLoginResponseCsActionManagerT)CsActionManager;

#region Constructors
#pragma warning disable 1591

        /// <summary>Constructor for the CsUserLoginResponseCsActionManagerT.</summary>
        public CsUserLoginResponseCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
            
        }


#pragma warning restore 1591
#endregion
    
#region Methods

#pragma warning disable 1591

#region Methods -> CRUD inc modelhelpers

/// <summary>This method will return a new CsModelT CsUserLoginResponse.</summary>
/// <returns>
/// A new  CsUserLoginResponse
/// </returns>
        public async Task<CsUserLoginResponse> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsUserLoginRequestId, Guid CsDataRegionId, Guid CsUserId, bool IsUserLoginSuccessful, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, string LoginMessage = null)
        {
            // Creates the bare model with the caller's Id and Code and the model's static default
            // persistence target; the remaining arguments are applied to it afterwards.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            csModel.CsUserLoginRequestId = CsUserLoginRequestId;
            csModel.CsDataRegionId = CsDataRegionId;
            csModel.CsUserId = CsUserId;
            csModel.IsUserLoginSuccessful = IsUserLoginSuccessful;
            // Each optional argument left null falls back to a fixed empty value:
            // CsLongString.Empty, Guid.Empty, the enum's default, DateTime.MinValue or an empty
            // string.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.LoginMessage = LoginMessage ?? string.Empty;
            // ApplyDefaultsAsync runs after the explicit assignments, so any value it sets
            // replaces the matching argument; the default target is passed again rather than the
            // PersistenceCsDatabaseEnum argument.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Modification is marked only after defaults are applied, so the marked state includes
            // them.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // The model is returned without AddModelAsync or UpdateModelAsync being called, so
            // persisting it is up to the caller.
            return csModel;
        }


        /// <summary>Adds or Updates CsUserLoginResponse model using string parameters in brackets for Reflection Support.</summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsUserLoginRequestCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string CsUserCodeAsString = "", string IsUserLoginSuccessfulAsString = "", string LoginMessageAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated.
            // The Guid constructor throws FormatException on malformed text.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code is used as given, without conversion, both for the lookup and for the new
            // model.
            var Code = CodeAsString;
            ICsUserLoginResponse csModel = null;
            // An explicit IsNewAsString decides add or update. Convert.ToBoolean accepts only
            // "True" or "False" in any letter case, and throws FormatException on anything else.
            var isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : true;
            // With no explicit flag the record is looked up by Code; a missing record or one with
            // an empty Id makes this an add, otherwise the found model is reused as the update
            // target.
            if (string.IsNullOrWhiteSpace(IsNewAsString))
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            // A new model is built with the parsed Id, which is Guid.Empty when IdAsString is
            // blank.
            if (isNew) { csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow); }
            else if (csModel == null) { csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code); }
            // When IsNewAsString is an explicit false, Code must name an existing record, because
            // csModel.Id is read on this line; the string values then overwrite every other field,
            // and blank strings are converted by the helper like any other value.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsUserLoginRequestCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsDataRegionCodeAsString, CsUserCodeAsString, IsUserLoginSuccessfulAsString, LoginMessageAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Marking modification before the add or update means the stored record carries the
            // change marker.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // createCsDeviceDataRecords is inverted into the Disable option, so passing false
            // suppresses the data add or change record.
            if (isNew) { 
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions {DisableCreateDataAddModel = !createCsDeviceDataRecords}); 
                // IsNew is cleared only after the add completes, so a failing add leaves the model
                // still flagged as new.
                csModel.IsNew = false; 
            }
            else { await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions {DisableCreateDataChangeModel = !createCsDeviceDataRecords}); }
            return csModel;
        }

        /// <summary>Adds or Updates CsUserLoginResponse model using the parameter list.</summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsUserLoginRequestCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string CsUserCode, bool IsUserLoginSuccessful, string LoginMessage, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            // Same add-or-update decision as the string version, but the arguments are already
            // typed and the related records are given as codes to resolve.
            ICsUserLoginResponse csModel = null;
            // A null IsNew means it is unknown; true and false are taken as given without a
            // lookup.
            var isNew = IsNew ?? true;
            // Only the unknown case triggers the lookup by Code; a found model with a non-empty Id
            // becomes an update.
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            // The new model gets the caller's Id; it is assigned again below only on this path.
            if (isNew) { csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow); }
            else if (csModel == null) { csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code); }
            // Each related code is resolved to a Guid one at a time, in the order request,
            // concept, data region, user; the lookups run before any field is assigned, so a
            // failing lookup leaves the model unchanged.
            var CsUserLoginRequestId = Guid.Empty;
            // The helper action manager is created from the current typed manager and disposed as
            // soon as its single lookup finishes.
            using (var localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserLoginRequestCsActionManagerT(CastCsActionManagerT))
            {
                // The record type's code string tells GetRelatedIdFromCodeAsync which kind of
                // record CsUserLoginRequestCode refers to.
                CsUserLoginRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT, CsCodes.CsUserLoginRequest.ToString(), CsUserLoginRequestCode);
            }
            var CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            var CsDataRegionId = Guid.Empty;
            using (var localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
            {
                CsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), CsDataRegionCode);
            }
            var CsUserId = Guid.Empty;
            using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                CsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), CsUserCode);
            }
            // Every field, including both timestamps, is overwritten with the caller's values,
            // whether the record is new or existing; only a new record takes the caller's Id.
            if (isNew) csModel.Id = Id;
            // Code is reassigned on both paths, so an update can change the Code the record was
            // found by.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsUserLoginRequestId = CsUserLoginRequestId;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsDataRegionId = CsDataRegionId;
            csModel.CsUserId = CsUserId;
            csModel.IsUserLoginSuccessful = IsUserLoginSuccessful;
            csModel.LoginMessage = LoginMessage;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Modification is marked after all assignments and before the add or update, as in the
            // string version.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // As in the string version, the inverted createCsDeviceDataRecords flag decides
            // whether a data add or change record is produced.
            if (isNew) { 
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions {DisableCreateDataAddModel = !createCsDeviceDataRecords}); 
                csModel.IsNew = false; 
            }
            else { await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions {DisableCreateDataChangeModel = !createCsDeviceDataRecords}); }
            return csModel;
        }
        
        /// <summary>Used to populate the model using the CsDataImportTableRow.</summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
// Each field starts at an empty or minimum value, and a column missing from the row leaves it
// there: for example a row without LoginMessage gives an empty message and one without
// CreationDateTimeUtc gives DateTime.MinValue.
var localId = Guid.Empty;
var localCode = CsLongString.Empty;
var localIntegrationCode = CsLongString.Empty;
var localCsUserLoginRequestCode = string.Empty;
var localCsConceptCode = string.Empty;
var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
var localCsDataRegionCode = string.Empty;
var localCsUserCode = string.Empty;
var localIsUserLoginSuccessful = default(bool);
var localLoginMessage = string.Empty;
var localCreationDateTimeUtc = DateTime.MinValue;
var localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The model must implement ICsUserLoginResponse; otherwise this as cast gives null and
            // the assignments after the lookups fail on it.
            var populateCsUserLoginResponse = csModel as ICsUserLoginResponse;

            // Columns are read in row order, so if a field name appears twice the later value
            // wins.
            var fieldsLength = csDataImportTableRow.Fields.Length;
            for (var fieldIndex = 0; fieldIndex < fieldsLength; fieldIndex++)
            {
                var field = csDataImportTableRow.Fields[fieldIndex];
                // Matching is exact and case-sensitive on the field name, and a name not listed
                // here is skipped without error.
                switch (field.FieldNameAsString)
                {
                    case "Id":
                       // The true argument and the type name are passed to GetValueTyped, and its
                       // result is cast to the matching type; a value of another type makes the
                       // cast throw InvalidCastException.
                       localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                       break;
                    case "Code":
                        localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsUserLoginRequestCode":
                        localCsUserLoginRequestCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                       localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                       break;
                    case "CsDataRegionCode":
                        localCsDataRegionCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsUserCode":
                        localCsUserCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsUserLoginSuccessful":
                       localIsUserLoginSuccessful = (bool)field.GetValueTyped(csContext, true, "bool");
                       break;
                    case "LoginMessage":
                        localLoginMessage = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CreationDateTimeUtc":
                       localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                       break;
                    case "LastModifiedDateTimeUtc":
                       localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                       break;
                }
            }
            // For each related record the row's own Id is used when both checks below hold;
            // otherwise the related code read from the row is resolved through a lookup.
            var localCsUserLoginRequestId = Guid.Empty;
            // The same two-part condition repeats before every related lookup: the row's Code must
            // equal CsCodes.CsConcept and the default instance's type name must equal it too.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserLoginRequestId = localId;
            }
            else
            {
                // Each lookup gets its own helper action manager, disposed straight after the
                // call, and the lookups run one after another rather than in parallel.
                using (var localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserLoginRequestCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserLoginRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT, CsCodes.CsUserLoginRequest.ToString(), localCsUserLoginRequestCode);                
                }
            }
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);                
                }
            }
            var localCsDataRegionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDataRegionId = localId;
            }
            else
            {
                using (var localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);                
                }
            }
            var localCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else
            {
                using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localCsUserCode);                
                }
            }
            // All fields, including Id and both timestamps, are overwritten from the row, so a row
            // without an Id column sets Id to Guid.Empty.
            populateCsUserLoginResponse.Id = localId;
            populateCsUserLoginResponse.Code = localCode;
            populateCsUserLoginResponse.IntegrationCode = localIntegrationCode;
            populateCsUserLoginResponse.CsUserLoginRequestId = localCsUserLoginRequestId;
            populateCsUserLoginResponse.CsConceptId = localCsConceptId;
            populateCsUserLoginResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserLoginResponse.CsDataRegionId = localCsDataRegionId;
            populateCsUserLoginResponse.CsUserId = localCsUserId;
            populateCsUserLoginResponse.IsUserLoginSuccessful = localIsUserLoginSuccessful;
            populateCsUserLoginResponse.LoginMessage = localLoginMessage;
            populateCsUserLoginResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserLoginResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Modification is marked here and nothing is persisted; saving is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserLoginResponse, utcNow);
        }
        
    /// <summary>Used to populate the model using string parameters in brackets for Reflection Support.</summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsUserLoginRequestCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string CsUserCodeAsString = "", string IsUserLoginSuccessfulAsString = "", string LoginMessageAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
    {
        // Mirrors the import-row method but takes each value from its own string argument; the
        // locals are set to empty values and then every one is replaced below.
        var localId = Guid.Empty;
var localCode = CsLongString.Empty;
var localIntegrationCode = CsLongString.Empty;
var localCsUserLoginRequestCode = string.Empty;
var localCsConceptCode = string.Empty;
var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
var localCsDataRegionCode = string.Empty;
var localCsUserCode = string.Empty;
var localIsUserLoginSuccessful = default(bool);
var localLoginMessage = string.Empty;
var localCreationDateTimeUtc = DateTime.MinValue;
var localLastModifiedDateTimeUtc = DateTime.MinValue;
            // As in the import-row method, a model that is not an ICsUserLoginResponse gives null
            // here and fails at the assignments further down.
            var populateCsUserLoginResponse = csModel as ICsUserLoginResponse;
            // Every argument is converted, blank ones included, so the outcome for an empty string
            // depends on GetValueTyped for that type rather than on the defaults above.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            // Related records arrive as code strings and are resolved to Guids further down.
            localCsUserLoginRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserLoginRequestCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
            localCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
            // The converted value is cast straight to bool, so GetValueTyped must return a boxed
            // bool for this string; anything else throws InvalidCastException.
            localIsUserLoginSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUserLoginSuccessfulAsString);
            localLoginMessage = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LoginMessageAsString);
            // Both timestamps are taken from the strings rather than from utcNow, which is used
            // only by IndicateModificationAsync at the end.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            var localCsUserLoginRequestId = Guid.Empty;
            // Same rule as in the import-row method: when both checks hold the parsed Id is used,
            // otherwise the related code is looked up.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserLoginRequestId = localId;
            }
            else
            {
                using (var localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserLoginRequestCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserLoginRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserLoginRequestIdCsUserLoginRequestCsActionManagerT, CsCodes.CsUserLoginRequest.ToString(), localCsUserLoginRequestCode);                
                }
            }
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);                
                }
            }
            var localCsDataRegionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDataRegionId = localId;
            }
            else
            {
                using (var localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);                
                }
            }
            var localCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else
            {
                using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localCsUserCode);                
                }
            }
            // Every field of the model is replaced, Id included, so callers that want to keep the
            // existing Id must pass it back in, as AddOrUpdateByStringParametersAsync does.
            populateCsUserLoginResponse.Id = localId;
            populateCsUserLoginResponse.Code = localCode;
            populateCsUserLoginResponse.IntegrationCode = localIntegrationCode;
            populateCsUserLoginResponse.CsUserLoginRequestId = localCsUserLoginRequestId;
            populateCsUserLoginResponse.CsConceptId = localCsConceptId;
            populateCsUserLoginResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserLoginResponse.CsDataRegionId = localCsDataRegionId;
            populateCsUserLoginResponse.CsUserId = localCsUserId;
            populateCsUserLoginResponse.IsUserLoginSuccessful = localIsUserLoginSuccessful;
            populateCsUserLoginResponse.LoginMessage = localLoginMessage;
            populateCsUserLoginResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserLoginResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks modification without persisting; AddOrUpdateByStringParametersAsync calls
            // IndicateModificationAsync again after this.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserLoginResponse, utcNow);
    }
#pragma warning restore 1591

#region Methods - Linked Model Helpers 

#pragma warning disable 1591


        /// <summary>
        /// Refreshes all four Selected_ navigation properties from the model's current foreign-key
        /// Ids, so the Ids must already be set.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			// The loads run in sequence, and the cast throws InvalidCastException if csModel does
			// not implement ICsUserLoginResponse.
			await UpdateAndGetSelected_CsUserLoginRequestId_CsUserLoginRequestAsync(csContext, (ICsUserLoginResponse)csModel);
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUserLoginResponse)csModel);
			await UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(csContext, (ICsUserLoginResponse)csModel);
			await UpdateAndGetSelected_CsUserId_CsUserAsync(csContext, (ICsUserLoginResponse)csModel);
		}

		/// <summary>
		/// Loads the login request named by CsUserLoginRequestId, stores it on the model and
		/// returns it; the other three methods below follow the same pattern for their own Ids.
		/// </summary>
		public async Task<CsUserLoginRequest> UpdateAndGetSelected_CsUserLoginRequestId_CsUserLoginRequestAsync(ICsContext csContext, ICsUserLoginResponse csModelT)
		{
			// The using declaration keeps the helper manager alive until the method returns, after
			// the awaited load has finished.
			using var genericCsUserLoginRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserLoginRequestCsActionManagerT(CastCsActionManagerT);
			// The property is set to whatever GetModelTAsync returns, so a prior selection is
			// replaced even when the Id is Guid.Empty.
			csModelT.Selected_CsUserLoginRequestId_CsUserLoginRequest = await genericCsUserLoginRequestCsActionManagerT.GetModelTAsync(csContext, csModelT.CsUserLoginRequestId);
			return csModelT.Selected_CsUserLoginRequestId_CsUserLoginRequest;
		}

		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserLoginResponse csModelT)
		{
			using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
			csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
			return csModelT.Selected_CsConceptId_CsConcept;
		}

		public async Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsUserLoginResponse csModelT)
		{
			using var genericCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT);
			csModelT.Selected_CsDataRegionId_CsDataRegion = await genericCsDataRegionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDataRegionId);
			return csModelT.Selected_CsDataRegionId_CsDataRegion;
		}

		public async Task<CsUser> UpdateAndGetSelected_CsUserId_CsUserAsync(ICsContext csContext, ICsUserLoginResponse csModelT)
		{
			using var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
			csModelT.Selected_CsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.CsUserId);
			return csModelT.Selected_CsUserId_CsUser;
		}

#pragma warning restore 1591
#endregion
#endregion

#region Methods -> Validation

/// <summary>This method will asynchronously validate the CsUserLoginResponse for aspect only using the passed icsValidationResult.</summary>
/// <param name="csContext">The csContext of the request.</param>
/// <param name="csModel">The model to validate</param>
/// <param name="csValidationResult">The instance to use for validation checking.</param>
/// <returns>An instance of ICsValidationResult containing the validation result.</returns>
public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // Base validation runs first, and its result object is reused for the checks below.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            // A base failure is returned unchanged, so none of the checks in this method run.
            if (!csValidationResult.ResultIsSuccessful)
            {
                return csValidationResult;
            }

            // The direct cast throws InvalidCastException for any other model type.
            var csUserLoginResponse = (CsUserLoginResponse)csModel;
            
            if (csValidationResult.ResultIsSuccessful) { 
                // Checks stop at the first failure, so only one message is reported: a response
                // with an empty CsUserLoginRequestId and an empty CsUserId reports only the
                // request message.
                if (csUserLoginResponse.CsUserLoginRequestId.Equals(Guid.Empty)) {
                    csValidationResult.ResultMessage = "CsUserLoginRequestId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                // CsDataRegionId must be set; CsConceptId is not checked at all, so Guid.Empty
                // passes for it.
                if (csUserLoginResponse.CsDataRegionId.Equals(Guid.Empty)) {
                    csValidationResult.ResultMessage = "CsDataRegionId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                // Last of the required-Id checks; the length checks that follow run only once all
                // three Ids are non-empty.
                if (csUserLoginResponse.CsUserId.Equals(Guid.Empty)) {
                    csValidationResult.ResultMessage = "CsUserId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                // The upper bound is inclusive: a 255-character LoginMessage passes and a
                // 256-character one fails.
                var validationToNumberOfCharactersCount = 255;
                // A null LoginMessage is treated as empty, giving length 0.
                var lengthNumberOfCharacters = (csUserLoginResponse.LoginMessage ?? string.Empty).ToString().Length;
                if ((lengthNumberOfCharacters < 0) == true) {
                    csValidationResult.ResultMessage = "LoginMessage Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
                // This is the only length check that can fail for ordinary values, since the later
                // ones measure Guid and bool text.
                if ((lengthNumberOfCharacters > validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "LoginMessage exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                var validationToNumberOfCharactersCount = 1;
                // Guid.ToString() with no format gives the 36-character hyphenated form, so the
                // length measured here is 36, inside the range of 1 to 36.
                var lengthNumberOfCharacters = (csUserLoginResponse.CsUserLoginRequestId).ToString().Length;
                if ((lengthNumberOfCharacters < validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsUserLoginRequestId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
                // The same limit variable is reused, raised from the minimum of 1 to the maximum
                // of 36 before the upper check.
                validationToNumberOfCharactersCount = 36;
                if ((lengthNumberOfCharacters > validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsUserLoginRequestId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                var validationToNumberOfCharactersCount = 1;
                var lengthNumberOfCharacters = (csUserLoginResponse.CsDataRegionId).ToString().Length;
                if ((lengthNumberOfCharacters < validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsDataRegionId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
                validationToNumberOfCharactersCount = 36;
                if ((lengthNumberOfCharacters > validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsDataRegionId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                var validationToNumberOfCharactersCount = 1;
                var lengthNumberOfCharacters = (csUserLoginResponse.CsUserId).ToString().Length;
                if ((lengthNumberOfCharacters < validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsUserId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
                validationToNumberOfCharactersCount = 36;
                if ((lengthNumberOfCharacters > validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "CsUserId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            if (csValidationResult.ResultIsSuccessful) { 
                var validationToNumberOfCharactersCount = 1;
                // bool.ToString() gives "True" (4 characters) or "False" (5 characters), both
                // within the 1 to 5 range checked here.
                var lengthNumberOfCharacters = (csUserLoginResponse.IsUserLoginSuccessful).ToString().Length;
                if ((lengthNumberOfCharacters < validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "IsUserLoginSuccessful Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
                // Five is the length of "False", the longer of the two bool strings.
                validationToNumberOfCharactersCount = 5;
                if ((lengthNumberOfCharacters > validationToNumberOfCharactersCount) == true) {
                    csValidationResult.ResultMessage = "IsUserLoginSuccessful exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            } 
            
            // Reaching here means every check passed, and the result keeps whatever message and
            // success state the base validation set.
            return csValidationResult;
        }

#pragma warning restore 1591
#endregion
#endregion
    }
}
