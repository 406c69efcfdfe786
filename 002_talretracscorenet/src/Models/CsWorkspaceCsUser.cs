/*
 * Holds one link record tying a user id, a licence id and a third id, IsApprovedByCsUserId, to
 * offline-mode, active and approved flags. It also holds an approval time, kept as a UTC value
 * plus a local-time twin that the two setters keep in step. Linked models are resolved lazily:
 * each Selected_…Async call hands the cached model and the current id to CsModelHelper and caches
 * whatever comes back. GetUiListNameAsync builds its display text from the resolved user. Two
 * population paths, one reading an import row and one reading strings, both convert every value
 * into locals, turn codes into ids through the data managers, assign all properties in one block,
 * then call IndicateModificationAsync. The id properties must be set before the Selected_ calls,
 * because those calls read the current ids.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The base type is given this class as its own type argument, so members inherited from
    /// CsWorkspaceAppModelBaseT&lt;T&gt; work with CsWorkspaceCsUser. The class is not sealed,
    /// which matters for the interface check in GetDefaultTargetPersistenceCsDatabaseEnum.
    /// </summary>
    public class CsWorkspaceCsUser : CsWorkspaceAppModelBaseT<CsWorkspaceCsUser>, ICsWorkspaceCsUser
    {
        /// <summary>
        /// Backing fields for the three link ids; Guid.Empty means no link is selected, and
        /// GetUiListNameAsync tests for exactly that value.
        /// </summary>
        private Guid _CsUserId;
        private Guid _CsLicenceId;
        private Guid _IsApprovedByCsUserId;
        private Boolean _IsAppOfflineModeAllowed;
        private Boolean _IsActive;
        private Boolean _IsApproved;
        /// <summary>
        /// Cache of the last resolved user. Selected_CsUserId_CsUserAsync passes it back into
        /// UpdateSelectedPropertyAsync together with the current CsUserId, then overwrites it with
        /// the result.
        /// </summary>
        private ICsUser _Selected_CsUserId_CsUser;
        /// <summary>
        /// Cache of the last resolved licence, refreshed the same way by
        /// Selected_CsLicenceId_CsLicenceAsync with CsLicenceId.
        /// </summary>
        private ICsLicence _Selected_CsLicenceId_CsLicence;
        private ICsLicence _Selected_IsApprovedByCsUserId_CsLicence;


        #region Constructors

        public CsWorkspaceCsUser()
        {
        }

        #endregion

        /// <summary>
        /// Adds no defaults of its own beyond the base call; it is the place to put type-specific
        /// defaults, after the await so the base values are already applied.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // Call the base:
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            return;
        }

        /// <summary>
        /// Returns one of three results: a translated placeholder when CsUserId is Guid.Empty;
        /// "FirstName LastName" when the user resolves to a model with a non-empty id; otherwise
        /// null. Example: FirstName "A" and LastName "B" give "A B". A null FirstName concatenates
        /// as empty, giving " B".
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            string localUiListName = null;

            if (CsUserId.Equals(Guid.Empty))
            {
                localUiListName = CsLanguageHelper.SharedInstance.Translate("{ User Not Selected }");
            }
            else
            {
                // Resolving here also refreshes the cached user field as a side effect, so later
                // Selected_CsUserId_CsUserAsync calls start from this result.
                ICsUser localCsUserId_CsUser = await Selected_CsUserId_CsUserAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
                if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(localCsUserId_CsUser))
                {
                    localUiListName = localCsUserId_CsUser.FirstName + " " + localCsUserId_CsUser.LastName;
                }
            }

            return localUiListName;
        }

        /// <summary>
        /// Static so other code can ask for this type's database without an instance;
        /// GetDefaultTargetPersistenceCsDatabaseEnum falls back to it.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsEnums.CsDatabaseEnum.App; } }

        public Guid CsUserId
        {
            get
            {
                return this._CsUserId;
            }
            set
            {
                // The literal property name goes to the base SetProperty. Renaming the property
                // means renaming this string as well; the same holds for every setter below.
                this.SetProperty(ref this._CsUserId, value, "CsUserId");
            }
        }

        public Guid CsLicenceId
        {
            get
            {
                return this._CsLicenceId;
            }
            set
            {
                this.SetProperty(ref this._CsLicenceId, value, "CsLicenceId");
            }
        }

        public Guid IsApprovedByCsUserId
        {
            get
            {
                return this._IsApprovedByCsUserId;
            }
            set
            {
                this.SetProperty(ref this._IsApprovedByCsUserId, value, "IsApprovedByCsUserId");
            }
        }

        public Boolean IsAppOfflineModeAllowed
        {
            get
            {
                return this._IsAppOfflineModeAllowed;
            }
            set
            {
                this.SetProperty(ref this._IsAppOfflineModeAllowed, value, "IsAppOfflineModeAllowed");
            }
        }

        public Boolean IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this.SetProperty(ref this._IsActive, value, "IsActive");
            }
        }

        public Boolean IsApproved
        {
            get
            {
                return this._IsApproved;
            }
            set
            {
                this.SetProperty(ref this._IsApproved, value, "IsApproved");
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue converted to UTC, so Kind becomes Utc. Depending on the
        /// local offset, the value either stays at MinValue or moves forward by the offset, since a
        /// negative result is clamped to MinValue.
        /// </summary>
        private DateTime _IsApprovedDateTime = DateTime.MinValue.ToUniversalTime();
        public DateTime IsApprovedDateTime
        {
            // Storage
            get
            {
                return this._IsApprovedDateTime;
            }
            // Writes the UTC field only when the ticks differ, then pushes the local conversion
            // into the LT twin if that twin disagrees. The LT setter then converts back to UTC and
            // finds it equal, so the mutual calls stop after one round. Example at UTC+2: set
            // 10:00 UTC, LT becomes 12:00, and 12:00 back to UTC is 10:00, which matches.
            // DateTime.Equals compares ticks only and ignores Kind.
            set
            {
                if (!this._IsApprovedDateTime.Equals(value))
                {
                    this.SetProperty(ref this._IsApprovedDateTime, value, "IsApprovedDateTime");
                }

                // Compares against the getter rather than the field, so this check and the
                // assignment use the value just stored above.
                if (!this.IsApprovedDateTimeLT.Equals(this.IsApprovedDateTime.ToLocalTime()))
                {
                    this.IsApprovedDateTimeLT = this._IsApprovedDateTime.ToLocalTime();
                }
            }
        }
        private DateTime _IsApprovedDateTimeLT = DateTime.MinValue;
        /// <summary>
        /// Local-time twin of IsApprovedDateTime for display. JsonIgnore keeps it out of
        /// Newtonsoft.Json output and the two other attributes mark it the same way for
        /// persistence, so only the UTC value is carried.
        /// </summary>
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        [JsonIgnore]
        public DateTime IsApprovedDateTimeLT
        {
            // Local
            get
            {
                return this._IsApprovedDateTimeLT;
            }
            set
            {
                // Mirror of the UTC setter: store if different, then sync the UTC value through
                // its setter. Setting either property therefore leaves both holding the same
                // instant.
                if (!this._IsApprovedDateTimeLT.Equals(value))
                {
                    this.SetProperty(ref this._IsApprovedDateTimeLT, value, "IsApprovedDateTimeLT");
                }

                if (!this.IsApprovedDateTime.Equals(this._IsApprovedDateTimeLT.ToUniversalTime()))
                {
                    this.IsApprovedDateTime = this._IsApprovedDateTimeLT.ToUniversalTime();
                }
            }
        }
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        [JsonIgnore]
        public string IsApprovedDateTimeLTDescribed
        {
            get
            {
                // Long date and long time in the current culture, separated by a space. The first
                // part reads the field and the second the getter, which return the same value.
                return this._IsApprovedDateTimeLT.ToLongDateString() + " " + this.IsApprovedDateTimeLT.ToLongTimeString();
            }
        }
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        [JsonIgnore]
        public TimeSpan IsApprovedDateTimeLTTimeSpan
        {
            get
            {
                // The local time of day only, with the date dropped; for example, 12:30:00 local
                // gives 12:30:00.
                return this._IsApprovedDateTimeLT.TimeOfDay;
            }
        }

        /// <summary>
        /// The as-cast yields null unless the runtime type implements ICsDeviceDataSyncRecord. When
        /// it does, that record's TargetCsDatabaseEnum wins; otherwise the static App default is
        /// returned.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            ICsDeviceDataSyncRecord localCsDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            if (localCsDeviceDataSyncRecord == null)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }

            return localCsDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }


        /// <summary>
        /// Lookup goes to CsUser's own default database, not this model's. The helper's result is
        /// cast to ICsUser, stored as the new cache and returned. Callers must set CsUserId first,
        /// because the id is read at call time.
        /// </summary>
        public async Task<ICsUser> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            this._Selected_CsUserId_CsUser = (ICsUser)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsUserId_CsUser, this.CsUserId));
            return this._Selected_CsUserId_CsUser;
        }

        /// <summary>
        /// Same pattern for the licence: CsLicence's default database, the cached licence and the
        /// current CsLicenceId go to the helper, and the result replaces the cache.
        /// </summary>
        public async Task<ICsLicence> Selected_CsLicenceId_CsLicenceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            this._Selected_CsLicenceId_CsLicence = (ICsLicence)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLicence>(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsLicenceId_CsLicence, this.CsLicenceId));
            return this._Selected_CsLicenceId_CsLicence;
        }

        public async Task<ICsLicence> Selected_IsApprovedByCsUserId_CsLicenceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            this._Selected_IsApprovedByCsUserId_CsLicence = (ICsLicence)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLicence>(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_IsApprovedByCsUserId_CsLicence, this.IsApprovedByCsUserId));
            return this._Selected_IsApprovedByCsUserId_CsLicence;
        }

        /// <summary>
        /// Reads one import row into this model in four stages: collect field values into locals,
        /// resolve codes to ids, assign every property, then flag the modification. If any cast or
        /// lookup throws before the assignment block, no property of this model has changed yet.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {

            // Temporary variables for the Id that will store the 
            // value until all of the record's values are populated
            // and only then copied to the corresponding properties.
            // This is required to prevent property change events from
            // being called while there are still other property values
            // that need to be populated (which would happen if we
            // populated the properties as we iterated).
            Guid localId = Guid.Empty;
            // Every local starts at a default and is assigned to its property even when the row
            // lacks that field. A missing field therefore resets the property to an empty string,
            // false, Guid.Empty, CsDatabaseEnum.Empty or DateTime.MinValue instead of keeping its
            // earlier value.
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsUserCode = string.Empty;
            string localCsWorkspaceCode = string.Empty;
            string localCsLicenceCode = string.Empty;
            string localIsApprovedByCsUserCode = string.Empty;
            Boolean localIsAppOfflineModeAllowed = false;
            Boolean localIsActive = false;
            Boolean localIsApproved = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localIsApprovedDateTime = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Loop over each field in the record and populate it into
            // the corresponding model property:
            for (var i = 0; i < csDataImportTableRow.Fields.Length; i++)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[i];

                // The switch matches names exactly and case-sensitively. Unknown field names are
                // ignored, and a name appearing twice leaves the later value in place.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    // Each cast unboxes the object returned for the given type name. The returned
                    // object must already be of that type, and a null for the Guid, bool, DateTime
                    // or enum fields throws at the cast.
                    case "Id": { localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid"); } break;
                    case "Code": { localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "IntegrationCode": { localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "CsConceptCode": { localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "PersistenceCsDatabaseEnum": { localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum"); } break;
                    case "CsUserCode": { localCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "CsWorkspaceCode": { localCsWorkspaceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "CsLicenceCode": { localCsLicenceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "IsApprovedByCsUserCode": { localIsApprovedByCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); } break;
                    case "IsAppOfflineModeAllowed": { localIsAppOfflineModeAllowed = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); } break;
                    case "IsActive": { localIsActive = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); } break;
                    case "IsApproved": { localIsApproved = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); } break;
                    // The DateTime casts take whatever Kind the converter returns; the import path
                    // adds no UTC conversion of its own before assignment.
                    case "CreationDateTimeUTC": { localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); } break;
                    case "IsApprovedDateTime": { localIsApprovedDateTime = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); } break;
                    case "LastModifiedDateTimeUTC": { localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); } break;
                }
            }


            // Codes are looked up through the matching data manager in that model type's default
            // database, and only the found model's Id is kept. If a lookup returns null, reading
            // Id throws.
            Guid localCsConceptId = Guid.Empty;
            // A null or empty concept code skips the lookup and leaves the id at Guid.Empty.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (
                    await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                        csContext,
                        CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsConceptCode
                )).Id;

            }
            else
            {
                localCsConceptId = Guid.Empty;
            }


            Guid localCsUserId = Guid.Empty;
            // A user code goes through CsUserDataManager in CsUser's default database; a null or
            // empty code leaves CsUserId empty, which GetUiListNameAsync later shows as its
            // not-selected placeholder.
            if (!string.IsNullOrEmpty(localCsUserCode))
            {
                localCsUserId = (
                    await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
                        csContext,
                        CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsUserCode
                )).Id;

            }
            else
            {
                localCsUserId = Guid.Empty;
            }


            Guid localCsWorkspaceId = Guid.Empty;
            // Workspace code is resolved the same way. The resulting id goes to CsWorkspaceId,
            // which this class uses but does not declare.
            if (!string.IsNullOrEmpty(localCsWorkspaceCode))
            {
                localCsWorkspaceId = (
                    await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsWorkspaceCode
                )).Id;

            }
            else
            {
                localCsWorkspaceId = Guid.Empty;
            }


            Guid localCsLicenceId = Guid.Empty;
            if (localCsLicenceCode != null)
            {
                localCsLicenceId = (
                    await csContext.CsModelHelper.CsLicenceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsLicenceCode
                )).Id;

            }
            else
            {
                localCsLicenceId = Guid.Empty;
            }


            Guid localIsApprovedByCsUserId = Guid.Empty;
            if (localIsApprovedByCsUserCode != null)
            {
                localIsApprovedByCsUserId = (
                    await csContext.CsModelHelper.CsLicenceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localIsApprovedByCsUserCode
                )).Id;

            }
            else
            {
                localIsApprovedByCsUserId = Guid.Empty;
            }


            // Assignment to the corresponding properties should 
            // not be done until after all of the local variables have
            // been populated, since otherwise, the property-changed
            // events would fire after the first value is populated
            // and allow for the possibility of the model being
            // targeted then for Database persistence prematurely
            // with only some of its values fully populated.

            this.Id = localId;
            // Each property in this block is assigned once, in a fixed order. Id, Code,
            // IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum, CsWorkspaceId,
            // CreationDateTimeUTC and LastModifiedDateTimeUTC are not declared in this class.
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            // Changing CsUserId here does not clear the cached user; the next
            // Selected_CsUserId_CsUserAsync call sends the old cache together with the new id to
            // the helper.
            this.CsUserId = localCsUserId;
            this.CsWorkspaceId = localCsWorkspaceId;
            this.CsLicenceId = localCsLicenceId;
            this.IsApprovedByCsUserId = localIsApprovedByCsUserId;
            this.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            this.IsActive = localIsActive;
            this.IsApproved = localIsApproved;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            // Going through the UTC setter also updates IsApprovedDateTimeLT, so the local twin
            // matches the imported value once this line runs.
            this.IsApprovedDateTime = localIsApprovedDateTime;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;


            // Indicate the modification for the record to use
            // the currently-configured PersistenceCsDatabaseEnum
            // on the next call to Save.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

            return;
        }

        /// <summary>
        /// Same staging, lookup and assignment as the import-row path, but each value arrives as a
        /// string and is converted by CsModelHelper.GetValueTyped using a type name. Omitted
        /// optional arguments default to an empty string, which is still passed to the converter
        /// rather than skipped.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsUserCodeAsString = "",
            string CsWorkspaceCodeAsString = "",
            string CsLicenceCodeAsString = "",
            string IsApprovedByCsUserCodeAsString = "",
            string IsAppOfflineModeAllowedAsString = "",
            string IsActiveAsString = "",
            string IsApprovedAsString = "",
            string CreationDateTimeUTCAsString = "",
            string IsApprovedDateTimeAsString = "",
            string LastModifiedDateTimeUTCAsString = "")
        {

            // Temporary variables for the Id that will store the 
            // value until all of the record's values are populated
            // and only then copied to the corresponding properties.
            // This is required to prevent property change events from
            // being called while there are still other property values
            // that need to be populated (which would happen if we
            // populated the properties as we iterated).
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsUserCode = string.Empty;
            string localCsWorkspaceCode = string.Empty;
            string localCsLicenceCode = string.Empty;
            string localIsApprovedByCsUserCode = string.Empty;
            Boolean localIsAppOfflineModeAllowed = false;
            Boolean localIsActive = false;
            Boolean localIsApproved = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localIsApprovedDateTime = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // IsNew should already have been handled elsewhere.

            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            // All conversions run before any lookup. If one throws, that happens before any
            // data-manager access and before any property of this model is set.
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum is converted from its string form by type name and unboxed straight to
            // CsDatabaseEnum; it later becomes PersistenceCsDatabaseEnum, which decides where the
            // next save goes.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
            localCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsWorkspaceCodeAsString);
            localCsLicenceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsLicenceCodeAsString);
            localIsApprovedByCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IsApprovedByCsUserCodeAsString);
            // The three flags must come back as boxed bools; the unboxing cast fails on any other
            // object, including null.
            localIsAppOfflineModeAllowed = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAppOfflineModeAllowedAsString);
            localIsActive = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsApproved = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsApprovedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            // The approval time is taken as converted, with its Kind left as is. Assigning it
            // through the UTC setter later also derives the local twin from it.
            localIsApprovedDateTime = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", IsApprovedDateTimeAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);


            Guid localCsConceptId = Guid.Empty;
            // Lookups mirror the import path: a null or empty concept, user or workspace code
            // leaves its id at Guid.Empty without a data-manager call.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (
                    await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                        csContext,
                        CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsConceptCode
                )).Id;

            }
            else
            {
                localCsConceptId = Guid.Empty;
            }

            Guid localCsUserId = Guid.Empty;
            // The user code is resolved against CsUser's default database, the same one
            // Selected_CsUserId_CsUserAsync reads from later.
            if (!string.IsNullOrEmpty(localCsUserCode))
            {
                localCsUserId = (
                    await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
                        csContext,
                        CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsUserCode
                )).Id;

            }
            else
            {
                localCsUserId = Guid.Empty;
            }

            Guid localCsWorkspaceId = Guid.Empty;
            if (!string.IsNullOrEmpty(localCsWorkspaceCode))
            {
                localCsWorkspaceId = (
                    await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsWorkspaceCode
                )).Id;

            }
            else
            {
                localCsWorkspaceId = Guid.Empty;
            }

            Guid localCsLicenceId = Guid.Empty;
            if (localCsLicenceCode != null)
            {
                localCsLicenceId = (
                    await csContext.CsModelHelper.CsLicenceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localCsLicenceCode
                )).Id;

            }
            else
            {
                localCsLicenceId = Guid.Empty;
            }

            Guid localIsApprovedByCsUserId = Guid.Empty;
            if (localIsApprovedByCsUserCode != null)
            {
                localIsApprovedByCsUserId = (
                    await csContext.CsModelHelper.CsLicenceDataManager.GetModelByCodeAsync(
                        csContext,
                        CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        localIsApprovedByCsUserCode
                )).Id;

            }
            else
            {
                localIsApprovedByCsUserId = Guid.Empty;
            }

            // Assignment to the corresponding properties should 
            // not be done until after all of the local variables have
            // been populated, since otherwise, the property-changed
            // events would fire after the first value is populated
            // and allow for the possibility of the model being
            // targeted then for Database persistence prematurely
            // with only some of its values fully populated.

            this.Id = localId;
            // Assignment follows the same order as the import path, so both entry points give the
            // same sequence of property changes for the same values.
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsUserId = localCsUserId;
            this.CsWorkspaceId = localCsWorkspaceId;
            this.CsLicenceId = localCsLicenceId;
            this.IsApprovedByCsUserId = localIsApprovedByCsUserId;
            this.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            this.IsActive = localIsActive;
            this.IsApproved = localIsApproved;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            // The UTC setter keeps IsApprovedDateTimeLT in step here as well, before
            // IndicateModificationAsync runs.
            this.IsApprovedDateTime = localIsApprovedDateTime;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;


            // Indicate the modification for the record to use
            // the currently-configured PersistenceCsDatabaseEnum
            // on the next call to Save.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

            return;
        }

    }
}
