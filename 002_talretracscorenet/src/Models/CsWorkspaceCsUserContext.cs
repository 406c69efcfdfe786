/*
 * Records which workspace user is current within a workspace. It is stored in the App database
 * unless the instance is an ICsDeviceDataSyncRecord. For the UI it shows its Id as both list name
 * and description. It offers two fixed View actions: Login, built around a CsUserLoginRequest from
 * the model helper, and Home. The related CsWorkspaceCsUser is fetched on demand through
 * UpdateSelectedPropertyAsync and kept in a private cache field. Two population paths, one from an
 * import row and one from plain strings, follow the same steps: convert every value, resolve the
 * concept, workspace and workspace-user codes to ids, assign all properties, then report the
 * change once through IndicateModificationAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CsWorkspaceCsUserContext : CsWorkspaceAppModelBaseT<CsWorkspaceCsUserContext>, ICsWorkspaceCsUserContext
    {
        #region Serialized Properties
        private Guid _CsWorkspaceCsUserId;
        /// <summary>
        /// Cache used only by the navigation method below. It starts as null and is overwritten
        /// with whatever the helper returns on each call.
        /// </summary>
        private ICsWorkspaceCsUser _Selected_CsWorkspaceCsUserId_CsWorkspaceCsUser = null;
        #endregion

        #region Unserialized Properties (Do Not Duplicate These in Other Partial CS Class Files)
        /// <summary>
        /// Returns the Id in the Guid's default text form. A model that still has Guid.Empty shows
        /// the all-zero Guid text. Nothing is awaited here.
        /// </summary>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return this.Id.ToString();
        }

        /// <summary>
        /// Same text as the list name, so the name and the description are always identical.
        /// </summary>
        public async override Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return this.Id.ToString();
        }

        /// <summary>
        /// Builds a fresh list on every call with exactly two View actions: Login at the page top
        /// left and Home at the page top right. Both set CallerModel to this model and GoBackAfter
        /// to false.
        /// </summary>
        public async override Task<List<Helper.CsActionContainer>> GetCsActionContainersAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Helper.CsActionContainer currentCsActionContainer, bool isCurrentHistory, bool addHomeIfNoBack)
        {
            var csActionEnums = new List<Helper.CsActionContainer>();

            // The login request comes from GetNewAsync on every call. It has no parent and no Id,
            // uses CsUserLoginRequest's own default database, and shares the caller's connection
            // container. Building this list therefore needs the helper and may touch persistence.
            csActionEnums.Add(
                    new Helper.CsActionContainer()
                    {
                        CsActionEnum = CsEnums.CsActionEnum.View,
                        CsActionCustomText = CsEnums.CsActionCustomEnum.Login.ToString(),
                        CsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.PageTopLeft,
                        Parameter = new Helper.CsActionContainerParameter()
                        {
                            CallerModel = this,
                            Model = await csContext.CsModelHelper.GetNewAsync<CsUserLoginRequest>(csContext: csContext, persistenceCsDatabaseEnum: CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel: null, Id: null, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer)
                        },
                        GoBackAfter = false
                    });
            // Home needs no helper call: a plain new CsHome is built directly as the target model.
            csActionEnums.Add(
                    new Helper.CsActionContainer()
                    {
                        CsActionEnum = CsEnums.CsActionEnum.View,
                        CsActionCustomText = CsEnums.CsActionCustomEnum.Home.ToString(),
                        CsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.PageTopRight,
                        Parameter = new Helper.CsActionContainerParameter()
                        {
                            CallerModel = this,
                            Model = new CsHome()
                        },
                        GoBackAfter = false
                    });
            return csActionEnums;
        }

        /// <summary>
        /// Clears only the workspace id and the workspace-user id to Guid.Empty. Id, Code and every
        /// other property keep their values.
        /// </summary>
        public virtual void Reset()
        {
            this.CsWorkspaceId = Guid.Empty;
            this.CsWorkspaceCsUserId = Guid.Empty;
        }
        #endregion

        #region Concrete Implementations
        /// <summary>
        /// Readable without an instance. The navigation code of other models passes this kind of
        /// static value as persistenceCsDatabaseEnum when it loads a type.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsEnums.CsDatabaseEnum.App;
            }
        }

        public Guid CsWorkspaceCsUserId
        {
            get
            {
                return this._CsWorkspaceCsUserId;
            }
            set
            {
                this.SetProperty(ref this._CsWorkspaceCsUserId, value);
            }
        }

        public CsWorkspaceCsUserContext() : base() { }

        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // An instance that implements ICsDeviceDataSyncRecord reports its own
            // TargetCsDatabaseEnum. Any other instance gets App from the static property.
            return this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord ? csDeviceDataSyncRecord.TargetCsDatabaseEnum : CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// Passes the cached user and the current CsWorkspaceCsUserId to
        /// UpdateSelectedPropertyAsync, using CsWorkspaceCsUser's default database. The returned
        /// model is cast and stored back in the cache, so the next call starts from the latest
        /// result.
        /// </summary>
        public async Task<ICsWorkspaceCsUser> Selected_CsWorkspaceCsUserId_CsWorkspaceCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) => this._Selected_CsWorkspaceCsUserId_CsWorkspaceCsUser = (ICsWorkspaceCsUser)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspaceCsUser>(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this._Selected_CsWorkspaceCsUserId_CsWorkspaceCsUser, value: this.CsWorkspaceCsUserId));

        /// <summary>
        /// Reads the row into locals and writes to the model only after all lookups have finished.
        /// A conversion or lookup exception therefore leaves every property of the model as it was.
        /// </summary>
        public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Helper.CsDataImportTableRow csDataImportTableRow)
        {
            // These are the values used for columns the row does not contain. Example: a row
            // without CreationDateTimeUTC keeps DateTime.MinValue, and a row without
            // PersistenceCsDatabaseEnum keeps CsDatabaseEnum.Empty.
            var localId = Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsWorkspaceCode = string.Empty;
            var localCsWorkspaceCsUserCode = string.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Field names are matched exactly and case-sensitively. Unknown names fall through the
            // switch and are ignored. If a name appears twice, the later field's value wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each column is converted by a fixed type name with
                        // throwErrorOnMissingType set, then cast. Unboxing to Guid, DateTime or
                        // the enum throws if the returned object is not exactly that type,
                        // including null.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // Converted under the type name CsDatabaseEnum and unboxed directly to
                        // CsEnums.CsDatabaseEnum.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "CsDatabaseEnum");
                        break;
                    case "CsWorkspaceCode":
                        localCsWorkspaceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "string");
                        break;
                    case "CsWorkspaceCsUserCode":
                        localCsWorkspaceCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "string");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, "DateTime");
                        break;
                }
            }


            // Codes are resolved to ids only after every column has been read, so column order
            // does not matter. A null or empty code skips the lookup, and a lookup that finds
            // nothing would fault when .Id is read.
            var localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsConceptCode)).Id : Guid.Empty;
            var localCsWorkspaceId = (!string.IsNullOrEmpty(localCsWorkspaceCode)) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsWorkspaceCode)).Id : Guid.Empty;
            var localCsWorkspaceCsUserId = (!string.IsNullOrEmpty(localCsWorkspaceCsUserCode)) ? (await csContext.CsModelHelper.CsWorkspaceCsUserDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsWorkspaceCsUserCode)).Id : Guid.Empty;

            // All assignments happen in one block after the three lookups. The model changes only
            // once every code has resolved.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.CsWorkspaceId = localCsWorkspaceId;
        this.CsWorkspaceCsUserId = localCsWorkspaceCsUserId;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification is reported once, after all nine properties are set, with this
            // model and the caller's connection container.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);
    }

        /// <summary>
        /// String counterpart of the row import. Every value argument except utcNow and
        /// IsNewAsString defaults to an empty string, so callers may name only the columns they
        /// have.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWorkspaceCodeAsString = "", string CsWorkspaceCsUserCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            var localId = Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsWorkspaceCode = string.Empty;
            var localCsWorkspaceCsUserCode = string.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Unlike the row import, every value is converted here, even one left at its empty
            // default, because there is no field list that could leave a column out. How an empty
            // string converts is decided by GetValueTyped.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            localCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsWorkspaceCodeAsString);
            localCsWorkspaceCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsWorkspaceCsUserCodeAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);


            // A code that comes back null or empty from conversion skips its lookup and leaves the
            // matching id at Guid.Empty. Otherwise the model found for that code supplies the id.
            var localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsConceptCode)).Id : Guid.Empty;
            var localCsWorkspaceId = (!string.IsNullOrEmpty(localCsWorkspaceCode)) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsWorkspaceCode)).Id : Guid.Empty;
            var localCsWorkspaceCsUserId = (!string.IsNullOrEmpty(localCsWorkspaceCsUserCode)) ? (await csContext.CsModelHelper.CsWorkspaceCsUserDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: localCsWorkspaceCsUserCode)).Id : Guid.Empty;

            // Same assignment order as the row import, and again only after all awaits have
            // completed.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.CsWorkspaceId = localCsWorkspaceId;
        this.CsWorkspaceCsUserId = localCsWorkspaceCsUserId;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reported once for the whole update, just as at the end of the row import.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);
    }
        #endregion
    }
}
