/*
 * Represents one role membership: a role id, an optional member user id and an access-granted
 * flag, stored by default in the App database. Two population paths, one from an import table row
 * and one from separate strings, convert each input to a typed local. They then resolve the
 * concept, role and member codes to ids through the data managers, assign every property in one
 * block, and report the change through IndicateModificationAsync. The Selected_ loader methods
 * fetch the referenced role or user and keep the result in private fields. The JSON-ignored
 * Selected_ properties expose those fields synchronously, so they reflect only what a loader last
 * stored.
 */
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;
using talretra.cs.core.net.Exceptions;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Besides its own properties, the populate methods also set Id, Code, IntegrationCode,
    /// CsConceptId, PersistenceCsDatabaseEnum and the UTC timestamps, which are not declared here
    /// and come from the base class.
    /// </summary>
    public class CsRoleMember : CsAppModelBaseT<CsRoleMember>, ICsRoleMember
    {
        #region SELECTED

        /// <summary>
        /// Backing fields for the persisted properties below; every write goes through the base
        /// SetProperty rather than straight to the field.
        /// </summary>
        private Guid _CsRoleId;
        private Guid? _MemberCsUserId;
        private bool _IsAccessGranted;
        #endregion

        /// <summary>
        /// Awaits the role loader rather than reading the Selected_ property, so the name uses
        /// whatever UpdateSelectedPropertyAsync returns for the current CsRoleId; a role named
        /// Admin with IsAccessGranted false gives "Admin Access Denied".
        /// </summary>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            var CsRole = await Selected_CsRoleId_CsRoleAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
            return CsRole.RoleName + " " + (IsAccessGranted ? "Access Granted" : "Access Denied");
        }

        /// <summary>
        /// Readable without an instance, in the same way the loaders below read the static values
        /// of CsRole and CsUser; the instance method GetDefaultTargetPersistenceCsDatabaseEnum
        /// falls back to it.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

        #region PROPERTIES

        public Guid CsRoleId { get => _CsRoleId; set => SetProperty(ref _CsRoleId, value); }
        public Guid? MemberCsUserId { get => _MemberCsUserId; set => SetProperty(ref _MemberCsUserId, value); }
        public bool IsAccessGranted { get => _IsAccessGranted; set => SetProperty(ref _IsAccessGranted, value); }
        /// <summary>
        /// Neither populate method sets this property, so it keeps its prior value across both of
        /// them.
        /// </summary>
        private string _SearchMemberCsUserEmailAddress;
        public string SearchMemberCsUserEmailAddress { get => _SearchMemberCsUserEmailAddress; set => SetProperty(ref _SearchMemberCsUserEmailAddress, value); }
        #endregion


        #region SELECTED PROPERTIES

        //Selected

        private ICsRole _Selected_CsRoleId_CsRole;
        /// <summary>
        /// JsonIgnore keeps the loaded role out of Newtonsoft serialization; the getter casts the
        /// interface-typed field with as, so an ICsRole that is not a CsRole reads back as null,
        /// and the setter only stores the object without loading anything.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsRole Selected_CsRoleId_CsRole { get => _Selected_CsRoleId_CsRole as CsRole; set => _Selected_CsRoleId_CsRole = value; }


        //Selected
        private ICsUser _Selected_MemberCsUserId_CsUser;
        /// <summary>
        /// Same pattern for the member user: it is JSON-ignored, and an ICsUser that is not a
        /// CsUser reads back as null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUser Selected_MemberCsUserId_CsUser { get => _Selected_MemberCsUserId_CsUser as CsUser; set => _Selected_MemberCsUserId_CsUser = value; }
        #endregion
        /// <summary>
        /// When the runtime object also implements ICsDeviceDataSyncRecord, that record's
        /// TargetCsDatabaseEnum chooses the database; otherwise the static App default applies.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            if ((this as ICsDeviceDataSyncRecord) != null)
                return (this as ICsDeviceDataSyncRecord).TargetCsDatabaseEnum;

            return CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
        /// <summary>
        /// Passes the currently held role and CsRoleId to UpdateSelectedPropertyAsync and stores
        /// whatever comes back in the field. A later read of Selected_CsRoleId_CsRole therefore
        /// sees this result, and the property itself never reloads after CsRoleId changes.
        /// </summary>
        public async Task<ICsRole> Selected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_CsRoleId_CsRole = (ICsRole)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsRole>(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsRoleId_CsRole, CsRoleId);
            return _Selected_CsRoleId_CsRole;
        }
        /// <summary>
        /// Same flow for the member user, except that the key is nullable; the returned value,
        /// which may be null, replaces the held user.
        /// </summary>
        public async Task<ICsUser?> Selected_MemberCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_MemberCsUserId_CsUser = (ICsUser?)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_MemberCsUserId_CsUser, MemberCsUserId);
            return _Selected_MemberCsUserId_CsUser;
        }
        #region other

        /// <summary>
        /// Fills the model from one import row in three stages: collect typed values, resolve codes
        /// to ids, then assign. For example, a row holding only CsRoleCode R1 and IsAccessGranted
        /// true ends with CsRoleId set to the id of role R1 and IsAccessGranted true; Id,
        /// CsConceptId and MemberCsUserId stay Guid.Empty, and both timestamps are
        /// DateTime.MinValue.
        /// </summary>
        public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Each local keeps this default until a matching field overrides it, so a field
            // missing from the row gives that default on the model.
            Guid localId = Guid.Empty;

            String localCode = String.Empty;

            String localIntegrationCode = String.Empty;

            String localCsConceptCode = String.Empty;

            String localCsRoleCode = String.Empty;

            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;

            // Starts as null rather than empty, but the IsNullOrEmpty check below treats both
            // cases alike.
            String? localMemberCsUserCode = null;

            Boolean localIsAccessGranted = false;

            DateTime localCreationDateTimeUTC = DateTime.MinValue;

            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            var localFieldsLength = csDataImportTableRow.Fields.Length;
            // Field order in the row does not matter; a name that appears twice leaves the later
            // value, and any name not listed reaches default and is ignored.
            for (int i = 0; i < localFieldsLength; i++)
            {
                var dataImportTableRowField = csDataImportTableRow.Fields[i];
                // A C# string switch compares ordinally and case-sensitively, so a field named id
                // or ID matches no case and is skipped.
                switch (dataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)dataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        // Inside this switch, continue moves straight to the next field, which
                        // here acts the same as break.
                        continue;

                    case "Code":
                        localCode = (String)dataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;

                    case "IntegrationCode":
                        localIntegrationCode = (String)dataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;

                    case "CsConceptCode":
                        localCsConceptCode = (String)dataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;

                    case "CsRoleCode":
                        localCsRoleCode = (String)dataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;

                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)dataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        continue;

                    case "MemberCsUserCode":
                        localMemberCsUserCode = (String?)dataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;

                    case "IsAccessGranted":
                        localIsAccessGranted = (Boolean)dataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        continue;

                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)dataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        continue;

                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)dataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        continue;


                    default:
                        continue;
                }
            }

            // Codes are resolved to ids only after the loop, because a code field may appear
            // anywhere in the row. A null or empty code gives Guid.Empty; any other code is looked
            // up and the lookup result is dereferenced directly.
            var localCsConceptId = (!String.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;

            var localCsRoleId = (!String.IsNullOrEmpty(localCsRoleCode)) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleCode)).Id : Guid.Empty;

            // A member code that stays null or empty gives Guid.Empty here, not null, so
            // MemberCsUserId ends up as an empty Guid rather than unset.
            var localMemberCsUserId = (!String.IsNullOrEmpty(localMemberCsUserCode)) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localMemberCsUserCode)).Id : Guid.Empty;


            // The assignments run only after every lookup has finished, so an exception from a
            // lookup leaves the existing property values untouched.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsRoleId = localCsRoleId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.MemberCsUserId = localMemberCsUserId;
            this.IsAccessGranted = localIsAccessGranted;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after every property holds its new value, with this model passed as the
            // modified object.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        /// <summary>
        /// Gives the same result as the import path, but each value comes from its own string
        /// parameter. An omitted parameter defaults to an empty string, and what that converts to
        /// is decided by GetValueTyped, not here.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, String IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String CsRoleCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String MemberCsUserCodeAsString = "", String IsAccessGrantedAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = "")
        {
            // These defaults are overwritten at once by the conversions below, so unlike on the
            // import path, every property takes whatever GetValueTyped returns for its string.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            String localCsRoleCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            Boolean localIsAccessGranted = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsRoleCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            // Unlike the import path, this local starts from the converted string and has no null
            // default; if it is null or empty, the same Guid.Empty fallback applies.
            String localMemberCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MemberCsUserCodeAsString);
            localIsAccessGranted = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAccessGrantedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);


            // Code resolution and the final assignment block mirror the import method, so a
            // property added to one path needs the same handling in the other.
            var localCsConceptId = (!String.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;

            var localCsRoleId = (!String.IsNullOrEmpty(localCsRoleCode)) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleCode)).Id : Guid.Empty;

            var localMemberCsUserId = (!String.IsNullOrEmpty(localMemberCsUserCode)) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localMemberCsUserCode)).Id : Guid.Empty;


            // As in the import path, nothing on the model changes until all three lookups have
            // completed.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsRoleId = localCsRoleId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.MemberCsUserId = localMemberCsUserId;
            this.IsAccessGranted = localIsAccessGranted;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        #endregion
    }
}
