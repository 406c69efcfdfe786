/*
 * Holds one currency record (name, symbol and active flag) on the generic app model base, and
 * fills it from either a data import row or a set of loose strings. Both populate methods follow
 * the same path. They convert each raw value into a typed local, then turn an optional concept
 * code into a concept Id through the concept data manager. Next they copy every local onto the
 * properties, and finally they report the change through CsModelHelper.IndicateModificationAsync.
 * Records default to the App database unless the runtime object also implements
 * ICsDeviceDataSyncRecord, which then supplies its own target.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
#nullable enable
namespace talretra.cs.core.net.Models
{
  public class CsCurrency
  : CsAppModelBaseT<CsCurrency>,
  ICsCurrency
  {
    /// <summary>
    /// These backing fields are read and written only in the property accessors. With nullable
    /// enabled and no initializer, the string fields stay null until first set.
    /// </summary>
    string _CurrencyName;
    string _CurrencySymbol;
    bool _IsActive;
    /// <summary>
    /// Declared async but contains no await, so it completes synchronously and returns a task
    /// wrapping CurrencyName, which is null on a new instance until the name is set.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
      return this.CurrencyName;
    }
    /// <summary>
    /// Static so callers can read the default database without an instance, as the concept lookups
    /// below do with CsConcept's counterpart; currency records default to App.
    /// </summary>
    public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
    {
      get
      {
        return CsEnums.CsDatabaseEnum.App;
      }
    }
    public string CurrencyName
    {
      get
      {
        return this._CurrencyName;
      }
      set
      {
        // All three setters pass the backing field by ref to the base SetProperty rather than
        // assigning it directly, so every write goes through the base class.
        this.SetProperty<string>
        (
          ref _CurrencyName,
          value
        );
      }
    }

    public string CurrencySymbol
    {
      get
      {
        return this._CurrencySymbol;
      }
      set
      {
        this.SetProperty<string>
        (
          ref _CurrencySymbol,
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


    public CsCurrency()
    {
    }


    /// <summary>
    /// Chooses the database for persistence. A runtime object that implements
    /// ICsDeviceDataSyncRecord returns its TargetCsDatabaseEnum, so a derived type can redirect its
    /// records. Any other instance gets App from the static property.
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
    /// Reads each field of the row by name into a local. Names that match no case are skipped, and
    /// if a name appears twice the later field wins, because each pass overwrites the local. An
    /// absent field keeps its default, so a row with only Code and CurrencyName yields Id
    /// Guid.Empty, IsActive false and both timestamps DateTime.MinValue.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
      Guid localId = Guid.Empty;
      string localCode = string.Empty;
      string localIntegrationCode = string.Empty;
      string localCsConceptCode = string.Empty;
      string localCurrencyName = string.Empty;
      CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      string localCurrencySymbol = string.Empty;
      bool localIsActive = false;
      DateTime localCreationDateTimeUTC = DateTime.MinValue;
      DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
      // Fields.Length is read once into loopTo, and the row's Fields array must be non-null for
      // the loop to start.
      for (int i = 0, loopTo = csDataImportTableRow.Fields.Length; i < loopTo; i++)
      {
        var newField = csDataImportTableRow.Fields[i];
        switch (newField.FieldNameAsString)
        {
          case nameof(CsModelBase.Id):
            // Each result is unboxed with a cast. For the Guid, enum, bool and DateTime cases, the
            // cast throws if GetValueTyped returns null or a value of another type.
            localId = (Guid) newField.GetValueTyped(csContext, true, "Guid");
            break;

          case nameof(CsModelBase.Code):
            localCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(CsModelBase.IntegrationCode):
            localIntegrationCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          // Matched by a literal column name. The row carries a concept code, but the property set
          // later is CsConceptId, which is resolved from that code after the loop.
          case "CsConceptCode":
            localCsConceptCode = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(ICsCurrency.CurrencyName):
            localCurrencyName = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(CsModelBase.PersistenceCsDatabaseEnum):
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) newField.GetValueTyped(csContext, true, "CsDatabaseEnum");
            break;

          case nameof(ICsCurrency.CurrencySymbol):
            localCurrencySymbol = (string) newField.GetValueTyped(csContext, true, "string");
            break;

          case nameof(ICsCurrency.IsActive):
            localIsActive = (bool) newField.GetValueTyped(csContext, true, "bool");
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
      // This test is false when the code is null or empty, for example when the row has no
      // concept code column.
      if(!string.IsNullOrEmpty(localCsConceptCode))
      {
        // The lookup searches CsConcept's own default database, not this record's, and passes
        // along the caller's connection wrappers container.
        localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))
        .Id;
      }
      else
      {
        localCsConceptId = Guid.Empty;
      }

      // Properties are assigned only after every conversion and the concept lookup have finished,
      // so an exception in any of them leaves this instance unchanged.
      this.Id = localId;
      this.Code = localCode;
      this.IntegrationCode = localIntegrationCode;
      this.CsConceptId = localCsConceptId;
      this.CurrencyName = localCurrencyName;
      this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      this.CurrencySymbol = localCurrencySymbol;
      this.IsActive = localIsActive;
      this.CreationDateTimeUTC = localCreationDateTimeUTC;
      this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
      // Runs last, so the modification is reported with every property already set.
      await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }


    /// <summary>
    /// String-based counterpart of the import method. Each optional argument defaults to an empty
    /// string and is converted by CsModelHelper.GetValueTyped with the same type names the import
    /// uses. The same concept resolution, assignment and modification report then follow.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CurrencyNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CurrencySymbolAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
    {
      Guid localId = Guid.Empty;
      string localCode = string.Empty;
      string localIntegrationCode = string.Empty;
      string localCsConceptCode = string.Empty;
      string localCurrencyName = string.Empty;
      CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      string localCurrencySymbol = string.Empty;
      bool localIsActive = false;
      DateTime localCreationDateTimeUTC = DateTime.MinValue;
      DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

      // Every value is converted whether or not the caller supplied it, so the result for an
      // omitted argument depends on how GetValueTyped treats the empty default.
      localId = (Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
      localCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
      localIntegrationCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
      localCsConceptCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
      localCurrencyName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CurrencyNameAsString);
      localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
      localCurrencySymbol = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CurrencySymbolAsString);
      localIsActive = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
      localCreationDateTimeUTC = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
      localLastModifiedDateTimeUTC = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

      Guid localCsConceptId;
      // Same concept-code resolution as the import path, with the same null-or-empty fallback to
      // Guid.Empty.
      if(!string.IsNullOrEmpty(localCsConceptCode))
      {
        localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))
        .Id;
      }
      else
      {
        localCsConceptId = Guid.Empty;
      }

      // As in the import method, a failed conversion or lookup above stops the method before any
      // property changes.
      this.Id = localId;
      this.Code = localCode;
      this.IntegrationCode = localIntegrationCode;
      this.CsConceptId = localCsConceptId;
      this.CurrencyName = localCurrencyName;
      this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      this.CurrencySymbol = localCurrencySymbol;
      this.IsActive = localIsActive;
      this.CreationDateTimeUTC = localCreationDateTimeUTC;
      this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
      await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
  }
}
