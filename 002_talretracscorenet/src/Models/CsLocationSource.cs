/*
 * Models a location source: a name plus three flags named for connection-derived,
 * connection-mocked and hardware-derived location, with the Cs database as its default persistence
 * target. Properties store through the base class SetProperty. An instance is filled either from
 * the named fields of an import table row or from one string per property converted by the
 * context's model helper. In both, values are gathered in locals and an optional CsConcept code is
 * resolved to an Id. All properties are then assigned together, and IndicateModificationAsync is
 * called last.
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
    /// Like the licence model, it inherits Id, Code, IntegrationCode, CsConceptId,
    /// PersistenceCsDatabaseEnum and the timestamps it assigns from the generic base, here closed
    /// over CsLocationSource.
    /// </summary>
    public class CsLocationSource: CsModelBaseT<CsLocationSource>, ICsLocationSource
    {
        /// <summary>
        /// Returns SourceName unchanged as the list label, a null name included; with no await, the
        /// task is complete on return.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
#pragma warning disable 1998
            return SourceName;
#pragma warning restore

        }

        /// <summary>
        /// Readable without an instance; GetDefaultTargetPersistenceCsDatabaseEnum falls back to it
        /// when the object carries no target of its own.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private string _SourceName;
        /// <summary>
        /// Label used by GetUiListNameAsync; any string, empty or null, is stored as given.
        /// </summary>
        public string SourceName
        {
            get { return _SourceName; }
            set { SetProperty(ref _SourceName, value); }
        }

        private bool _IsLocationConnectionDerived;
        /// <summary>
        /// The three flags are independent: each setter stores its own value and none clears the
        /// others, so any combination, all true included, can be held.
        /// </summary>
        public bool IsLocationConnectionDerived
        {
            get { return _IsLocationConnectionDerived; }
            set { SetProperty(ref _IsLocationConnectionDerived, value); }
        }

        private bool _IsLocationConnectionMocked;
        public bool IsLocationConnectionMocked
        {
            get { return _IsLocationConnectionMocked; }
            set { SetProperty(ref _IsLocationConnectionMocked, value); }
        }

        private bool _IsLocationHardwareDerived;
        public bool IsLocationHardwareDerived
        {
            get { return _IsLocationHardwareDerived; }
            set { SetProperty(ref _IsLocationHardwareDerived, value); }
        }

        /// <summary>
        /// Creates an empty source whose properties keep their defaults until set.
        /// </summary>
        public CsLocationSource() { }

        /// <summary>
        /// Chooses the database per instance. An object that also implements
        /// ICsDeviceDataSyncRecord supplies its own TargetCsDatabaseEnum, and any other falls back
        /// to the static Cs default. The as cast returns null instead of throwing for a
        /// non-implementing object.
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
        /// Walks the row's fields once; each case matches a field name exactly, with case-sensitive
        /// ordinal comparison, converts the value through GetValueTyped using the quoted type name
        /// and casts it. Field order is irrelevant, unknown names are skipped and a repeated name
        /// ends with its last value. Absent fields keep the defaults below, so a row with only Code
        /// and SourceName leaves all three flags false and Id as Guid.Empty.
        /// </summary>
        public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            // This starts as an empty string; without a CsConceptCode field the lookup below is
            // skipped and CsConceptId stays empty.
            string? localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localSourceName = string.Empty;
            bool localIsLocationConnectionDerived = false;
            bool localIsLocationConnectionMocked = false;
            bool localIsLocationHardwareDerived = false;

            // DateTime.MinValue is kept when a timestamp field is missing; the method does not
            // substitute the current time.
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            foreach (CsDataImportTableRowField localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Unboxing needs the exact runtime type; if GetValueTyped returns anything
                        // other than a boxed Guid here, the cast throws and ends the import before
                        // any property changes.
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
                    case "PersistenceCsDatabaseEnum":
                        // An absent PersistenceCsDatabaseEnum field leaves CsDatabaseEnum.Empty,
                        // which is then assigned to the model.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "SourceName":
                        localSourceName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsLocationConnectionDerived":
                        localIsLocationConnectionDerived = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsLocationConnectionMocked":
                        localIsLocationConnectionMocked = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsLocationHardwareDerived":
                        localIsLocationHardwareDerived = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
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
            // Only a null or empty code skips resolution. Any other code must resolve to a model,
            // because its Id is read directly.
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


            // Writing begins only after the loop and the CsConcept lookup are done, so an
            // exception in either leaves every property as it was.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.SourceName = localSourceName;
            this.IsLocationConnectionDerived = localIsLocationConnectionDerived;
            this.IsLocationConnectionMocked = localIsLocationConnectionMocked;
            this.IsLocationHardwareDerived = localIsLocationHardwareDerived;

            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called after the last assignment, with the caller's connection container, so the
            // helper receives the fully updated model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

        }
        /// <summary>
        /// Produces the same state as the row import, from string arguments. Each one is converted
        /// unconditionally, so an omitted argument hands an empty string to GetValueTyped and its
        /// result becomes the property value. The argument order differs from CsLicence: here
        /// PersistenceCsDatabaseEnumAsString comes before SourceNameAsString. The three flag
        /// strings follow in the order connection derived, connection mocked, hardware derived, and
        /// positional callers must match it.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext
            , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
            , DateTime utcNow
            , string IsNewAsString
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string SourceNameAsString = ""
            , string IsLocationConnectionDerivedAsString = ""
            , string IsLocationConnectionMockedAsString = ""
            , string IsLocationHardwareDerivedAsString = ""
            , string CreationDateTimeUTCAsString = ""
            , string LastModifiedDateTimeUTCAsString = ""
            )
        {
            // These defaults are replaced by the conversions below in every case and never reach
            // the model.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localSourceName = string.Empty;
            bool localIsLocationConnectionDerived = false;
            bool localIsLocationConnectionMocked = false;
            bool localIsLocationHardwareDerived = false;

            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Each conversion names its target type as a string; the cast after it must agree with
            // what the helper returns for that name, or it throws.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localSourceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", SourceNameAsString);
            localIsLocationConnectionDerived = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationConnectionDerivedAsString);
            localIsLocationConnectionMocked = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationConnectionMockedAsString);
            localIsLocationHardwareDerived = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationHardwareDerivedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            Guid localCsConceptId;
            // Same rule as the row import: only a null or empty code leaves CsConceptId empty.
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


            // As with the row import, properties change only once all conversions and the lookup
            // have succeeded.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.SourceName = localSourceName;
            this.IsLocationConnectionDerived = localIsLocationConnectionDerived;
            this.IsLocationConnectionMocked = localIsLocationConnectionMocked;
            this.IsLocationHardwareDerived = localIsLocationHardwareDerived;

            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
