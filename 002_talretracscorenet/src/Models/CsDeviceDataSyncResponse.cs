/*
 * Models the result of a device data sync request. Each response points back to its parent request
 * by Id, records a success flag and an item count, and inherits device, direction, database and
 * filter values from the generic base. On creation, ApplyCustomDefaultsAsync requires a parent
 * request with a non-empty Id and copies that Id in. Before Add or Edit, ValidateBeforeActionAsync
 * throws if the device, direction or target database is missing, or if the workspace filter does
 * not fit the database being written. Two populate paths, one from an import row and one from
 * loose strings, parse values into locals, resolve related codes into Ids through data managers,
 * then assign everything and report the modification.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System;
using talretra.cs.core.net.Attributes;
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
/// <summary>
/// The generic base is closed over this type and supplies the device, direction, target and
/// persistence databases, user and workspace filters, concept and timestamps assigned below. Only
/// four members are declared here: the parent-request link, the success flag, the item count and
/// the in-memory item list.
/// </summary>
public class CsDeviceDataSyncResponse
    :
    CsDeviceDataSyncRecordBaseT<CsDeviceDataSyncResponse>
        , ICsDeviceDataSyncResponse
{
    /// <summary>
    /// Kept in memory only, because both ignore attributes keep the list out of server and client
    /// persistence. It is null on a new instance, since neither the constructor nor either populate
    /// method assigns it.
    /// </summary>
    private List<CsDeviceDataSyncResponseItem> _CsDeviceDataSyncResponseItems;
    [ServerIgnoreForPersistence()]
    [ClientIgnoreForPersistence()]
    public List<CsDeviceDataSyncResponseItem> CsDeviceDataSyncResponseItems {
        get => _CsDeviceDataSyncResponseItems;
        
        set => SetProperty(ref _CsDeviceDataSyncResponseItems, value);
    }

    /// <summary>
    /// Uses the record's Code as its list label and ignores the context and container. No await
    /// occurs, so the returned task is already complete.
    /// </summary>
    public override async Task<string> GetUiListNameAsync
        (ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return Code;
    }
    public override async Task ApplyCustomDefaultsAsync(
        ICsContext csContext
        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
        , ICsModel parentCsModel = null)
    {
        // The base defaults run before the parent check, so they are applied even when the check
        // below throws.
        await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

        // The as cast gives null for a missing parent or a parent of any other model type. In both
        // cases the next line throws, so a response cannot be created on its own.
        CsDeviceDataSyncRequest csDeviceDataSyncRequest = parentCsModel as CsDeviceDataSyncRequest;

        if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csDeviceDataSyncRequest)) { throw new CsBreakoutException("Cannot create " + ModelNameViaReflection + " without parent CsDeviceDataSyncRequest provided!"); }
        // This foreign key is what the CsDeviceDataSyncRequestId indexes and the Selected_ lookup
        // work from.
        if (csDeviceDataSyncRequest != null) { this.CsDeviceDataSyncRequestId = csDeviceDataSyncRequest.Id; }
    }
    /// <summary>
    /// Adds three indexes to the ones the base declares, each led by IsDeleted ascending:
    /// (IsDeleted, CsDeviceDataSyncRequestId), (IsDeleted, IsSuccessful) and (IsDeleted,
    /// CsDeviceDataSyncRequestId, IsSuccessful). Each index gets its own fixed Guid literal.
    /// </summary>
    public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
    {
        var csModelIndexs = await base.GetCsModelIndexsAsync();

        var csConceptAspectIndexs = new List<CsConceptAspectIndex>();

        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceDataSyncRequestId", IsAscending = true });
        csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("7FC4F1AC-1C80-4B75-9693-44A6609F0812"), false, csConceptAspectIndexs, false));
        // A new list is started rather than clearing the old one, so the list already passed to
        // GetCsModelIndex is not altered.
        csConceptAspectIndexs = new List<CsConceptAspectIndex>();
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSuccessful", IsAscending = true });
        csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("EA51A0DC-B85D-4473-B71A-CC0F364C40D9"), false, csConceptAspectIndexs, false));
        csConceptAspectIndexs = new List<CsConceptAspectIndex>();
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceDataSyncRequestId", IsAscending = true });
        csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSuccessful", IsAscending = true });
        csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("3BF785A4-3442-4609-8A49-42AD0C2DC88D"), false, csConceptAspectIndexs, false));

        return csModelIndexs;
    }

    /// <summary>
    /// Only Add and Edit are checked, and the two cases fall through to one shared set of checks. A
    /// failed check throws CsBreakoutException instead of returning an incomplete result, so any
    /// result that is returned has IsCompleted true. The checks run in this order: target database
    /// set, target equal to the database being validated, device set, workspace filter consistent
    /// with that database, direction set.
    /// </summary>
    public override async Task<ICsValidationResult> ValidateBeforeActionAsync
        (
        ICsContext csContext,
        CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
        , CsActionEnum csActionEnum
        )
    {
        CsValidationResult csValidationResult = new CsValidationResult() { IsCompleted = false };

        switch (csActionEnum)
        {
            case CsActionEnum.Add:
            case CsActionEnum.Edit:
                if (this.TargetCsDatabaseEnum.Equals(CsDatabaseEnum.Empty))
                {
                    throw new CsBreakoutException("TargetCsDatabaseEnum must be specified!");
                }
                // Example: a TargetCsDatabaseEnum of App validated against Workspace throws here,
                // before the device and workspace checks run.
                if (!this.TargetCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                {
                    throw new CsBreakoutException("Validating csDatabaseEnum must match TargetCsDatabaseEnum specified on the object!");
                }
                if (this.CsDeviceId.Equals(Guid.Empty)) { throw new CsBreakoutException("CsDeviceId must be specified!"); }

                // Taken together with the next line, FilterCsWorkspaceId must be non-empty exactly
                // when persisting to Workspace. App with a workspace Id throws, and Workspace with
                // Guid.Empty throws.
                if (persistenceCsDatabaseEnum != CsDatabaseEnum.Workspace) { if (!this.FilterCsWorkspaceId.Equals(Guid.Empty)) { throw new CsBreakoutException("FilterCsWorkspaceId must NOT be specified if NOT CsDatabaseEnum.Workspace!"); } }
                if (persistenceCsDatabaseEnum == CsDatabaseEnum.Workspace) { if (this.FilterCsWorkspaceId.Equals(Guid.Empty)) { throw new CsBreakoutException("FilterCsWorkspaceId must be specified if CsDatabaseEnum.Workspace!"); } }

                // A direction is required. NotSpecified is rejected here, and so is Empty, which the
                // import paths start the direction at.
                if (this.CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.NotSpecified)) { throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum"); }
                if (this.CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.Empty)) { throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum must be specified!"); }

                csValidationResult.IsCompleted = true;
                
                break;
            // Every action other than Add and Edit is accepted without any checks.
            default:
                csValidationResult.IsCompleted = true;
                break;
        }

        return csValidationResult;
    }
    /// <summary>
    /// Fixed at App and readable without an instance. This file uses the same pattern when it reads
    /// the request, device, user, workspace and concept defaults to resolve their codes.
    /// </summary>
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.App; } }
#region Column Properties
    /// <summary>
    /// Success flag for the whole response. It is indexed after IsDeleted both alone and together
    /// with the request Id.
    /// </summary>
    private bool _IsSuccessful;
    public bool IsSuccessful {
        get => _IsSuccessful;
        
        set => SetProperty(ref _IsSuccessful, value);
    }

    /// <summary>
    /// Stored as given: nothing here derives it from CsDeviceDataSyncResponseItems, so the two can
    /// differ. For example, an imported row may say 5 while the list stays null.
    /// </summary>
    private int _NoOfCsDeviceDataSyncResponseItems;
    public int NoOfCsDeviceDataSyncResponseItems {
        get => _NoOfCsDeviceDataSyncResponseItems;
        
        set => SetProperty(ref _NoOfCsDeviceDataSyncResponseItems, value);
    }

    /// <summary>
    /// Foreign key to the parent request. It is set from the parent object on creation, and from a
    /// resolved code on either populate path, where an empty code leaves Guid.Empty.
    /// </summary>
    private Guid _CsDeviceDataSyncRequestId;
    public Guid CsDeviceDataSyncRequestId {
        get => _CsDeviceDataSyncRequestId;
        
        set => SetProperty(ref _CsDeviceDataSyncRequestId, value);
    }



#endregion
    public CsDeviceDataSyncResponse()
        : base()
    {
    }
    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
        return this == null ? CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum : this.TargetCsDatabaseEnum;
    }
#region Foreign Keys

    /// <summary>
    /// Cache for the parent request, held as the interface type. The public property casts it back
    /// with as, so a cached object that is not a CsDeviceDataSyncRequest reads as null.
    /// </summary>
    private ICsDeviceDataSyncRequest _Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest;
    /// <summary>
    /// Excluded from JSON and from both persistence layers, so the cached parent is neither
    /// serialized nor stored with the response.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public CsDeviceDataSyncRequest Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest { get => _Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest as CsDeviceDataSyncRequest; set => _Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest = value; }
    /// <summary>
    /// Hands the current cache and CsDeviceDataSyncRequestId to UpdateSelectedPropertyAsync. The
    /// lookup uses the request model's own default database, not this response's target. Whatever
    /// comes back replaces the cache and is returned.
    /// </summary>
    public async Task<ICsDeviceDataSyncRequest> Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        this._Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest = (ICsDeviceDataSyncRequest)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDeviceDataSyncRequest>(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest, this.CsDeviceDataSyncRequestId);
        return this._Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest;
    }

#endregion

    /// <summary>
    /// Fills the record from one import row. Fields are matched by exact name, unknown names are
    /// skipped, and a repeated name overwrites the earlier value. A field that is absent keeps its
    /// default: Guid.Empty, empty string, false, 0, CsDatabaseEnum.Empty,
    /// CsDeviceDataSyncDirectionEnum.Empty or DateTime.MinValue.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
        Guid localId = Guid.Empty;
        string localCode = System.String.Empty;
        string localIntegrationCode = System.String.Empty;
        string localCsConceptCode = System.String.Empty;
        bool localIsSuccessful = false;
        int localNoOfCsDeviceDataSyncResponseItems = 0;
        CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
        CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
        CsDeviceDataSyncDirectionEnum localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
        string localCsDeviceDataSyncRequestCode = System.String.Empty;
        string localCsDeviceCode = System.String.Empty;
        string localFilterCsUserCode = System.String.Empty;
        string localFilterCsWorkspaceCode = System.String.Empty;
        DateTime localCreationDateTimeUTC = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
                
        // Each value is requested by a type-name string and then cast. The cast throws
        // InvalidCastException if GetValueTyped returns another type, for example a boxed long
        // where int is expected. Related models arrive as codes, not Ids.
        foreach(CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
        {
            switch (csDataImportTableRowField.FieldNameAsString)
            {
                case "Id":
                    localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                    break;
                case "Code":
                    localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "IntegrationCode":
                    localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsConceptCode":
                    localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "IsSuccessful":
                    localIsSuccessful = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case "NoOfCsDeviceDataSyncResponseItems":
                    localNoOfCsDeviceDataSyncResponseItems = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                    break;
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                    break;
                case "TargetCsDatabaseEnum":
                    localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                    break;
                case "CsDeviceDataSyncDirectionEnum":
                    localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDeviceDataSyncDirectionEnum");
                    break;
                case "CsDeviceDataSyncRequestCode":
                    localCsDeviceDataSyncRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsDeviceCode":
                    localCsDeviceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "FilterCsUserCode":
                    localFilterCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "FilterCsWorkspaceCode":
                    localFilterCsWorkspaceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CreationDateTimeUTC":
                    localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
                case "LastModifiedDateTimeUTC":
                    localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
            }
        }
        // A null or empty code skips the lookup and yields Guid.Empty. Any other code is resolved
        // through its data manager, and the found model's Id is stored in place of the code.
        Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        // The parent request is resolved here from its code, not from a parent model as in
        // ApplyCustomDefaultsAsync.
        Guid localCsDeviceDataSyncRequestId = string.IsNullOrEmpty(localCsDeviceDataSyncRequestCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCode)).Id;
        Guid localCsDeviceId = string.IsNullOrEmpty(localCsDeviceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
        Guid localFilterCsUserId = string.IsNullOrEmpty(localFilterCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
        Guid localFilterCsWorkspaceId = string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;


        // Properties are set only after every lookup has finished, so a lookup that throws leaves
        // the object unchanged.
        this.Id = localId;
this.Code = localCode;
this.IntegrationCode = localIntegrationCode;
this.CsConceptId = localCsConceptId;
this.IsSuccessful = localIsSuccessful;
this.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
this.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
this.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
this.CsDeviceDataSyncRequestId = localCsDeviceDataSyncRequestId;
this.CsDeviceId = localCsDeviceId;
this.FilterCsUserId = localFilterCsUserId;
this.FilterCsWorkspaceId = localFilterCsWorkspaceId;
this.CreationDateTimeUTC = localCreationDateTimeUTC;
this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
        
        // Reported once, after all fields are set, so the modification covers the complete
        // imported state.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
    /// <summary>
    /// String-based counterpart of the import path. Each named argument stands for one column, and
    /// an omitted argument arrives as an empty string that is passed to GetValueTyped unchanged.
    /// </summary>
    public async Task PopulateFromStringValuesAsync
        (
        ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
DateTime utcNow,
        string IsNewAsString                
        ,string IdAsString = ""
,
string CodeAsString = ""
,
string IntegrationCodeAsString = ""
,
string CsConceptCodeAsString = ""
,
string IsSuccessfulAsString = ""
,
string NoOfCsDeviceDataSyncResponseItemsAsString = ""
,
string PersistenceCsDatabaseEnumAsString = ""
,
string TargetCsDatabaseEnumAsString = ""
,
string CsDeviceDataSyncDirectionEnumAsString = ""
,
string CsDeviceDataSyncRequestCodeAsString = ""
,
string CsDeviceCodeAsString = ""
,
string FilterCsUserCodeAsString = ""
,
string FilterCsWorkspaceCodeAsString = ""
,
string CreationDateTimeUTCAsString = ""
,
string LastModifiedDateTimeUTCAsString = ""
        )
    {
        Guid localId = Guid.Empty;
        string localCode = System.String.Empty;
        string localIntegrationCode = System.String.Empty;
        string localCsConceptCode = System.String.Empty;
        bool localIsSuccessful = false;
        int localNoOfCsDeviceDataSyncResponseItems = 0;
        CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
        CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
        CsDeviceDataSyncDirectionEnum localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
        string localCsDeviceDataSyncRequestCode = System.String.Empty;
        string localCsDeviceCode = System.String.Empty;
        string localFilterCsUserCode = System.String.Empty;
        string localFilterCsWorkspaceCode = System.String.Empty;
        DateTime localCreationDateTimeUTC = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
        // In the row path, absent fields keep their defaults. Here every value is parsed, so
        // GetValueTyped alone decides what an empty argument becomes, and the initial values above
        // are always overwritten.
        localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
        localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
        localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localIsSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSuccessfulAsString);
        localNoOfCsDeviceDataSyncResponseItems = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", NoOfCsDeviceDataSyncResponseItemsAsString);
        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
        localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDeviceDataSyncDirectionEnum", CsDeviceDataSyncDirectionEnumAsString);
        localCsDeviceDataSyncRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCodeAsString);
        localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
        localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
        localFilterCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
        localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
        localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

        // Code lookups follow the same rule as the import path: a null or empty code gives
        // Guid.Empty, and anything else is resolved through the matching data manager.
        Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        Guid localCsDeviceDataSyncRequestId = string.IsNullOrEmpty(localCsDeviceDataSyncRequestCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCode)).Id;
        Guid localCsDeviceId = string.IsNullOrEmpty(localCsDeviceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
        Guid localFilterCsUserId = string.IsNullOrEmpty(localFilterCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
        Guid localFilterCsWorkspaceId = string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;


        // As in the row path, assignment waits for all lookups, so a failed lookup changes nothing
        // on the object.
        this.Id = localId;
this.Code = localCode;
this.IntegrationCode = localIntegrationCode;
this.CsConceptId = localCsConceptId;
this.IsSuccessful = localIsSuccessful;
this.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
this.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
this.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
this.CsDeviceDataSyncRequestId = localCsDeviceDataSyncRequestId;
this.CsDeviceId = localCsDeviceId;
this.FilterCsUserId = localFilterCsUserId;
this.FilterCsWorkspaceId = localFilterCsWorkspaceId;
this.CreationDateTimeUTC = localCreationDateTimeUTC;
this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
        
        // Called last so the modification is reported with the full set of parsed values.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
}
}
