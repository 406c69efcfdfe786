/*
 * Creates, fills, saves and validates security center models on top of a shared action manager
 * base. Loading, creation, concept lookups, modification marking and saving all go through
 * CastCsActionManagerT, which is the wrapped action manager cast to the security center interface.
 * The two add-or-update methods decide between new and existing either from an explicit flag or by
 * looking the record up by code. They then assign the fields and call IndicateModificationAsync,
 * and only after that do they add or update. Concept codes become concept ids through a concept
 * action manager that is created for one lookup and disposed by its using block.
 */
using System;
using System.Collections.Generic;
using Newtonsoft. Json;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System.Threading.Tasks;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.CsActionManagerTShared
{
  /// <summary>
  /// Generic over the concrete CsSecurityCenter model, so members that cast to CsSecurityCenter
  /// rather than to ICsSecurityCenter need that exact class.
  /// </summary>
  public class CsSecurityCenterCsActionManagerTShared :
    CsActionManagerTSharedBase<Models.CsSecurityCenter>
  {
    /// <summary>
    /// The name is already in memory, so the task is completed at once; a model that is not a
    /// CsSecurityCenter makes the cast throw InvalidCastException.
    /// </summary>
    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
      return Task.FromResult(((CsSecurityCenter)csModel).SecurityCenterName);
    }
    /// <summary>
    /// Casts again on every access and caches nothing; a wrapped manager that lacks the interface
    /// throws InvalidCastException on first use.
    /// </summary>
    protected ICsSecurityCenterCsActionManagerT CastCsActionManagerT
    {
      get
      {
        return (ICsSecurityCenterCsActionManagerT)CsActionManager;
      }
    }
    public CsSecurityCenterCsActionManagerTShared(ICsActionManager csActionManager) :
      base(csActionManager)
    {
    }
    /// <summary>
    /// This method returns a new instance of CsSecurityCenter model
    /// </summary>
    public async Task<Models.CsSecurityCenter> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string SecurityCenterName, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? LastModifiedDateTimeUtc = null, DateTime? CreationDateTimeUtc = null)
    {
      // Builds the base model with the given Id and Code; every field assigned below replaces what
      // this call put there.
      var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsSecurityCenter.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
      csModel.SecurityCenterName = SecurityCenterName;
      // A null IntegrationCode is stored as CsLongString.Empty rather than null.
      csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
      csModel.CsConceptId = CsConceptId != null ? CsConceptId.GetValueOrDefault() : Guid.Empty;
      // A null PersistenceCsDatabaseEnum becomes the enum's default value, whatever member that
      // is.
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
      // Missing timestamps are stored as DateTime.MinValue, for example a call that leaves
      // LastModifiedDateTimeUtc null gets 0001-01-01.
      csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc != null ? LastModifiedDateTimeUtc.GetValueOrDefault() : DateTime.MinValue;
      csModel.CreationDateTimeUtc = CreationDateTimeUtc != null ? CreationDateTimeUtc.GetValueOrDefault() : DateTime.MinValue;
      // Runs after the explicit assignments, so anything ApplyDefaultsAsync writes takes
      // precedence over the values set above.
      await CastCsActionManagerT.ApplyDefaultsAsync(csContext, Models.CsSecurityCenter.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);


      // Only marks the model as modified; nothing here adds it to the store, so the caller must
      // save the returned model.
      await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
      return csModel;
    }
    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string SecurityCenterNameAsString = "", string LastModifiedDateTimeUtcAsString = "", string CreationDateTimeUtcAsString = "", string IsNewAsString = "")
    {
      // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
      // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
      // FormatException.
      var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
      var Code = CodeAsString;
      ICsSecurityCenter csModel = null;
      // Convert.ToBoolean accepts "true" or "false" in any letter case, ignoring surrounding
      // spaces; other text throws FormatException before anything is looked up.
      var IsNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?)null;
      // The fallback true only stands when the flag was given, which never happens here; a missing
      // flag is decided by the lookup below.
      var isNew = IsNew ?? true;
      if(IsNew == null)
      {
        // Without a flag, the record's existence decides: a code with no stored record, or a
        // record whose Id is Guid.Empty, is treated as new.
        csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
        isNew = csModel == null || csModel.Id == Guid.Empty;
      }
      // When IsNew is given as false the existing record is looked up by code here.
      if (isNew == true)
      {
        // A looked-up record with an empty Id is discarded here and replaced by a freshly built
        // model.
        csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsSecurityCenter.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
      }        
      else if (csModel == null)
      {
        // With IsNewAsString "false" a record with this code is expected to exist, because the
        // result is used unchecked below.
        csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
      }
      // Every field but a found record's Id is overwritten from the strings after creation or
      // lookup, so the strings decide the stored values.
      await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel,  utcNow,  csModel.Id.ToString(),  CodeAsString,  IntegrationCodeAsString,  CsConceptCodeAsString,  PersistenceCsDatabaseEnumAsString,  SecurityCenterNameAsString,  LastModifiedDateTimeUtcAsString,  CreationDateTimeUtcAsString,IsNewAsString);
      // Marked before saving so the add or update persists the modification state set here.
      await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

      if (isNew == true)
      {
        // The options flag is the inverse of createCsDeviceDataRecords: passing false disables the
        // data records for the add.
        await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
        // Cleared only after a successful add, so the returned model no longer reports itself as
        // new.
        csModel.IsNew = false;
      }
      else
      {
        await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
      }
      return csModel;
    }
    public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string SecurityCenterName, DateTime LastModifiedDateTimeUtc, DateTime CreationDateTimeUtc,bool? IsNew)
    {
      ICsSecurityCenter csModel = null;
      // Same decision as the string overload: an explicit flag wins, and a null flag defers to a
      // lookup by Code.
      var isNew = IsNew != null ? IsNew.GetValueOrDefault() : true;
      if (IsNew == null)
      {
        csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
        isNew = csModel == null || csModel.Id == Guid.Empty;
      }
      if(isNew == true)
      {
        csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsSecurityCenter.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);

      }
      else if (csModel == null)
      {
        csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
      }
      var CsConceptId = Guid.Empty;
      // The concept manager is disposed as soon as the code has been resolved.
      using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
      {
        // Turns CsConceptCode into the concept's Id; this happens for existing and new records
        // alike.
        CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
      }

      // All other fields come from the parameters; an existing record found by code keeps its
      // stored Id.
      if (isNew == true) csModel.Id = Id;
      // Code is written back even for a record found by Code, which leaves it unchanged in that
      // case.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.SecurityCenterName = SecurityCenterName;
      // Both timestamps are stored exactly as passed, before IndicateModificationAsync runs.
      csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
      csModel.CreationDateTimeUtc = CreationDateTimeUtc;
      await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
      if (isNew == true)
      {
        await CastCsActionManagerT.AddModelAsync(csContext, csModel,new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords } );
        csModel.IsNew = false;
      }
      else
      {
        // Same inverted option as the add branch, applied to change records.
        await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
      }
      return csModel;
    }
    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
    {
      // These values replace the model's fields whenever the row lacks the matching column; a row
      // holding only Code and SecurityCenterName leaves Id as Guid.Empty and both dates at
      // DateTime.MinValue.
      var localId = Guid.Empty;
      var localCode = CsLongString.Empty;
      var localIntegrationCode = CsLongString.Empty;
      var CsConceptCode = string.Empty;
      var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
      var localSecurityCenterName = string.Empty;
      var localLastModifiedDateTimeUtc = DateTime.MinValue;
      var localCreationDateTimeUtc = DateTime.MinValue;
      
      // csModel must implement ICsSecurityCenter; otherwise this is null and the first assignment
      // below throws NullReferenceException.
      var populateCsSecurityCenter = csModel as ICsSecurityCenter;
      for (var i = 0; i < csDataImportTableRow.Fields.Length; i ++)
      {
        var locCsDataImportTableRowField = csDataImportTableRow.Fields[i];
        // Field names must match exactly, including case; unknown names are skipped, and a
        // repeated name keeps its last value.
        switch (locCsDataImportTableRowField.FieldNameAsString)
        {
          case "Id":
            // GetValueTyped returns object, so each cast must match the boxed type it gives back
            // or it throws InvalidCastException.
            localId = (Guid)locCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(Guid));
            break; 
          case "Code":
            localCode = (CsLongString)locCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsLongString));
            break; 
          case "IntegrationCode":
            localIntegrationCode = (CsLongString)locCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsLongString));
            break; 
          case "CsConceptCode":
            CsConceptCode = (string)locCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
            break; 
          case "PersistenceCsDatabaseEnum":
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)locCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
            break; 
          case "SecurityCenterName":
            localSecurityCenterName = (string)locCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
            break; 
          case "LastModifiedDateTimeUtc":
            localLastModifiedDateTimeUtc = (DateTime)locCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
            break; 
          case "CreationDateTimeUtc":
            localCreationDateTimeUtc = (DateTime)locCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
            break; 
        }
      }
      
      var localCsConceptId = Guid.Empty;
      // A row whose code and manager type both match the concept code refers to itself, so its own
      // Id becomes the concept Id and no lookup is made.
      if(localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept) )
      {
        localCsConceptId = localId;
      }
      else
      {
      // In every other case the concept code from the row is resolved through a short-lived
      // concept manager.
      using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
      {
        localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
      }
      }

      // All eight fields are overwritten together, including Id.
      populateCsSecurityCenter.Id = localId;
      populateCsSecurityCenter.Code = localCode;
      populateCsSecurityCenter.IntegrationCode = localIntegrationCode;
      populateCsSecurityCenter.CsConceptId = localCsConceptId;
      populateCsSecurityCenter.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      populateCsSecurityCenter.SecurityCenterName = localSecurityCenterName;
      populateCsSecurityCenter.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
      populateCsSecurityCenter.CreationDateTimeUtc = localCreationDateTimeUtc;
      await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsSecurityCenter, utcNow);
    }
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string SecurityCenterNameAsString = "", string LastModifiedDateTimeUtcAsString = "", string CreationDateTimeUtcAsString = "", string IsNewAsString = "")
    {
      var localId = Guid.Empty;
      var localCode = CsLongString.Empty;
      var localIntegrationCode = CsLongString.Empty;
      var CsConceptCode = string.Empty;
      var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
      var localSecurityCenterName = string.Empty;
      var localLastModifiedDateTimeUtc = DateTime.MinValue;
      var localCreationDateTimeUtc = DateTime.MinValue;
      
      var populateCsSecurityCenter = csModel as ICsSecurityCenter;
      // Every string goes through the same helper with a type name, so its parsing rules decide
      // what blank or malformed text turns into.
      localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
      localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), CodeAsString);
      localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), IntegrationCodeAsString);
      CsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
      localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
      localSecurityCenterName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", SecurityCenterNameAsString);
      localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUtcAsString);
      localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUtcAsString);
      
      var localCsConceptId = Guid.Empty;
      // Same self-reference rule as the import-row path.
      if(localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept) )
      {
        localCsConceptId = localId;
      }
      else
      {
      using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
      {
        localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
      }
      }

      // As with import rows, the model's Id is replaced by the parsed IdAsString.
      populateCsSecurityCenter.Id = localId;
      populateCsSecurityCenter.Code = localCode;
      populateCsSecurityCenter.IntegrationCode = localIntegrationCode;
      populateCsSecurityCenter.CsConceptId = localCsConceptId;
      populateCsSecurityCenter.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      populateCsSecurityCenter.SecurityCenterName = localSecurityCenterName;
      populateCsSecurityCenter.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
      populateCsSecurityCenter.CreationDateTimeUtc = localCreationDateTimeUtc;
      await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsSecurityCenter, utcNow);
    }
    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
      // The concept is the only related selection this model refreshes.
      await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsSecurityCenter)csModel);
    }

    public async Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsSecurityCenter csModelT)
    {
      using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
      {
        // Loads the concept by the model's current CsConceptId and caches it on the model, so a
        // change to CsConceptId needs another call here to match.
        csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
        return csModelT.Selected_CsConceptId_CsConcept;
      }
    }
    public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
    {
      // The base checks run first; the name checks below run only when they succeeded.
      csValidationResult =  await base.ValidateAspectsAsync( csContext, csModel, csValidationResult);
      if (csValidationResult.ResultIsSuccessful == true)
      {
        var csModelT = (CsSecurityCenter)csModel;
        if (csValidationResult.ResultIsSuccessful == true)
        {
          // Null and empty names fail here with the first message; a name of only spaces passes,
          // since its length is at least one.
          if ((csModelT.SecurityCenterName ?? string.Empty).Equals(string.Empty))
          {
            csValidationResult.ResultMessage = "Name Not Specified!";
            csValidationResult.ResultIsSuccessful = false;
            // Each failure returns at once, so the result carries only the first failing message.
            return csValidationResult;
          }
        }
        if (csValidationResult.ResultIsSuccessful == true)
        {
          if ((csModelT.SecurityCenterName ?? string.Empty).ToString().Length < 1)
          {
            csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }
        if (csValidationResult.ResultIsSuccessful == true)
        {
          // Up to 255 characters is allowed; a 256-character name fails here.
          if ((csModelT.SecurityCenterName ?? string.Empty).ToString().Length > 255)
          {
            csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }
      }
      // A successful base result with a valid name is returned unchanged.
      return csValidationResult;
    }
  }
}
