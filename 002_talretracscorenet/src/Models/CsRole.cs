using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Role within a workspace, typed by a role type and optionally nested under a parent role
    /// through ParentCsRoleId.
    /// </summary>
    public class CsRole : CsAppModelBaseT<CsRole>, ICsRole
    {
        #region properties

        #region Fields

        private Guid _CsWorkspaceId;

        private Guid _CsRoleTypeId;

        private Guid? _ParentCsRoleId;

        private string _RoleName;

        private bool _IsActive;
        #endregion
        #endregion


        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return RoleName;
        }

        #region properties

        #region FK properties

        /// <summary>
        /// Static so the Selected_ handlers and GetModelByCodeAsync calls can name the role
        /// database without an instance.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.App; } }


        // FK Property 
        public Guid CsWorkspaceId
        {
            get
            {
                return _CsWorkspaceId;
            }

            set
            {
                SetProperty<Guid>(ref this._CsWorkspaceId, value);
            }
        }

        /// <summary>
        /// CsWorkspaceId under the short Wks name the action managers use.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        public Guid CsWksId { get => CsWorkspaceId; set => CsWorkspaceId = value; }

        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        public CsWks Selected_CsWksId_CsWks { get; set; }

        // FK Property 
        public Guid CsRoleTypeId
        {
            get
            {
                return _CsRoleTypeId;
            }

            set
            {
                SetProperty<Guid>(ref this._CsRoleTypeId, value);
            }
        }


        // FK Property - self referencing
        public Guid? ParentCsRoleId
        {
            get
            {
                return _ParentCsRoleId;
            }

            set
            {
                SetProperty<Guid?>(ref this._ParentCsRoleId, value);
            }
        }

        #endregion

        public string RoleName
        {
            get => _RoleName;
            set => SetProperty(ref _RoleName, value);
        }

        public bool IsActive
        {
            get => _IsActive;
            set => SetProperty(ref _IsActive, value);
        }

        private bool _IsUiSelectable;
        public bool IsUiSelectable
        {
            get => _IsUiSelectable;
            set => SetProperty(ref _IsUiSelectable, value);
        }

        #endregion

        #region FK objects

        private ICsWorkspace _Selected_CsWorkspaceId_CsWorkspace;
        private ICsRoleType _Selected_CsRoleTypeId_CsRoleType;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsRoleType Selected_CsRoleTypeId_CsRoleType { get => _Selected_CsRoleTypeId_CsRoleType as CsRoleType; set => _Selected_CsRoleTypeId_CsRoleType = value; }
        private ICsRole _Selected_ParentCsRoleId_CsRole;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsRole Selected_ParentCsRoleId_CsRole { get => _Selected_ParentCsRoleId_CsRole as CsRole; set => _Selected_ParentCsRoleId_CsRole = value; }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CsRole"/> class.
        /// </summary>
        public CsRole() : base() { }

        #endregion

        #region methods

        /// <summary>
        /// Returns the default target DB for this CS Model Object.
        /// </summary>
        /// <returns></returns>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // A subclass that implements ICsDeviceDataSyncRecord picks its own target database;
            // every other role uses the static App default.
            if (this is ICsDeviceDataSyncRecord)
            {
                return ((ICsDeviceDataSyncRecord)this).TargetCsDatabaseEnum;
            }

            return CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        // ALWAYS awake the properties - the "Instance" keeps the same object until the model is invalidated, i.e. all children are invalidated...
        // Therefore, avoid holding references to these properties... always "awake" them, i.e. call the
        // properties instead of holding a variable on them...


        /// <summary> 
        /// Handler of Selected_CsWorkspaceId_CsWorkspace  
        /// Get Handler
        public async Task<ICsWorkspace> Selected_CsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The cached reference is passed in and replaced by whatever
            // UpdateSelectedPropertyAsync returns for the current CsWorkspaceId, so callers should
            // call this each time rather than keep the result.
            _Selected_CsWorkspaceId_CsWorkspace = (ICsWorkspace)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspace>(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsWorkspaceId_CsWorkspace, CsWorkspaceId);
            return _Selected_CsWorkspaceId_CsWorkspace;
        }

        /// <summary> 
        /// Handler of Selected_CsRoleTypeId_CsRoleType  
        /// Get Handler
        public async Task<ICsRoleType> Selected_CsRoleTypeId_CsRoleTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Same pattern as the workspace handler, keyed on CsRoleTypeId and read from the role
            // type's own default database.
            _Selected_CsRoleTypeId_CsRoleType = (ICsRoleType)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsRoleType>(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsRoleTypeId_CsRoleType, CsRoleTypeId);
            return _Selected_CsRoleTypeId_CsRoleType;
        }

        /// <summary> 
        /// Handler of Selected_ParentCsRoleId_CsRole  
        /// Get Handler
        public async Task<ICsRole> Selected_ParentCsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Parent lookup reuses the role's own default database because the reference is to
            // another CsRole.
            _Selected_ParentCsRoleId_CsRole = (ICsRole)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsRole>(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ParentCsRoleId_CsRole, ParentCsRoleId);
            return _Selected_ParentCsRoleId_CsRole;
        }

        /// <summary>
        /// The global refreshing handler for the CsRole.
        /// Simply refreshes all relevant properties.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Helper.CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at a default so a field missing from the row leaves Guid.Empty, an
            // empty string, false, DateTime.MinValue or CsDatabaseEnum.Empty on the model.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsWorkspaceCode = string.Empty;
            string localCsRoleTypeCode = string.Empty;
            // Starts as null, unlike the other codes, so a row with no ParentCsRoleCode field
            // skips the parent lookup.
            string localParentCsRoleCode = null;
            string localRoleName = string.Empty;
            bool localIsActive = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;


            // Field names are matched exactly and case-sensitively; unknown fields fall to default
            // and are ignored. If a name repeats, the later value wins.
            foreach (var field in csDataImportTableRow.Fields)
            {
                switch(field.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)field.GetValueTyped(csContext, true, nameof(Guid));
                        break;
                    case "Code":
                        localCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)field.GetValueTyped(csContext, true, nameof(CsDatabaseEnum));
                        break;
                    case "CsWorkspaceCode":
                        localCsWorkspaceCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsRoleTypeCode":
                        localCsRoleTypeCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "ParentCsRoleCode":
                        localParentCsRoleCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "RoleName":
                        localRoleName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsActive":
                        localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    default:
                        break;
                }
            }



            // The lookup runs only for a non-empty code. Concept, workspace and role type codes
            // default to an empty string, so a row lacking those fields gives Guid.Empty.
            var localObjectFromCsConcept = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)) : null;
            // Reads Id from the lookup result without a null check, so a code that matches no
            // model makes this line throw.
            var localCsConceptId = ((!string.IsNullOrEmpty(localCsConceptCode)) ? localObjectFromCsConcept.Id : Guid.Empty);

            var localObjectFromCsWorkspace = (!string.IsNullOrEmpty(localCsWorkspaceCode)) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsWorkspaceCode)) : null;
            var localCsWorkspaceId = ((!string.IsNullOrEmpty(localCsWorkspaceCode)) ? localObjectFromCsWorkspace.Id : Guid.Empty);

            var localObjectFromCsRoleType = (!string.IsNullOrEmpty(localCsRoleTypeCode)) ? (await csContext.CsModelHelper.CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleTypeCode)) : null;
            var localCsRoleTypeId = ((!string.IsNullOrEmpty(localCsRoleTypeCode)) ? localObjectFromCsRoleType.Id : Guid.Empty);

            var localObjectFromParentCsRole = (!string.IsNullOrEmpty(localParentCsRoleCode)) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsRoleCode)) : null;
            // With no parent code this gives Guid.Empty, not null, so ParentCsRoleId is set to an
            // empty Guid rather than left unset.
            var localParentCsRoleId = ((!string.IsNullOrEmpty(localParentCsRoleCode)) ? localObjectFromParentCsRole.Id : Guid.Empty);

            // SET INSERTION STUFF ************************************************

            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsWorkspaceId = localCsWorkspaceId;
            this.CsRoleTypeId = localCsRoleTypeId;
            this.ParentCsRoleId = localParentCsRoleId;
            this.RoleName = localRoleName;
            this.IsActive = localIsActive;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // ********************************************************************

            // MARK MODEL AS EXISTING!
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Populates, i.e. updates, passed CsRole object from other CS objects' Code values (string values)
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWorkspaceCodeAsString = "", string CsRoleTypeCodeAsString = "", string ParentCsRoleCodeAsString = "", string RoleNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {

            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsWorkspaceCode = string.Empty;
            string localCsRoleTypeCode = string.Empty;
            string localRoleName = string.Empty;
            bool localIsActive = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;


            // Each argument defaults to an empty string, which the code checks below treat like
            // null.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);
            localCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsWorkspaceCodeAsString);
            localCsRoleTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleTypeCodeAsString);
            // Declared here instead of with the other locals, but it follows the same rule: a null
            // or empty result skips the parent lookup and yields Guid.Empty.
            string localParentCsRoleCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsRoleCodeAsString);
            localRoleName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RoleNameAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUTCAsString);



            var localObjectFromCsConcept = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)) : null;
            var localCsConceptId = ((!string.IsNullOrEmpty(localCsConceptCode)) ? localObjectFromCsConcept.Id : Guid.Empty);

            var localObjectFromCsWorkspace = (!string.IsNullOrEmpty(localCsWorkspaceCode)) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsWorkspaceCode)) : null;
            var localCsWorkspaceId = ((!string.IsNullOrEmpty(localCsWorkspaceCode)) ? localObjectFromCsWorkspace.Id : Guid.Empty);

            var localObjectFromCsRoleType = (!string.IsNullOrEmpty(localCsRoleTypeCode)) ? (await csContext.CsModelHelper.CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleTypeCode)) : null;
            var localCsRoleTypeId = ((!string.IsNullOrEmpty(localCsRoleTypeCode)) ? localObjectFromCsRoleType.Id : Guid.Empty);

            var localObjectFromParentCsRole = (!string.IsNullOrEmpty(localParentCsRoleCode)) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsRoleCode)) : null;
            // A non-empty code that resolves to nothing throws here, as in the row-based version.
            var localParentCsRoleId = ((!string.IsNullOrEmpty(localParentCsRoleCode)) ? localObjectFromParentCsRole.Id : Guid.Empty);

            // SET INSERTION STUFF ************************************************

            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsWorkspaceId = localCsWorkspaceId;
            this.CsRoleTypeId = localCsRoleTypeId;
            this.ParentCsRoleId = localParentCsRoleId;
            this.RoleName = localRoleName;
            this.IsActive = localIsActive;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // ********************************************************************

            // MARK MODEL AS EXISTING!
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        #endregion
    }

    /// <summary>
    /// Grant of one app to one role. AllowCsRoleId comes from the parent role when defaults are
    /// applied.
    /// </summary>
    public class CsRoleApp : CsWorkspaceAppModelBaseT<CsRoleApp>
    {
        #region properties

        private Guid _AllowCsRoleId;

        private Guid _AllowCsAppId;



        #region FK properties

        [ForeignKey]
        public Guid AllowCsRoleId
        {
            get
            {
                return _AllowCsRoleId;
            }

            set
            {
                SetProperty<Guid>(ref this._AllowCsRoleId, value);
            }
        }

        [ForeignKey]
        public Guid AllowCsAppId
        {
            get
            {
                return _AllowCsAppId;
            }

            set
            {
                SetProperty<Guid>(ref this._AllowCsAppId, value);
            }
        }

        #endregion

        #endregion

        #region methods

        /// <summary>
        /// <para>
        /// OVERRIDE!
        /// Applies custom (i.e. not straight assignments of defaults which are already member's defaults or blank property values or initializations)
        /// defaults to this CS Model Object.
        /// For example, if setting a property value requires extra custom logic, besides simple property setting (which can/is already be done already by Set...Defaults methods),
        /// this needs to be done in the "ApplyCustomDefaultsAsync" method.
        /// </para>
        /// <para>
        /// If a ParentCsModel object is passed as an argument, then the default should also assign the applicable ParentId value FROM the Parent object.
        /// </para>
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // The base defaults run first; then the parent must be a CsRole or this throws, so
            // creating a grant without a role parent fails.
            var parentObject = (parentCsModel as CsRole);
            if (parentObject == null)
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsRole)} for this class!");
            this.AllowCsRoleId = parentObject.Id;
        }

        /// <summary>
        /// Returns a name identifying the object for UI purposes.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        #endregion
    }

    /// <summary>
    /// Grants report view and share rights to a role. CsWorkspaceRoleId is filled from the parent
    /// CsRole's Id.
    /// </summary>
    public class CsRoleAppReport : CsWorkspaceAppModelBaseT<CsRoleAppReport>
    {
        #region fields

        private Guid _csWorkspaceRoleId;
        private Guid _csAppReportId;
        private bool _isViewAccessGranted;
        private bool _isShareAccessGranted;

        #endregion

        #region properties

        [ForeignKey]
        public Guid CsWorkspaceRoleId { get => _csWorkspaceRoleId; set => SetProperty(ref _csWorkspaceRoleId, value); }
        [ForeignKey]
        public Guid CsAppReportId { get => _csAppReportId; set => SetProperty(ref _csAppReportId, value); }
        public bool IsViewAccessGranted { get => _isViewAccessGranted; set => SetProperty(ref _isViewAccessGranted, value); }
        public bool IsShareAccessGranted { get => _isShareAccessGranted; set => SetProperty(ref _isShareAccessGranted, value); }
        #endregion


        #region methods

        /// <summary>
        /// <para>
        /// OVERRIDE!
        /// Applies custom (i.e. not straight assignments of defaults which are already member's defaults or blank property values or initializations)
        /// defaults to this CS Model Object.
        /// For example, if setting a property value requires extra custom logic, besides simple property setting (which can/is already be done already by Set...Defaults methods),
        /// this needs to be done in the "ApplyCustomDefaultsAsync" method.
        /// </para>
        /// <para>
        /// If a ParentCsModel object is passed as an argument, then the default should also assign the applicable ParentId value FROM the Parent object.
        /// </para>
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // Any parent that is not a CsRole throws.
            var parentObject = (parentCsModel as CsRole);
            if (parentObject == null)
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsRole)} for this class!");
            this.CsWorkspaceRoleId = parentObject.Id;
        }

        /// <summary>
        /// Returns a name identifying the object for UI purposes.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        #endregion
    }

    /// <summary>
    /// Grants view access on one view to one role, with CsRoleId taken from the parent role.
    /// </summary>
    public class CsRoleAppView : CsWorkspaceAppModelBaseT<CsRoleAppView>
    {
        #region fields

        private Guid _CsRoleId;
        private Guid _CsViewId;
        private bool _isViewAccessGranted;
        #endregion

        #region proeprties



        [ForeignKey]
        public Guid CsRoleId { get => _CsRoleId; set => SetProperty(ref _CsRoleId, value); }
        [ForeignKey]
        public Guid CsViewId { get => _CsViewId; set => SetProperty(ref _CsViewId, value); }
        public bool IsViewAccessGranted { get => _isViewAccessGranted; set => SetProperty(ref _isViewAccessGranted, value); }

        #endregion


        #region methods

        /// <summary>
        /// <para>
        /// OVERRIDE!
        /// Applies custom (i.e. not straight assignments of defaults which are already member's defaults or blank property values or initializations)
        /// defaults to this CS Model Object.
        /// For example, if setting a property value requires extra custom logic, besides simple property setting (which can/is already be done already by Set...Defaults methods),
        /// this needs to be done in the "ApplyCustomDefaultsAsync" method.
        /// </para>
        /// <para>
        /// If a ParentCsModel object is passed as an argument, then the default should also assign the applicable ParentId value FROM the Parent object.
        /// </para>
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // Only a CsRole parent is accepted; a null or other parent throws
            // ArgumentNullException.
            var parentObject = (parentCsModel as CsRole);
            if (parentObject == null)
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsRole)} for this class!");
            this.CsRoleId = parentObject.Id;
        }

        /// <summary>
        /// Returns a name identifying the object for UI purposes.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        #endregion
    }
}
