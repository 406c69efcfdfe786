/*
 * Models a licence: a name, flags for active, default and trial state, and a trial length in days,
 * with the Cs database as its default persistence target. Each property stores through the base
 * class SetProperty. Two methods fill an instance. One reads the named fields of an import table
 * row, and the other converts one string per property through the context's model helper. Both
 * gather every value in locals and turn an optional CsConcept code into that concept's Id. They
 * then assign all properties in one block and finish with IndicateModificationAsync on the same
 * connection container.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;
using CsDatabaseEnum = talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the two timestamps
    /// assigned below are not declared here; they come through the generic base, which takes this
    /// class as its own type argument.
    /// </summary>
    public class CsLicence : CsModelBaseT<CsLicence>, ICsLicence
    {
        /// <summary>
        /// Returns LicenceName unchanged as the list label, null included; the body has no await,
        /// so the returned task is already complete.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
#pragma warning disable 1998
            return LicenceName;
#pragma warning restore

        }

        /// <summary>
        /// Static, so it can be read without an instance, the way the CsConcept lookups below read
        /// CsConcept's counterpart; the instance method GetDefaultTargetPersistenceCsDatabaseEnum
        /// falls back to it.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private string _LicenceName;
        /// <summary>
        /// Name shown in UI lists through GetUiListNameAsync; the setter accepts any value, empty
        /// or null included.
        /// </summary>
        public string LicenceName
        {
            get { return _LicenceName; }
            set { SetProperty(ref _LicenceName, value); }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { SetProperty(ref _IsActive, value); }
        }

        private bool _IsDefaultLicence;
        /// <summary>
        /// Stored as given; nothing in this class compares it with other licences, so several
        /// records can hold true at once.
        /// </summary>
        public bool IsDefaultLicence
        {
            get { return _IsDefaultLicence; }
            set { SetProperty(ref _IsDefaultLicence, value); }
        }
        private bool _IsTrialLicence;
        public bool IsTrialLicence
        {
            get { return _IsTrialLicence; }
            set { SetProperty(ref _IsTrialLicence, value); }
        }
        /// <summary>
        /// Length of the trial in days; the setter takes any int, zero or negative included, and
        /// the value is kept whether or not IsTrialLicence is set.
        /// </summary>
        private int _TrialLicenceNoOfDays;
        public int TrialLicenceNoOfDays
        {
            get { return _TrialLicenceNoOfDays; }
            set { SetProperty(ref _TrialLicenceNoOfDays, value); }
        }

        /// <summary>
        /// Leaves every property at its default until a setter or one of the populate methods fills
        /// it.
        /// </summary>
        public CsLicence() { }

        /// <summary>
        /// Picks the persistence database per instance. If the runtime object also implements
        /// ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum wins; otherwise the static default Cs
        /// is used. The cast uses as, so a non-implementing object gives null rather than an
        /// exception.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            ICsDeviceDataSyncRecord localAsICsDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;

            if (localAsICsDeviceDataSyncRecord != null)
            {
                return localAsICsDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }            

            return StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// Reads an import row field by field: the switch compares each field name with ordinal,
        /// case-sensitive equality, converts the value with GetValueTyped to the named type and
        /// casts it. Names not listed are skipped, a name that repeats keeps its last value, and an
        /// absent name leaves the default set below. For example, a row with only Id and
        /// LicenceName yields IsActive false, TrialLicenceNoOfDays 0 and both timestamps
        /// DateTime.MinValue.
        /// </summary>
        public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            // This starts as an empty string, not null. When the row has no CsConceptCode, the
            // lookup below is skipped, as for any empty code.
            string? localCsConceptCode = string.Empty;
            string localLicenceName = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            bool localIsActive = false;
            bool localIsDefaultLicence = false;
            bool localIsTrialLicence = false;
            int localTrialLicenceNoOfDays = 0;

            // DateTime.MinValue is what a timestamp keeps when the row does not carry it, and it
            // is assigned unchanged; no current time is filled in here.
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            foreach (CsDataImportTableRowField localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The unboxing cast must match what GetValueTyped returns for "Guid";
                        // anything other than a boxed Guid makes the cast throw, which stops the
                        // import before any property is set.
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string) localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "LicenceName":
                        localLicenceName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;                        
                    case "PersistenceCsDatabaseEnum":
                        // The converter is asked for "CsDatabaseEnum" and the result is cast to
                        // the enum; an absent field leaves CsDatabaseEnum.Empty.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "IsActive":
                        localIsActive = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsDefaultLicence":
                        localIsDefaultLicence = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsTrialLicence":
                        localIsTrialLicence = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "TrialLicenceNoOfDays":
                        localTrialLicenceNoOfDays = (int)localCsDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            Guid localCsConceptId;
            // Only a null or empty code skips the lookup. Any other code is resolved through the data
            // manager, and the call dereferences the returned model, so a code that is not found
            // fails here.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync
                    (csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                        , existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = Guid.Empty;
            }


            // Properties are written only after every field has been read and the CsConcept lookup
            // has finished, so a throw in either leaves the model with all its earlier values.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.LicenceName = localLicenceName;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.IsActive = localIsActive;
            this.IsDefaultLicence = localIsDefaultLicence;
            this.IsTrialLicence = localIsTrialLicence;
            this.TrialLicenceNoOfDays = localTrialLicenceNoOfDays;

            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Runs once, after the whole new state is in place, with the caller's connection
            // container, so the helper is handed the model with every property already set.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

        }
        /// <summary>
        /// Fills the same properties as the row import, from one string per property. Every string
        /// is converted, even an omitted one, so an omitted argument sends an empty string to
        /// GetValueTyped and the property gets whatever the helper returns for it. The optional
        /// strings have a fixed order, which a caller passing them without names must follow; for
        /// example IsActiveAsString comes after PersistenceCsDatabaseEnumAsString and before
        /// IsDefaultLicenceAsString.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext
            , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
            , DateTime utcNow
            , string IsNewAsString
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string LicenceNameAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string IsActiveAsString = ""
            , string IsDefaultLicenceAsString = ""
            , string IsTrialLicenceAsString = ""
            , string TrialLicenceNoOfDaysAsString = ""
            , string CreationDateTimeUTCAsString = ""
            , string LastModifiedDateTimeUTCAsString = ""
            )
        {
            // These start values never reach the model, since each local is overwritten by an
            // unconditional conversion below.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;
            string localLicenceName = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            bool localIsActive = false;
            bool localIsDefaultLicence = false;
            bool localIsTrialLicence = false;
            int localTrialLicenceNoOfDays = 0;

            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Same call shape for every property: the target type name as a string, then the raw
            // text; the cast that follows must match the type the helper returns for that name, or
            // it throws.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localLicenceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LicenceNameAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsDefaultLicence = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultLicenceAsString);
            localIsTrialLicence = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTrialLicenceAsString);
            localTrialLicenceNoOfDays = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", TrialLicenceNoOfDaysAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            Guid localCsConceptId;
            // Same rule as the row import: only a null or empty code skips the CsConcept lookup.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync
                    (csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                        , existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = Guid.Empty;
            }


            // As in the row import, nothing is written until every conversion and the lookup have
            // succeeded.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.LicenceName = localLicenceName;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.IsActive = localIsActive;
            this.IsDefaultLicence = localIsDefaultLicence;
            this.IsTrialLicence = localIsTrialLicence;
            this.TrialLicenceNoOfDays = localTrialLicenceNoOfDays;

            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
