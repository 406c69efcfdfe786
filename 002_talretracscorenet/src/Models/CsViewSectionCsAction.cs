/*
 * Models one action placed in a view section: the section and the action it points to, an optional
 * second action it is restricted for, a horizontal position, an order, an override name and an
 * active flag. Records come in through two populate paths. One reads a data import row by field
 * name; the other takes one string per field. Both parse into locals, turn the concept, section
 * and action codes into Ids through the context's data managers, write the properties and then
 * report the object to the model helper as modified. Each Selected_ pair caches a referenced
 * record: the async method fetches and stores it, and the property reads the cache back.
 */
namespace talretra.cs.core.net.Models {
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Transactions;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Enums;
    using Newtonsoft.Json;
    using talretra.cs.core.net.Attributes;
    using CsDatabaseEnum = talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;
    /// <summary>
    /// Each data property is backed by a private field declared further down and is written through
    /// the base SetProperty. So code inside this class that wants the setter's handling must assign
    /// the property, not the field.
    /// </summary>
    public class CsViewSectionCsAction : CsModelBaseT<CsViewSectionCsAction>, ICsViewSectionCsAction {
        /// <summary>
        /// Runs the base defaults first and only then copies the parent's Id into CsViewSectionId,
        /// so the parent's Id is the last value written here. A null parent, or a parent of any
        /// other type, leaves CsViewSectionId as it was.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null) {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
            if (parentCsModel is CsViewSection csViewSection) {
                CsViewSectionId = csViewSection.Id;
            }
        }

        /// <summary>
        /// The list label is the override name. The method contains no await, so the returned task
        /// is already complete. On a freshly constructed object the backing field starts null, so
        /// the label is null until something assigns the name.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            return OverridedCsActionName;
        }

        /// <summary>
        /// This is static, so it is picked by the type named at compile time, not by the runtime
        /// object. CsViewSection and CsAction each have their own, which the Selected_ loaders
        /// read. GetDefaultTargetPersistenceCsDatabaseEnum falls back to this one.
        /// </summary>
        public static new CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum {
            get {
                return CsDatabaseEnum.Cs;
            }
        }

        public CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum { get=>_CsActionHorizontalPositionEnum; set=>SetProperty(ref _CsActionHorizontalPositionEnum, value);
        }
        /// <summary>
        /// Written by ApplyCustomDefaultsAsync from a CsViewSection parent and by both populate
        /// paths from the looked-up section code. The section loader below uses it as the key.
        /// </summary>
        public Guid CsViewSectionId { get=>_CsViewSectionId; set=>SetProperty(ref _CsViewSectionId, value);
        }
        /// <summary>
        /// Resolved from CsActionCode through the CsAction data manager. The action loader below
        /// uses it as the key.
        /// </summary>
        public Guid CsActionId { get=>_CsActionId; set=>SetProperty(ref _CsActionId, value);
        }
        /// <summary>
        /// Resolved from RestrictForCsActionCode through the same CsAction data manager as
        /// CsActionId, so both Ids refer to CsAction records. An empty code leaves it at
        /// Guid.Empty.
        /// </summary>
        public Guid RestrictForCsActionId { get=>_RestrictForCsActionId; set=>SetProperty(ref _RestrictForCsActionId, value);
        }
        /// <summary>
        /// An import row without an AppViewSectionCsActionOrder field writes 0 here, because the
        /// import local starts at 0 and is assigned unconditionally.
        /// </summary>
        public int AppViewSectionCsActionOrder { get=>_AppViewSectionCsActionOrder; set=>SetProperty(ref _AppViewSectionCsActionOrder, value);
        }
        public string OverridedCsActionName { get=>_OverridedCsActionName; set=>SetProperty(ref _OverridedCsActionName, value);
        }
        /// <summary>
        /// Neither populate path reads or writes this flag, so populating keeps whatever value it
        /// already had.
        /// </summary>
        public bool IsActive { get=>_IsActive; set=>SetProperty(ref _IsActive, value);
        }

        public CsViewSectionCsAction() { }


        /// <summary>
        /// These start at their type defaults. Only the property setters above write them, so each
        /// write goes through SetProperty.
        /// </summary>
        CsEnums.CsActionHorizontalPositionEnum _CsActionHorizontalPositionEnum = default(CsEnums.CsActionHorizontalPositionEnum);
        Guid _CsViewSectionId = default(Guid);
        Guid _CsActionId = default(Guid);
        Guid _RestrictForCsActionId = default(Guid);
        int _AppViewSectionCsActionOrder = default(int);
        string _OverridedCsActionName = default(string);
        bool _IsActive = default(bool);

        /// <summary>
        /// Returns the object's own TargetCsDatabaseEnum only when the runtime object implements
        /// ICsDeviceDataSyncRecord. This class does not declare that interface, so a plain instance
        /// gets CsDatabaseEnum.Cs from the static property.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum() {
            if (this is ICsDeviceDataSyncRecord deviceDataAssetRecord) {
                return deviceDataAssetRecord.TargetCsDatabaseEnum;
            } else {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Cache for the section behind CsViewSectionId. It is held as the interface type and
        /// exposed as the concrete type by the property below.
        /// </summary>
        ICsViewSection _Selected_CsViewSectionId_CsViewSection;
        /// <summary>
        /// The property only reads and writes the cache and never loads anything, so it is null
        /// until the async loader runs or a caller assigns it. The as cast also yields null for an
        /// ICsViewSection that is not a CsViewSection. JsonIgnore keeps it out of Newtonsoft.Json
        /// output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsViewSection Selected_CsViewSectionId_CsViewSection { get => _Selected_CsViewSectionId_CsViewSection as CsViewSection; set => _Selected_CsViewSectionId_CsViewSection = value; }
        /// <summary>
        /// Passes the current cache and CsViewSectionId, with CsViewSection's static database
        /// target, to the model helper. It stores whatever comes back in the cache and returns it,
        /// so later synchronous reads of the property see that result.
        /// </summary>
        public async Task<ICsViewSection> Selected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            _Selected_CsViewSectionId_CsViewSection = (ICsViewSection) await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsViewSection>(
                csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, 
                _Selected_CsViewSectionId_CsViewSection, CsViewSectionId);
            return _Selected_CsViewSectionId_CsViewSection;
        }
        /// <summary>
        /// Cache for the action behind CsActionId, read back through the property below.
        /// </summary>
        ICsAction _Selected_CsActionId_CsAction;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsAction Selected_CsActionId_CsAction { get => _Selected_CsActionId_CsAction as CsAction; set => _Selected_CsActionId_CsAction = value; }
        /// <summary>
        /// Same pattern as the section loader, keyed by CsActionId and using CsAction's static
        /// database target.
        /// </summary>
        public async Task<ICsAction> Selected_CsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            _Selected_CsActionId_CsAction = (ICsAction) await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsAction>(
                csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, 
                _Selected_CsActionId_CsAction, CsActionId);
            return _Selected_CsActionId_CsAction;
        }
        /// <summary>
        /// A separate cache for the restricting action, so loading it does not change the cache
        /// behind CsActionId.
        /// </summary>
        ICsAction _Selected_RestrictForCsActionId_CsAction;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsAction Selected_RestrictForCsActionId_CsAction { get => _Selected_RestrictForCsActionId_CsAction as CsAction; set => _Selected_RestrictForCsActionId_CsAction = value; }
        /// <summary>
        /// Same as the action loader but keyed by RestrictForCsActionId. The result goes only into
        /// this cache.
        /// </summary>
        public async Task<ICsAction> Selected_RestrictForCsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            _Selected_RestrictForCsActionId_CsAction = (ICsAction) await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsAction>(
                csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, 
                _Selected_RestrictForCsActionId_CsAction, RestrictForCsActionId);
            return _Selected_RestrictForCsActionId_CsAction;
        }

        /// <summary>
        /// Starts every local at a default, walks the row once and fills the local whose name
        /// matches. Names are compared exactly, case included. Names not listed are ignored, and a
        /// name seen twice keeps its later value.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow) {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            CsEnums.CsActionHorizontalPositionEnum localCsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.Empty;
            string localCsConceptCode = String.Empty;
            string localCsViewSectionCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsActionCode = String.Empty;
            string localRestrictForCsActionCode = String.Empty;
            int localAppViewSectionCsActionOrder = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            string localOverridedCsActionName = String.Empty;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            {
                // Length is read once. A row with no fields leaves every local at its default, and
                // the method then writes those defaults over the current values.
                int fieldsLen = csDataImportTableRow.Fields.Length;
                for (var i = 0; i < fieldsLen; i++) {
                    CsDataImportTableRowField curField = csDataImportTableRow.Fields[i];
                    switch (curField.FieldNameAsString) {
                        case "Id":
                            // GetValueTyped is given the target type name as a string, and its
                            // object result is cast to the C# type this local holds.
                            localId = (Guid)curField.GetValueTyped(csContext, true, "Guid");
                            break;
                        case "Code":
                            localCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "IntegrationCode":
                            localIntegrationCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "CsActionHorizontalPositionEnum":
                            // The enum goes through the same call, with the enum's type name as
                            // the string.
                            localCsActionHorizontalPositionEnum = (CsEnums.CsActionHorizontalPositionEnum)curField.GetValueTyped(csContext, true, "CsActionHorizontalPositionEnum");
                            break;
                        case "CsConceptCode":
                            localCsConceptCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "CsViewSectionCode":
                            localCsViewSectionCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "PersistenceCsDatabaseEnum":
                            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)curField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                            break;
                        case "CsActionCode":
                            localCsActionCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "RestrictForCsActionCode":
                            localRestrictForCsActionCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "AppViewSectionCsActionOrder":
                            localAppViewSectionCsActionOrder = (int)curField.GetValueTyped(csContext, true, "int");
                            break;
                        case "CreationDateTimeUTC":
                            localCreationDateTimeUTC = (DateTime)curField.GetValueTyped(csContext, true, "DateTime");
                            break;
                        case "OverridedCsActionName":
                            localOverridedCsActionName = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "LastModifiedDateTimeUTC":
                            localLastModifiedDateTimeUTC = (DateTime)curField.GetValueTyped(csContext, true, "DateTime");
                            break;
                    }
                }
            }
            // A null or empty code gives an empty Guid. The lookup's result is dereferenced
            // straight away, so an unknown code ends in an exception rather than an empty Guid.
            Guid localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id: Guid.Empty;
            Guid localCsViewSectionId = (!string.IsNullOrEmpty(localCsViewSectionCode)) ? (await csContext.CsModelHelper.CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCode)).Id: Guid.Empty;
            Guid localCsActionId = (!string.IsNullOrEmpty(localCsActionCode)) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsActionCode)).Id: Guid.Empty;
            Guid localRestrictForCsActionId = (!string.IsNullOrEmpty(localRestrictForCsActionCode)) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRestrictForCsActionCode)).Id: Guid.Empty;
            // Properties are written only after all four lookups have finished, so a lookup that
            // throws leaves the object unchanged. From here on every listed property is
            // overwritten, whether or not the row held that field. For example, a row carrying
            // only Id and Code sets CsConceptId, CsViewSectionId, CsActionId and
            // RestrictForCsActionId to Guid.Empty, AppViewSectionCsActionOrder to 0 and both dates
            // to DateTime.MinValue.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsActionHorizontalPositionEnum = localCsActionHorizontalPositionEnum;
            // CsConceptId, like Id, Code and the two dates, is a base class property filled here
            // from the row.
            CsConceptId = localCsConceptId;
            CsViewSectionId = localCsViewSectionId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsActionId = localCsActionId;
            RestrictForCsActionId = localRestrictForCsActionId;
            AppViewSectionCsActionOrder = localAppViewSectionCsActionOrder;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            OverridedCsActionName = localOverridedCsActionName;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // Called once, after all the assignments, so the model helper sees the object with
            // every new value already in place.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// The string counterpart of the import path. Each parameter is converted by the model
        /// helper's GetValueTyped with a type name. Parameters left out arrive as empty strings.
        /// The lookups, write order and modification call match the import path.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsActionHorizontalPositionEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsActionCodeAsString = "", string RestrictForCsActionCodeAsString = "", string AppViewSectionCsActionOrderAsString = "", string CreationDateTimeUTCAsString = "", string OverridedCsActionNameAsString = "", string LastModifiedDateTimeUTCAsString = "") {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            CsEnums.CsActionHorizontalPositionEnum localCsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.Empty;
            string localCsConceptCode = String.Empty;
            string localCsViewSectionCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsActionCode = String.Empty;
            string localRestrictForCsActionCode = String.Empty;
            int localAppViewSectionCsActionOrder = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            string localOverridedCsActionName = String.Empty;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            {
                // Every conversion runs, even for an omitted parameter, and overwrites the default
                // above. So what an empty string becomes for a Guid, int, DateTime or enum depends
                // on GetValueTyped, not on these locals' starting values.
                localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
                localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
                localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
                localCsActionHorizontalPositionEnum = (CsEnums.CsActionHorizontalPositionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsActionHorizontalPositionEnum", CsActionHorizontalPositionEnumAsString);
                localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
                localCsViewSectionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewSectionCodeAsString);
                localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
                localCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsActionCodeAsString);
                localRestrictForCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RestrictForCsActionCodeAsString);
                localAppViewSectionCsActionOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AppViewSectionCsActionOrderAsString);
                localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
                localOverridedCsActionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OverridedCsActionNameAsString);
                localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);
            }
            // Same lookup rule as the import path: null or empty skips it, and an unknown code throws.
            Guid localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id: Guid.Empty;
            Guid localCsViewSectionId = (!string.IsNullOrEmpty(localCsViewSectionCode)) ? (await csContext.CsModelHelper.CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCode)).Id: Guid.Empty;
            Guid localCsActionId = (!string.IsNullOrEmpty(localCsActionCode)) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsActionCode)).Id: Guid.Empty;
            Guid localRestrictForCsActionId = (!string.IsNullOrEmpty(localRestrictForCsActionCode)) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRestrictForCsActionCode)).Id: Guid.Empty;
            // As on the import path, nothing is written until all lookups succeed, and every
            // listed property is then overwritten.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsActionHorizontalPositionEnum = localCsActionHorizontalPositionEnum;
            CsConceptId = localCsConceptId;
            CsViewSectionId = localCsViewSectionId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsActionId = localCsActionId;
            RestrictForCsActionId = localRestrictForCsActionId;
            AppViewSectionCsActionOrder = localAppViewSectionCsActionOrder;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            OverridedCsActionName = localOverridedCsActionName;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // The modification is reported once, after the writes.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
