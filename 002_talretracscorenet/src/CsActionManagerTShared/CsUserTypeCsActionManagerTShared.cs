/*
 * Supplies the user-type operations that sit on a shared action-manager base: building a fresh
 * user type, adding or updating one from typed values, strings or an import row, loading its
 * related concept, and validating its name and flags. Every step goes through
 * CastCsActionManagerT, the user-type view of the action manager given to the constructor, which
 * fetches, creates, adds and updates models and records modifications. The add-or-update paths
 * follow one order: decide newness (looking the code up when the caller gives none), obtain a new
 * or existing model, assign fields, call IndicateModificationAsync, then add or update. Concept
 * codes become ids through a short-lived concept action manager that is disposed after each
 * lookup.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
    using global::talretra.cs.core.net.Enums;
    using global::talretra.cs.core.net.Interfaces;
    using global::talretra.cs.core.net.Models;
    using global::talretra.cs.core.net.Models.Helper;
    using global::talretra.cs.core.net.Types;
    using global::System;
    using global::System.Threading.Tasks;

    /// <summary>
    /// Binds the shared base to CsUserType and keeps no fields of its own; all state sits in the
    /// action manager handed to the base constructor.
    /// </summary>
    public class CsUserTypeCsActionManagerTShared : CsActionManagerTSharedBase<CsUserType>
    {
        /// <summary>
        /// The list name is just UserTypeName, returned as an already completed task; a model that
        /// is not a CsUserType makes the cast throw InvalidCastException.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsUserType)csModel).UserTypeName);
        }
        /// <summary>
        /// Casts the base's action manager on every access, so a manager lacking the user-type
        /// interface fails with InvalidCastException on first use, not at construction.
        /// </summary>
        protected ICsUserTypeCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsUserTypeCsActionManagerT)this.CsActionManager;
            }
        }

        public CsUserTypeCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        // GetNewTAsync
        public async Task<CsUserType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string UserTypeName, bool IsSuperAdmin, bool IsUserSelectable, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            // A null Id or Code is passed through unchanged to the bare-model factory; the
            // remaining inputs are assigned afterwards.
            CsUserType csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);

            // all inputs
            csModel.UserTypeName = UserTypeName;
            csModel.IsSuperAdmin = IsSuperAdmin;
            csModel.IsUserSelectable = IsUserSelectable;
            // Omitted optionals fall back to empty values: IntegrationCode becomes
            // CsLongString.Empty, CsConceptId becomes Guid.Empty, PersistenceCsDatabaseEnum the
            // enum's zero value and both timestamps DateTime.MinValue.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Runs after the caller's values are assigned, so ApplyDefaultsAsync receives a model
            // that already carries them.
            await this.CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);

            // The model is marked modified and returned, but this method makes no AddModelAsync
            // call, so storing it is left to the caller.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }
        /// <summary>
        /// String-based add or update: newness comes from IsNewAsString or, when that is blank,
        /// from a lookup by code, and all field values are then parsed from the strings by
        /// PopulateFromStringValuesAsync.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string UserTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsSuperAdminAsString = "", string IsUserSelectableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // other text must be a parseable Guid, or the Guid constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The raw code text is the lookup key here and also becomes the new model's code.
            string Code = CodeAsString;
            ICsUserType csModel = null;
            // Blank text yields null, so newness is decided by lookup; other text goes through
            // Convert.ToBoolean, which accepts "true" or "false" in any case with surrounding
            // spaces and throws FormatException for anything else.
            bool? IsNew = string.IsNullOrWhiteSpace(IsNewAsString) ? null! : Convert.ToBoolean(IsNewAsString);
            if (IsNew == null)
            {
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // Example: code "Admin" with no stored match gives null, so IsNew is true; a match
                // whose Id is Guid.Empty also counts as new.
                IsNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (IsNew == true)
            {
                // A new model takes the parsed Id, which is Guid.Empty when IdAsString was blank.
                csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when the caller passed "false", since the lookup above was skipped;
                // a model with this code must already exist, or csModel is null when its Id is
                // read below and a NullReferenceException follows.
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }
            // The populate call overwrites every field but Id, which the model keeps, from the
            // strings. Blank strings are read into values by GetValueTyped, so omitted arguments do
            // not leave the old values in place.
            await this.CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel!, utcNow, csModel!.Id.ToString(), CodeAsString, IntegrationCodeAsString, UserTypeNameAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, IsSuperAdminAsString, IsUserSelectableAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Marking modification after the populate call means it sees the final field values
            // rather than the pre-populate ones.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel!, utcNow);
            if (IsNew == true)
            {
                // createCsDeviceDataRecords false sets DisableCreateDataAddModel true; IsNew is
                // cleared afterwards so the returned instance no longer reports itself as new.
                await this.CastCsActionManagerT.AddModelAsync(csContext, csModel!, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel!.IsNew = false;
            }
            else
            {
                // Existing models are updated in place, and the same flag inversion controls
                // DisableCreateDataChangeModel.
                await this.CastCsActionManagerT.UpdateModelAsync(csContext, csModel!, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel!;
        }
        /// <summary>
        /// Typed twin of the string variant: the same newness decision, but values are assigned
        /// directly and the concept is resolved here from CsConceptCode.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string UserTypeName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsSuperAdmin, bool IsUserSelectable, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsUserType csModel = null;
            if (IsNew == null)
            {
                // Same lookup rule as the string variant: a missing model or one with Guid.Empty
                // as its Id makes IsNew true.
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                IsNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (IsNew == true)
            {
                csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }
            // Starts as Guid.Empty and is replaced by the lookup result below.
            Guid CsConceptId = new Guid();
            // The concept action manager lives only for this lookup; the using block disposes it
            // even if the lookup throws.
            using (ICsConceptCsActionManagerT CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
            {
                // Resolves the concept code to the concept's id, passing CsCodes.CsConcept as text
                // to name the related type.
                CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            // Only new models take the Id argument; on update the stored Id stays and a differing
            // Id argument has no effect.
            if (IsNew == true) csModel.Id = Id;
            // Every field is overwritten as given, with no null fallback, so a null
            // IntegrationCode stays null here, unlike in GetNewTAsync.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.UserTypeName = UserTypeName;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.IsSuperAdmin = IsSuperAdmin;
            csModel.IsUserSelectable = IsUserSelectable;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Modification is recorded after the assignments, so it reflects the values that are
            // about to be saved.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (IsNew == true)
            {
                // Same add path as the string variant: the flag is inverted into
                // DisableCreateDataAddModel and IsNew is cleared after the add.
                await this.CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel!.IsNew = false;
            }
            else
            {
                await this.CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel!;
        }

        /// <summary>
        /// Fills a model from one import row; each column missing from the row resets its field to
        /// the default set below, so a row fully replaces the model's values, Id included.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // CsDataImportTableRow variables
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localUserTypeName = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            bool localIsSuperAdmin = false;
            bool localIsUserSelectable = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // csModel must implement ICsUserType; otherwise the as-cast gives null and the first
            // assignment below throws NullReferenceException.
            var populateCsUserType = csModel as ICsUserType;

            // read all parameter values into local variables.
            CsDataImportTableRowField[] localFields = csDataImportTableRow.Fields;
            int localFieldsLength = localFields.Length;
            // Row fields are matched by name; if a name repeats, the last occurrence wins.
            for (int localFieldsIndex = 0; localFieldsIndex < localFieldsLength; localFieldsIndex++)
            {
                CsDataImportTableRowField localField = localFields[localFieldsIndex];
                // The string switch compares names ordinally and case-sensitively, so "code" would
                // not match Code; unknown names fall to default and are ignored.
                switch (localField.FieldNameAsString)
                {
                    case nameof(ICsUserType.Id):
                        localId = (Guid)localField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(ICsUserType.Code):
                        localCode = (CsLongString)localField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(ICsUserType.IntegrationCode):
                        localIntegrationCode = (CsLongString)localField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(ICsUserType.UserTypeName):
                        localUserTypeName = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    // The row carries the concept as a code, which is turned into CsConceptId
                    // below.
                    case "CsConceptCode":
                        localCsConceptCode = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ICsUserType.PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)localField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case nameof(ICsUserType.IsSuperAdmin):
                        localIsSuperAdmin = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(ICsUserType.IsUserSelectable):
                        localIsUserSelectable = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(ICsUserType.CreationDateTimeUtc):
                        localCreationDateTimeUtc = (DateTime)localField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(ICsUserType.LastModifiedDateTimeUtc):
                        localLastModifiedDateTimeUtc = (DateTime)localField.GetValueTyped(csContext, true, "DateTime");
                        break;

                    default:
                        break;
                }
            }

            // Both conditions must hold, the row's code and the name of the manager's default
            // instance type each equalling CsCodes.CsConcept; only then does the row's own Id
            // serve as the concept id without a lookup.
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                populateCsUserType.CsConceptId = localId;
            }
            else
            {
                // The concept id is cleared first, so if the lookup throws the model keeps
                // Guid.Empty rather than its previous concept.
                populateCsUserType.CsConceptId = Guid.Empty;
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                {
                    populateCsUserType.CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            // The row's Id overwrites the model's Id, and it is Guid.Empty when the row has no Id
            // column.
            populateCsUserType.Id = localId;
            populateCsUserType.Code = localCode;
            populateCsUserType.IntegrationCode = localIntegrationCode;
            populateCsUserType.UserTypeName = localUserTypeName;
            populateCsUserType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserType.IsSuperAdmin = localIsSuperAdmin;
            populateCsUserType.IsUserSelectable = localIsUserSelectable;
            populateCsUserType.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Modification is recorded once, after all fields are written.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserType, utcNow);
        }

        // PopulateFromStringValuesAsync
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string UserTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsSuperAdminAsString = "", string IsUserSelectableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // parameter variables
            Guid localId = Guid.Empty;
            // Parses each string through CsModelHelper.GetValueTyped under a type-name tag, then
            // writes every field, Id included; locals start at the same defaults as the import
            // variant.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localUserTypeName = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            bool localIsSuperAdmin = false;
            bool localIsUserSelectable = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // Same precondition as the import variant: a model that is not an ICsUserType leaves
            // this null and the writes below throw.
            var populateCsUserType = csModel as ICsUserType;

            // read all parameter values into local variables.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localUserTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", UserTypeNameAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localIsSuperAdmin = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSuperAdminAsString);
            localIsUserSelectable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUserSelectableAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            // Unlike the import variant, the concept id stays local until every parse and lookup
            // has finished, so a failure leaves the model untouched.
            Guid localCsConceptId = Guid.Empty;
            // Same self-reference rule as the import variant: only when both checks equal
            // CsCodes.CsConcept is the parsed Id reused instead of a lookup.
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                {
                    localCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            populateCsUserType.Id = localId;
            populateCsUserType.Code = localCode;
            populateCsUserType.IntegrationCode = localIntegrationCode;
            populateCsUserType.UserTypeName = localUserTypeName;
            // The resolved concept id is written together with the other fields, after any failing
            // lookup would already have thrown.
            populateCsUserType.CsConceptId = localCsConceptId;
            populateCsUserType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserType.IsSuperAdmin = localIsSuperAdmin;
            populateCsUserType.IsUserSelectable = localIsUserSelectable;
            populateCsUserType.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marks the model modified once all fields carry their parsed values.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserType, utcNow);
        }
        // UpdateSelectedPropertiesAsync
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The concept is the only related property this method refreshes; the cast throws
            // InvalidCastException for a model that is not an ICsUserType.
            await this.UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUserType)csModel);
        }
        // UpdateAndGetSelected_CsConceptId_CsConceptAsync
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserType csModelT)
        {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
            {
                // The fetched concept is stored on the model and returned in one expression; the
                // await completes inside the using block, so the manager is disposed only after
                // the fetch.
                return csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
            }

        }
        // ValidateAspectsAsync
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // Base checks run first; if they fail, the result is returned unchanged and none of
            // the user-type checks run.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // Casts to the concrete CsUserType, so an object that only implements the
                // interface throws InvalidCastException here.
                var CastCsModel = (CsUserType)csModel;
                // IsRequired
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null name is treated as empty, so both null and "" fail with the same
                    // message; the checks stop at the first failure.
                    if ((CastCsModel.UserTypeName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "UserTypeName Not Specified!"; // not localized
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMinCharacters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Length counts UTF-16 code units, not visible characters.
                    if ((CastCsModel.UserTypeName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "UserTypeName Does not meet minimum number of characters!"; // not localized 1
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMaxCharacters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Example: a 255-character name passes and a 256-character name fails.
                    if ((CastCsModel.UserTypeName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "UserTypeName exceeds the maximum number of characters allowed!"; // not localized 255 // UserTypeName
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMinCharacters and CsDataTypeId = bool
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString() yields "True" (4 characters) or "False" (5), so both flag
                    // checks compare against that range of 4 to 5.
                    if (CastCsModel.IsSuperAdmin.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsSuperAdmin Does not meet minimum number of characters!"; // not localized 1
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMaxCharacters and CsDataTypeId = bool
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (CastCsModel.IsSuperAdmin.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsSuperAdmin exceeds the maximum number of characters allowed!"; // not localized 5 // IsSuperAdmin
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMinCharacters and CsDataTypeId = bool
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (CastCsModel.IsUserSelectable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsUserSelectable Does not meet minimum number of characters!"; // not localized 1
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // HasMaxCharacters and CsDataTypeId = bool
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (CastCsModel.IsUserSelectable.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsUserSelectable exceeds the maximum number of characters allowed!"; // not localized 5 // IsUserSelectable
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Returned both on full success and when the base validation had already failed.
            return csValidationResult;
        }

    }
}
