/*
 * Creates, fills, stores and validates CsVersionMigration models on top of an injected action
 * manager, which does the actual creation, lookup by code, defaulting, persistence and
 * modification marking. Both add-or-update methods follow the same path: decide whether the model
 * is new (from an explicit flag or a lookup by code), then create or fetch it, fill its fields,
 * call IndicateModificationAsync, and finally call AddModelAsync or UpdateModelAsync. The populate
 * methods read values from an import row or from strings and turn a concept code into CsConceptId
 * through a concept action manager made for that one lookup. Validation runs the base checks
 * first, then stops at the first field rule that fails.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// The class keeps no fields of its own. Every operation goes through the action manager given
    /// to the constructor, which the base class exposes as CsActionManager, so any state lives in
    /// that manager and in the models passed in.
    /// </summary>
    public class CsVersionMigrationCsActionManagerTShared : CsActionManagerTSharedBase<CsVersionMigration>
    {
        // Cast of CsActionManagerT property from ICsActionManager to ICsVersionMigrationCsActionManagerT
        protected ICsVersionMigrationCsActionManagerT CastCsActionManagerT
        {
            // The cast runs again on every access and is not cached. It throws
            // InvalidCastException if the injected manager does not implement
            // ICsVersionMigrationCsActionManagerT, so that mismatch shows up at the first call
            // rather than at construction.
            get => (ICsVersionMigrationCsActionManagerT)CsActionManager;
        }


        /// <summary>
        /// The name shown in UI lists is the model's CsVersionMigrationName. The model must be a
        /// CsVersionMigration or the cast throws, and the result is wrapped in an already completed
        /// task, so nothing is awaited.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(
                ((CsVersionMigration)csModel).CsVersionMigrationName
            );
        }

        /// <summary>
        /// The constructor only passes the manager to the base. Every method below depends on it
        /// implementing the version-migration interface that CastCsActionManagerT casts to.
        /// </summary>
        public CsVersionMigrationCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Gets New CsVersionMigration.
        /// Optional parameters, will be defaulted (or generated as needed), if parameter is empty or null .
        /// Populates from CsVersionMigrationLimitedProperties
        /// for CsViewModel.CsVersionMigrationLimitedProperties
        /// Calls ApplyDefaultsAsync
        /// Calls IndicateModificationAsync
        /// </summary>
        public async Task<CsVersionMigration> GetNewTAsync(
            ICsContext csContext,
            ICsModel? parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
                string CsSystemCode,
                double Version,
                CsLongString? Code = null,
                CsLongString? IntegrationCode = null,
                Guid? Id = null,
                Guid? CsConceptId = null,
                CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
                CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = null,
                DateTime? CreationDateTimeUtc = null,
                DateTime? LastModifiedDateTimeUtc = null
            )
        {
            // The cast is taken once into a local, so the create, defaults and modification calls
            // below all use the same manager reference.
            var csVersionMigrationCsActionManagerT = CastCsActionManagerT;
            // The manager builds the bare model from the Id and Code, with
            // StaticDefaultTargetPersistenceCsDatabaseEnum as the target database. The field
            // assignments below then fill the aspects this call leaves unset.
            var csModel = await csVersionMigrationCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                Code,
                utcNow);

            // CsIdentityAspectModel
            csModel.CsSystemCode = CsSystemCode;
            // CsSystemCode and Version have no fallback here. A Version of 0 or an empty
            // CsSystemCode will later fail ValidateAspectsAsync with "Version Not Specified!" or
            // "CsSystemCode Not Specified!".
            csModel.Version = Version;

            // CsAspectModel
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;

            // CsConceptCodeAspectModel
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;

            // CsPersistenceModel
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            // GetValueOrDefault turns a null parameter into the enum's zero value. It does not
            // fall back to the StaticDefaultTargetPersistenceCsDatabaseEnum passed to the creation
            // call above.
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum.GetValueOrDefault();
            // Null timestamps become DateTime.MinValue. They are set before ApplyDefaultsAsync
            // runs, so that call sees exactly what the caller supplied.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults are applied only after the explicit fields are assigned, and
            // IndicateModificationAsync comes last, so the modification marking sees the model in
            // its final state.
            await csVersionMigrationCsActionManagerT.ApplyDefaultsAsync(
                csContext,
                CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum,
                csModel,
                Code,
                parentCsModel,
                utcNow);

            await csVersionMigrationCsActionManagerT.IndicateModificationAsync(
                csContext,
                csModel,
                utcNow);

            // Nothing is written to storage here. The new model is returned unsaved and the caller
            // decides whether to add it.
            return csModel;
        }

        /// <summary>
        /// From Strings (e.g. for UI and command line apps)
        /// 
        /// Populates from CsVersionMigrationLimitedProperties
        /// for CsViewModel.CsVersionMigrationLimitedProperties
        /// Calls IndicateModificationAsync
        /// Calls AddModelAsync or UpdateModelAsync (IsNew)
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
            string TargetCsDatabaseEnumAsString = "",
            string CsSystemCodeAsString = "",
            string VersionAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
            )
        {
            // An empty IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // the Guid constructor throws on a malformed string before any lookup takes place.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The raw string is used as the code, both for the lookup below and for creating a new
            // model.
            var Code = CodeAsString;
            ICsVersionMigration? csVersionMigration = null;
            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            // FormatException for anything else. For example, "True" gives true and "yes" throws
            // before any model is touched. A blank string leaves IsNew null, which triggers the
            // lookup by code.
            bool? IsNew = string.IsNullOrWhiteSpace(IsNewAsString)
                ? null
                : Convert.ToBoolean(IsNewAsString);
            if (IsNew == null)
            {
                // New will be set to true if IsNew has not been specified and the Model is not found
                csVersionMigration = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code,
                    false);
                // A model that is found but still has Guid.Empty as its Id is also treated as new.
                // For example, a lookup that returns a placeholder with an empty Id leads to an
                // add, not an update.
                IsNew = csVersionMigration == null || csVersionMigration.Id == Guid.Empty;
            }
            // Null IsNew is resolved just above, so this cast cannot fail; an explicit "false"
            // skips that lookup, so the existing model is looked up by code below instead.
            if ((bool)IsNew!)
            {
                // A fresh model replaces any lookup result. It starts with the parsed Id, which is
                // Guid.Empty when IdAsString was blank, and with the given code.
                csVersionMigration = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csVersionMigration == null)
            {
                // This branch is reached only when IsNewAsString was an explicit "false", because
                // in that case the lookup above was skipped.
                csVersionMigration = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code,
                    false);
            }
            // This calls the manager's own populate method, not the one in this class. The Id
            // string passed on is taken from the model just created or fetched, so the stored Id
            // comes from that model rather than straight from IdAsString.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                    csContext,
                    csVersionMigration,
                    utcNow,
                    csVersionMigration.Id.ToString(),
                    CodeAsString,
                    IntegrationCodeAsString,
                    CsConceptCodeAsString,
                    PersistenceCsDatabaseEnumAsString,
                    TargetCsDatabaseEnumAsString,
                    CsSystemCodeAsString,
                    VersionAsString,
                    CreationDateTimeUtcAsString,
                    LastModifiedDateTimeUtcAsString,
                    IsNewAsString
                );
            // Modification is marked after the string values are applied, so it reflects the
            // populated fields just before the save.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                csVersionMigration,
                utcNow);
            if ((bool)IsNew!)
            {
                // createCsDeviceDataRecords is inverted into the disable flag: passing true means
                // the device data records are created on add, and false suppresses them.
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csVersionMigration,
                    new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared after a successful add, so later saves of the returned object
                // go down the update path.
                csVersionMigration.IsNew = false;
            }
            else
            {
                // The update path uses the same inversion of createCsDeviceDataRecords, applied to
                // change records instead of add records.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csVersionMigration,
                    new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // The returned instance is the same object that was just added or updated, carrying
            // whatever state the manager calls left on it.
            return csVersionMigration;
        }

        /// <summary>
        /// Adds or Updates, via Create, Read, Update (procedural commands), the CsVersionMigrationLimitedProperties
        /// for CsViewModel.CsVersionMigrationLimitedProperties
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
                CsEnums.CsDatabaseEnum TargetCsDatabaseEnum,
                string CsSystemCode,
                double Version,
                DateTime CreationDateTimeUtc,
                DateTime LastModifiedDateTimeUtc,
                bool? IsNew
            )
        {
            // When IsNew is given as false, the existing model is looked up by code after the
            // new-model branch below.
            ICsVersionMigration? csVersionMigration = null;
            // The new-or-existing decision matches the string variant, but the lookup uses the
            // typed CsLongString code.
            if (IsNew == null)
            {
                // New will be set to true if IsNew has not been specified and the Model is not found
                csVersionMigration = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code,
                    false);
                // As in the string variant, a hit whose Id is Guid.Empty still counts as new, so
                // IsNew is never null after this block.
                IsNew = csVersionMigration == null || csVersionMigration.Id == Guid.Empty;
            }
#pragma warning disable CS8629 // Nullable value type may be null.
            // The warning is suppressed because IsNew was either supplied or set just above, so
            // the cast to bool has a value on every path.
            if ((bool)IsNew)
#pragma warning restore CS8629 // Nullable value type may be null.
            {
                // A new model is created with the caller's Id and Code. Any model found by the
                // lookup is discarded.
                csVersionMigration = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csVersionMigration == null)
            {
                // This runs only for an explicit IsNew of false, where no lookup has happened yet.
                csVersionMigration = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code,
                    false);
            }
            // The concept code is turned into an Id through a concept action manager created for
            // this call. The using block disposes that manager right after the single lookup.
            Guid CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                    csContext,
                    localCsConceptIdCsConceptCsActionManagerT,
                    CsCodes.CsConcept.ToString(),
                    CsConceptCode);
            // Every field is overwritten from the parameters, including both timestamps, so on the
            // update path the caller's values replace what the lookup returned, except its Id.
            if (IsNew == true) csVersionMigration.Id = Id;
            csVersionMigration.Code = Code;
            csVersionMigration.IntegrationCode = IntegrationCode;
            csVersionMigration.CsConceptId = CsConceptId;
            csVersionMigration.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csVersionMigration.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csVersionMigration.CsSystemCode = CsSystemCode;
            csVersionMigration.Version = Version;
            csVersionMigration.CreationDateTimeUtc = CreationDateTimeUtc;
            csVersionMigration.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Modification is marked only after every field has been overwritten from the
            // parameters, so the marking sees the caller's values.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                csVersionMigration,
                utcNow);
            // The save step mirrors the string variant: add and clear IsNew for new models,
            // otherwise update. Record creation is controlled the same inverted way.
            if ((bool)IsNew)
            {
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csVersionMigration,
                    new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csVersionMigration.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csVersionMigration,
                    new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // The same instance is returned after it has been saved.
            return csVersionMigration;
        }

        /// <summary>
        /// Populates the CsVersionMigration's CsVersionMigrationLimitedProperties
        /// for CsViewModel.CsVersionMigrationLimitedProperties
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at an empty value. A field missing from the row keeps that value
            // and still overwrites the model below. For example, a row holding only Code and
            // Version leaves Id as Guid.Empty and both timestamps as DateTime.MinValue.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsSystemCode = string.Empty;
            double localVersion = 0;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // Cast of ICsModel to ICsVersionMigration
            var populateCsVersionMigration = csModel as ICsVersionMigration;
            // Fields are matched by exact, case-sensitive name. Names not listed are ignored, and
            // if a name repeats in the row, the later field's value wins.
            int fieldsLen = csDataImportTableRow.Fields.Length;
            for (var f = 0; f < fieldsLen; ++f)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[f];
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    // CsIdentityAspectModel
                    case "Id":
                        // GetValueTyped is given a type name and returns an object, which is then
                        // unboxed. A value of a different runtime type makes the cast throw
                        // InvalidCastException. Some type names come from typeof(...).Name, while
                        // others are literal strings such as "string", "double" and
                        // "CsEnums.CsDatabaseEnum".
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                typeof(Guid).Name);
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                typeof(CsLongString).Name);
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                typeof(CsLongString).Name);
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                "string");
                        break;

                    // CsPersistenceModel
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                "CsEnums.CsDatabaseEnum");
                        break;
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsSystemCode":
                        localCsSystemCode = (string)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                "string");
                        break;
                    case "Version":
                        localVersion = (double)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                "double");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                typeof(DateTime).Name);
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(
                                                csContext,
                                                true,
                                                typeof(DateTime).Name);
                        break;
                }
            }
            Guid CsConceptId = Guid.Empty;
            // The Id is taken from the row only when both the row's code and the default
            // instance's type name equal CsCodes.CsConcept. Every other case resolves the concept
            // code through a lookup.
            if (localCode.Value.Equals(CsCodes.CsConcept) &&
                CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                CsConceptId = localId;
            }
            else
            {
                // The concept manager exists only for this lookup. An empty localCsConceptCode is
                // passed through unchanged, and the manager decides which Id it yields.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
            }
            // The model is changed only after the whole row has been read. A conversion failure
            // partway through the loop therefore leaves the model untouched.
            populateCsVersionMigration.Id = localId;
            populateCsVersionMigration.Code = localCode;
            populateCsVersionMigration.IntegrationCode = localIntegrationCode;
            populateCsVersionMigration.CsConceptId = CsConceptId;
            populateCsVersionMigration.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsVersionMigration.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsVersionMigration.CsSystemCode = localCsSystemCode;
            populateCsVersionMigration.Version = localVersion;
            populateCsVersionMigration.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsVersionMigration.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Modification is marked once, after all ten fields and the resolved concept Id are
            // written.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                populateCsVersionMigration,
                utcNow);
        }

        /// <summary>
        /// Populates from Strings (e.g. for UI and command line apps)
        /// the CsVersionMigrationLimitedProperties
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
            string TargetCsDatabaseEnumAsString = "",
            string CsSystemCodeAsString = "",
            string VersionAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
            )
        {
            // Unlike the row variant, every field is converted, including those left at their ""
            // default. What a blank string turns into is decided by the helper's GetValueTyped for
            // each type name.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsSystemCode = string.Empty;
            double localVersion = 0;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // Cast of ICsModel to ICsVersionMigration
            var populateCsVersionMigration = csModel as ICsVersionMigration;
            // CsIdentityAspectModel
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        typeof(Guid).Name,
                                        IdAsString);
            // Every conversion passes true as its second argument and names the target type, in
            // the same pattern as the import-row field conversions.
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        typeof(CsLongString).Name,
                                        CodeAsString);
            // CsAspectModel
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        typeof(CsLongString).Name,
                                        IntegrationCodeAsString);
            // CsConceptCodeAspectModel
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        "string",
                                        CsConceptCodeAsString);
            // CsPersistenceModel
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        "CsEnums.CsDatabaseEnum",
                                        PersistenceCsDatabaseEnumAsString);
            // Both enum fields are converted using the literal type name "CsEnums.CsDatabaseEnum",
            // not a typeof name.
            localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        "CsEnums.CsDatabaseEnum",
                                        TargetCsDatabaseEnumAsString);
            // CsIdentityAspectModel
            localCsSystemCode = (string)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        "string",
                                        CsSystemCodeAsString);
            // The result is unboxed as double, so the helper must return a double for the "double"
            // type name or the cast throws.
            localVersion = (double)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        "double",
                                        VersionAsString);
            // CsPersistenceModel
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        typeof(DateTime).Name,
                                        CreationDateTimeUtcAsString);
            // Both timestamps are converted before any model field is written, so a bad date
            // string leaves the model unchanged.
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(
                                        csContext,
                                        true,
                                        typeof(DateTime).Name,
                                        LastModifiedDateTimeUtcAsString);
            // CsConceptId starts as Guid.Empty and is always reassigned by one of the two branches
            // below.
            Guid CsConceptId = Guid.Empty;
            // This is the same self-reference test as in the row variant. The string-derived Id is
            // used only when the code and the default instance's type name both match
            // CsCodes.CsConcept.
            if (localCode.Value.Equals(CsCodes.CsConcept) &&
                CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                CsConceptId = localId;
            }
            else
            {
                // A throwaway concept manager performs the code-to-Id lookup and is disposed as
                // soon as it returns.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
            }
            // All fields are written in one block after every conversion has succeeded, which
            // mirrors the import-row variant.
            populateCsVersionMigration.Id = localId;
            populateCsVersionMigration.Code = localCode;
            populateCsVersionMigration.IntegrationCode = localIntegrationCode;
            populateCsVersionMigration.CsConceptId = CsConceptId;
            populateCsVersionMigration.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsVersionMigration.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsVersionMigration.CsSystemCode = localCsSystemCode;
            populateCsVersionMigration.Version = localVersion;
            populateCsVersionMigration.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsVersionMigration.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Modification is marked after the model holds every converted value.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                populateCsVersionMigration,
                utcNow);
        }

        // Calls GetModelTAsync for each of the included Model Properties, populating them within the CsModel.
        // Only call this method when you need to.
        // This is included for completeness with other Cs<CsModel> types.
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
          // CsConceptId is the only related-model property loaded here, so this method just
          // forwards to its single loader.
          await UpdateAndGetSelected_CsConceptId_CsConceptAsync(
              csContext,
              (ICsVersionMigration)csModel);
        }

        /// <summary>
        /// The concept with the model's CsConceptId is loaded, stored in
        /// Selected_CsConceptId_CsConcept, and returned by one assignment expression. The concept
        /// manager is disposed once the awaited load finishes.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext, ICsVersionMigration csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                return csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.CsConceptId, false);
        }

        // Validation methods
        /// <summary>
        /// OnValidateAspects is called when validating fields as they are changed.
        /// This allows for validation errors to be indicated/displayed to the
        /// user in real-time.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(
            ICsContext csContext, ICsModel csModel,
            ICsValidationResult csValidationResult)
        {
            // The base checks run first. If they fail, their result is returned unchanged and none
            // of the field rules below run.
            csValidationResult = await base.ValidateAspectsAsync(
                csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // The model is cast to the concrete CsVersionMigration, so a different ICsModel
                // implementation throws here rather than failing validation.
                var localCsVersionMigration = (CsVersionMigration)csModel;
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null CsSystemCode is treated as empty. Each failing check sets the message
                    // and returns at once, so only the first problem is reported.
                    if ((localCsVersionMigration.CsSystemCode?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage =
                            "CsSystemCode Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Exactly 0 counts as missing, so 0.0 fails while any nonzero value, negative
                    // ones included, passes this check.
                    if (localCsVersionMigration.Version.Equals(0))
                    {
                        csValidationResult.ResultMessage =
                            "Version Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((localCsVersionMigration.CsSystemCode?? string.Empty)
                        .ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "CsSystemCode Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // CsSystemCode may be 1 to 255 characters. For example, a 256-character code
                    // fails with the maximum-length message.
                    if ((localCsVersionMigration.CsSystemCode?? string.Empty)
                        .ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "CsSystemCode exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The length rules for Version apply to its formatted text. For example, 1.5
                    // formats as "1.5", which has three characters.
                    if (localCsVersionMigration.Version.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Version Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The upper bound of 255 matches the CsSystemCode rule, but here it is
                    // measured on the number's formatted string.
                    if (localCsVersionMigration.Version.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "Version exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Without a failure, the same result object that came back from the base validation is
            // returned.
            return csValidationResult;
        }
    }
}
