/*
 * Defines the workspace model: contact and registration strings, a name, a link to a data region,
 * a link to an admin user and two flags, each stored through the base SetProperty. Two populate
 * methods fill every property at once, one from the named fields of an import row and one from
 * loose strings converted by the model helper. Both then turn the concept, data-region and
 * admin-user codes into ids through their data managers, assign all properties, and report the
 * change through IndicateModificationAsync. ApplyCustomDefaultsAsync makes the logged-in user the
 * admin, GetCsModelIndexsAsync adds an index on WorkspaceName, and the two Selected methods
 * resolve stored ids back into cached related models.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Interfaces;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Workspace model built on the generic base model for its own type. It implements ICsWorkspace
    /// and adds the workspace-specific properties, defaults, index and import logic on top of what
    /// the base provides.
    /// </summary>
    public class CsWorkspace : CsAppModelBaseT<CsWorkspace>, ICsWorkspace
    {
        /// <summary>
        /// The list label is the workspace name alone. The context and connection container are not
        /// consulted, so the label follows WorkspaceName as it is at the moment of the call, and a
        /// null name yields a null label.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(talretra.cs.core.net.Interfaces.ICsContext csContext, talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return WorkspaceName;
        }

        // ************************************************************************************************************************************************************************
        public override async Task ApplyCustomDefaultsAsync(talretra.cs.core.net.Interfaces.ICsContext csContext, talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, talretra.cs.core.net.Interfaces.ICsModel parentCsModel = null)
        {
            // The base defaults run first, so the admin assignment below comes after them and wins
            // if the base set the same property.
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // The lookup reuses the caller's connection container, so it takes part in whatever
            // connections the caller already holds open.
            ICsUser localLoggedInCsUserAppDatabase = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
            // WorkspaceAdminCsUserId changes only when the helper's check on the logged-in user
            // passes. If no usable user is found, the property keeps whatever value it already
            // had.
            if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(localLoggedInCsUserAppDatabase))
            {
                WorkspaceAdminCsUserId = localLoggedInCsUserAppDatabase.Id;
            }
        }

        // ************************************************************************************************************************************************************************
        public override async Task<List<Models.Helper.CsModelIndex>> GetCsModelIndexsAsync()
        {
            // The base list is extended rather than replaced, so any indexes the base defines are
            // kept alongside the one added here.
            List<Models.Helper.CsModelIndex> localCsModelIndexs = await base.GetCsModelIndexsAsync();

            List<Models.Helper.CsConceptAspectIndex> csConceptAspectIndexIxWorkspaceAspectNames = new List<Models.Helper.CsConceptAspectIndex>();
            // The index has a single aspect, WorkspaceName, sorted ascending.
            csConceptAspectIndexIxWorkspaceAspectNames.Add(new Models.Helper.CsConceptAspectIndex() { AspectName = "WorkspaceName", IsAscending = true });
            // The index is built by the shared helper with a fixed identifier parsed from a
            // literal GUID, so the same id is produced on every call. The other arguments are
            // passed through to the helper unchanged.
            localCsModelIndexs.Add(Helpers.CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.Parse("754C37C7-C6A5-42DC-92A6-9DB68B0F4772"), false, csConceptAspectIndexIxWorkspaceAspectNames, false, null, null, "ix"));

            return localCsModelIndexs;
        }

        // ************************************************************************************************************************************************************************
        public CsWorkspace() { }

        // ************************************************************************************************************************************************************************
        new public static Enums.CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => Enums.CsEnums.CsDatabaseEnum.App;
        /// <summary>
        /// If this instance also implements ICsDeviceDataSyncRecord, the record's own
        /// TargetCsDatabaseEnum decides where it is stored. Otherwise the static default, App, is
        /// used.
        /// </summary>
        public override Enums.CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            ICsDeviceDataSyncRecord localCsDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            return localCsDeviceDataSyncRecord == null ? StaticDefaultTargetPersistenceCsDatabaseEnum : localCsDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        /// <summary>
        /// Holds the id of the linked data region. The populate methods set it from a code lookup,
        /// and it is the key used by Selected_CsDataRegionId_CsDataRegionAsync.
        /// </summary>
        private Guid _CsDataRegionId;
        public Guid CsDataRegionId
        {
            get
            {
                return _CsDataRegionId;
            }

            set
            {
                // Every setter in this class writes through the base SetProperty with a reference
                // to its own backing field, so any change handling the base does there applies to
                // all of these properties alike.
                SetProperty(ref _CsDataRegionId, value);
            }
        }

        private string _CompanyRegistrationNumber;
        public string CompanyRegistrationNumber
        {
            get
            {
                return _CompanyRegistrationNumber;
            }

            set
            {
                SetProperty(ref _CompanyRegistrationNumber, value);
            }
        }

        private string _EmailAddress;
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }

            set
            {
                SetProperty(ref _EmailAddress, value);
            }
        }

        private string _FaxNumber;
        public string FaxNumber
        {
            get
            {
                return _FaxNumber;
            }

            set
            {
                SetProperty(ref _FaxNumber, value);
            }
        }

        private string _MobileNumber;
        public string MobileNumber
        {
            get
            {
                return _MobileNumber;
            }

            set
            {
                SetProperty(ref _MobileNumber, value);
            }
        }

        private string _PhoneNumber;
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }

            set
            {
                SetProperty(ref _PhoneNumber, value);
            }
        }

        private string _PhysicalAddress;
        public string PhysicalAddress
        {
            get
            {
                return _PhysicalAddress;
            }

            set
            {
                SetProperty(ref _PhysicalAddress, value);
            }
        }

        private string _PostalAddress;
        public string PostalAddress
        {
            get
            {
                return _PostalAddress;
            }

            set
            {
                SetProperty(ref _PostalAddress, value);
            }
        }

        /// <summary>
        /// Holds the workspace name. It is the value returned by GetUiListNameAsync and the single
        /// aspect of the index added in GetCsModelIndexsAsync.
        /// </summary>
        private string _WorkspaceName;
        public string WorkspaceName
        {
            get
            {
                return _WorkspaceName;
            }

            set
            {
                SetProperty(ref _WorkspaceName, value);
            }
        }

        /// <summary>
        /// Holds the admin user's id. It can be written by ApplyCustomDefaultsAsync, by either
        /// populate method, or directly through the setter, and it is the key used by
        /// Selected_WorkspaceAdminCsUserId_CsUserAsync.
        /// </summary>
        private Guid _WorkspaceAdminCsUserId;
        public Guid WorkspaceAdminCsUserId
        {
            get
            {
                return _WorkspaceAdminCsUserId;
            }

            set
            {
                SetProperty(ref _WorkspaceAdminCsUserId, value);
            }
        }

        private bool _IsDefaultForDataRegion;
        public bool IsDefaultForDataRegion
        {
            get
            {
                return _IsDefaultForDataRegion;
            }

            set
            {
                SetProperty(ref _IsDefaultForDataRegion, value);
            }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                SetProperty(ref _IsActive, value);
            }
        }

        /// <summary>
        /// Cached related data region. It stays null until
        /// Selected_CsDataRegionId_CsDataRegionAsync first runs.
        /// </summary>
        private ICsDataRegion _Selected_CsDataRegionId_CsDataRegion = null;
        public async Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The current cache and the current CsDataRegionId are handed to the helper, and
            // whatever it returns replaces the cache. Each call therefore refreshes the field, and
            // the field follows the id as it stands at that moment.
            _Selected_CsDataRegionId_CsDataRegion = (ICsDataRegion)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsDataRegionId_CsDataRegion, CsDataRegionId);
            return _Selected_CsDataRegionId_CsDataRegion;
        }

        private ICsUser _Selected_WorkspaceAdminCsUserId_CsUser = null;
        // This is the "Selected_WorkspaceAdminCsUserId_CsUser" for CsWorkspace
        public async Task<ICsUser> Selected_WorkspaceAdminCsUserId_CsUserAsync(ICsContext csContext, Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Works like the data-region accessor. The cached user and WorkspaceAdminCsUserId go
            // to the helper, and its result becomes the new cache.
            _Selected_WorkspaceAdminCsUserId_CsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_WorkspaceAdminCsUserId_CsUser, WorkspaceAdminCsUserId);
            return _Selected_WorkspaceAdminCsUserId_CsUser;
        }

        // ************************************************************************************************************************************************************************
        // Populating CsModelT from data contained in a CsDataImportTableRow
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Models.Helper.CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at a fallback value: Guid.Empty, an empty string, false,
            // DateTime.MinValue or CsDatabaseEnum.Empty. A field missing from the row leaves its
            // fallback in place, and that fallback is then written onto the model.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;
            string localCsDataRegionCode = string.Empty;
            string localCompanyRegistrationNumber = string.Empty;
            string localEmailAddress = string.Empty;
            string localFaxNumber = string.Empty;
            string localMobileNumber = string.Empty;
            string localPhoneNumber = string.Empty;
            string localPhysicalAddress = string.Empty;
            string localPostalAddress = string.Empty;
            string localWorkspaceName = string.Empty;
            bool localIsPartOfCs = false;
            string localWorkspaceAdminCsUserCode = string.Empty;
            bool localIsDefaultForDataRegion = false;
            bool localIsActive = false;
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;

            // Fields are matched by exact, case-sensitive name, and names with no case below are
            // ignored silently. If the same name appears twice, the later field wins. For example,
            // fields "IsActive"=true then "IsActive"=false leave localIsActive false.
            foreach (Models.Helper.CsDataImportTableRowField localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each cast expects GetValueTyped to return a value of exactly the
                        // requested type. For the Guid, bool, enum and DateTime cases, a null or a
                        // differently typed result would make the unboxing cast throw.
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The enum is requested under the type name "CsDatabaseEnum" and then cast
                        // to CsEnums.CsDatabaseEnum.
                        localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CsDataRegionCode":
                        localCsDataRegionCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CompanyRegistrationNumber":
                        localCompanyRegistrationNumber = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "EmailAddress":
                        localEmailAddress = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FaxNumber":
                        localFaxNumber = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "MobileNumber":
                        localMobileNumber = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PhoneNumber":
                        localPhoneNumber = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PhysicalAddress":
                        localPhysicalAddress = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PostalAddress":
                        localPostalAddress = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "WorkspaceName":
                        localWorkspaceName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsPartOfCs":
                        localIsPartOfCs = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "WorkspaceAdminCsUserCode":
                        // The admin user arrives as a code, not an id. It is turned into
                        // WorkspaceAdminCsUserId further down.
                        localWorkspaceAdminCsUserCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsDefaultForDataRegion":
                        localIsDefaultForDataRegion = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsActive":
                        localIsActive = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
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
            // Only a null code skips the lookup. Any other code is sent to the concept data
            // manager, and when no model matches, the ?. and ?? operators turn the null result
            // into Guid.Empty rather than throwing.
            localCsConceptId = localCsConceptCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))?.Id ?? Guid.Empty;

            Guid localCsDataRegionId;
            // Resolves the data-region code into CsDataRegionId in the same way, using the store
            // given by CsDataRegion's static default database.
            localCsDataRegionId = localCsDataRegionCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode))?.Id ?? Guid.Empty;

            // This local has the same name as the property. Plain WorkspaceAdminCsUserId inside
            // this method refers to the local, so the assignment below must write the property
            // through this to reach it.
            Guid WorkspaceAdminCsUserId = Guid.Empty;
            // Resolves the admin user code against the store given by CsUser's static default
            // database. An unknown code gives Guid.Empty.
            WorkspaceAdminCsUserId = localWorkspaceAdminCsUserCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localWorkspaceAdminCsUserCode))?.Id ?? Guid.Empty;

            // Every property is assigned only after all three lookups have finished. If a
            // conversion or a lookup throws, the model keeps its earlier values instead of ending
            // up partly overwritten.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            // The imported PersistenceCsDatabaseEnum is stored as given. It does not affect
            // GetDefaultTargetPersistenceCsDatabaseEnum, which reads only the interface check and
            // the static default.
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsDataRegionId = localCsDataRegionId;
            this.CompanyRegistrationNumber = localCompanyRegistrationNumber;
            this.EmailAddress = localEmailAddress;
            this.FaxNumber = localFaxNumber;
            this.MobileNumber = localMobileNumber;
            this.PhoneNumber = localPhoneNumber;
            this.PhysicalAddress = localPhysicalAddress;
            this.PostalAddress = localPostalAddress;
            this.WorkspaceName = localWorkspaceName;
            this.IsPartOfCs = localIsPartOfCs;
            this.WorkspaceAdminCsUserId = WorkspaceAdminCsUserId;
            this.IsDefaultForDataRegion = localIsDefaultForDataRegion;
            this.IsActive = localIsActive;
            // Both timestamps come from the row itself and are not stamped with the current time.
            // A row without them leaves DateTime.MinValue in place.
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification is reported only after the whole model has been filled, so the
            // helper sees the final state in a single call.
            await csContext.CsModelHelper.IndicateModificationAsync<CsWorkspace>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        // ************************************************************************************************************************************************************************
        // Populating CsModelT from data contained in a collection of strings
        // These strings will have come from a CSV or from a User's manual entry, no guarantees on content, all need to be checked.
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string CompanyRegistrationNumberAsString = "", string EmailAddressAsString = "", string FaxNumberAsString = "", string MobileNumberAsString = "", string PhoneNumberAsString = "", string PhysicalAddressAsString = "", string PostalAddressAsString = "", string WorkspaceNameAsString = "", string IsPartOfCsAsString = "", string WorkspaceAdminCsUserCodeAsString = "", string IsDefaultForDataRegionAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            // Every value below is overwritten by the conversions that follow, so these starting
            // values are never what ends up in the model.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;
            string localCsDataRegionCode = string.Empty;
            string localCompanyRegistrationNumber = string.Empty;
            string localEmailAddress = string.Empty;
            string localFaxNumber = string.Empty;
            string localMobileNumber = string.Empty;
            string localPhoneNumber = string.Empty;
            string localPhysicalAddress = string.Empty;
            string localPostalAddress = string.Empty;
            string localWorkspaceName = string.Empty;
            bool localIsPartOfCs = false;
            string localWorkspaceAdminCsUserCode = string.Empty;
            bool localIsDefaultForDataRegion = false;
            bool localIsActive = false;
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;

            // Each string is converted by the model helper's GetValueTyped, which takes the target
            // type by name. Parameters the caller leaves out default to an empty string and still
            // go through the same conversion.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The database choice arrives as text and is converted under the type name
            // "CsDatabaseEnum" before the cast to CsEnums.CsDatabaseEnum. The cast expects the
            // helper to return that enum type.
            localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
            localCompanyRegistrationNumber = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CompanyRegistrationNumberAsString);
            localEmailAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", EmailAddressAsString);
            localFaxNumber = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FaxNumberAsString);
            localMobileNumber = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MobileNumberAsString);
            localPhoneNumber = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PhoneNumberAsString);
            localPhysicalAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PhysicalAddressAsString);
            localPostalAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PostalAddressAsString);
            localWorkspaceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", WorkspaceNameAsString);
            // The three flag strings are converted as "bool". Each result must be a boxed bool for
            // the unboxing cast to succeed.
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
            localWorkspaceAdminCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", WorkspaceAdminCsUserCodeAsString);
            localIsDefaultForDataRegion = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultForDataRegionAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            // Both timestamps are taken from the supplied strings, not from the current time.
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            Guid localCsConceptId;
            // Code resolution follows the import-row method exactly. A null code or an unmatched
            // code yields Guid.Empty for the concept, the data region and the admin user alike.
            localCsConceptId = localCsConceptCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))?.Id ?? Guid.Empty;

            Guid localCsDataRegionId;
            localCsDataRegionId = localCsDataRegionCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode))?.Id ?? Guid.Empty;

            Guid WorkspaceAdminCsUserId = Guid.Empty;
            // The local WorkspaceAdminCsUserId again hides the property of the same name. The
            // assignment below writes the property explicitly through this.
            WorkspaceAdminCsUserId = localWorkspaceAdminCsUserCode == null ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localWorkspaceAdminCsUserCode))?.Id ?? Guid.Empty;

            // Properties are assigned only once every conversion and lookup has succeeded, so an
            // exception earlier leaves the model unchanged.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsDataRegionId = localCsDataRegionId;
            this.CompanyRegistrationNumber = localCompanyRegistrationNumber;
            this.EmailAddress = localEmailAddress;
            this.FaxNumber = localFaxNumber;
            this.MobileNumber = localMobileNumber;
            this.PhoneNumber = localPhoneNumber;
            this.PhysicalAddress = localPhysicalAddress;
            this.PostalAddress = localPostalAddress;
            this.WorkspaceName = localWorkspaceName;
            this.IsPartOfCs = localIsPartOfCs;
            this.WorkspaceAdminCsUserId = WorkspaceAdminCsUserId;
            this.IsDefaultForDataRegion = localIsDefaultForDataRegion;
            this.IsActive = localIsActive;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // As in the import-row method, the change is reported once, after all properties are
            // set.
            await csContext.CsModelHelper.IndicateModificationAsync<CsWorkspace>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
