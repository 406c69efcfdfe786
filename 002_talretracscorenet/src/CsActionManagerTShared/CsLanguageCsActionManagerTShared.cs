/*
 * Creates, imports, fills and validates language records (name, default and right-to-left flags,
 * active flag, codes, a linked concept and timestamps) on behalf of a typed action manager it
 * reaches through a cast of the base class's CsActionManager. Both add-or-update paths share one
 * flow: decide whether the record is new (by the caller's flag, or by looking the code up), get a
 * fresh or existing model, set the fields, mark the model modified, then add or update it. The
 * linked concept arrives as a code and is turned into an Id through a short-lived concept action
 * manager, which is disposed after each lookup. Import rows and string values are converted field
 * by field into locals before anything is written to the model. Validation runs the base checks
 * first and then stops at the first failing language rule.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
  using talretra.cs.core.net.Enums;
  using talretra.cs.core.net.Exceptions;
  using talretra.cs.core.net.Interfaces;
  using talretra.cs.core.net.Models;
  using talretra.cs.core.net.Models.Helper;
  using talretra.cs.core.net.Types;
  using System;
  using System.Threading.Tasks;

  /// <summary>
  /// Binds the shared action-manager base to CsLanguage, so every model handled here is expected to
  /// be a CsLanguage or at least an ICsLanguage.
  /// </summary>
  public class CsLanguageCsActionManagerTShared: CsActionManagerTSharedBase<CsLanguage>
  {
    #region CsModelList Properties and Methods

    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
      // The list name is the language name; a model of any other type makes this cast throw
      // InvalidCastException.
      return Task.FromResult(((CsLanguage)csModel).LanguageName);
    }

    #endregion

    #region CsContext Helpers

    /// <summary>
    /// Each call below goes through this cast, so the manager passed to the constructor must
    /// implement ICsLanguageCsActionManagerT or every method throws InvalidCastException on first
    /// use.
    /// </summary>
    protected ICsLanguageCsActionManagerT CastCsActionManagerT => (ICsLanguageCsActionManagerT)this.CsActionManager;

    #endregion

    #region Constructors

    /// <summary>
    /// The manager is stored by the base class and later read back through CastCsActionManagerT.
    /// </summary>
    public CsLanguageCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

    #endregion

    #region Methods

    public async Task<CsLanguage> GetNewTAsync(
      ICsContext csContext,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords,
      DateTime? utcNow,
      string LanguageName,
      bool IsDefaultLanguage,
      bool IsRightToLeftLanguage,
      bool IsActive,
      CsLongString Code = default(CsLongString),
      CsLongString IntegrationCode = default(CsLongString),
      Guid? Id = default(Guid?),
      Guid? CsConceptId = default(Guid?),
      CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(CsEnums.CsDatabaseEnum?),
      DateTime? CreationDateTimeUtc = default(DateTime?),
      DateTime? LastModifiedDateTimeUtc = default(DateTime?))
    {
      // The new model starts from the manager's default target database, the parent, the given Id
      // and the code converted to a string; required aspects are not applied here but in
      // ApplyDefaultsAsync below.
      var csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
      csModel.LanguageName = LanguageName;
      csModel.IsDefaultLanguage = IsDefaultLanguage;
      csModel.IsRightToLeftLanguage = IsRightToLeftLanguage;
      csModel.IsActive = IsActive;

      // A null IntegrationCode falls back to CsLongString.Empty before the cast to string.
      csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
      // Optional values the caller leaves out become neutral values: Guid.Empty for the concept,
      // the enum's default, and DateTime.MinValue for both timestamps.
      csModel.CsConceptId = CsConceptId ?? Guid.Empty;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
      csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
      csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

      // Defaults are applied only after all explicit values are set, and the modification mark
      // comes last, so the returned model reflects both.
      await this.CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);
      await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
      return csModel;
    }

    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
      ICsContext csContext,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords,
      DateTime? utcNow,
      string IdAsString = "",
      string CodeAsString = "",
      string IntegrationCodeAsString = "",
      string LanguageNameAsString = "",
      string CsConceptCodeAsString = "",
      string PersistenceCsDatabaseEnumAsString = "",
      string IsDefaultLanguageAsString = "",
      string IsRightToLeftLanguageAsString = "",
      string IsActiveAsString = "",
      string CreationDateTimeUtcAsString = "",
      string LastModifiedDateTimeUtcAsString = "",
      string IsNewAsString = "")
    {
      // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
      // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
      // FormatException.
      var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
      // Code stays as the raw string; it is used both for the lookup and for creating a new model.
      var Code = CodeAsString;
      // Stays null until a lookup or creation fills it, which the branches below rely on to avoid
      // a second lookup.
      ICsLanguage csModel = null;

      // Convert.ToBoolean accepts only "True" or "False" (any case, surrounding spaces allowed);
      // other text throws FormatException, and blank text means the code lookup below decides.
      var IsNew = string.IsNullOrWhiteSpace(IsNewAsString) ? ((bool?)null) : Convert.ToBoolean(IsNewAsString);
      if (IsNew == null)
      {
        csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
        // A missing record or one whose Id is Guid.Empty counts as new; for example, a code with
        // no stored language gives null, so IsNew becomes true.
        IsNew = ((csModel == null) || (csModel.Id == Guid.Empty));
      }

      // When IsNew was passed in as false, the existing record is fetched by code here.
      if (IsNew.GetValueOrDefault())
      {
        // A new model takes the parsed Id, which is Guid.Empty when IdAsString was blank.
        csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
      }
      else if (csModel == null)
      {
        csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
      }

      // Every field except a found record's Id is overwritten from the strings.
      await this.CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, LanguageNameAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, IsDefaultLanguageAsString, IsRightToLeftLanguageAsString, IsActiveAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

      // The modification mark is set before the model is added or updated, so the stored record
      // carries it.
      await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
      if (IsNew.GetValueOrDefault())
      {
        // createCsDeviceDataRecords is inverted into the option: passing false sets
        // DisableCreateDataAddModel to true.
        await this.CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
        // After a successful add the returned model is no longer flagged new, so a later save of
        // it goes down the update path.
        csModel.IsNew = false;
      }
      else
      {
        // Existing records are updated, with the same inversion of createCsDeviceDataRecords into
        // DisableCreateDataChangeModel.
        await this.CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
      }
      return csModel;
    }

    public async Task<ICsModel> AddOrUpdateByParametersAsync(
      ICsContext csContext,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords,
      DateTime? utcNow,
      Guid Id,
      CsLongString Code,
      CsLongString IntegrationCode,
      string LanguageName,
      string CsConceptCode,
      CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
      bool IsDefaultLanguage,
      bool IsRightToLeftLanguage,
      bool IsActive,
      DateTime CreationDateTimeUtc,
      DateTime LastModifiedDateTimeUtc,
      bool? IsNew)
    {
      // Mirrors the string overload but takes typed values, so no parsing happens and the concept
      // is resolved from its code here instead of inside a populate call.
      ICsLanguage csModel = null;

      if (IsNew == null)
      {
        // With no IsNew flag, the code decides: no record or a record whose Id is Guid.Empty means
        // new.
        csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
        IsNew = ((csModel == null) || (csModel.Id == Guid.Empty));
      }

      // When IsNew was passed in as false, the existing record is fetched by code here.
      if (IsNew.GetValueOrDefault())
      {
        // Creation uses the caller's Id and code; the Id is assigned again below only for new
        // models.
        csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
      }
      else if (csModel == null)
      {
        csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
      }

      // Guid.Empty remains if the lookup returns it, which is then stored as the concept link.
      var CsConceptId = Guid.Empty;
      // The concept manager is created from the current manager and disposed at the end of the
      // block, so it lives only for this one lookup.
      using (var csConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
      {
        // Resolves the concept Id from CsConceptCode through the concept manager, under the
        // CsConcept code name.
        CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
      }

      // Code from the parameters replaces whatever the lookup or the new model held; only a new
      // model takes the given Id.
      if (IsNew == true) csModel.Id = Id;
      csModel.Code = (string)Code;
      // IntegrationCode is converted to a string the same way as Code.
      csModel.IntegrationCode = (string)IntegrationCode;
      csModel.LanguageName = LanguageName;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.IsDefaultLanguage = IsDefaultLanguage;
      csModel.IsRightToLeftLanguage = IsRightToLeftLanguage;
      csModel.IsActive = IsActive;
      // Both timestamps are taken as given, overwriting whatever a found record held.
      csModel.CreationDateTimeUtc = CreationDateTimeUtc;
      csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

      // Marked modified after all fields are set and before the add or update, as in the string
      // overload.
      await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
      if (IsNew.GetValueOrDefault())
      {
        await this.CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
        csModel.IsNew = false;
      }
      else
      {
        // The update option is derived from createCsDeviceDataRecords the same way as in the
        // string overload.
        await this.CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
      }

      return csModel;
    }

    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
    {
      // Each local starts at a neutral value, so a field missing from the row leaves Guid.Empty,
      // an empty string, false, CsDatabaseEnum.Empty or DateTime.MinValue on the model.
      var localId = Guid.Empty;
      var localCode = CsLongString.Empty;
      var localIntegrationCode = CsLongString.Empty;
      var localLanguageName = string.Empty;
      var localCsConceptCode = string.Empty;
      var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      var localIsDefaultLanguage = false;
      var localIsRightToLeftLanguage = false;
      var localIsActive = false;
      var localCreationDateTimeUtc = DateTime.MinValue;
      var localLastModifiedDateTimeUtc = DateTime.MinValue;

      // csModel must implement ICsLanguage; otherwise this is null and the first assignment below
      // throws NullReferenceException.
      var populateCsLanguage = csModel as ICsLanguage;
      var localCsFieldLength = csDataImportTableRow.Fields.Length;
      // Fields are read in row order, so if a name appears twice the later value wins.
      for (int localCsFieldIndex = 0; localCsFieldIndex < localCsFieldLength; localCsFieldIndex++)
      {
        var localField = csDataImportTableRow.Fields[localCsFieldIndex];

        // Names must match exactly, including case; fields with other names are skipped without
        // error.
        switch (localField.FieldNameAsString)
        {
          // Each value is converted by the field itself to the named type and then cast, so a
          // field whose value cannot become that type fails here.
          case "Id": localId = (Guid)localField.GetValueTyped(csContext, true, "Guid"); break;
          case "Code": localCode = (CsLongString)localField.GetValueTyped(csContext, true, "CsLongString"); break;
          case "IntegrationCode": localIntegrationCode = (CsLongString)localField.GetValueTyped(csContext, true, "CsLongString"); break;
          case "LanguageName": localLanguageName = (string)localField.GetValueTyped(csContext, true, "string"); break;
          case "CsConceptCode": localCsConceptCode = (string)localField.GetValueTyped(csContext, true, "string"); break;
          case "PersistenceCsDatabaseEnum": localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)localField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); break;
          case "IsDefaultLanguage": localIsDefaultLanguage = (bool)localField.GetValueTyped(csContext, true, "bool"); break;
          case "IsRightToLeftLanguage": localIsRightToLeftLanguage = (bool)localField.GetValueTyped(csContext, true, "bool"); break;
          case "IsActive": localIsActive = (bool)localField.GetValueTyped(csContext, true, "bool"); break;
          case "CreationDateTimeUtc": localCreationDateTimeUtc = (DateTime)localField.GetValueTyped(csContext, true, "DateTime"); break;
          case "LastModifiedDateTimeUtc": localLastModifiedDateTimeUtc = (DateTime)localField.GetValueTyped(csContext, true, "DateTime"); break;
        }
      }

      var CsConceptId = Guid.Empty;
      // When the row's code and the type name of the manager's default instance both match the
      // CsConcept code, the row's own Id is taken as the concept Id instead of being looked up.
      if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
      {
        CsConceptId = localId;
      }
      else
      {
        // Otherwise the concept code from the row is resolved through a concept manager that is
        // disposed after the lookup.
        using (var csConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
        {
          CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
        }
      }

      // The Id is written unconditionally, so a row without an Id field sets it to Guid.Empty.
      populateCsLanguage.Id = localId;
      populateCsLanguage.Code = (string)localCode;
      populateCsLanguage.IntegrationCode = (string)localIntegrationCode;
      populateCsLanguage.LanguageName = localLanguageName;
      populateCsLanguage.CsConceptId = CsConceptId;
      populateCsLanguage.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      populateCsLanguage.IsDefaultLanguage = localIsDefaultLanguage;
      populateCsLanguage.IsRightToLeftLanguage = localIsRightToLeftLanguage;
      populateCsLanguage.IsActive = localIsActive;
      populateCsLanguage.CreationDateTimeUtc = localCreationDateTimeUtc;
      populateCsLanguage.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
      // Only marked modified here; the model is neither added nor updated by this method.
      await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLanguage, utcNow);
    }

    public async Task PopulateFromStringValuesAsync(
      ICsContext csContext,
      ICsModel csModel,
      DateTime? utcNow,
      string IdAsString = "",
      string CodeAsString = "",
      string IntegrationCodeAsString = "",
      string LanguageNameAsString = "",
      string CsConceptCodeAsString = "",
      string PersistenceCsDatabaseEnumAsString = "",
      string IsDefaultLanguageAsString = "",
      string IsRightToLeftLanguageAsString = "",
      string IsActiveAsString = "",
      string CreationDateTimeUtcAsString = "",
      string LastModifiedDateTimeUtcAsString = "",
      string IsNewAsString = "")
    {
      // The locals follow the same defaults as the import path, but every one is overwritten by
      // the conversions below.
      var localId = Guid.Empty;
      var localCode = CsLongString.Empty;
      var localIntegrationCode = CsLongString.Empty;
      var localLanguageName = string.Empty;
      var localCsConceptCode = string.Empty;
      var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
      var localIsDefaultLanguage = false;
      var localIsRightToLeftLanguage = false;
      var localIsActive = false;
      var localCreationDateTimeUtc = DateTime.MinValue;
      var localLastModifiedDateTimeUtc = DateTime.MinValue;

      // As in the import path, csModel must implement ICsLanguage or the assignments below throw
      // NullReferenceException.
      var populateCsLanguage = csModel as ICsLanguage;
      // Each string goes through the model helper's GetValueTyped with the target type's name, so
      // all eleven values are converted before any of them is written to the model.
      localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
      localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
      localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
      localLanguageName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LanguageNameAsString);
      localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
      localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
      localIsDefaultLanguage = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultLanguageAsString);
      localIsRightToLeftLanguage = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRightToLeftLanguageAsString);
      localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
      localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
      localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

      var CsConceptId = Guid.Empty;
      // Uses the same self-reference rule as the import path: a record coded as CsConcept, handled
      // by a manager whose default instance type name matches, links to its own Id.
      if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
      {
        CsConceptId = localId;
      }
      else
      {
        using (var csConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
        {
          CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
        }
      }

      // Id is overwritten from IdAsString; AddOrUpdateByStringParametersAsync passes the model's
      // current Id here.
      populateCsLanguage.Id = localId;
      populateCsLanguage.Code = (string)localCode;
      populateCsLanguage.IntegrationCode = (string)localIntegrationCode;
      populateCsLanguage.LanguageName = localLanguageName;
      populateCsLanguage.CsConceptId = CsConceptId;
      populateCsLanguage.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
      populateCsLanguage.IsDefaultLanguage = localIsDefaultLanguage;
      populateCsLanguage.IsRightToLeftLanguage = localIsRightToLeftLanguage;
      populateCsLanguage.IsActive = localIsActive;
      populateCsLanguage.CreationDateTimeUtc = localCreationDateTimeUtc;
      populateCsLanguage.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
      // Marking modified is the last step; saving is left to the caller.
      await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLanguage, utcNow);
    }

    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
      // The model must be an ICsLanguage, or this cast throws InvalidCastException; the concept is
      // the only selected property refreshed.
      await this.UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsLanguage)csModel);
    }

    /// <summary>Populates the Selected_CsConceptId_CsConcept asynchronously based upon CsConceptId.</summary>
    /// <param name="csContext">The cs context.</param>
    /// <param name="csModelT">The CsLanguage object. Required.</param>
    /// <returns>CsConcept.</returns>
    public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
      ICsContext csContext,
      ICsLanguage csModelT)
    {
      // A fresh concept manager is used for the lookup and disposed when the block ends, after the
      // result has been stored on the model.
      using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
      {
        // The concept is loaded by the stored CsConceptId and kept on the model, so a later change
        // of CsConceptId is not reflected until this runs again.
        csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
        return csModelT.Selected_CsConceptId_CsConcept;
      }
    }

    #endregion

    #region Validate Methods

    public override async Task<ICsValidationResult> ValidateAspectsAsync(
      ICsContext csContext,
      ICsModel csModel,
      ICsValidationResult csValidationResult)
    {
      // Base validation runs first; the language rules below run only when it succeeds.
      csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

      if (csValidationResult.ResultIsSuccessful)
      {
        // The model must be a CsLanguage for this cast to succeed.
        var localCsLanguage = (CsLanguage)csModel;

        if (csValidationResult.ResultIsSuccessful)
        {
          // A null name is treated as empty, so both null and "" fail with the not-specified
          // message.
          if ((localCsLanguage.LanguageName ?? string.Empty).Equals(string.Empty))
          {
            csValidationResult.ResultMessage = "Language Name Not Specified!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          // A name of only spaces has length one or more and passes both this and the check above.
          if ((localCsLanguage.LanguageName ?? string.Empty).ToString().Length < 1)
          {
            csValidationResult.ResultMessage = "Language Name Does not meet minimum number of characters!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          // Names longer than 255 characters fail; for example, 256 characters stop validation
          // here with the maximum-length message.
          if ((localCsLanguage.LanguageName ?? string.Empty).ToString().Length > 255)
          {
            csValidationResult.ResultMessage = "Language Name exceeds the maximum number of characters allowed!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          // Each flag is checked through its text form, which for a bool is "True" or "False".
          if (localCsLanguage.IsDefaultLanguage.ToString().Length < 1)
          {
            csValidationResult.ResultMessage = "Default Language ? Does not meet minimum number of characters!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          if (localCsLanguage.IsDefaultLanguage.ToString().Length > 5)
          {
            csValidationResult.ResultMessage = "Default Language ? exceeds the maximum number of characters allowed!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          if (localCsLanguage.IsRightToLeftLanguage.ToString().Length < 1)
          {
            csValidationResult.ResultMessage = "Right To Left Language ? Does not meet minimum number of characters!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          if (localCsLanguage.IsRightToLeftLanguage.ToString().Length > 5)
          {
            csValidationResult.ResultMessage = "Right To Left Language ? exceeds the maximum number of characters allowed!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          if (localCsLanguage.IsActive.ToString().Length < 1)
          {
            csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }

        if (csValidationResult.ResultIsSuccessful)
        { 
          if (localCsLanguage.IsActive.ToString().Length > 5)
          {
            csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
          }
        }
      }
      // Reached when base validation fails, passing its result through unchanged, or when every
      // language rule passes.
      return csValidationResult;
    }

    #endregion
  }
}
