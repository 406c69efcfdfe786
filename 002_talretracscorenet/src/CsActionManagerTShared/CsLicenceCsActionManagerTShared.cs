/*
 * Implements the licence-specific side of an action manager: it builds new CsLicence models,
 * creates or updates them from typed values, raw strings or import-table rows, loads the linked
 * concept, and validates licence fields. Every method works through CastCsActionManagerT, the base
 * CsActionManager cast to ICsLicenceCsActionManagerT, which does the lookup, creation, defaulting,
 * modification marking and persistence. The add-or-update paths share one order: decide newness
 * (from the caller or by looking up Code), create a bare model when new, fill its properties, mark
 * it modified, then add or update it. A concept code becomes CsConceptId through a short-lived
 * concept action manager that is disposed after each lookup.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Specialises the shared action-manager base for CsLicence models.
    /// </summary>
    public class CsLicenceCsActionManagerTShared : CsActionManagerTSharedBase<CsLicence>
    {
        /// <summary>
        /// The list name for a licence is its LicenceName. The cast throws InvalidCastException
        /// when csModel is not a CsLicence, and the value comes back as an already completed task
        /// because no I/O is needed.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsLicence)csModel).LicenceName);
        }

        /// <summary>
        /// Typed view of the base CsActionManager that every call in this class goes through. The
        /// wrapped manager must implement ICsLicenceCsActionManagerT, or each access throws
        /// InvalidCastException.
        /// </summary>
        protected ICsLicenceCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsLicenceCsActionManagerT)CsActionManager;
            }
        }

        public CsLicenceCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }


        /// <summary>
        /// Builds an unsaved licence in four steps: create a bare model, copy in the caller's
        /// values, apply defaults, then mark it modified. Nothing is persisted here. Optional
        /// arguments left null become sentinels: a null CsConceptId gives Guid.Empty, and a null
        /// CreationDateTimeUtc gives DateTime.MinValue.
        /// </summary>
        public async Task<CsLicence> GetNewTAsync(
          ICsContext csContext,
          ICsModel parentCsModel, bool createCsDeviceDataRecords,
          DateTime? utcNow, 
          string LicenceName, int TrialLicenceNoOfDays, bool IsActive, bool IsDefaultLicence, bool IsTrialLicence,
          CsLongString Code = null, 
          CsLongString IntegrationCode = null, 
          Guid? Id = null, 
          Guid? CsConceptId = null, 

          CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, 
          DateTime? CreationDateTimeUtc = null, 

          DateTime? LastModifiedDateTimeUtc = null)
        {
            // Id and Code go to the creator instead of being assigned below. The model targets the
            // class's static default database; PersistenceCsDatabaseEnum is only stored as a
            // property.
            CsLicence csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                Code, 
                utcNow);

            csModel.LicenceName = LicenceName; 
            csModel.TrialLicenceNoOfDays = TrialLicenceNoOfDays; 
            csModel.IsActive = IsActive; 
            csModel.IsDefaultLicence = IsDefaultLicence; 
            csModel.IsTrialLicence = IsTrialLicence; 
            // IntegrationCode falls back to CsLongString.Empty, so this method never stores null
            // there.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty; 
            csModel.CsConceptId = CsConceptId ?? Guid.Empty; 
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty; 
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue; 
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Runs after the explicit assignments, so the defaulting step gets the model with the
            // caller's values already set. Code and the parent are passed again alongside it.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel,utcNow);

            // Marking comes last, after every property and default has been set.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }



        /// <summary>
        /// Creates or updates a licence from raw strings. A non-blank IsNewAsString decides the
        /// path. When it is blank, the model is looked up by Code and counts as new if nothing is
        /// found or the found model has an empty Id. Example: IsNewAsString "" with no match for
        /// Code gives isNew true, so a bare model is created, populated and added, and its IsNew
        /// flag is then cleared.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords,
            DateTime? utcNow, 
            string IdAsString = "", 
            string CodeAsString = "", 
            string IntegrationCodeAsString = "", 
            string LicenceNameAsString = "", 
            string CsConceptCodeAsString = "", 

            string PersistenceCsDatabaseEnumAsString = "", 
            string TrialLicenceNoOfDaysAsString = "", 
            string IsActiveAsString = "", 
            string IsDefaultLicenceAsString = "", 
            string IsTrialLicenceAsString = "", 
            string CreationDateTimeUtcAsString = "", 

            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            // IdAsString must hold a GUID: the Guid string constructor throws FormatException for
            // any other text, including an empty string.
            Guid Id = new(IdAsString); 
            string Code = CodeAsString;

            ICsLicence? csModel = null;

            // A blank value means unknown (null). Otherwise Convert.ToBoolean accepts "true" or
            // "false" in any letter case and throws FormatException for other text such as "1".
            bool? isNewAsBool = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
            bool isNew = isNewAsBool ?? true;

            if (isNewAsBool is null)
            {
                // Reached only when the caller did not give newness; the looked-up model is kept
                // as the one to update.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel is null || csModel.Id == Guid.Empty;
            }
            // When newness is given as true, a bare model is created without any lookup, and the
            // parsed Id and raw Code go to the creator.
            if (isNew)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);


            // The action manager converts the strings and writes them onto the model; the raw
            // strings, IsNewAsString included, are passed through unchanged.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                    csContext,
                    csModel,
                    utcNow, 
                    IdAsString, CodeAsString, IntegrationCodeAsString, 
                    LicenceNameAsString, 
                    CsConceptCodeAsString, 

                    PersistenceCsDatabaseEnumAsString, 
                    TrialLicenceNoOfDaysAsString, 
                    IsActiveAsString, 
                    IsDefaultLicenceAsString, 
                    IsTrialLicenceAsString, 
                    CreationDateTimeUtcAsString, 

                    LastModifiedDateTimeUtcAsString,
                    IsNewAsString);


            // Marked modified after population and before the add or update call.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


            if (isNew)
            {
                // createCsDeviceDataRecords is inverted into the Disable flag, so passing true
                // leaves DisableCreateDataAddModel false.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Cleared only after AddModelAsync returns, so an add that throws leaves the model
                // flagged as new.
                csModel.IsNew = false;
            }
            else
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of the string variant, with the same newness rules and add-or-update
        /// order. The values arrive already typed, so only the concept code needs resolving. Every
        /// property, Id included, is overwritten from the arguments, so on the update path the
        /// found model takes the caller's Id.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords,
            DateTime? utcNow, 
            Guid Id, 
            CsLongString Code, 
            CsLongString IntegrationCode, 
            string LicenceName, 
            string CsConceptCode, 

            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, 
            int TrialLicenceNoOfDays, 
            bool IsActive, 
            bool IsDefaultLicence, 
            bool IsTrialLicence, 
            DateTime CreationDateTimeUtc, 

            DateTime LastModifiedDateTimeUtc,
            bool? IsNew)
        {
            ICsLicence? csModel = null;

            bool isNew = IsNew ?? true;

            if (IsNew is null) // Try search for it by code
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // Same newness test as the string variant: a model that is not found, or found
                // with an empty Id, means create.
                isNew = csModel is null || csModel.Id == Guid.Empty;
            }

            if (isNew)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            

            /*custom logic start*/
            Guid localCsConceptIdCsConceptGuid = Guid.Empty;
            // A fresh concept action manager is created from this one for the lookup and disposed
            // when the using statement ends. The code is resolved under the text of
            // CsCodes.CsConcept.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                localCsConceptIdCsConceptGuid = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            /*custom logic end*/


            csModel.Id = Id;
            csModel.Code = Code; 
            csModel.IntegrationCode = IntegrationCode; 
            csModel.LicenceName = LicenceName; 
            // Stores the resolved concept Id, not the CsConceptCode text.
            csModel.CsConceptId = localCsConceptIdCsConceptGuid;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum; 
            csModel.TrialLicenceNoOfDays = TrialLicenceNoOfDays; 
            csModel.IsActive = IsActive; 
            csModel.IsDefaultLicence = IsDefaultLicence; 
            csModel.IsTrialLicence = IsTrialLicence; 
            csModel.CreationDateTimeUtc = CreationDateTimeUtc; 

            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;


            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });

            return csModel;
        }


        /// <summary>
        /// Copies one import row onto an existing licence. Each field is matched by name, converted
        /// by the field itself to the named type, and held in a local; unknown names are skipped,
        /// and a repeated name keeps its last value. Every property is then assigned, so a field
        /// missing from the row resets its property. Example: a row holding only Code and
        /// LicenceName leaves TrialLicenceNoOfDays 0, IsActive false and both timestamps at
        /// DateTime.MinValue.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsModel? csModel,
            DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow)
        {
            // Start values for fields the row does not contain; each one is still written to the
            // model.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localLicenceName = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            int localTrialLicenceNoOfDays = 0;
            bool localIsActive = false;
            bool localIsDefaultLicence = false;
            bool localIsTrialLicence = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;


            // The property assignments below need csModel to be an ICsLicence, because the as cast
            // yields null otherwise.
            var populateCsLicence = csModel as ICsLicence;
            int count = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < count; i++)
            {
                var dataField = csDataImportTableRow.Fields[i];
                // The switch matches the exact, case-sensitive field name, so any difference in
                // case or spelling falls to the default branch.
                switch (dataField.FieldNameAsString)
                {
                    case "Id":
                        // Each value is unboxed to the type named in the call, and a value of
                        // another type throws InvalidCastException.
                        localId = (Guid)dataField.GetValueTyped(csContext, true, "Guid");
                        continue;
                    case "Code":
                        localCode = (CsLongString)dataField.GetValueTyped(csContext, true, "CsLongString");
                        continue;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)dataField.GetValueTyped(csContext, true, "CsLongString");
                        continue;
                    case "LicenceName":
                        localLicenceName = (string)dataField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "CsConceptCode":
                        localCsConceptCode = (string)dataField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)dataField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        continue;
                    case "TrialLicenceNoOfDays":
                        localTrialLicenceNoOfDays = (int)dataField.GetValueTyped(csContext, true, "int");
                        continue;
                    case "IsActive":
                        localIsActive = (bool)dataField.GetValueTyped(csContext, true, "bool");
                        continue;
                    case "IsDefaultLicence":
                        localIsDefaultLicence = (bool)dataField.GetValueTyped(csContext, true, "bool");
                        continue;
                    case "IsTrialLicence":
                        localIsTrialLicence = (bool)dataField.GetValueTyped(csContext, true, "bool");
                        continue;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)dataField.GetValueTyped(csContext, true, "DateTime");
                        continue;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)dataField.GetValueTyped(csContext, true, "DateTime");
                        continue;
                    default:
                        continue; // field not important for (de)serialization
                }
            }


            /*custom logic start*/
            Guid localCsConceptIdCsConceptGuid = Guid.Empty;
            // If the row's Code equals CsCodes.CsConcept and the runtime type name of the
            // manager's default instance also equals it, the row's own Id becomes CsConceptId.
            // Otherwise CsConceptCode is looked up through a temporary concept action manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptIdCsConceptGuid = localId;
            else
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                    localCsConceptIdCsConceptGuid = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            /*custom logic end*/


            populateCsLicence.Id = localId;
            populateCsLicence.Code = localCode;
            populateCsLicence.IntegrationCode = localIntegrationCode;
            populateCsLicence.LicenceName = localLicenceName;
            populateCsLicence.CsConceptId = localCsConceptIdCsConceptGuid;
            populateCsLicence.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsLicence.TrialLicenceNoOfDays = localTrialLicenceNoOfDays;
            populateCsLicence.IsActive = localIsActive;
            populateCsLicence.IsDefaultLicence = localIsDefaultLicence;
            populateCsLicence.IsTrialLicence = localIsTrialLicence;
            populateCsLicence.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsLicence.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            // Marked modified once, after all properties are written; nothing is saved here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLicence, utcNow);
        }



        /// <summary>
        /// String counterpart of the import-row path. CsModelHelper.GetValueTyped converts each
        /// argument to the type named beside it, and then the same concept resolution and full
        /// property overwrite follow. Every property is assigned, so an argument left at its
        /// default writes whatever the helper returns for an empty string.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel? csModel,
            DateTime? utcNow, 
            string IdAsString = "", 
            string CodeAsString = "", 
            string IntegrationCodeAsString = "", 
            string LicenceNameAsString = "", 
            string CsConceptCodeAsString = "", 
            string PersistenceCsDatabaseEnumAsString = "", 
            string TrialLicenceNoOfDaysAsString = "", 
            string IsActiveAsString = "", 

            string IsDefaultLicenceAsString = "", 
            string IsTrialLicenceAsString = "", 
            string CreationDateTimeUtcAsString = "", 
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localLicenceName = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            int localTrialLicenceNoOfDays = 0;
            bool localIsActive = false;
            bool localIsDefaultLicence = false;
            bool localIsTrialLicence = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            ICsLicence populateCsLicence = csModel as ICsLicence;

            // The conversions run in this order. If one throws, the method stops before any
            // property is written, and the model is left unchanged.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString); 
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString); 
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString); 
            localLicenceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LicenceNameAsString); 
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString); 

            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString); 
            localTrialLicenceNoOfDays = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", TrialLicenceNoOfDaysAsString); 
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString); 
            localIsDefaultLicence = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultLicenceAsString); 
            localIsTrialLicence = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTrialLicenceAsString); 
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString); 

            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);


            Guid localCsConceptIdCsConceptGuid = Guid.Empty;
            // Same rule as the import-row path: a record whose Code equals the concept code, and
            // whose manager's default instance has that type name, takes its own Id as
            // CsConceptId.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptIdCsConceptGuid = localId;
            else
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                    localCsConceptIdCsConceptGuid = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);


            // All writes happen after the conversions and the concept lookup, so a failure in
            // either leaves the model untouched.
            populateCsLicence.Id = localId;
            populateCsLicence.Code = localCode;
            populateCsLicence.IntegrationCode = localIntegrationCode;
            populateCsLicence.LicenceName = localLicenceName;
            populateCsLicence.CsConceptId = localCsConceptIdCsConceptGuid;
            populateCsLicence.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsLicence.TrialLicenceNoOfDays = localTrialLicenceNoOfDays;
            populateCsLicence.IsActive = localIsActive;
            populateCsLicence.IsDefaultLicence = localIsDefaultLicence;
            populateCsLicence.IsTrialLicence = localIsTrialLicence;
            populateCsLicence.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsLicence.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLicence, utcNow);
        }


        /// <summary>
        /// Refreshes the loaded related models of a licence; the concept is the only one loaded.
        /// The cast throws InvalidCastException for a model that is not a licence.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsLicence)csModel);
        }


        /// <summary>
        /// Loads the concept whose Id is CsConceptId, stores it on the licence and returns it. A
        /// temporary concept action manager does the load and is disposed on exit.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsLicence csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext,
                    csModelT.CsConceptId);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }


        /// <summary>
        /// Runs the base checks first and applies the licence rules only if they pass; a base
        /// failure comes back unchanged. The rules stop at the first failure and set its message,
        /// so the order matters: a null LicenceName reports "Not Specified" before any length rule
        /// is reached.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // Custom Validation

                var model = (CsLicence)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Null and empty are treated alike here; a whitespace-only name passes this
                    // check.
                    if ((model.LicenceName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "LicenceName Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Only zero is rejected. A negative count such as -5 passes here and in the
                    // length checks below, since "-5" has 2 characters.
                    if (model.TrialLicenceNoOfDays.Equals(0))
                    {
                        csValidationResult.ResultMessage = "TrialLicenceNoOfDays Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((model.LicenceName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "LicenceName Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // LicenceName may hold 1 to 255 characters, so a 256-character name fails with
                    // the exceeds message.
                    if ((model.LicenceName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "LicenceName exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // These length checks run on the decimal text of the count: 30 becomes "30",
                    // length 2, which is inside 1 to 255.
                    if (model.TrialLicenceNoOfDays.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "TrialLicenceNoOfDays Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.TrialLicenceNoOfDays.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "TrialLicenceNoOfDays exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }






                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.IsActive.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsActive Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString gives "True" (4 characters) or "False" (5), so the limit of 5
                    // matches the longer text.
                    if (model.IsActive.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsActive exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }






                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.IsDefaultLicence.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsDefaultLicence Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.IsDefaultLicence.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsDefaultLicence exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }






                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.IsTrialLicence.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsTrialLicence Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (model.IsTrialLicence.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsTrialLicence exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

            }
            // Reached when the base check failed or every licence rule passed; either way the
            // result object is returned as it stands.
            return csValidationResult;
        }
    }
}
