/*
 * Holds one data region record (a name, a base URL, and active and debug-only flags) and fills it
 * from either a data import row or a set of strings. Both populate methods convert raw values into
 * typed locals and turn an optional concept code into a concept Id through the concept data
 * manager. They then copy the locals onto the properties and report the change through
 * CsModelHelper.IndicateModificationAsync. Records target the Cs database by default, unless the
 * runtime object implements ICsDeviceDataSyncRecord and names its own target.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
#nullable enable
namespace talretra.cs.core.net.Models
{
  public class CsDataRegion
  : CsModelBaseT<CsDataRegion>,
  ICsDataRegion
  {
    /// <summary>
    /// Backing fields used only by the property accessors; the strings are null until first
    /// assigned.
    /// </summary>
    string _DataRegionName;
    string _DataRegionBaseUrl;
    bool _IsActive;
    bool _IsOnlyForDebug;
    /// <summary>
    /// Completes synchronously, since the method has no await, and yields DataRegionName, which may
    /// be null on a new instance.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
      return this.DataRegionName;
    }
    /// <summary>
    /// Data regions default to the Cs database, whereas the concept lookup in the populate methods
    /// uses CsConcept's own static default. Reading this property needs no instance.
    /// </summary>
    public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
    {
      get
      {
        return CsEnums.CsDatabaseEnum.Cs;
      }
    }
    public string DataRegionName
    {
      get
      {
        return this._DataRegionName;
      }
      set
      {
        // The setters pass the backing field by ref to the base SetProperty instead of assigning
        // it, so every write goes through the base class.
        this.SetProperty<string>
        (
          ref _DataRegionName,
          value
        );
      }
    }

    public string DataRegionBaseUrl
    {
      get
      {
        return this._DataRegionBaseUrl;
      }
      set
      {
        this.SetProperty<string>
        (
          ref _DataRegionBaseUrl,
          value
        );
      }
    }

    public bool IsActive
    {
      get
      {
        return this._IsActive;
      }
      set
      {
        this.SetProperty<bool>
        (
          ref _IsActive,
          value
        );
      }
    }

    /// <summary>
    /// Stored like the other flags; this class itself does not act on it.
    /// </summary>
    public bool IsOnlyForDebug
    {
      get
      {
        return this._IsOnlyForDebug;
      }
      set
      {
        this.SetProperty<bool>
        (
          ref _IsOnlyForDebug,
          value
        );
      }
    }


    public CsDataRegion()
    {
    }


    /// <summary>
    /// When this object also implements ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum takes
    /// precedence; otherwise the result is Cs. The pattern check runs on every call, so the choice
    /// follows the runtime type.
    /// </summary>
    public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      if(this is ICsDeviceDataSyncRecord deviceDataSyncRecord)
      {
        return deviceDataSyncRecord.TargetCsDatabaseEnum;
      }
      else
      {
        return StaticDefaultTargetPersistenceCsDatabaseEnum;
      }
    }


    /// <summary>
    /// Walks the row's fields and matches each by name to a typed local; unknown names are ignored
    /// and a repeated name overwrites the earlier value. For example, a row holding only Code and
    /// DataRegionName leaves Id and CsConceptId at Guid.Empty, IsActive and IsOnlyForDebug false,
    /// and both timestamps at DateTime.MinValue.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
      Guid localId = Guid.Empty;
      string localCode = string.Empty;
      string localIntegrationCode = string.Empty;
      string localCsConceptCode = string.Empty;
      string localDataRegionName = string.Empty;
      CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      string localDataRegionBaseUrl = string.Empty;
      bool localIsActive = false;
      bool localIsOnlyForDebug = false;
      DateTime localCreationDateTimeUTC = DateTime.MinValue;
      DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
      // The field count is captured once in loopTo, and Fields itself must be non-null for the
      // loop to start.
      for (int i = 0, loopTo = csDataImportTableRow.Fields.Length; i < loopTo; i++)
      {
        var newField = csDataImportTableRow.Fields[i];
        switch (newField.FieldNameAsString)
        {
          case nameof(CsModelBase.Id):
            // Each cast unboxes the object from GetValueTyped. For the Guid, enum, bool and
            // DateTime fields, it throws when that object is null or of another type.
            localId = (Guid) newField.GetValueTyped(csContext, true, "Guid");
            break;

          case nameof(CsModelBase.Code):
            localCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(CsModelBase.IntegrationCode):
            localIntegrationCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          // Matched by a literal column name. The row supplies a concept code, while the model
          // receives the CsConceptId looked up from it after the loop.
          case "CsConceptCode":
            localCsConceptCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(ICsDataRegion.DataRegionName):
            localDataRegionName = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(CsModelBase.PersistenceCsDatabaseEnum):
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) newField.GetValueTyped(csContext, true, "CsDatabaseEnum");
            break;

          case nameof(ICsDataRegion.DataRegionBaseUrl):
            localDataRegionBaseUrl = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(ICsDataRegion.IsActive):
            localIsActive = (bool) newField.GetValueTyped(csContext, true, "bool");
            break;

          case nameof(ICsDataRegion.IsOnlyForDebug):
            localIsOnlyForDebug = (bool) newField.GetValueTyped(csContext, true, "bool");
            break;
          case nameof(CsModelBase.CreationDateTimeUTC):
            localCreationDateTimeUTC = (DateTime) newField.GetValueTyped(csContext, true, "DateTime");
            break;

          case nameof(CsModelBase.LastModifiedDateTimeUTC):
            localLastModifiedDateTimeUTC = (DateTime) newField.GetValueTyped(csContext, true, "DateTime");
            break;
        }
      }

      Guid localCsConceptId;
      // A null or empty code skips the lookup.
      if(!string.IsNullOrEmpty(localCsConceptCode))
      {
        // Searched in CsConcept's default database with the caller's connection container,
        // regardless of where this region is stored.
        localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))
        .Id;
      }
      else
      {
        localCsConceptId = Guid.Empty;
      }

      // Nothing is assigned until every conversion and the lookup succeed, so a throw above leaves
      // the region's properties as they were.
      this.Id = localId;
      this.Code = localCode;
      this.IntegrationCode = localIntegrationCode;
      this.CsConceptId = localCsConceptId;
      this.DataRegionName = localDataRegionName;
      this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      this.DataRegionBaseUrl = localDataRegionBaseUrl;
      this.IsActive = localIsActive;
      this.IsOnlyForDebug = localIsOnlyForDebug;
      this.CreationDateTimeUTC = localCreationDateTimeUTC;
      this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
      // Called after all assignments, so the reported modification covers the full set of new
      // values.
      await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }


    /// <summary>
    /// Takes every value as a string, each defaulting to empty, and converts it with
    /// CsModelHelper.GetValueTyped using the same type names as the row import. It then follows the
    /// same lookup, assignment and report steps.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string DataRegionNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string DataRegionBaseUrlAsString = "", string IsActiveAsString = "", string IsOnlyForDebugAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
    {
      Guid localId = Guid.Empty;
      string localCode = string.Empty;
      string localIntegrationCode = string.Empty;
      string localCsConceptCode = string.Empty;
      string localDataRegionName = string.Empty;
      CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      string localDataRegionBaseUrl = string.Empty;
      bool localIsActive = false;
      bool localIsOnlyForDebug = false;
      DateTime localCreationDateTimeUTC = DateTime.MinValue;
      DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

      // Each of the eleven value arguments is converted unconditionally, so an omitted one still
      // passes its empty default to GetValueTyped and receives whatever that returns.
      localId = (Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
      localCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
      localIntegrationCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
      localCsConceptCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
      localDataRegionName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DataRegionNameAsString);
      localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
      localDataRegionBaseUrl = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DataRegionBaseUrlAsString);
      localIsActive = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
      localIsOnlyForDebug = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsOnlyForDebugAsString);
      localCreationDateTimeUTC = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
      localLastModifiedDateTimeUTC = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

      Guid localCsConceptId;
      // The same null-or-empty test as the row import decides whether the concept lookup runs; an
      // empty code gives Guid.Empty.
      if(!string.IsNullOrEmpty(localCsConceptCode))
      {
        localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))
        .Id;
      }
      else
      {
        localCsConceptId = Guid.Empty;
      }

      // Properties change only after every conversion above has succeeded.
      this.Id = localId;
      this.Code = localCode;
      this.IntegrationCode = localIntegrationCode;
      this.CsConceptId = localCsConceptId;
      this.DataRegionName = localDataRegionName;
      this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      this.DataRegionBaseUrl = localDataRegionBaseUrl;
      this.IsActive = localIsActive;
      this.IsOnlyForDebug = localIsOnlyForDebug;
      this.CreationDateTimeUTC = localCreationDateTimeUTC;
      this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
      // Reports the change once, after the last property is set.
      await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
  }
}
