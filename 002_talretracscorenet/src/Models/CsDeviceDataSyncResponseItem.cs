/*
 * Defines a synchronisation record that links one item, identified by a concept id and an item id,
 * to a parent device sync response and a device. ApplyCustomDefaultsAsync ties a new record to its
 * parent response. ValidateBeforeActionAsync checks the store, device, workspace filter and
 * direction before an add or edit. Two populate methods fill every field, either from an import
 * table row or from separate strings: they parse the values, turn code strings into ids through
 * the data managers, assign all properties, and then report the change through
 * IndicateModificationAsync. GetCsModelIndexsAsync adds this record's index definitions to the
 * ones the base class supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The base class is generic over this same type, and most members here override its hooks.
    /// Properties not declared here, such as Code, CsDeviceId, FilterCsWorkspaceId,
    /// TargetCsDatabaseEnum and CsDeviceDataSyncDirectionEnum, come from that base and are read and
    /// written directly by the methods below.
    /// </summary>
    public class CsDeviceDataSyncResponseItem : CsDeviceDataSyncRecordBaseT<CsDeviceDataSyncResponseItem>, ICsDeviceDataSyncResponseItem, ICsAppModelT<ICsDeviceDataSyncResponseItem>
    {
        /// <summary>
        /// Neither parameter is read, and nothing is awaited, so the task completes at once with
        /// whatever Code holds, including null or an empty string.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }
        
        /// <summary>
        /// A new record must get a parent; called without one, or with a model of another type, it
        /// throws instead of leaving CsDeviceDataSyncResponseId unset.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // The base defaults run first, so the parent id assigned below takes precedence over
            // anything the base may have set on the same property.
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
            // The "as" cast turns a null parentCsModel, or a parent of any other model type, into
            // null, and that null then goes to the helper check on the next line.
            var parent = parentCsModel as CsDeviceDataSyncResponse;
            // Only a parent that passes the helper check gets this far; otherwise a
            // CsBreakoutException names this model through ModelNameViaReflection and stops the
            // defaulting.
            if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(parent))
            {
                throw new CsBreakoutException("Cannot create " + ModelNameViaReflection + " without parent CsDeviceDataSyncResponse provided!");
            }
            // Only the parent's id is kept, not a reference to the parent object;
            // Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync can load the
            // object again from this id later.
            CsDeviceDataSyncResponseId = parent.Id;
        }
        
        /// <summary>
        /// The result is the base list with eight more definitions appended, in this order, each
        /// built from a fresh aspect list and a fixed Guid that stays the same on every call.
        /// </summary>
        public override async Task<List<Models.Helper.CsModelIndex>> GetCsModelIndexsAsync()
        {
            var indices = await base.GetCsModelIndexsAsync();
            // A new list is created for each index rather than clearing the previous one, so no
            // two index definitions are built from the same list object.
            var cias = new List<CsConceptAspectIndex>();
            // Six of the eight definitions start with IsDeleted ascending, ahead of the columns
            // they are meant to look up.
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceDataSyncResponseId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("6765FEC4-A478-4C1A-A7D3-3FCB86600E31"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_CsDeviceDataSyncResponseIdIndex
            cias = new List<CsConceptAspectIndex>();
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("1299C02F-A7C5-43A5-AB23-4FD66E2D4809"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_ItemCsConceptIdIndex
            cias = new List<CsConceptAspectIndex>();
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeliveredToClient), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("075F9D70-DA1E-4B55-8C93-23AA831D9262"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_IsDeliveredToClientIndex
            cias = new List<CsConceptAspectIndex>();
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceDataSyncResponseId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("106C9878-5690-4DC0-8859-11750C557C4A"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_CsDeviceDataSyncResponseIdItemCsConceptIdIndex
            cias = new List<CsConceptAspectIndex>();
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceDataSyncResponseId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeliveredToClient), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("8A4D6915-27DB-4264-8D21-122404EE7457"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_CsDeviceDataSyncResponseIdItemCsConceptIdIsDeliveredToClientIndex
            cias = new List<CsConceptAspectIndex>();
            // This is the one definition with no IsDeleted aspect, and the only call in this
            // method that passes true as the second argument.
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("03A131D6-FDBB-4D4C-8E21-509E7EC8C79D"), true, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemItemCsConceptIdItemIdCsDeviceIdIndex
            cias = new List<CsConceptAspectIndex>();
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("E9ACCA37-D40E-4843-91C0-75F50D9D28FE"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemIsDeleted_ItemCsConceptIdItemIdCsDeviceIdIndex
            cias = new List<CsConceptAspectIndex>();
            // IsDeleted is the only aspect in this method set to descending order, and it leads a
            // five-column definition that also includes the target store.
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(IsDeleted), IsAscending = false });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(ItemCsConceptId), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(TargetCsDatabaseEnum), IsAscending = true });
            cias.Add(new CsConceptAspectIndex() { AspectName = nameof(CsDeviceId), IsAscending = true });
            indices.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("7EEA6D88-2178-44A7-B899-C46CFE2EC18D"), false, cias, false, null, null, "ix")); // CsDeviceDataSyncResponseItemItemIdItemCsConceptIdTargetCsDatabaseEnumCsDeviceIdIndex
            return indices;
        }
        
        public override async Task<ICsValidationResult> ValidateBeforeActionAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionEnum csActionEnum)
        {
            // The result starts out not completed. Every path that returns sets it to true, and a
            // failed check throws a CsBreakoutException instead of returning an incomplete result.
            var returnValueCsValidationResult = new CsValidationResult() { IsCompleted = false };
            // Add and Edit share one block of checks, run in the order shown, so the first rule
            // that fails gives the exception message.
            switch (csActionEnum)
            {
                case CsActionEnum.Add:
                case CsActionEnum.Edit:
                    {
                        // A record with no target store fails at once. For example, one filled
                        // from an import row without a "TargetCsDatabaseEnum" field keeps
                        // CsDatabaseEnum.Empty and is rejected here.
                        if (TargetCsDatabaseEnum.Equals(CsDatabaseEnum.Empty))
                        {
                            throw new CsBreakoutException("TargetCsDatabaseEnum must be specified!");
                        }
                        // The store being validated against must be the record's own target. Since
                        // the two are equal after this, the Workspace checks below apply to the
                        // target as well.
                        if (!TargetCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                        {
                            throw new CsBreakoutException("Validating csDatabaseEnum must match TargetCsDatabaseEnum specified on the object!");
                        }
                        
                        // The device id is required in every store, so a device code that was left
                        // blank during import leaves Guid.Empty and fails here.
                        if (CsDeviceId.Equals(Guid.Empty))
                        {
                            throw new CsBreakoutException("CsDeviceId must be specified!");
                        }
                        // This check and the next together mean a workspace filter is present
                        // exactly when the store is Workspace. App with a filter set fails here;
                        // Workspace without one fails below.
                        if (!persistenceCsDatabaseEnum.Equals(CsDatabaseEnum.Workspace))
                        {
                            if (!FilterCsWorkspaceId.Equals(Guid.Empty))
                            {
                                throw new CsBreakoutException("FilterCsWorkspaceId must NOT be specified if NOT CsDatabaseEnum.Workspace!");
                            }
                        }
                        if (persistenceCsDatabaseEnum.Equals(CsDatabaseEnum.Workspace))
                        {
                            if (FilterCsWorkspaceId.Equals(Guid.Empty))
                            {
                                throw new CsBreakoutException("FilterCsWorkspaceId must be specified if CsDatabaseEnum.Workspace!");
                            }
                        }
                        // Empty, which both populate methods use as their starting value, and
                        // NotSpecified are rejected here.
                        if (CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.Empty))
                        {
                            throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum must be specified!");
                        }
                        if (CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.NotSpecified))
                        {
                            throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum");
                        }
                        // This is reached only when all six checks have passed.
                        returnValueCsValidationResult.IsCompleted = true;
                        break;
                    }
                // Any action other than Add or Edit is accepted with no checks at all.
                default:
                    {
                        returnValueCsValidationResult.IsCompleted = true;
                        break;
                    }
            }
            return returnValueCsValidationResult;
        }          
        
        /// <summary>
        /// This returns App for every instance. The lookups below read the same kind of static
        /// property on CsConcept, CsDevice, CsUser, CsWorkspace and CsDeviceDataSyncResponse to
        /// choose which store to search.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.App; } }
        private bool _IsDeliveredToClient;
        /// <summary>
        /// This flag takes part in two of the index definitions, including the four-column one that
        /// combines it with the parent response and the item concept.
        /// </summary>
        public bool IsDeliveredToClient
        {
            get { return _IsDeliveredToClient; }
            set { SetProperty(ref _IsDeliveredToClient, value); }
        }
        private int _NoOfCsDeviceDataSyncResponseItems;
        /// <summary>
        /// It is a plain int with no range check; only the two populate methods and callers assign
        /// it in this file.
        /// </summary>
        public int NoOfCsDeviceDataSyncResponseItems
        {
            get { return _NoOfCsDeviceDataSyncResponseItems; }
            set { SetProperty(ref _NoOfCsDeviceDataSyncResponseItems, value); }
        }
        private Guid _CsDeviceDataSyncResponseId;
        /// <summary>
        /// It is set either from the parent in ApplyCustomDefaultsAsync or from a code lookup in
        /// the populate methods, and it is the key used to load the cached parent response.
        /// </summary>
        public Guid CsDeviceDataSyncResponseId
        {
            get { return _CsDeviceDataSyncResponseId; }
            set { SetProperty(ref _CsDeviceDataSyncResponseId, value); }
        }
        private Guid _ItemCsConceptId;
        /// <summary>
        /// It holds the concept of the synced item and is resolved from the "ItemCsConceptCode"
        /// import value, separate from the record's own CsConceptId.
        /// </summary>
        public Guid ItemCsConceptId
        {
            get { return _ItemCsConceptId; }
            set { SetProperty(ref _ItemCsConceptId, value); }
        }
        private Guid _ItemId;
        /// <summary>
        /// Unlike the other reference ids, ItemId is taken from import as a Guid directly, with no
        /// code lookup.
        /// </summary>
        public Guid ItemId
        {
            get { return _ItemId; }
            set { SetProperty(ref _ItemId, value); }
        }
        /// <summary>
        /// The field is typed as the interface so that the async loader can store whatever the
        /// helper returns, while the property below exposes it as the concrete class.
        /// </summary>
        private ICsDeviceDataSyncResponse _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse;
        /// <summary>
        /// These attributes keep the cached parent out of JSON and out of persistence, so only
        /// CsDeviceDataSyncResponseId is written and the object is reloaded from it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDeviceDataSyncResponse Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse { get => _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse as CsDeviceDataSyncResponse; set => _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse = value; }
        /// <summary>
        /// The getter uses "as", so a cached value of any other ICsConcept implementation reads as
        /// null through this property, while Selected_ItemCsConceptId_CsConceptAsync still returns
        /// it.
        /// </summary>
        private ICsConcept _Selected_ItemCsConceptId_CsConcept;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ItemCsConceptId_CsConcept { get => _Selected_ItemCsConceptId_CsConcept as CsConcept; set => _Selected_ItemCsConceptId_CsConcept = value; }

        /// <summary>
        /// Nothing is added to the base constructor, and every property starts at its type default
        /// until ApplyCustomDefaultsAsync or a populate method sets it.
        /// </summary>
        public CsDeviceDataSyncResponseItem() : base()
        {
            // Constructor
        }

        /// <summary>Get the default CsDatabaseEnum to store this entitty in.  Comes from instance if available, from StaticDefaultTargetPersistenceCsDatabaseEnum otherwise.</summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // This reads the instance value only; since TargetCsDatabaseEnum is compared against
            // CsDatabaseEnum.Empty elsewhere, a target that was never set comes back as EMPTY
            // instead of falling back to App.
            return this?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// The parent id is resolved as a CsDeviceDataSyncResponse.
        /// </summary>
        public async Task<ICsDeviceDataSyncResponse> Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The cached response is handed to the helper together with the current
            // CsDeviceDataSyncResponseId. Whatever the helper returns replaces the cache, so if
            // the id changes, the next call can refresh the cache.
            var csModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDeviceDataSyncResponse>(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse, CsDeviceDataSyncResponseId);
            // The explicit cast lets null through but throws InvalidCastException if the helper
            // returns a model that does not implement ICsDeviceDataSyncResponse.
            _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse = (ICsDeviceDataSyncResponse)csModel;
            // The field is returned rather than the property, so the caller gets the value even
            // when it is not the concrete CsDeviceDataSyncResponse class.
            return _Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse;
        }
        public async Task<ICsConcept> Selected_ItemCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The same caching rule applies as for the response: whatever the helper returns,
            // looked up through ItemCsConceptId, replaces the cached concept.
            var csModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ItemCsConceptId_CsConcept, ItemCsConceptId);
            // This is the same cast rule as for the response: null is kept, and a model that does
            // not implement ICsConcept throws.
            _Selected_ItemCsConceptId_CsConcept = (ICsConcept)csModel;
            return _Selected_ItemCsConceptId_CsConcept;
        }



        /// <summary>
        /// Values are gathered into locals first, and properties are assigned only after every
        /// field has been parsed and every code resolved, so an exception at any stage leaves the
        /// object unchanged.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // These defaults stay in place for any field the row does not contain. For example, a
            // row with only "Code" ends with Guid.Empty ids, false, 0, Empty enums and
            // DateTime.MinValue timestamps.
            var localId = Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localIsDeliveredToClient = false;
            var localNoOfCsDeviceDataSyncResponseItems = 0;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCsDeviceDataSyncRequestCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWorkspaceCode = string.Empty;
            var localItemCsConceptCode = string.Empty;
            var localItemId = Guid.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;
            // Fields are read in the order the row holds them; if a name appears twice, the later
            // value overwrites the earlier one.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // Matching is exact and case-sensitive on the field name, and there is no default
                // branch, so a field with any other name is skipped without error.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        {
                            localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                            break;
                        }
                    case "Code":
                        {
                            localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "IntegrationCode":
                        {
                            localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "CsConceptCode":
                        {
                            localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "IsDeliveredToClient":
                        {
                            // The cast unboxes, so for the type name "bool" the helper must return
                            // a boxed bool; a value of another type would throw
                            // InvalidCastException here.
                            localIsDeliveredToClient = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                            break;
                        }
                    case "NoOfCsDeviceDataSyncResponseItems":
                        {
                            // This is an unboxing cast to int, so a boxed long or other numeric
                            // type returned by the helper would throw rather than convert.
                            localNoOfCsDeviceDataSyncResponseItems = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                            break;
                        }
                    case "PersistenceCsDatabaseEnum":
                        {
                            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                            break;
                        }
                    case "TargetCsDatabaseEnum":
                        {
                            localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                            break;
                        }
                    case "CsDeviceDataSyncDirectionEnum":
                        {
                            localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDeviceDataSyncDirectionEnum");
                            break;
                        }
                    case "CsDeviceDataSyncRequestCode":
                        {
                            // This code is kept separately and is later resolved through the
                            // CsDeviceDataSyncResponse data manager into
                            // CsDeviceDataSyncResponseId.
                            localCsDeviceDataSyncRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "CsDeviceCode":
                        {
                            localCsDeviceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "FilterCsUserCode":
                        {
                            localFilterCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "FilterCsWorkspaceCode":
                        {
                            localFilterCsWorkspaceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "ItemCsConceptCode":
                        {
                            localItemCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "ItemId":
                        {
                            // ItemId is read as a Guid directly, while the item's concept arrives
                            // as a code and is resolved after the loop.
                            localItemId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                            break;
                        }
                    case "CreationDateTimeUTC":
                        {
                            localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                            break;
                        }
                    case "LastModifiedDateTimeUTC":
                        {
                            localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                            break;
                        }
                }
            }
            // Each code is resolved only when it is not null or empty, and the lookup result's Id
            // is read directly, with no check that a model came back.
            var localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // The id stored in CsDeviceDataSyncResponseId is looked up through the
            // CsDeviceDataSyncResponse data manager, using the code from the
            // "CsDeviceDataSyncRequestCode" field.
            var localCsDeviceDataSyncResponseId = !string.IsNullOrEmpty(localCsDeviceDataSyncRequestCode) ? (await csContext.CsModelHelper.CsDeviceDataSyncResponseDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCode)).Id : Guid.Empty;
            // The device is looked up in the store named by CsDevice's static default, not the one
            // this record targets; a blank code leaves Guid.Empty, which validation rejects on Add
            // and Edit.
            var localCsDeviceId = !string.IsNullOrEmpty(localCsDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id : Guid.Empty;
            // The user filter is optional; a blank code leaves FilterCsUserId as Guid.Empty, and
            // validation never checks it.
            var localFilterCsUserId = !string.IsNullOrEmpty(localFilterCsUserCode) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id : Guid.Empty;
            // Whether this code should be given depends on the target store: validation requires a
            // resolved workspace id for Workspace and none for any other store.
            var localFilterCsWorkspaceId = !string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id : Guid.Empty;
            // This uses the same CsConceptDataManager as the record's own CsConceptCode, so both
            // codes can resolve to the same concept when they are equal.
            var localItemCsConceptId = !string.IsNullOrEmpty(localItemCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localItemCsConceptCode)).Id : Guid.Empty;
            // From here on nothing can fail except the setters themselves; every property listed
            // is overwritten, including with a default when its field was missing.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            IsDeliveredToClient = localIsDeliveredToClient;
            NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            // The persistence store comes straight from the row and is not compared with the
            // target here; that comparison happens only in ValidateBeforeActionAsync against the
            // store passed in.
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            CsDeviceDataSyncResponseId = localCsDeviceDataSyncResponseId;
            CsDeviceId = localCsDeviceId;
            FilterCsUserId = localFilterCsUserId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            ItemCsConceptId = localItemCsConceptId;
            ItemId = localItemId;
            // Both timestamps are copied as given, so a row without them leaves DateTime.MinValue
            // instead of the current time.
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // The modification is reported only after all assignments, so the helper sees the
            // fully populated record, not a partly filled one.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataSyncResponseItem>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        
        /// <summary>
        /// IsNewAsString and utcNow are accepted but never read. Each text value that is left out
        /// defaults to an empty string and is still parsed.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow,string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string IsDeliveredToClientAsString = "", string NoOfCsDeviceDataSyncResponseItemsAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceDataSyncDirectionEnumAsString = "", string CsDeviceDataSyncRequestCodeAsString = "", string CsDeviceCodeAsString = "", string FilterCsUserCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {

            // These starting values are overwritten on the lines just below; all seventeen values
            // are then parsed without any field-name switch.
            var localId = Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localIsDeliveredToClient = false;
            var localNoOfCsDeviceDataSyncResponseItems = 0;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCsDeviceDataSyncRequestCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWorkspaceCode = string.Empty;
            var localItemCsConceptCode = string.Empty;
            var localItemId = Guid.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;
            // The values are parsed in a fixed order, and all of them are parsed before any
            // lookup, so a bad date in the last parameter still stops the method before any model
            // is fetched.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // As in the row import, this unboxes, so the helper's result for the "bool" type name
            // must be a boxed bool.
            localIsDeliveredToClient = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDeliveredToClientAsString);
            localNoOfCsDeviceDataSyncResponseItems = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", NoOfCsDeviceDataSyncResponseItemsAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            // The direction goes through the helper under its own type name; an omitted argument
            // is passed to the helper as an empty string, like every other parameter.
            localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDeviceDataSyncDirectionEnum", CsDeviceDataSyncDirectionEnumAsString);
            // As in the row import, this code is resolved through the response data manager into
            // CsDeviceDataSyncResponseId.
            localCsDeviceDataSyncRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCodeAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localFilterCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
            localItemCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ItemCsConceptCodeAsString);
            localItemId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ItemIdAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);
            // The code lookups follow the same rules as the import from table rows: a code is looked
            // up whenever it is not null or empty, and the result's Id is read without checking it.
            var localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            var localCsDeviceDataSyncResponseId = !string.IsNullOrEmpty(localCsDeviceDataSyncRequestCode) ? (await csContext.CsModelHelper.CsDeviceDataSyncResponseDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCode)).Id : Guid.Empty;
            // The device, user, workspace and item-concept lookups below use the same data
            // managers and default stores as the row import.
            var localCsDeviceId = !string.IsNullOrEmpty(localCsDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id : Guid.Empty;
            var localFilterCsUserId = !string.IsNullOrEmpty(localFilterCsUserCode) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id : Guid.Empty;
            // The workspace id obtained here decides whether validation later accepts the record
            // for a given store, as in the row import.
            var localFilterCsWorkspaceId = !string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id : Guid.Empty;
            var localItemCsConceptId = !string.IsNullOrEmpty(localItemCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localItemCsConceptCode)).Id : Guid.Empty;
            // The properties are assigned in the same order and from the same kinds of source as
            // in the row import, so both entry points leave an equal record for equal input.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            IsDeliveredToClient = localIsDeliveredToClient;
            NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            CsDeviceDataSyncResponseId = localCsDeviceDataSyncResponseId;
            CsDeviceId = localCsDeviceId;
            FilterCsUserId = localFilterCsUserId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            ItemCsConceptId = localItemCsConceptId;
            ItemId = localItemId;
            // The timestamps are set from the arguments only; utcNow is not used to fill them when
            // they are left out.
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // The modification is reported last, after every property has its new value, as in the
            // row import.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataSyncResponseItem>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

    }
}
