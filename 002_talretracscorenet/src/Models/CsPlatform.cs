/*
 * Model record for a platform that holds a platform type id, an image folder, a name, a vendor
 * name and an active flag, and can be filled either from an import row or from a set of strings.
 * Both fill paths first read raw values into locals. They then turn the concept and platform type
 * codes into ids through the context's data managers, write every property in one block, and
 * finally hand the instance to CsModelHelper.IndicateModificationAsync. The linked platform type
 * record is fetched on request and cached in a private field. Persistence defaults to the Cs
 * database unless the runtime instance also implements ICsDeviceDataSyncRecord.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models;

using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CsPlatform : CsModelBaseT<CsPlatform>, ICsPlatform
{
    #region CsModelBase

    /// <summary>
    /// The list label is CsPlatformName as it stands, so an instance built with the parameterless
    /// constructor and never filled gives a null label.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return CsPlatformName;
    }

    #endregion


    #region Static

    /// <summary>
    /// Static so callers can name the platform database without an instance; the lookups in this
    /// file likewise pass each target type's own static value.
    /// </summary>
    public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
    {
        get
        {
            return CsEnums.CsDatabaseEnum.Cs;
        }
    }

    #endregion

    #region Properties and indexers

    /// <summary>
    /// Key that Selected_CsPlatformTypeId_CsPlatformTypeAsync hands to the helper to fetch the
    /// linked platform type.
    /// </summary>
    private Guid _CsPlatformTypeId;

    private String _CsPlatformImageFolder;

    private String _CsPlatformName;

    private String _CsPlatformVendorName;

    private Boolean _IsActive;




    /// <summary>
    /// Setters in this class pass the backing field by reference to the base SetProperty instead of
    /// assigning it directly, so every change, including those made by the fill methods, goes
    /// through the base class.
    /// </summary>
    public Guid CsPlatformTypeId
    {
        get
        {
            return _CsPlatformTypeId;
        }
        set
        {
            SetProperty(ref _CsPlatformTypeId, value);
        }
    }

    public String CsPlatformImageFolder
    {
        get
        {
            return _CsPlatformImageFolder;
        }
        set
        {
            SetProperty(ref _CsPlatformImageFolder, value);
        }
    }

    public String CsPlatformName
    {
        get
        {
            return _CsPlatformName;
        }
        set
        {
            SetProperty(ref _CsPlatformName, value);
        }
    }

    public String CsPlatformVendorName
    {
        get
        {
            return _CsPlatformVendorName;
        }
        set
        {
            SetProperty(ref _CsPlatformVendorName, value);
        }
    }

    public Boolean IsActive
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


    #endregion

    #region Add'l Public helper methods

    #endregion

    #region Constructors, etc.

    public CsPlatform()
    {

    }



    #endregion

    #region Overrides

    /// <summary>
    /// For a plain CsPlatform the type check fails and the static default Cs is returned; only a
    /// runtime object that also implements ICsDeviceDataSyncRecord, such as a subclass, supplies
    /// its own TargetCsDatabaseEnum.
    /// </summary>
    public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
        if (this is ICsDeviceDataSyncRecord thiCsDeviceDataSyncRecord)
        {
            return thiCsDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        return StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

    /// <summary>
    /// Holds whatever the last call to Selected_CsPlatformTypeId_CsPlatformTypeAsync returned, and
    /// is passed back into the helper on the next call.
    /// </summary>
    private ICsPlatformType _Selected_CsPlatformTypeId_CsPlatformType;


    public async Task<ICsPlatformType> Selected_CsPlatformTypeId_CsPlatformTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        #pragma warning disable CA1062 // Validate arguments of public methods
        // The previous cached value and the current CsPlatformTypeId go to the helper together,
        // and the result replaces the cache. Changing CsPlatformTypeId therefore leaves the cache
        // untouched until this method runs again. The CsPlatformType static default, not this
        // record's database, chooses where the type is read.
        _Selected_CsPlatformTypeId_CsPlatformType = (ICsPlatformType) await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsPlatformType>(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsPlatformTypeId_CsPlatformType, this.CsPlatformTypeId);
        #pragma warning restore CA1062 // Validate arguments of public methods
        return _Selected_CsPlatformTypeId_CsPlatformType;
    }

    /// <summary>
    /// Fields are matched by name in any order. A name not listed in the switch is ignored, and
    /// when a name appears twice the later field wins, because each match overwrites the local.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
        #pragma warning disable CS0219 // The variable is assigned but its value is never used
        // Locals start at defaults, so fields missing from the row still give values. For a row
        // holding only Id and CsPlatformName, the code and text fields become string.Empty,
        // IsActive false, PersistenceCsDatabaseEnum Empty, both timestamps DateTime.MinValue and
        // both foreign ids Guid.Empty.
        var localId = default(System.Guid);
        var localCode = string.Empty;
        var localIntegrationCode = string.Empty;
        var localCsConceptCode = string.Empty;
        var localCsPlatformTypeCode = string.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localCsPlatformImageFolder = string.Empty;
        var localCsPlatformName = string.Empty;
        var localCsPlatformVendorName = string.Empty;
        var localIsActive = default(bool);
        var localCreationDateTimeUTC = DateTime.MinValue;
        var localLastModifiedDateTimeUTC = DateTime.MinValue;
        #pragma warning restore CS0219 // The variable is assigned but its value is never used

        var fieldsLength = csDataImportTableRow.Fields.Length;

        for (var i = 0; i < fieldsLength; i++)
        {
            var field = csDataImportTableRow.Fields[i];

            switch (field.FieldNameAsString)
            {
                case "Id":
                    // Each cast unboxes the object that GetValueTyped returns. For the Guid, enum,
                    // bool and DateTime cases, a value of another type or a null throws here
                    // instead of falling back to the default.
                    localId = (System.Guid) field.GetValueTyped(csContext, true, "Guid");
                    break;
                case "Code":
                    localCode = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "IntegrationCode":
                    localIntegrationCode = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "CsConceptCode":
                    localCsConceptCode = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                // The row carries codes rather than ids for the concept and the platform type;
                // they stay as text until the lookups after the loop.
                case "CsPlatformTypeCode":
                    localCsPlatformTypeCode = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                    break;
                case "CsPlatformImageFolder":
                    localCsPlatformImageFolder = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "CsPlatformName":
                    localCsPlatformName = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "CsPlatformVendorName":
                    localCsPlatformVendorName = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "IsActive":
                    localIsActive = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "CreationDateTimeUTC":
                    localCreationDateTimeUTC = (System.DateTime) field.GetValueTyped(csContext, true, "DateTime");
                    break;
                case "LastModifiedDateTimeUTC":
                    localLastModifiedDateTimeUTC = (System.DateTime) field.GetValueTyped(csContext, true, "DateTime");
                    break;
                default:
                    break;
            }
        }

        var localCsConceptId = Guid.Empty;

        // This check skips a null or empty code, so only a given code goes to the lookup.
        if (!string.IsNullOrEmpty(localCsConceptCode))
        {
            // The lookup database comes from CsConcept's static default, not from the
            // PersistenceCsDatabaseEnum just read from the row.
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,  CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        }

        var localCsPlatformTypeId = Guid.Empty;

        // The same rule applies to the platform type code. With no code at all,
        // CsPlatformTypeId stays Guid.Empty.
        if (!string.IsNullOrEmpty(localCsPlatformTypeCode))
        {
            localCsPlatformTypeId = (await csContext.CsModelHelper.CsPlatformTypeDataManager.GetModelByCodeAsync(csContext,  CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsPlatformTypeCode)).Id;
        }

        // Properties are written only after both lookups finish, so an exception from a lookup
        // leaves this instance unchanged. Once this block runs, every property is replaced,
        // including those whose fields were absent from the row.
        this.Id = localId;
        this.Code = localCode;
        this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.CsPlatformTypeId = localCsPlatformTypeId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.CsPlatformImageFolder = localCsPlatformImageFolder;
        this.CsPlatformName = localCsPlatformName;
        this.CsPlatformVendorName = localCsPlatformVendorName;
        this.IsActive = localIsActive;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

    #pragma warning disable CA1062 // Validate arguments of public methods
        // Runs last so the helper receives the instance with all new values in place.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    #pragma warning restore CA1062 // Validate arguments of public methods
    }

    /// <summary>
    /// Gives the same result as the import path but takes one string per property, each converted
    /// by CsModelHelper.GetValueTyped using the type name beside it. Unlike the import path, every
    /// property is converted: an omitted argument is converted from its default rather than left at
    /// the local default.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsPlatformTypeCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsPlatformImageFolderAsString = "", string CsPlatformNameAsString = "", string CsPlatformVendorNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
    {
        #pragma warning disable CS0219 // The variable is assigned but its value is never used
        var localId = default(System.Guid);
        var localCode = string.Empty;
        var localIntegrationCode = string.Empty;
        var localCsConceptCode = string.Empty;
        var localCsPlatformTypeCode = string.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localCsPlatformImageFolder = string.Empty;
        var localCsPlatformName = string.Empty;
        var localCsPlatformVendorName = string.Empty;
        var localIsActive = default(bool);
        var localCreationDateTimeUTC = DateTime.MinValue;
        var localLastModifiedDateTimeUTC = DateTime.MinValue;
        #pragma warning restore CS0219 // The variable is assigned but its value is never used



        // Conversions run in parameter order, so if one throws, the method stops before any lookup
        // or property write.
        localId = (System.Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        localCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
        localIntegrationCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
        localCsConceptCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localCsPlatformTypeCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsPlatformTypeCodeAsString);
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localCsPlatformImageFolder = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsPlatformImageFolderAsString);
        localCsPlatformName = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsPlatformNameAsString);
        localCsPlatformVendorName = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsPlatformVendorNameAsString);
        localIsActive = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
        localCreationDateTimeUTC = (System.DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
        localLastModifiedDateTimeUTC = (System.DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

        var localCsConceptId = Guid.Empty;

        // As in the import path, a null or empty code skips the lookup.
        if (!string.IsNullOrEmpty(localCsConceptCode))
        {
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,  CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        }

        var localCsPlatformTypeId = Guid.Empty;

        if (!string.IsNullOrEmpty(localCsPlatformTypeCode))
        {
            // Mirrors the concept lookup and reads from CsPlatformType's static default database.
            localCsPlatformTypeId = (await csContext.CsModelHelper.CsPlatformTypeDataManager.GetModelByCodeAsync(csContext,  CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsPlatformTypeCode)).Id;
        }

        // As in the import path, this write block follows both lookups, so a failed lookup changes
        // nothing.
        this.Id = localId;
        this.Code = localCode;
        this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.CsPlatformTypeId = localCsPlatformTypeId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.CsPlatformImageFolder = localCsPlatformImageFolder;
        this.CsPlatformName = localCsPlatformName;
        this.CsPlatformVendorName = localCsPlatformVendorName;
        this.IsActive = localIsActive;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

    #pragma warning disable CA1062 // Validate arguments of public methods
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    #pragma warning restore CA1062 // Validate arguments of public methods
    }

    #endregion
}
