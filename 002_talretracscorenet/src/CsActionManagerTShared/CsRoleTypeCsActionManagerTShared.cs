/*
 * Creates, fills, saves and validates role-type records through the role-type action manager that
 * this class wraps. Both add-or-update methods decide whether a record is new, either from an
 * explicit flag or from a lookup by Code. They then fill its fields, mark it modified, and either
 * add or update it, with createCsDeviceDataRecords switching the data-record options off when
 * false. The concept link is kept as CsConceptId, resolved from a concept code by a short-lived
 * concept action manager that is disposed after each lookup. Validation runs after the base checks
 * and stops at the first rule that fails.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Shared role-type logic built on the generic base for CsRoleType. The base keeps the action
    /// manager, and CastCsActionManagerT exposes it with the role-type interface that every async
    /// method below calls into.
    /// </summary>
    public class CsRoleTypeCsActionManagerTShared : CsActionManagerTSharedBase<CsRoleType>
    {

        /// <summary>
        /// Returns RoleTypeName as an already completed task, so nothing is awaited. The cast
        /// requires a CsRoleType, and any other model type throws InvalidCastException. A null name
        /// is returned as null.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel) => Task.FromResult(((CsRoleType)csModel).RoleTypeName);

        /// <summary>
        /// The cast runs on each access, not in the constructor, so a manager that does not
        /// implement ICsRoleTypeCsActionManagerT fails only at its first use here.
        /// </summary>
        protected ICsRoleTypeCsActionManagerT CastCsActionManagerT => (ICsRoleTypeCsActionManagerT)CsActionManager;

        

        /// <summary>
        /// Only hands the manager to the base; it must implement ICsRoleTypeCsActionManagerT for
        /// the other methods to work.
        /// </summary>
        public CsRoleTypeCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds an unsaved record: it never calls AddModelAsync, so the caller has to save it.
        /// Optional arguments left null fall back to empty values (empty integration code,
        /// CsDatabaseEnum.Empty, Guid.Empty, DateTime.MinValue) rather than to utcNow or a lookup.
        /// </summary>
        public async Task<CsRoleType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel,
            bool createCsDeviceDataRecords, DateTime? utcNow, string RoleTypeName, bool IsAdminRole, bool IsGuestRole, bool IsRegularRole, bool IsSuperAdminRole, bool IsSupervisorRole, bool IsUiSelectable, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            // Id and Code go in at creation time and are not assigned again below. The persistence
            // target passed here is always the static default, whatever PersistenceCsDatabaseEnum
            // holds.
            var csRoleType = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));

            csRoleType.RoleTypeName = RoleTypeName;
            csRoleType.IsAdminRole = IsAdminRole;
            csRoleType.IsGuestRole = IsGuestRole;
            csRoleType.IsRegularRole = IsRegularRole;
            csRoleType.IsSuperAdminRole = IsSuperAdminRole;
            csRoleType.IsSupervisorRole = IsSupervisorRole;
            csRoleType.IsUiSelectable = IsUiSelectable;

            // A null IntegrationCode becomes the string form of CsLongString.Empty, so the field
            // is never set to null from this path.
            csRoleType.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
            csRoleType.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
            csRoleType.CsConceptId = CsConceptId ?? Guid.Empty;
            // Unset timestamps become DateTime.MinValue here, not utcNow; utcNow reaches only the
            // action-manager calls.
            csRoleType.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csRoleType.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults are applied after the explicit fields are set, and the record is marked
            // modified last, so the mark reflects its final state.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, csRoleType, Code, parentCsModel, utcNow);
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csRoleType, utcNow);

            return csRoleType;
        }

        /// <summary>
        /// String-based add-or-update. After deciding new or existing, it hands every string to the
        /// action manager's PopulateFromStringValuesAsync, which parses and assigns all fields. It
        /// then marks the record modified and adds or updates it.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel? parentCsModel,
            bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string RoleTypeNameAsString = "", string IsAdminRoleAsString = "", string IsGuestRoleAsString = "", string IsRegularRoleAsString = "", string IsSuperAdminRoleAsString = "", string IsSupervisorRoleAsString = "", string IsUiSelectableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
            // FormatException.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The raw Code text is used both for the lookup and as the Code of a newly created
            // record.
            var Code = CodeAsString;

            ICsRoleType? csModel = null;

            // Convert.ToBoolean accepts only "true" or "false", in any letter case and with
            // surrounding white space trimmed; other non-blank text throws FormatException. For
            // example, "False" gives false, so the record is later loaded by Code instead of
            // created.
            var localIsNewNullable = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?)null;

            // The default of true only stands when IsNew was stated; otherwise the lookup below
            // replaces it.
            var isNew = localIsNewNullable ?? true;

            // Only when IsNew was not stated does a lookup by Code decide. A missing record, or
            // one whose Id is empty, is then treated as new.
            if (localIsNewNullable == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // A new record is created with the given Id and Code. The string values below then
                // overwrite its other fields.
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
            }
            else if (csModel == null)
            {
                // Reached only when IsNew was stated as "false". A record with this Code must then
                // exist, because csModel.Id is read right after.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // csModel.Id.ToString() is passed in place of IdAsString because the populate step
            // assigns Id from that text. This keeps the Id of the found record, or the Id the new
            // record was created with.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext,
                csModel,
                utcNow,
                csModel.Id.ToString(), 
                CodeAsString, 
                IntegrationCodeAsString, 
                PersistenceCsDatabaseEnumAsString, 
                CsConceptCodeAsString, 
                RoleTypeNameAsString, 
                IsAdminRoleAsString, 
                IsGuestRoleAsString, 
                IsRegularRoleAsString, 
                IsSuperAdminRoleAsString, 
                IsSupervisorRoleAsString, 
                IsUiSelectableAsString, 
                CreationDateTimeUtcAsString, 
                LastModifiedDateTimeUtcAsString, 
                IsNewAsString
            );

            // Marks the fully populated record as modified, using utcNow, before it is saved.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // The flag is inverted into the option: createCsDeviceDataRecords true gives
                // DisableCreateDataAddModel false, so data records are created on add.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Cleared after the add so that later calls on the same object treat it as stored.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records are updated in place. The same inversion controls
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
                    
            return csModel;
        }

        /// <summary>
        /// Typed add-or-update. It follows the same new-or-existing decision as the string version,
        /// but assigns every field directly from the arguments. It also turns CsConceptCode into a
        /// concept Id before saving.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel? parentCsModel,
            bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string RoleTypeName, bool IsAdminRole, bool IsGuestRole, bool IsRegularRole, bool IsSuperAdminRole, bool IsSupervisorRole, bool IsUiSelectable, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew
        )
        {
            ICsRoleType? csModel = null;

            var isNew = IsNew ?? true;

            // A null IsNew triggers a lookup by Code to decide. An explicit false loads the record
            // by Code below; an explicit true skips the lookup.
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // The new record gets the given Id and Code, and the assignments below then
                // overwrite its fields.
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
            }
            else if (csModel == null)
            {
                // With IsNew explicitly false, a record with this Code must exist, since its
                // fields are written right after.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Stays Guid.Empty unless the lookup below returns a concept Id for CsConceptCode.
            var CsConcept = Guid.Empty;

            // The braceless using covers only the next statement, so the temporary concept manager
            // is disposed as soon as this one lookup finishes.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                CsConcept = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);

            // Every field is overwritten from the arguments, including the timestamps. On update,
            // the record found by Code keeps its own Id.
            if (isNew) csModel.Id = Id;
            // On update the record was found by this same Code, so this rewrites the value it
            // already has. On create it repeats the Code given at creation.
            csModel.Code = (string)Code;
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConcept;
            csModel.RoleTypeName = RoleTypeName;
            csModel.IsAdminRole = IsAdminRole;
            csModel.IsGuestRole = IsGuestRole;
            csModel.IsRegularRole = IsRegularRole;
            csModel.IsSuperAdminRole = IsSuperAdminRole;
            csModel.IsSupervisorRole = IsSupervisorRole;
            csModel.IsUiSelectable = IsUiSelectable;

            // Timestamps are taken from the arguments as given, including DateTime.MinValue if the
            // caller passes it.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            
            // Same save branch as the string version: add and clear IsNew for new records, update
            // otherwise, with createCsDeviceDataRecords inverted into the disable option.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            } else {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
                    
            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one import row without saving it. Each field is matched by
        /// its exact, case-sensitive name, and names not listed are ignored. Fields missing from
        /// the row are still written, with the defaults set just below, so they overwrite what the
        /// model held.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow)
        {
            // Defaults used for any field the row does not carry: empty Guid and codes,
            // CsDatabaseEnum.Empty, empty strings, false flags and DateTime.MinValue.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConcept = string.Empty;
            var localRoleTypeName = string.Empty;
            var localIsAdminRole = false;
            var localIsGuestRole = false;
            var localIsRegularRole = false;
            var localIsSuperAdminRole = false;
            var localIsSupervisorRole = false;
            var localIsUiSelectable = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            // csModel must implement ICsRoleType. Otherwise the as-cast yields null and the first
            // assignment below throws NullReferenceException.
            var populateCsRoleType = csModel as ICsRoleType;

            // When a field name appears twice in a row, the later value wins because each match
            // simply reassigns the local.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each value is converted by GetValueTyped to the named type and then
                        // unboxed with a cast, so the returned object must be exactly that type or
                        // the cast throws InvalidCastException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    // The row carries the concept's code, not its Id. The Id is resolved after the
                    // loop.
                    case "CsConceptCode":
                        localCsConcept = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "RoleTypeName":
                        localRoleTypeName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAdminRole":
                        localIsAdminRole = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsGuestRole":
                        localIsGuestRole = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsRegularRole":
                        localIsRegularRole = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSuperAdminRole":
                        localIsSuperAdminRole = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSupervisorRole":
                        localIsSupervisorRole = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsUiSelectable":
                        localIsUiSelectable = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            var CsConcept = Guid.Empty;
            // When the row's Code equals CsCodes.CsConcept and the default instance's type name
            // equals it too, the record points at its own Id instead of looking up a concept by
            // code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                CsConcept = localId;
            }
            else
            {
                // Otherwise the concept code from the row is resolved to an Id by a temporary
                // concept manager that is disposed right after the call.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                CsConcept = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConcept);
            }

            // Id is overwritten as well, so a row without an Id field sets the model's Id to
            // Guid.Empty.
            populateCsRoleType.Id = localId;
            populateCsRoleType.Code = (string)localCode;
            populateCsRoleType.IntegrationCode = (string)localIntegrationCode;
            populateCsRoleType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRoleType.CsConceptId = CsConcept;
            populateCsRoleType.RoleTypeName = localRoleTypeName;
            populateCsRoleType.IsAdminRole = localIsAdminRole;
            populateCsRoleType.IsGuestRole = localIsGuestRole;
            populateCsRoleType.IsRegularRole = localIsRegularRole;
            populateCsRoleType.IsSuperAdminRole = localIsSuperAdminRole;
            populateCsRoleType.IsSupervisorRole = localIsSupervisorRole;
            populateCsRoleType.IsUiSelectable = localIsUiSelectable;
            
            populateCsRoleType.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRoleType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Only marks the model as modified; adding or updating it is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRoleType, utcNow);
        }

        /// <summary>
        /// Same assignment sequence as the import-row version, except that each field comes from
        /// its own string and is converted through CsModelHelper.GetValueTyped. Every field, Id
        /// included, is overwritten, and the model is marked modified but not saved.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "",
    string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string RoleTypeNameAsString = "", string IsAdminRoleAsString = "", string IsGuestRoleAsString = "", string IsRegularRoleAsString = "", string IsSuperAdminRoleAsString = "", string IsSupervisorRoleAsString = "", string IsUiSelectableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConcept = string.Empty;
            var localRoleTypeName = string.Empty;
            var localIsAdminRole = false;
            var localIsGuestRole = false;
            var localIsRegularRole = false;
            var localIsSuperAdminRole = false;
            var localIsSupervisorRole = false;
            var localIsUiSelectable = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsRoleType = csModel as ICsRoleType;

            // Each string is converted to the named type and then unboxed with a cast, so the
            // helper's result must match that type exactly.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            // The concept arrives as a code and is turned into CsConceptId further down.
            localCsConcept = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localRoleTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RoleTypeNameAsString);
            localIsAdminRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAdminRoleAsString);
            localIsGuestRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsGuestRoleAsString);
            localIsRegularRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRegularRoleAsString);
            localIsSuperAdminRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSuperAdminRoleAsString);
            localIsSupervisorRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSupervisorRoleAsString);
            localIsUiSelectable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUiSelectableAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            var CsConcept = Guid.Empty;
            // The same self-reference rule as for import rows: a concept record whose Code matches
            // CsCodes.CsConcept takes its own Id as CsConceptId.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                CsConcept = localId;
            }
            else
            {
                // The braceless using disposes the temporary concept manager once this single
                // lookup returns.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                CsConcept = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConcept);
            }

            // The Id comes from IdAsString. AddOrUpdateByStringParametersAsync relies on this by
            // passing the model's current Id as that string.
            populateCsRoleType.Id = localId;
            populateCsRoleType.Code = (string)localCode;
            populateCsRoleType.IntegrationCode = (string)localIntegrationCode;
            populateCsRoleType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRoleType.CsConceptId = CsConcept;
            populateCsRoleType.RoleTypeName = localRoleTypeName;
            populateCsRoleType.IsAdminRole = localIsAdminRole;
            populateCsRoleType.IsGuestRole = localIsGuestRole;
            populateCsRoleType.IsRegularRole = localIsRegularRole;
            populateCsRoleType.IsSuperAdminRole = localIsSuperAdminRole;
            populateCsRoleType.IsSupervisorRole = localIsSupervisorRole;
            populateCsRoleType.IsUiSelectable = localIsUiSelectable;
            
            populateCsRoleType.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRoleType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // The model is marked modified here, and AddOrUpdateByStringParametersAsync marks it
            // again after this returns.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRoleType, utcNow);
        }

        /// <summary>
        /// Refreshes the model's loaded related objects. The concept is the only one, and the cast
        /// requires an ICsRoleType.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsRoleType)csModel);
        }

        /// <summary>
        /// Loads the concept whose Id is CsConceptId, stores it on the model's
        /// Selected_CsConceptId_CsConcept and returns the same object. The using declaration keeps
        /// the temporary concept manager alive until the method ends, after the awaited load.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleType csModelT)
        {
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            var csModelTEntityFrameworkModel = csModelT;

            csModelTEntityFrameworkModel.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        /// <summary>
        /// Runs the base checks first and returns their result unchanged if they fail. Then each
        /// rule is checked in turn, and the first failure sets ResultMessage, clears
        /// ResultIsSuccessful and returns at once, so only one message is ever reported.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // The cast is to the concrete CsRoleType class, so a model that only implements
                // ICsRoleType throws InvalidCastException here.
                var csRoleType = (CsRoleType)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null name is treated as empty and fails here. A name of only spaces, such
                    // as "   ", has length 3 and passes every name rule.
                    if ((csRoleType.RoleTypeName ?? String.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csRoleType.RoleTypeName ?? String.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The limit is inclusive: a 255-character name passes and a 256-character name
                    // fails.
                    if ((csRoleType.RoleTypeName ?? String.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Each flag is checked by the length of its text form, "True" (4 characters)
                    // or "False" (5), against a range of 1 to 5.
                    if (csRoleType.IsAdminRole.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Admin Role? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Upper limit for the admin flag's text form; "False" has exactly 5 characters
                    // and so passes.
                    if (csRoleType.IsAdminRole.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Admin Role? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleType.IsGuestRole.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Guest Role? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guest flag, checked the same way: its text is 4 or 5 characters long.
                    if (csRoleType.IsGuestRole.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Guest Role? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleType.IsRegularRole.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Regular Role Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Regular flag, checked against the same 5-character limit.
                    if (csRoleType.IsRegularRole.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Regular Role exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleType.IsSuperAdminRole.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Super Admin Role? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Super-admin flag, checked against the same 5-character limit.
                    if (csRoleType.IsSuperAdminRole.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Super Admin Role? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleType.IsSupervisorRole.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Supervisor Role? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Supervisor flag, checked against the same 5-character limit.
                    if (csRoleType.IsSupervisorRole.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Supervisor Role? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleType.IsUiSelectable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Ui Selectable? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // UI-selectable flag, the last rule; if it passes, the result below is still
                    // successful.
                    if (csRoleType.IsUiSelectable.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Ui Selectable? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }

                }
            }
            // Reached either when the base checks failed or when every rule passed; the result
            // object passed in is returned in both cases.
            return csValidationResult;
        }
    }
}
