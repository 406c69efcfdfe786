/*
 * Defines a model that places one concept aspect inside a view section, with its order, column,
 * visibility flags and an optional action. The related view section and concept aspect are loaded
 * on demand through CsModelHelper, and each result is cached in a private field that the matching
 * property also reads. The list name shown in the UI is the translated display name of the
 * resolved concept aspect. Two populate methods fill the same subset of fields, one from an import
 * table row and one from raw strings. Both convert values first, then turn codes into ids through
 * the data managers, then assign everything and report the change.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using FluentValidation;
using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Most properties are plain fields set through the base class's SetProperty. The Selected_*
    /// members are navigation caches, not stored columns.
    /// </summary>
    public class CsViewSectionAspect : CsModelBaseT<CsViewSectionAspect>, ICsViewSectionAspect
    {
        /// <summary>
        /// Adds no defaults of its own. The override only forwards to the base implementation, so a
        /// type-specific default would go after that call.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
            return;
        }

        /// <summary>
        /// Returns String.Empty when the concept aspect can't be resolved or has an empty id.
        /// Otherwise it returns the aspect's AspectDisplayName passed through the shared language
        /// helper.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            String localToReturn = String.Empty;
            // Going through the async accessor also refreshes the cached aspect, so the
            // Selected_AppViewSectionCsConceptAspectId_CsConceptAspect property shows the same
            // instance afterward.
            ICsConceptAspect localCsConceptAspect = await Selected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
            if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(localCsConceptAspect))
            {
                localToReturn = CsLanguageHelper.SharedInstance.Translate(localCsConceptAspect.AspectDisplayName);
            }
            return localToReturn;
        }

        #region Static related

        /// <summary>
        /// Fallback database for this type. GetDefaultTargetPersistenceCsDatabaseEnum uses it, and
        /// it is readable without an instance.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get { return CsEnums.CsDatabaseEnum.Cs; }
        }
        #endregion

        #region Properties C#

        private Guid _CsViewSectionId;
        public Guid CsViewSectionId
        {
            get { return _CsViewSectionId; }
            set { SetProperty(ref _CsViewSectionId, value); }
        }

        /// <summary>
        /// Id of the concept aspect this entry displays. Both GetUiListNameAsync and the aspect
        /// accessor resolve from it.
        /// </summary>
        private Guid _AppViewSectionCsConceptAspectId;
        public Guid AppViewSectionCsConceptAspectId
        {
            get { return _AppViewSectionCsConceptAspectId; }
            set { SetProperty(ref _AppViewSectionCsConceptAspectId, value); }
        }

        /// <summary>
        /// Ordering value within the section. The populate methods default it to 0 when no value is
        /// supplied.
        /// </summary>
        private int _AppViewSectionAspectOrder;
        public int AppViewSectionAspectOrder
        {
            get { return _AppViewSectionAspectOrder; }
            set { SetProperty(ref _AppViewSectionAspectOrder, value); }
        }
        /// <summary>
        /// The action fields and the visibility and column fields below are not touched by either
        /// populate method, so an import keeps whatever values they already hold.
        /// </summary>
        private Guid _CsActionId;
        public Guid CsActionId { get { return _CsActionId; } set { SetProperty(ref _CsActionId, value); } }
        private bool _IsShownOnView;
        public bool IsShownOnView { get { return _IsShownOnView; } set { SetProperty(ref _IsShownOnView, value); } }
        private bool _IsShownOnRelationView;
        public bool IsShownOnRelationView { get { return _IsShownOnRelationView; } set { SetProperty(ref _IsShownOnRelationView, value); } }
        private bool _IsCsActionButtonVisible;
        public bool IsCsActionButtonVisible { get { return _IsCsActionButtonVisible; } set { SetProperty(ref _IsCsActionButtonVisible, value); } }
        private int _AppViewSectionAspectColumnNo;
        public int AppViewSectionAspectColumnNo { get { return _AppViewSectionAspectColumnNo; } set { SetProperty(ref _AppViewSectionAspectColumnNo, value); } }
        private bool _IsActive;
        public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }
        private string _OverridedCsActionName;
        public string OverridedCsActionName { get { return _OverridedCsActionName; } set { SetProperty(ref _OverridedCsActionName, value); } }
        /// <summary>
        /// Newtonsoft.Json skips this reference and only CsActionId is serialized. Nothing in this
        /// class loads or assigns it, unlike the two navigation properties below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence] public CsAction Selected_CsActionId_CsAction { get; set; }
        #endregion

        #region Constructor

        public CsViewSectionAspect() : base()
        {
        }

        #endregion

        #region Persistence

        /// <summary>
        /// The choice depends on the runtime instance. If the object implements
        /// ICsDeviceDataSyncRecord, that record's own target database wins; otherwise the static
        /// default Cs is used.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            if (this is ICsDeviceDataSyncRecord)
            {
                return (this as ICsDeviceDataSyncRecord).TargetCsDatabaseEnum;
            }
            return StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
        #endregion

        #region Related CsModels

        #region CsViewSection related

        /// <summary>
        /// Cache for the related view section, stored as the interface so the async accessor can
        /// hold whatever the helper returns.
        /// </summary>
        private ICsViewSection _Selected_CsViewSectionId_CsViewSection;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsViewSection Selected_CsViewSectionId_CsViewSection { get => _Selected_CsViewSectionId_CsViewSection as CsViewSection; set => _Selected_CsViewSectionId_CsViewSection = value; }
        /// <summary>
        /// Passes the current cache and CsViewSectionId to UpdateSelectedPropertyAsync, and
        /// whatever comes back replaces the cache. Call this rather than the plain property when
        /// the id may have changed since the last load.
        /// </summary>
        public async Task<ICsViewSection> Selected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_CsViewSectionId_CsViewSection = (ICsViewSection)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsViewSection>(
                csContext,
                CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum,
                existingCsPersistenceConnectionWrappersContainer,
                _Selected_CsViewSectionId_CsViewSection, CsViewSectionId);
            return _Selected_CsViewSectionId_CsViewSection;
        }
        #endregion

        #region CsConceptAspect related

        /// <summary>
        /// Cache for the related concept aspect. It is read by the synchronous property and
        /// replaced by the async accessor below.
        /// </summary>
        private ICsConceptAspect _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspect Selected_AppViewSectionCsConceptAspectId_CsConceptAspect { get => _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect as CsConceptAspect; set => _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect = value; }
        /// <summary>
        /// Works like the view section accessor, but keyed by AppViewSectionCsConceptAspectId and
        /// targeting CsConceptAspect's default database.
        /// </summary>
        public async Task<ICsConceptAspect> Selected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect = (ICsConceptAspect)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspect>(
                csContext,
                CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum,
                existingCsPersistenceConnectionWrappersContainer,
                _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect, AppViewSectionCsConceptAspectId);
            return _Selected_AppViewSectionCsConceptAspectId_CsConceptAspect;
        }
        #endregion
        #endregion

        #region Mass data load
        /// <summary>
        /// This will populate fields
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"></param>
        /// <param name="csDataImportTableRow"></param>
        /// <returns></returns>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at its empty default, so a field missing from the row ends up as
            // Guid.Empty, String.Empty, 0, DateTime.MinValue or CsDatabaseEnum.Empty once
            // assignment runs.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            String localCsViewSectionCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localAppViewSectionCsConceptAspectCode = String.Empty;
            int localAppViewSectionAspectOrder = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are matched by exact, case-sensitive name and unknown names are ignored. If a
            // name appears twice, the later field overwrites the earlier value.
            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;

                    case "Code":
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "IntegrationCode":
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "CsViewSectionCode":
                        localCsViewSectionCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "PersistenceCsDatabaseEnum":
                        // The value is cast straight to CsDatabaseEnum, so GetValueTyped must
                        // return that enum type for the "CsDatabaseEnum" hint.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;

                    case "AppViewSectionCsConceptAspectCode":
                        localAppViewSectionCsConceptAspectCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    // Example: a row with only Code "A" and AppViewSectionAspectOrder 3 gives Code
                    // "A", order 3, every id Guid.Empty and both dates MinValue.
                    case "AppViewSectionAspectOrder":
                        localAppViewSectionAspectOrder = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;

                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;

                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            // We now have our data loaded from CsDataImportTableRow, now we need to:
            // Get objects from DB
            Guid localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // An empty code skips the lookup and yields Guid.Empty. A non-empty code must match an
            // existing record, because Id is read directly from the returned model.
            Guid localCsViewSectionId = (String.IsNullOrEmpty(localCsViewSectionCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCode)).Id;
            // All lookups finish before any property is set, so a failing lookup leaves this
            // object exactly as it was.
            Guid localAppViewSectionCsConceptAspectCsConceptAspectId = (String.IsNullOrEmpty(localAppViewSectionCsConceptAspectCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAppViewSectionCsConceptAspectCode)).Id;

            // Assign all values
            this.Id = localId;
            // Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the two
            // timestamps are inherited members. They are overwritten here even when their source
            // field was absent.
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsViewSectionId = localCsViewSectionId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.AppViewSectionCsConceptAspectId = localAppViewSectionCsConceptAspectCsConceptAspectId;
            this.AppViewSectionAspectOrder = localAppViewSectionAspectOrder;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // Runs only after every property is assigned, so the modification is reported with the
            // complete new state.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }


        /// <summary>
        /// String-based version of the import. Each value goes through CsModelHelper.GetValueTyped
        /// with the same type hints the row import uses, and omitted arguments default to empty
        /// strings.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, String IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String CsViewSectionCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String AppViewSectionCsConceptAspectCodeAsString = "", String AppViewSectionAspectOrderAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = ""
            )
        {

            // Prepare data holders
            Guid localId = Guid.Empty;
            // These defaults are overwritten unconditionally just below, so the converted
            // empty-string result is what a missing argument produces, not these initial values.
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            String localCsViewSectionCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localAppViewSectionCsConceptAspectCode = String.Empty;
            int localAppViewSectionAspectOrder = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Convert strings to correct types
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            // The conversions run in parameter order and before any database lookup, so a value
            // that fails to convert stops the method before any query or assignment.
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsViewSectionCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewSectionCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localAppViewSectionCsConceptAspectCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppViewSectionCsConceptAspectCodeAsString);
            // The result is unboxed straight to int, so GetValueTyped must return an int for the
            // "int" hint.
            localAppViewSectionAspectOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AppViewSectionAspectOrderAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // We now have our data loaded from the string values, now we need to:
            // Get objects from DB
            Guid localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // Same code-to-id resolution as the row import, against the same data managers and
            // default databases. Empty codes give Guid.Empty without a query.
            Guid localCsViewSectionId = (String.IsNullOrEmpty(localCsViewSectionCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsViewSectionDataManager.GetModelByCodeAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewSectionCode)).Id;
            Guid localAppViewSectionCsConceptAspectCsConceptAspectId = (String.IsNullOrEmpty(localAppViewSectionCsConceptAspectCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAppViewSectionCsConceptAspectCode)).Id;

            // Assign all values
            this.Id = localId;
            // The assignment set matches the row import field for field, so both entry points
            // leave the action, visibility and column properties unchanged.
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsViewSectionId = localCsViewSectionId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.AppViewSectionCsConceptAspectId = localAppViewSectionCsConceptAspectCsConceptAspectId;
            this.AppViewSectionAspectOrder = localAppViewSectionAspectOrder;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // Reports the change after the last assignment, the same way the row import does.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        #endregion
    }
}
