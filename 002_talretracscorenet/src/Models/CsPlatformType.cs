/*
 * Model record for a platform type: a name, an active flag and five kind flags, fillable from an
 * import row or from strings. Both fill paths gather raw values into locals, resolve only a
 * concept code to CsConceptId, write all properties in one block, and then pass the instance to
 * CsModelHelper.IndicateModificationAsync. CsPlatform resolves platform type codes and ids against
 * this class's static default database, which ties the two models together. Persistence defaults
 * to the Cs database unless the runtime instance also implements ICsDeviceDataSyncRecord.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models;

using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CsPlatformType : CsModelBaseT<CsPlatformType>, ICsPlatformType
{
    #region CsModelBase

    /// <summary>
    /// The list label is PlatformTypeName as it stands, which is null on an instance that was never
    /// filled.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        return PlatformTypeName;
    }

    #endregion


    #region Static

    /// <summary>
    /// CsPlatform reads this value when it looks up or loads a platform type, so it governs those
    /// lookups as well as this type's default persistence.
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

    private String _PlatformTypeName;

    private Boolean _IsActive;

    /// <summary>
    /// The kind flags are independent booleans, and nothing in this class keeps them exclusive, so
    /// one type can be both desktop and mobile.
    /// </summary>
    private Boolean _IsDesktop;

    private Boolean _IsMDIEnabled;

    private Boolean _IsMobile;

    private Boolean _IsServer;

    private Boolean _IsWebBrowser;




    /// <summary>
    /// Setters pass the backing field by reference to the base SetProperty, so fill methods and
    /// callers both go through the base class.
    /// </summary>
    public String PlatformTypeName
    {
        get
        {
            return _PlatformTypeName;
        }
        set
        {
            SetProperty(ref _PlatformTypeName, value);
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

    public Boolean IsDesktop
    {
        get
        {
            return _IsDesktop;
        }
        set
        {
            SetProperty(ref _IsDesktop, value);
        }
    }

    public Boolean IsMDIEnabled
    {
        get
        {
            return _IsMDIEnabled;
        }
        set
        {
            SetProperty(ref _IsMDIEnabled, value);
        }
    }

    public Boolean IsMobile
    {
        get
        {
            return _IsMobile;
        }
        set
        {
            SetProperty(ref _IsMobile, value);
        }
    }

    public Boolean IsServer
    {
        get
        {
            return _IsServer;
        }
        set
        {
            SetProperty(ref _IsServer, value);
        }
    }

    public Boolean IsWebBrowser
    {
        get
        {
            return _IsWebBrowser;
        }
        set
        {
            SetProperty(ref _IsWebBrowser, value);
        }
    }


    #endregion

    #region Add'l Public helper methods

    #endregion

    #region Constructors, etc.

    public CsPlatformType()
    {

    }



    #endregion

    #region Overrides

    /// <summary>
    /// A plain CsPlatformType fails the type check and gets Cs. Only a runtime object that also
    /// implements ICsDeviceDataSyncRecord returns its own TargetCsDatabaseEnum.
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
    /// Fields are matched by name in any order. Unknown names fall to the default case and are
    /// ignored, and a repeated name ends with the later field's value.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
        #pragma warning disable CS0219 // The variable is assigned but its value is never used
        // Defaults cover absent fields. For a row holding only PlatformTypeName and IsDesktop, the
        // other four kind flags and IsActive stay false, the codes are string.Empty, CsConceptId
        // is Guid.Empty and both timestamps are DateTime.MinValue.
        var localId = default(System.Guid);
        var localCode = string.Empty;
        var localIntegrationCode = string.Empty;
        var localCsConceptCode = string.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localPlatformTypeName = string.Empty;
        var localIsActive = default(bool);
        var localIsDesktop = default(bool);
        var localIsMDIEnabled = default(bool);
        var localIsMobile = default(bool);
        var localIsServer = default(bool);
        var localIsWebBrowser = default(bool);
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
                    // These casts unbox the returned object, so a null or a value of another type
                    // in a Guid, enum, bool or DateTime field throws instead of keeping the
                    // default.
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
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                    break;
                case "PlatformTypeName":
                    localPlatformTypeName = (System.String) field.GetValueTyped(csContext, true, "string");
                    break;
                case "IsActive":
                    localIsActive = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsDesktop":
                    localIsDesktop = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsMDIEnabled":
                    localIsMDIEnabled = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsMobile":
                    localIsMobile = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsServer":
                    localIsServer = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsWebBrowser":
                    localIsWebBrowser = (System.Boolean) field.GetValueTyped(csContext, true, "bool");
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

        // A null or empty code is skipped. A given code with no match throws when Id is read.
        if (!string.IsNullOrEmpty(localCsConceptCode))
        {
            // Reads from CsConcept's own static default database rather than the
            // PersistenceCsDatabaseEnum taken from the row.
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,  CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        }

        // Writes start only after the lookup, so a failed lookup leaves this instance untouched.
        // After that, every property is overwritten, including those missing from the row.
        this.Id = localId;
        this.Code = localCode;
        this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.PlatformTypeName = localPlatformTypeName;
        this.IsActive = localIsActive;
        this.IsDesktop = localIsDesktop;
        this.IsMDIEnabled = localIsMDIEnabled;
        this.IsMobile = localIsMobile;
        this.IsServer = localIsServer;
        this.IsWebBrowser = localIsWebBrowser;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

    #pragma warning disable CA1062 // Validate arguments of public methods
        // Called after every property is set, so the helper receives the finished instance.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    #pragma warning restore CA1062 // Validate arguments of public methods
    }

    /// <summary>
    /// Converts one string per property through CsModelHelper.GetValueTyped with the type name
    /// given beside it. Every string parameter has a default, so every property is converted, even
    /// when its argument is omitted.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string PlatformTypeNameAsString = "", string IsActiveAsString = "", string IsDesktopAsString = "", string IsMDIEnabledAsString = "", string IsMobileAsString = "", string IsServerAsString = "", string IsWebBrowserAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
    {
        #pragma warning disable CS0219 // The variable is assigned but its value is never used
        var localId = default(System.Guid);
        var localCode = string.Empty;
        var localIntegrationCode = string.Empty;
        var localCsConceptCode = string.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localPlatformTypeName = string.Empty;
        var localIsActive = default(bool);
        var localIsDesktop = default(bool);
        var localIsMDIEnabled = default(bool);
        var localIsMobile = default(bool);
        var localIsServer = default(bool);
        var localIsWebBrowser = default(bool);
        var localCreationDateTimeUTC = DateTime.MinValue;
        var localLastModifiedDateTimeUTC = DateTime.MinValue;
        #pragma warning restore CS0219 // The variable is assigned but its value is never used



        // Conversions run before the lookup and before any write, so a conversion that throws
        // leaves this instance unchanged.
        localId = (System.Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        localCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
        localIntegrationCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
        localCsConceptCode = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localPlatformTypeName = (System.String) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PlatformTypeNameAsString);
        localIsActive = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
        localIsDesktop = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDesktopAsString);
        localIsMDIEnabled = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsMDIEnabledAsString);
        localIsMobile = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsMobileAsString);
        localIsServer = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsServerAsString);
        localIsWebBrowser = (System.Boolean) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsWebBrowserAsString);
        localCreationDateTimeUTC = (System.DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
        localLastModifiedDateTimeUTC = (System.DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

        var localCsConceptId = Guid.Empty;

        // A null or empty concept code skips the lookup.
        if (!string.IsNullOrEmpty(localCsConceptCode))
        {
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,  CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
        }

        // Same write-all block as the import path, placed after the lookup for the same reason.
        this.Id = localId;
        this.Code = localCode;
        this.IntegrationCode = localIntegrationCode;
        this.CsConceptId = localCsConceptId;
        this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        this.PlatformTypeName = localPlatformTypeName;
        this.IsActive = localIsActive;
        this.IsDesktop = localIsDesktop;
        this.IsMDIEnabled = localIsMDIEnabled;
        this.IsMobile = localIsMobile;
        this.IsServer = localIsServer;
        this.IsWebBrowser = localIsWebBrowser;
        this.CreationDateTimeUTC = localCreationDateTimeUTC;
        this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

    #pragma warning disable CA1062 // Validate arguments of public methods
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    #pragma warning restore CA1062 // Validate arguments of public methods
    }

    #endregion
}
