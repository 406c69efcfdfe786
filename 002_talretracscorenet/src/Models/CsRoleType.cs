/*
 * Holds a role type: a name and six independent boolean flags, with each setter going through
 * SetProperty. Two population paths feed it, one from an import table row and one from loose
 * string arguments. Both paths convert every value into locals first, resolve the concept code to
 * an id, and only then overwrite all properties in one block. Both end with
 * IndicateModificationAsync on this instance. The UI list name is the role name, and the default
 * target database falls back to App unless the instance is a device sync record.
 */
using System;
using Newtonsoft.Json;

using System.Threading.Tasks;

using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Nothing in the shown code keeps the six role flags mutually exclusive, so a record can be
    /// both admin and guest, or have every flag false.
    /// </summary>
    public class CsRoleType : CsAppModelBaseT<CsRoleType>, ICsRoleType
    {
        /// <summary>
        /// Override of corresponding method in CsModelBase
        /// </summary>
        public override async Task<string> GetUiListNameAsync (ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Returns the role name as is, so a null or empty RoleTypeName yields a null or empty
            // list name. There is no await, so the task is already complete when returned.
            return RoleTypeName;
        }

        private string _RoleTypeName;
        private bool _IsAdminRole;
        private bool _IsGuestRole;
        private bool _IsRegularRole;
        private bool _IsSuperAdminRole;
        private bool _IsSupervisorRole;
        /// <summary>
        /// The backing field and the import key spell the name IsUISelectable, while the public
        /// property is IsUiSelectable. Renaming one does not change the string keys or the
        /// parameter names used by the populate methods.
        /// </summary>
        private bool _IsUISelectable;
        
        /// <summary>
        /// A get-only static that is set once, per closed type, and read as the fallback in
        /// GetDefaultTargetPersistenceCsDatabaseEnum.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get; } = CsDatabaseEnum.App;
        
        /// <summary>
        /// Every setter writes through SetProperty with its own backing field, so whatever
        /// SetProperty does runs for each property, including the bulk assignments in both populate
        /// methods.
        /// </summary>
        public string RoleTypeName { get { return _RoleTypeName; } set { SetProperty(ref _RoleTypeName, value); } }
        public bool IsAdminRole { get { return _IsAdminRole; } set { SetProperty(ref _IsAdminRole, value); } }
        public bool IsGuestRole { get { return _IsGuestRole; } set { SetProperty(ref _IsGuestRole, value); } }
        public bool IsRegularRole { get { return _IsRegularRole; } set { SetProperty(ref _IsRegularRole, value); } }
        public bool IsSuperAdminRole { get { return _IsSuperAdminRole; } set { SetProperty(ref _IsSuperAdminRole, value); } }
        public bool IsSupervisorRole { get { return _IsSupervisorRole; } set { SetProperty(ref _IsSupervisorRole, value); } }
        public bool IsUiSelectable { get { return _IsUISelectable; } set { SetProperty(ref _IsUISelectable, value); } }
        
        /// <summary>
        /// Leaves every field at its language default: a null name and false for all flags.
        /// </summary>
        public CsRoleType () : base ()
        {
        }

        /// <summary>
        /// Override of corresponding method in CsModelBase
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum ()
        {
            // The as-cast yields null when the runtime instance does not implement
            // ICsDeviceDataSyncRecord, and the null-conditional then produces null, so ?? returns
            // App. When the instance does implement it, the record's own TargetCsDatabaseEnum
            // wins.
            return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
        
        /// <summary>
        /// Override of corresponding method in CsModelBase
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync (ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // These defaults are what an absent field becomes: Guid.Empty, empty strings, false,
            // DateTime.MinValue and CsDatabaseEnum.Empty.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;

            string localRoleTypeName = string.Empty;
            bool localIsAdminRole = false;
            bool localIsGuestRole = false;
            bool localIsRegularRole = false;
            bool localIsSuperAdminRole = false;
            bool localIsSupervisorRole = false;
            bool localIsUISelectable = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            
            // The switch has no default, so unknown field names are skipped silently. Matching is
            // exact and case-sensitive, and a name repeated in the row overwrites the earlier
            // value, so the last occurrence wins.
            for (int i = 0, len = csDataImportTableRow.Fields.Length; i < len; i++ )
            {
                CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[i];

                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    
                    case "Id":
                        // The cast unboxes, so GetValueTyped must return a boxed Guid here. Any
                        // other boxed type throws InvalidCastException and aborts before any
                        // property is assigned.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(Guid));
                        break;
                    case "Code":
                        // The type tags mix keyword spellings ("string", "bool") with nameof
                        // results ("Guid", "DateTime"), so a new field should copy the tag
                        // spelling of an existing case of the same type. A null return passes
                        // through the string cast, so Code can end up null rather than empty.
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The enum value comes through GetValueTyped keyed by the enum type name
                        // and is then unboxed. A missing field leaves CsDatabaseEnum.Empty.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsDatabaseEnum));
                        break;
                        
                    case "RoleTypeName":
                        // This value also becomes the UI list name through GetUiListNameAsync.
                        localRoleTypeName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAdminRole":
                        // A bool unboxing cast, so the returned object must be a boxed bool. The
                        // same holds for the five flag cases below.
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
                    case "IsUISelectable":
                        localIsUISelectable = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        // When this field is absent, the local keeps DateTime.MinValue, and that
                        // value is assigned to the property below.
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                }
            }
            
            // The concept is resolved before any property is assigned, so a failed lookup leaves
            // the model untouched. The lookup goes to the concept's own default database, not to
            // this record's PersistenceCsDatabaseEnum. A null or empty code maps to Guid.Empty
            // instead of being looked up.
            var localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode)
                ? (await csContext.CsModelHelper.CsConceptDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsConceptCode)).Id
                : Guid.Empty;
            
            // Every property is overwritten, even those whose field was missing from the row, so a
            // partial row resets them to the defaults above instead of keeping earlier values.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            RoleTypeName = localRoleTypeName;
            IsAdminRole = localIsAdminRole;
            IsGuestRole = localIsGuestRole;
            IsRegularRole = localIsRegularRole;
            IsSuperAdminRole = localIsSuperAdminRole;
            IsSupervisorRole = localIsSupervisorRole;
            IsUiSelectable = localIsUISelectable;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called after the last assignment so that it sees the fully populated instance. It
            // runs even when the row carried no recognised fields.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Each property has an optional string parameter defaulting to "". Unlike the import path,
        /// every conversion below always runs, and an omitted argument sends "" to GetValueTyped
        /// rather than skipping the field.
        /// </summary>
        public async Task PopulateFromStringValuesAsync (
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",

            string RoleTypeNameAsString = "",
            string IsAdminRoleAsString = "",
            string IsGuestRoleAsString = "",
            string IsRegularRoleAsString = "",
            string IsSuperAdminRoleAsString = "",
            string IsSupervisorRoleAsString = "",
            string IsUISelectableAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;

            string localRoleTypeName = string.Empty;
            bool localIsAdminRole = false;
            bool localIsGuestRole = false;
            bool localIsRegularRole = false;
            bool localIsSuperAdminRole = false;
            bool localIsSupervisorRole = false;
            bool localIsUISelectable = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            

            // Uses the same type tags and unboxing casts as the import path, but through
            // CsModelHelper.GetValueTyped with the raw string as the last argument. Whatever it
            // returns for "" becomes the value.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum unboxing needs a boxed CsDatabaseEnum back. A boxed int of the same value
            // would also unbox, because enums unbox from their underlying type.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);

            localRoleTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RoleTypeNameAsString);
            localIsAdminRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAdminRoleAsString);
            localIsGuestRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsGuestRoleAsString);
            localIsRegularRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRegularRoleAsString);
            localIsSuperAdminRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSuperAdminRoleAsString);
            localIsSupervisorRole = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSupervisorRoleAsString);
            // The parameter keeps the IsUISelectable spelling, while the value lands in
            // IsUiSelectable below.
            localIsUISelectable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUISelectableAsString);
            // Both timestamps come only from their arguments. The utcNow parameter is not
            // consulted when they are filled.
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUTCAsString);
            
            // Same resolution as the import path: the concept is looked up by code in CsConcept's
            // default database, and a null or empty code gives Guid.Empty. It runs before any
            // property is written.
            var localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode)
                ? (await csContext.CsModelHelper.CsConceptDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsConceptCode)).Id
                : Guid.Empty;

            // As in the import path, all properties are replaced together after every conversion
            // and the concept lookup have succeeded. An exception in any step above leaves the
            // model unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            RoleTypeName = localRoleTypeName;
            IsAdminRole = localIsAdminRole;
            IsGuestRole = localIsGuestRole;
            IsRegularRole = localIsRegularRole;
            IsSuperAdminRole = localIsSuperAdminRole;
            IsSupervisorRole = localIsSupervisorRole;
            IsUiSelectable = localIsUISelectable;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            

            // Same notification as the import path, issued once after the whole assignment block.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
