/*
 * Creates, fills, looks up and validates CsMenuItem records for a menu-item action manager that it
 * receives at construction and downcasts on every use. Records come in by three routes: typed
 * parameters, strings, or rows of an import table. The populate methods convert every value first,
 * turn the menu, view and concept codes into Ids through short-lived related managers, and only
 * then write all fields onto the model. The add-or-update methods decide between new and existing
 * by looking the record up by Code unless told which it is, write the fields, mark the
 * modification, and then add or update. Validation runs the base checks first and stops at the
 * first rule that fails.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Every call to the data layer goes through CastCsActionManagerT, which casts the
    /// constructor's manager on each access. If that manager does not implement
    /// ICsMenuItemCsActionManagerT, each such access throws InvalidCastException.
    /// </summary>
    public class CsMenuItemCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsMenuItem>
    {

        /// <summary>
        /// Returns the AppViewName of the item's target view, loaded by TargetCsViewId, so the UI
        /// list name comes from that view record rather than from any text on the menu item itself.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            // The explicit cast throws InvalidCastException when csModel is not a
            // Models.CsMenuItem.
            Models.CsMenuItem csMenuItem = (Models.CsMenuItem)csModel;

            // The view is fetched through the downcast manager's method of this name, not this
            // class's own method directly.
            Models.CsView csView = await CastCsActionManagerT.UpdateAndGetSelected_TargetCsViewId_CsViewAsync(csContext, csMenuItem);

            return csView.AppViewName;
        }
        

        //the downcasted one that should be used
        protected Interfaces.ICsMenuItemCsActionManagerT CastCsActionManagerT //it's very simple to throw away the original base one
            => (Interfaces.ICsMenuItemCsActionManagerT)CsActionManager;





        //should be implemented in a generated ActionMangerLayerT for every data Concepts / Layer
        public CsMenuItemCsActionManagerTShared(Interfaces.ICsActionManager csActionManager) : base(csActionManager)
        {

        }

        
        #region GetNewT (value typed params) method; for SQLite database only

        //this is a helper method to streamline population of the model (from another model)
        //such as when replicating, copying, migrating a domain model entry
        //it should mirror the constructor

        public async Task<Models.CsMenuItem> GetNewTAsync
        (
        Interfaces.ICsContext csContext,
        Interfaces.ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        System.Guid CsMenuId,
        Enums.CsEnums.CsActionEnum CsActionEnum,
        string CsActionCustomText,
        System.Guid TargetCsViewId,
        System.Guid TargetCsConceptId,
        int OrderBy,
        bool IsTargetNew,
        Types.CsLongString Code = null,
        Types.CsLongString IntegrationCode = null,
        System.Guid? Id = null,
        Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        System.Guid? CsConceptId = null,
        DateTime? CreationDateTimeUtc = null,
        DateTime? LastModifiedDateTimeUtc = null,
        string MenuItemIconText = null
        )
        {
        
        // Builds a model from value-typed arguments. It creates a bare model with the given Id and
        // Code, copies the required values, lets each optional argument fall back to an empty
        // value when null, applies defaults and marks the modification. Example: a null
        // MenuItemIconText becomes "" and a null CreationDateTimeUtc becomes DateTime.MinValue.
        Interfaces.ICsMenuItemCsActionManagerT ac = CastCsActionManagerT;

        Interfaces.ICsContext @as = csContext;

        Enums.CsEnums.CsDatabaseEnum @by = Models.CsMenuItem.StaticDefaultTargetPersistenceCsDatabaseEnum;

        System.Guid? p = Id;

        // CsLongString's explicit string conversion; the same conversion is applied again when
        // Code is passed to ApplyDefaultsAsync below.
        string s = (string)Code;

        // Creation uses the model type's static default persistence database rather than the
        // PersistenceCsDatabaseEnum argument, which is assigned further down.
        Models.CsMenuItem csModel = await ac.GetNewTWithoutRequiredAspectsAsync(@as, @by, parentCsModel, p, s, utcNow);

        // Required values are copied as given with no checks here; a Guid.Empty CsMenuId or an
        // empty CsActionCustomText is only rejected later by ValidateAspectsAsync.
        csModel.CsMenuId = CsMenuId ;

        csModel.CsActionEnum = CsActionEnum ;

        csModel.CsActionCustomText = CsActionCustomText ;

        csModel.TargetCsViewId = TargetCsViewId ;

        csModel.TargetCsConceptId = TargetCsConceptId ;

        csModel.OrderBy = OrderBy ;

        csModel.IsTargetNew = IsTargetNew ;



         // A null IntegrationCode is replaced by CsLongString.Empty before the string conversion,
         // so the field receives that value's string form.
         csModel.IntegrationCode = (string)(IntegrationCode ?? Types.CsLongString.Empty);



         // GetValueOrDefault turns a null argument into the enum's zero value, replacing whatever
         // creation stored in this field.
         csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault() ;



         // Same result as CsConceptId.GetValueOrDefault(): a null argument leaves Guid.Empty.
         csModel.CsConceptId = CsConceptId.HasValue ? CsConceptId.GetValueOrDefault() : Guid.Empty;



         // Null timestamps become DateTime.MinValue here; ApplyDefaultsAsync and
         // IndicateModificationAsync below run afterwards and can act on them.
         csModel.CreationDateTimeUtc = CreationDateTimeUtc.HasValue ? CreationDateTimeUtc.GetValueOrDefault() : DateTime.MinValue;



         csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc.HasValue ? LastModifiedDateTimeUtc.GetValueOrDefault() : DateTime.MinValue;


        
        csModel.MenuItemIconText = MenuItemIconText ?? string.Empty;

        
        // Defaults run after every argument value is in place, and the modification mark runs
        // after the defaults. Moving either call earlier would let the later assignments overwrite
        // whatever it set.
        await CastCsActionManagerT.ApplyDefaultsAsync(csContext, Models.CsMenuItem.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);

        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
        return csModel;
        }
        
        #endregion

        
        #region AddOrUpdateByStringParametersAsync method

        /// <summary>
        /// Text-only add-or-update. Every parameter defaults to "", so callers using named
        /// arguments may leave fields out. The record is found or created, filled through the
        /// manager's PopulateFromStringValuesAsync, marked modified, then added or updated.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(
        Interfaces.ICsContext csContext,
        Interfaces.ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,

        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "",
        string CsMenuCodeAsString = "",
        string CsActionEnumAsString = "",
        string CsActionCustomTextAsString = "",
        string MenuItemIconTextAsString = "",
        string TargetCsViewCodeAsString = "",
        string TargetCsConceptCodeAsString = "",
        string OrderByAsString = "",
        string IsTargetNewAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",

        string IsNewAsString = ""
        )
        {
        // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
        // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
        // FormatException.
        System.Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new System.Guid(IdAsString);
        string Code = CodeAsString;
        
        Interfaces.ICsMenuItem csModel = null;

        // When IsNewAsString is blank, true is only a starting value and the lookup below decides.
        // Otherwise Convert.ToBoolean parses it, accepting "true" or "false" in any letter case
        // and throwing FormatException for other text, and no lookup runs here.
        bool isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? true : Convert.ToBoolean(IsNewAsString);
        if (string.IsNullOrWhiteSpace(IsNewAsString))
        {
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            // A record found by Code but carrying Guid.Empty counts as new and is replaced by a
            // freshly created model instead of being updated. Example: Code "X" with no stored
            // match gives csModel == null, so isNew is true.
            isNew = csModel == null || csModel.Id == System.Guid.Empty;
        }


        if (isNew)
        {
            // Creation takes the parsed Id and the raw Code; any model the lookup returned is
            // discarded.
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsMenuItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);; ;


        }
        else if (csModel == null)
        {
            // Reached only when IsNewAsString was given as false, because in that case no lookup
            // has run yet.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
        }

        
        // The string values overwrite every field on the model except a found record's Id. A field
        // passed as empty is set to whatever GetValueTyped returns for an empty input, not left at
        // its previous value.
        await CastCsActionManagerT.PopulateFromStringValuesAsync(
            csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, CsMenuCodeAsString, CsActionEnumAsString, CsActionCustomTextAsString, MenuItemIconTextAsString, TargetCsViewCodeAsString, TargetCsConceptCodeAsString, OrderByAsString, IsTargetNewAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

        
        // Runs after population and before AddModelAsync or UpdateModelAsync, so whatever it
        // records is applied before the record is written.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


        if (isNew)
        {
            // createCsDeviceDataRecords is inverted into DisableCreateDataAddModel: passing true
            // leaves data-add record creation enabled.
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
            // IsNew is cleared only after AddModelAsync returns; if the add throws, the model
            // stays flagged as new.
            csModel.IsNew = false;
        }
        else
        {
            // Updates use DisableCreateDataChangeModel with the same inversion of
            // createCsDeviceDataRecords.
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords }); ;
        }

        

        return csModel;
        }
        #endregion

        #region AddOrUpdateByParametersAsync method

        /// <summary>
        /// Typed counterpart of the string version. Related records are given by Code and resolved
        /// to Ids here, and fields are assigned directly rather than through a populate method, so
        /// CreationDateTimeUtc and LastModifiedDateTimeUtc are stored exactly as passed.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync(
        Interfaces.ICsContext csContext,
        Interfaces.ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,

        System.Guid Id,
        Types.CsLongString Code,
        Types.CsLongString IntegrationCode,
        Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        string CsConceptCode,
        string CsMenuCode,
        Enums.CsEnums.CsActionEnum CsActionEnum,
        string CsActionCustomText,
        string MenuItemIconText,
        string TargetCsViewCode,
        string TargetCsConceptCode,
        int OrderBy,
        bool IsTargetNew,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,


        bool? IsNew
        )
        {

        Interfaces.ICsMenuItem csModel = null;


        // A null IsNew means "decide by lookup on Code". A supplied value is trusted as given.
        bool isNew = IsNew.HasValue ? IsNew.GetValueOrDefault() : true;
        if (!IsNew.HasValue)
        {
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
            isNew = csModel == null || csModel.Id == System.Guid.Empty;
        }


        if (isNew)
        {
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsMenuItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow); ;


        }
        else if (csModel == null)
        {
            // Reached only when IsNew was supplied as false; otherwise the lookup above would
            // already have filled csModel or made isNew true.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
        }

        // Each related Id starts at Guid.Empty and is replaced by GetRelatedIdFromCodeAsync, using
        // a related manager created for that one lookup and disposed when the call completes. The
        // four lookups run in sequence, and all of them finish before any field is written.
        System.Guid CsConceptId = System.Guid.Empty;
        using (Interfaces.ICsConceptCsActionManagerT CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
        }
        System.Guid CsMenuId = System.Guid.Empty;
        using (Interfaces.ICsMenuCsActionManagerT CsMenuIdCsMenuCsActionManagerT = csContext.CsModelHelper.GetNewCsMenuCsActionManagerT(CastCsActionManagerT))
        {
            CsMenuId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsMenuIdCsMenuCsActionManagerT, Models.CsCodes.CsMenu.ToString(), CsMenuCode);
        }
        System.Guid TargetCsViewId = System.Guid.Empty;
        using (Interfaces.ICsViewCsActionManagerT TargetCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
        {
            TargetCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, TargetCsViewIdCsViewCsActionManagerT, Models.CsCodes.CsView.ToString(), TargetCsViewCode);
        }
        System.Guid TargetCsConceptId = System.Guid.Empty;
        // TargetCsConceptId is resolved against the same concept code table as CsConceptId, but
        // from TargetCsConceptCode and with its own manager instance.
        using (Interfaces.ICsConceptCsActionManagerT CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            TargetCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), TargetCsConceptCode);
        }

        // Code is written even on an update; the loaded record keeps its own Id.
        if (isNew) csModel.Id = Id;

        csModel.Code = (string)Code;

        csModel.IntegrationCode = (string)IntegrationCode;

        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;

        csModel.CsConceptId = CsConceptId;

        csModel.CsMenuId = CsMenuId;

        csModel.CsActionEnum = CsActionEnum;

        csModel.CsActionCustomText = CsActionCustomText;

        csModel.MenuItemIconText = MenuItemIconText;

        csModel.TargetCsViewId = TargetCsViewId;

        csModel.TargetCsConceptId = TargetCsConceptId;

        csModel.OrderBy = OrderBy;

        csModel.IsTargetNew = IsTargetNew;

        // Both timestamps take the arguments verbatim, so default(DateTime) from the caller is
        // stored as DateTime.MinValue.
        csModel.CreationDateTimeUtc = CreationDateTimeUtc;

        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

        
        // Called after every field is set and before the record is persisted, so it acts on the
        // final values.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


        if (isNew)
        {
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
            // As in the string version, IsNew is cleared only after the add has returned.
            csModel.IsNew = false;
        }
        else
        {
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords }); ;
        }

        

        return csModel;
        }
        #endregion

        #region PopulateFromCsDataImportTableRowAsync

        /// <summary>
        /// Fills an existing model from one import row. Each local starts at an empty value, the
        /// loop overwrites the ones the row names, related codes become Ids, and only then is every
        /// field, Id included, written onto the model. A field missing from the row therefore
        /// resets the model's value; for example, a row with no OrderBy field sets OrderBy to 0.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, DateTime? utcNow, Models.Helper.CsDataImportTableRow csDataImportTableRow)
        {

        System.Guid localId = Guid.Empty;

        Types.CsLongString localCode = Types.CsLongString.Empty;

        Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

        Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

        string localCsConceptCode = string.Empty;

        string localCsMenuCode = string.Empty;

        Enums.CsEnums.CsActionEnum localCsActionEnum = Enums.CsEnums.CsActionEnum.Empty;

        string localCsActionCustomText = string.Empty;

        string  localMenuItemIconText = string.Empty;

        string localTargetCsViewCode = string.Empty;

        string localTargetCsConceptCode = string.Empty;

        int localOrderBy = 0;

        bool localIsTargetNew = false;

        DateTime localCreationDateTimeUtc = DateTime.MinValue;

        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // csModel must be an ICsMenuItem. Otherwise as yields null, the conversions and lookups
        // below still run, and the first assignment throws NullReferenceException.
        var populateCsMenuItem = csModel as Interfaces.ICsMenuItem;

        //set fields at once to save processing
        for (int localCsDataImportTableRowFields = 0; localCsDataImportTableRowFields < csDataImportTableRow.Fields.Length; localCsDataImportTableRowFields++)
        {
            var tempCsDataImportTableRowField = csDataImportTableRow.Fields[localCsDataImportTableRowFields];
            // Field names match exactly and case-sensitively, unknown names are ignored, and a
            // repeated name lets the later field win. Each GetValueTyped result is unboxed by a
            // cast, so a value of another type throws InvalidCastException.
            switch (tempCsDataImportTableRowField.FieldNameAsString)
            {
                case "Id":
                localId = (System.Guid)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");  
                break;

                case "Code":
                localCode = (Types.CsLongString)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");  
                break;

                case "IntegrationCode":
                localIntegrationCode = (Types.CsLongString)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");  
                break;

                case "PersistenceCsDatabaseEnum":
                localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");  
                break;

                case "CsConceptCode":
                localCsConceptCode = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "CsMenuCode":
                localCsMenuCode = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "CsActionEnum":
                localCsActionEnum = (Enums.CsEnums.CsActionEnum)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsActionEnum");  
                break;

                case "CsActionCustomText":
                localCsActionCustomText = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "MenuItemIconText":
                localMenuItemIconText = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "TargetCsViewCode":
                localTargetCsViewCode = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "TargetCsConceptCode":
                localTargetCsConceptCode = (string)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "string");  
                break;

                case "OrderBy":
                localOrderBy = (int)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "int");  
                break;

                case "IsTargetNew":
                localIsTargetNew = (bool)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");  
                break;

                case "CreationDateTimeUtc":
                localCreationDateTimeUtc = (DateTime)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");  
                break;

                case "LastModifiedDateTimeUtc":
                localLastModifiedDateTimeUtc = (DateTime)tempCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");  
                break;
            }
        }

        System.Guid localCsConceptId = System.Guid.Empty;
        // When the row's Code and the name of the manager's default instance type both equal
        // Models.CsCodes.CsConcept, the row's own Id is used instead of a lookup. The same test
        // guards all four related Ids below, so either all four take localId or all four are
        // looked up.
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }
        }
        
        System.Guid localCsMenuId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localCsMenuId = localId;
        }
        else
        {
            using (Interfaces.ICsMenuCsActionManagerT localCsMenuIdCsMenuCsActionManagerT = csContext.CsModelHelper.GetNewCsMenuCsActionManagerT(CastCsActionManagerT))
            {
                // The menu Id is resolved from the row's CsMenuCode by a menu manager that exists
                // only around this call.
                localCsMenuId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsMenuIdCsMenuCsActionManagerT, Models.CsCodes.CsMenu.ToString(), localCsMenuCode);
            }
        }
        
        System.Guid localTargetCsViewId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localTargetCsViewId = localId;
        }
        else
        {
            using (Interfaces.ICsViewCsActionManagerT localTargetCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                // The target view Id comes from TargetCsViewCode, resolved against the view code
                // table rather than the concept one.
                localTargetCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localTargetCsViewIdCsViewCsActionManagerT, Models.CsCodes.CsView.ToString(), localTargetCsViewCode);
            }
        }
        
        System.Guid localTargetCsConceptId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localTargetCsConceptId = localId;
        }
        else
        {
            using (Interfaces.ICsConceptCsActionManagerT localTargetCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localTargetCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localTargetCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localTargetCsConceptCode);
            }
        }
        

        // Every assignment comes after all conversions and lookups, so an exception in any of them
        // leaves the model's existing values untouched.
        populateCsMenuItem.Id = localId;

        populateCsMenuItem.Code = (string)localCode;

        populateCsMenuItem.IntegrationCode = (string)localIntegrationCode;

        populateCsMenuItem.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

        populateCsMenuItem.CsConceptId = localCsConceptId;

        populateCsMenuItem.CsMenuId = localCsMenuId;

        populateCsMenuItem.CsActionEnum = localCsActionEnum;

        populateCsMenuItem.CsActionCustomText = localCsActionCustomText;

        populateCsMenuItem.MenuItemIconText = localMenuItemIconText;

        populateCsMenuItem.TargetCsViewId = localTargetCsViewId;

        populateCsMenuItem.TargetCsConceptId = localTargetCsConceptId;

        populateCsMenuItem.OrderBy = localOrderBy;

        populateCsMenuItem.IsTargetNew = localIsTargetNew;

        populateCsMenuItem.CreationDateTimeUtc = localCreationDateTimeUtc;

        populateCsMenuItem.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


        // Called after the row's LastModifiedDateTimeUtc has been assigned, so anything this call
        // sets on the model takes precedence over the row's value.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMenuItem, utcNow);
        }
        #endregion

        #region PopulateFromStringValuesAsync

        /// <summary>
        /// String counterpart of the import-row method. Each argument is converted through
        /// CsModelHelper.GetValueTyped using the type name shown, related codes are turned into
        /// Ids, and then every field, Id included, is overwritten. A field passed as "" takes
        /// whatever GetValueTyped returns for empty text.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsMenuCodeAsString = "", string CsActionEnumAsString = "", string CsActionCustomTextAsString = "", string MenuItemIconTextAsString = "", string TargetCsViewCodeAsString = "", string TargetCsConceptCodeAsString = "", string OrderByAsString = "", string IsTargetNewAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
        System.Guid localId = Guid.Empty;

        Types.CsLongString localCode = Types.CsLongString.Empty;

        Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

        Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

        string localCsConceptCode = string.Empty;

        string localCsMenuCode = string.Empty;

        Enums.CsEnums.CsActionEnum localCsActionEnum = Enums.CsEnums.CsActionEnum.Empty;

        string localCsActionCustomText = string.Empty;

        string  localMenuItemIconText = string.Empty;

        string localTargetCsViewCode = string.Empty;

        string localTargetCsConceptCode = string.Empty;

        int localOrderBy = 0;

        bool localIsTargetNew = false;

        DateTime localCreationDateTimeUtc = DateTime.MinValue;

        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // Same precondition as the import-row method: csModel must be an ICsMenuItem, or the first
        // assignment throws NullReferenceException.
        var populateCsMenuItem = csModel as Interfaces.ICsMenuItem;

        //values are converted one-by-one since most get populated into null non-string reference fields
        localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);

        // All conversions run before the lookups and the assignments. If any conversion throws, no
        // related manager has been created and the model keeps its previous values.
        localCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);

        localIntegrationCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);

        localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);

        localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);

        localCsMenuCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsMenuCodeAsString);

        localCsActionEnum = (Enums.CsEnums.CsActionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionEnum", CsActionEnumAsString);

        localCsActionCustomText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsActionCustomTextAsString);

        localMenuItemIconText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MenuItemIconTextAsString);

        localTargetCsViewCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", TargetCsViewCodeAsString);

        localTargetCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", TargetCsConceptCodeAsString);

        localOrderBy = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", OrderByAsString);

        localIsTargetNew = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTargetNewAsString);

        localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);

        localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

        System.Guid localCsConceptId = System.Guid.Empty;
        // Same test as in the import-row method: a match makes all four related Ids equal to
        // localId; otherwise each is looked up from its code text.
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }
        }
        
        System.Guid localCsMenuId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localCsMenuId = localId;
        }
        else
        {
            using (Interfaces.ICsMenuCsActionManagerT localCsMenuIdCsMenuCsActionManagerT = csContext.CsModelHelper.GetNewCsMenuCsActionManagerT(CastCsActionManagerT))
            {
                localCsMenuId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsMenuIdCsMenuCsActionManagerT, Models.CsCodes.CsMenu.ToString(), localCsMenuCode);
            }
        }
        
        System.Guid localTargetCsViewId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localTargetCsViewId = localId;
        }
        else
        {
            using (Interfaces.ICsViewCsActionManagerT localTargetCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                localTargetCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localTargetCsViewIdCsViewCsActionManagerT, Models.CsCodes.CsView.ToString(), localTargetCsViewCode);
            }
        }
        
        System.Guid localTargetCsConceptId = System.Guid.Empty;
        if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
        {
            localTargetCsConceptId = localId;
        }
        else
        {
            using (Interfaces.ICsConceptCsActionManagerT localTargetCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localTargetCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localTargetCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localTargetCsConceptCode);
            }
        }
        

        // Id is overwritten as well, so a caller that wants to keep a record's identity must pass
        // its current Id, as AddOrUpdateByStringParametersAsync does with csModel.Id.ToString().
        populateCsMenuItem.Id = localId;

        populateCsMenuItem.Code = (string)localCode;

        populateCsMenuItem.IntegrationCode = (string)localIntegrationCode;

        populateCsMenuItem.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

        populateCsMenuItem.CsConceptId = localCsConceptId;

        populateCsMenuItem.CsMenuId = localCsMenuId;

        populateCsMenuItem.CsActionEnum = localCsActionEnum;

        populateCsMenuItem.CsActionCustomText = localCsActionCustomText;

        populateCsMenuItem.MenuItemIconText = localMenuItemIconText;

        populateCsMenuItem.TargetCsViewId = localTargetCsViewId;

        populateCsMenuItem.TargetCsConceptId = localTargetCsConceptId;

        populateCsMenuItem.OrderBy = localOrderBy;

        populateCsMenuItem.IsTargetNew = localIsTargetNew;

        populateCsMenuItem.CreationDateTimeUtc = localCreationDateTimeUtc;

        populateCsMenuItem.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMenuItem, utcNow);
        }
        #endregion
        

        #region UpdateSelectedPropertiesAsync
        /// <summary>
        /// Refreshes all four cached related records on the item in sequence, using this class's
        /// own UpdateAndGetSelected methods. Each call repeats the cast, which throws
        /// InvalidCastException before any load if csModel is not an ICsMenuItem.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (Interfaces.ICsMenuItem)csModel);

            await UpdateAndGetSelected_CsMenuId_CsMenuAsync(csContext, (Interfaces.ICsMenuItem)csModel);

            await UpdateAndGetSelected_TargetCsViewId_CsViewAsync(csContext, (Interfaces.ICsMenuItem)csModel);

            await UpdateAndGetSelected_TargetCsConceptId_CsConceptAsync(csContext, (Interfaces.ICsMenuItem)csModel);

        }
        #endregion

        #region UpdateAndGetSelected_CsConceptId_CsConceptAsync
        /// <summary>
        /// Loads the concept whose Id is CsConceptId through a concept manager created for this
        /// call, stores it in Selected_CsConceptId_CsConcept and returns that same object. Because
        /// the await and the return sit inside the using block, the manager is disposed only after
        /// the load has finished.
        /// </summary>
        public async Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsMenuItem csModelT)
        {
            using (Interfaces.ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The false flag is passed unchanged to GetModelTAsync, as in the other three
                // loaders.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }
        #endregion

        #region UpdateAndGetSelected_CsMenuId_CsMenuAsync
        /// <summary>
        /// Same pattern for the menu named by CsMenuId, with a menu manager scoped to the call.
        /// </summary>
        public async Task<Models.CsMenu> UpdateAndGetSelected_CsMenuId_CsMenuAsync(Interfaces.ICsContext csContext, Interfaces.ICsMenuItem csModelT)
        {
            using (Interfaces.ICsMenuCsActionManagerT genericCsMenuCsActionManagerT = csContext.CsModelHelper.GetNewCsMenuCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsMenuId_CsMenu = await genericCsMenuCsActionManagerT.GetModelTAsync(csContext, csModelT.CsMenuId, false);
                return csModelT.Selected_CsMenuId_CsMenu;
            }
        }
        #endregion

        #region UpdateAndGetSelected_TargetCsViewId_CsViewAsync
        /// <summary>
        /// Same pattern for the view named by TargetCsViewId; GetUiListNameAsync reads AppViewName
        /// from the result of the manager's method of this name.
        /// </summary>
        public async Task<Models.CsView> UpdateAndGetSelected_TargetCsViewId_CsViewAsync(Interfaces.ICsContext csContext, Interfaces.ICsMenuItem csModelT)
        {
            using (Interfaces.ICsViewCsActionManagerT genericCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_TargetCsViewId_CsView = await genericCsViewCsActionManagerT.GetModelTAsync(csContext, csModelT.TargetCsViewId, false);
                return csModelT.Selected_TargetCsViewId_CsView;
            }
        }
        #endregion

        #region UpdateAndGetSelected_TargetCsConceptId_CsConceptAsync
        /// <summary>
        /// Same pattern for the concept named by TargetCsConceptId, stored separately from the one
        /// selected by CsConceptId.
        /// </summary>
        public async Task<Models.CsConcept> UpdateAndGetSelected_TargetCsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsMenuItem csModelT)
        {
            using (Interfaces.ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_TargetCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.TargetCsConceptId, false);
                return csModelT.Selected_TargetCsConceptId_CsConcept;
            }
        }
        #endregion
        
        #region ValidateAspectsAsync
        /// <summary>
        /// Rules run in a fixed order. The first failure sets ResultMessage, clears
        /// ResultIsSuccessful and returns at once, so only one message is ever reported.
        /// </summary>
        public override async Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Interfaces.ICsValidationResult csValidationResult)
        {
            // The base validation runs first and its returned object replaces the one passed in.
            // If it failed, that result is returned unchanged and none of the rules below run.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                Models.CsMenuItem csMenuItem = (Models.CsMenuItem)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // IsNullOrEmpty catches both null and "", so an empty text gets this message
                    // rather than the minimum-length one below; whitespace such as "  " passes
                    // because its length is 2.
                    if (string.IsNullOrEmpty(csMenuItem.CsActionCustomText) == true)
                    {
                        csValidationResult.ResultMessage = "Action Custom Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A CsMenuId of Guid.Empty fails here; every populate route in this class
                    // starts each related Id at Guid.Empty before its code lookup.
                    if (csMenuItem.CsMenuId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Menu Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // CsActionEnum.Empty is also the starting value in both populate methods, so
                    // an item filled from a row without a CsActionEnum field fails at this rule.
                    if (csMenuItem.CsActionEnum.Equals(Enums.CsEnums.CsActionEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "Action Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csMenuItem.TargetCsViewId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Target View Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // TargetCsConceptId must be set, while CsConceptId has no emptiness rule in
                    // this method.
                    if (csMenuItem.TargetCsConceptId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Target Concept Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.CsActionCustomText ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Action Custom Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Length counts UTF-16 code units, so the 255 limit is in those units; a
                    // character outside the Basic Multilingual Plane counts as 2.
                    if ((csMenuItem.CsActionCustomText ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Action Custom exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // MenuItemIconText may be empty: its lower bound is 0 and null is read as "",
                    // so only the 255 limit in the next rule can reject it.
                    if ((csMenuItem.MenuItemIconText ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Icon Text Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.MenuItemIconText ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Icon Text exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() without a format gives 32 hex digits plus 4 hyphens, 36
                    // characters in all, which is the upper limit checked next; Guid.Empty itself
                    // was already rejected by the Menu Not Specified rule.
                    if ((csMenuItem.CsMenuId.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Menu Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.CsMenuId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Menu exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // An enum's ToString gives the member name, or the number when the value
                    // matches no member; for example, an undefined 7 gives "7", which has length
                    // 1.
                    if ((csMenuItem.CsActionEnum.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Action Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.CsActionEnum.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Action exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The target view Id is measured in the same 36-character Guid form as the
                    // menu Id above.
                    if ((csMenuItem.TargetCsViewId.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Target View Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.TargetCsViewId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Target View exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.TargetCsConceptId.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Target Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.TargetCsConceptId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Target Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // int.ToString yields between 1 and 11 characters; for example, int.MinValue
                    // formats as -2147483648, which is 11.
                    if ((csMenuItem.OrderBy.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Order By Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.OrderBy.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Order By exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString yields "True" (4 characters) or "False" (5), so the limit of 5
                    // in the next rule matches the longer form.
                    if ((csMenuItem.IsTargetNew.ToString() ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Target New? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csMenuItem.IsTargetNew.ToString() ?? string.Empty).ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Target New? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // Reached either with the base result when that failed, or with the result still
            // successful after every rule here has passed.
            return csValidationResult;
        }
        #endregion
    }
}
