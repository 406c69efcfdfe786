/*
 * Creates, fills, saves and checks currency records through the currency action manager that the
 * base class holds. Each operation reaches that manager through CastCsActionManagerT. The
 * add-or-update paths choose between add and update in the same way: an explicit new-record flag
 * is used as given, otherwise the record is looked up by its code. Every path that fills a record
 * resolves the concept code to an id, assigns the fields, and then marks the model as modified
 * before it is saved. ValidateAspectsAsync runs after the base checks and stops at the first
 * currency rule that fails.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared;

/// <summary>
/// The talretra Currency [from csharp aspect.base.actions.shared.custom]
/// </summary>
public class CsCurrencyCsActionManagerTShared : CsActionManagerTSharedBase<CsCurrency>
{

    #region GetUiListNameAsync
    /// <summary>
    /// The model must be a CsCurrency, or the cast throws InvalidCastException. The name is
    /// returned as an already completed task, with no asynchronous work.
    /// </summary>
    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
        return Task.FromResult(((CsCurrency)csModel).CurrencyName);
    }
    #endregion
    #region CastCsActionManagerT
    /// <summary>
    /// CsActionManager類 - 類型轉換
    /// </summary>
    protected ICsCurrencyCsActionManagerT CastCsActionManagerT
    {
        // Every member below calls the manager through this property, so the manager given to the
        // constructor must implement ICsCurrencyCsActionManagerT. Otherwise each access throws
        // InvalidCastException.
        get { return (ICsCurrencyCsActionManagerT)CsActionManager; }
    }
    #endregion
    #region constructor
    /// <summary>
    /// CsActionManager類 - 建構式 [from csharp.aspect.base.actions.shared.constructors]
    /// </summary>
    /// <param name="csActionManager">類別集合</param>
    public CsCurrencyCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
    { }
    #endregion
    #region GetNewTAsync [from csharp.aspect.base.actions.shared.getnewt.populate]
    /// <summary>取得 CsCurrency</summary>
    public async Task<CsCurrency> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string CurrencySymbol, string CurrencyName, bool IsActive, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, Guid? CsConceptId = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default)
    {
        // The manager builds the blank model from the default persistence database, the parent,
        // the Id and the Code. The remaining arguments are then copied onto it.
        CsCurrency csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
        csModel.CurrencySymbol = CurrencySymbol;
        csModel.CurrencyName = CurrencyName;
        csModel.IsActive = IsActive;
        // A null IntegrationCode is stored as CsLongString.Empty, so the property is never left
        // null by this method.
        csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
        // Omitted nullable arguments become their type defaults: Guid.Empty for the concept id,
        // the enum's zero value, and DateTime.MinValue for both timestamps.
        csModel.CsConceptId = CsConceptId.GetValueOrDefault();
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
        csModel.CreationDateTimeUtc = CreationDateTimeUtc.GetValueOrDefault();
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc.GetValueOrDefault();
        // Defaults are applied only after the explicit values have been assigned, so
        // ApplyDefaultsAsync sees them. The model is marked as modified last, once every field is
        // final.
        await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
        return csModel;

    }
    #endregion
    #region AddOrUpdateByStringParametersAsync [from csharp.aspect.base.actions.shared.populate]
    /// <summary>新增或更新 CsCurrency</summary>
    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CurrencySymbolAsString = "", string CurrencyNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
    {
        // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
        // keeps its own. Other text must be a valid Guid, or new Guid throws FormatException.
        Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
        // The raw code text is used both for the lookup and for a new record.
        // PopulateFromStringValuesAsync is then given CodeAsString again.
        string Code = CodeAsString;

        ICsCurrency? csModel = null;
        // Blank or whitespace text leaves the flag unknown. Otherwise Convert.ToBoolean accepts
        // "true" or "false" in any letter case, and any other text throws FormatException.
        bool? localIsNew = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);
        bool isNew = localIsNew ?? true;
        // ICsCurrency csModel = Get by Code
        if (localIsNew == null)
        {
            // Only an unknown flag triggers this lookup. For example, with IsNewAsString "" and a
            // stored record whose code matches and whose Id is not Guid.Empty, isNew becomes false
            // and the record is updated.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }

        if (isNew)
        {
            // A new record is created with the parsed Id and the raw code before its fields are
            // filled from the strings.
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
        }
        else if (csModel == null)
        {
            // An explicit "false" skips the first lookup, so the existing record is fetched by its
            // code here.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
        }

        // Every field but Id is taken from the strings, including Code. A found record therefore
        // keeps its own Id.
        await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CurrencySymbolAsString, CurrencyNameAsString, IsActiveAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

        // The record is marked as modified after it is filled and before it is saved, on both the
        // add path and the update path.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        if (isNew)
        {
            // The createCsDeviceDataRecords flag is inverted into the option that disables them,
            // so passing false suppresses the add data records. IsNew is cleared after the add, so
            // the returned model reads as stored.
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
            csModel.IsNew = false;
        }
        else
        {
            // The update option is inverted in the same way to suppress change data records when
            // createCsDeviceDataRecords is false.
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
        }

        return csModel;
    }
    #endregion
    #region AddOrUpdateByParametersAsync [from.aspect.base.actions.shared.populate]
    /// <summary>新增或更新 CsCurrency by parameters</summary>
    public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CurrencySymbol, string CurrencyName, bool IsActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
    {
        // The lookup and the add-or-update choice follow the same steps as
        // AddOrUpdateByStringParametersAsync, but take typed values.
        ICsCurrency csModel = null;
        // A null IsNew means "unknown" and triggers the lookup by code. An explicit value is
        // trusted as given.
        bool isNew = IsNew ?? true;
        // ICsCurrency csModel = Get by Code
        if (IsNew == null)
        {
            // The lookup uses the CsLongString Code directly. A record that is not found, or one
            // found with Guid.Empty as its Id, is treated as new.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }

        if (isNew)
        {
            // A new record takes the caller's Id here, and that Id is assigned again below on the
            // add path.
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
        }
        else if (csModel == null)
        {
            // An explicit IsNew of false skips the first lookup, so the record is loaded here
            // instead.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
        }

        // Relationship core (non-keyword)
        Guid localCsConceptId = Guid.Empty;
        // A temporary concept manager is created from the helper and disposed by the using block
        // as soon as the id has been resolved.
        using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            // The concept code is turned into its id. That id replaces CsConceptId on found
            // records too, so the concept can be changed through this method.
            localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
        }

        // All fields are overwritten from the parameters, including Code and both timestamps.
        // The Id is set only on add, so a record found by its code keeps its own.
        if (isNew) csModel.Id = Id;
        csModel.Code = Code;
        csModel.IntegrationCode = IntegrationCode;
        csModel.CsConceptId = localCsConceptId;
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
        csModel.CurrencySymbol = CurrencySymbol;
        csModel.CurrencyName = CurrencyName;
        csModel.IsActive = IsActive;
        csModel.CreationDateTimeUtc = CreationDateTimeUtc;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

        // The record is marked as modified only after every field assignment, so the mark covers
        // the final values.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        if (isNew)
        {
            // Records are added or updated with the same inverted device data option as in the
            // string overload.
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
            csModel.IsNew = false;
        }
        else
        {
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
        }

        return csModel;
    }
    #endregion
    #region PopulateFromCsDataImportTableRowAsync [from.aspect.base.actions.shared.populate]
    /// <summary>Populate CsCurrency from data import table row.</summary>
    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
    {
        // These defaults remain for any field the row does not carry. For example, a row without
        // IsActive produces false, and a row without dates produces DateTime.MinValue.
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        string localCsConceptCode = string.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string localCurrencySymbol = string.Empty;
        string localCurrencyName = string.Empty;
        bool localIsActive = false;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // The model must implement ICsCurrency. Otherwise the as cast yields null, and the first
        // assignment below throws NullReferenceException.
        ICsCurrency populateCsCurrency = csModel as ICsCurrency;

        int fieldsLength = csDataImportTableRow.Fields.Length;

        // Field names are matched exactly by the switch. Unknown names are ignored, and when a
        // name appears twice the later value wins.
        for (int i = 0; i < fieldsLength; i++)
        {
            CsDataImportTableRowField field = csDataImportTableRow.Fields[i];
            switch (field.FieldNameAsString)
            {
                case "Id":
                    // The helper converts the field's value to the named type. The cast that
                    // follows must match the boxed result exactly, or it throws
                    // InvalidCastException.
                    localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                    break;
                case "Code":
                    localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "IntegrationCode":
                    localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "CsConceptCode":
                    localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                    break;
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                case "CurrencySymbol":
                    localCurrencySymbol = (string)field.GetValueTyped(csContext, true, "string");
                    break;
                case "CurrencyName":
                    localCurrencyName = (string)field.GetValueTyped(csContext, true, "string");
                    break;
                case "IsActive":
                    localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
                    break;
                case "CreationDateTimeUtc":
                    localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                    break;
                case "LastModifiedDateTimeUtc":
                    localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                    break;
            }
        }

        Guid localCsConceptId = Guid.Empty;
        // When both the code and the default instance's type name equal CsCodes.CsConcept, the
        // record's own Id is used as its concept id. In every other case the concept code is
        // resolved through the concept manager.
        if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            // A temporary concept manager performs the code-to-id lookup and is disposed once the
            // using block ends.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }
        }

        // Every field is overwritten, including Id. The model takes the row's Id, and any field
        // the row lacks is reset to the default set above.
        populateCsCurrency.Id = localId;
        populateCsCurrency.Code = localCode;
        populateCsCurrency.IntegrationCode = localIntegrationCode;
        populateCsCurrency.CsConceptId = localCsConceptId;
        populateCsCurrency.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsCurrency.CurrencySymbol = localCurrencySymbol;
        populateCsCurrency.CurrencyName = localCurrencyName;
        populateCsCurrency.IsActive = localIsActive;
        populateCsCurrency.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsCurrency.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // The model is marked as modified after it is filled, so every caller of this method gets
        // that mark.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsCurrency, utcNow);

    }
    #endregion
    #region PopulateFromStringValuesAsync [from.aspect.base.actions.shared.populate]
    /// <summary>Populate CsCurrency from string values.</summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CurrencySymbolAsString = "", string CurrencyNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
    {
        // Each of these starting values is replaced by a conversion below, because every string
        // argument is converted whether or not it is blank.
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        string localCsConceptCode = string.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string localCurrencySymbol = string.Empty;
        string localCurrencyName = string.Empty;
        bool localIsActive = false;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        ICsCurrency populateCsCurrency = csModel as ICsCurrency;

        // Each string is converted by the model helper according to the type name given. The cast
        // must match the value the helper returns.
        localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
        localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
        localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localCurrencySymbol = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CurrencySymbolAsString);
        localCurrencyName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CurrencyNameAsString);
        localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
        localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
        localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

        Guid localCsConceptId = Guid.Empty;
        // The concept id is chosen by the same rule as for import rows: the record's own Id in the
        // concept case, otherwise the id resolved from the concept code.
        if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }
        }

        // All fields are overwritten from the converted strings, Id included.
        // AddOrUpdateByStringParametersAsync passes the model's current Id for this reason.
        populateCsCurrency.Id = localId;
        populateCsCurrency.Code = localCode;
        populateCsCurrency.IntegrationCode = localIntegrationCode;
        populateCsCurrency.CsConceptId = localCsConceptId;
        populateCsCurrency.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsCurrency.CurrencySymbol = localCurrencySymbol;
        populateCsCurrency.CurrencyName = localCurrencyName;
        populateCsCurrency.IsActive = localIsActive;
        populateCsCurrency.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsCurrency.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // The model is marked as modified once it is filled, as in the import-row path.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsCurrency, utcNow);

    }
    #endregion
    #region UpdateSelectedPropertiesAsync
    /// <summary>【基礎動作 / 特徵 / 必要】將選取的屬性指定為模型內的屬性。【csharp.aspect.base.actions.shared.update_selected_properties】 </summary>
    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
        // The concept is the only selected property that is refreshed.
        await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsCurrency)csModel);
    }
    #endregion
    #region UpdateAndGetSelected_CsConceptId_CsConceptAsync
    /// <summary>【基礎動作 / 特徵 / 必要】更新與取得 / 等於項目 </summary>
    public async Task<CsConcept?> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsCurrency csModelT)
    {
        // A concept manager is created for the lookup and disposed after the return value has been
        // read.
        using (var localCastCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            // The related concept is loaded by CsConceptId and stored on the model, so later reads
            // of the selected concept need no further lookup.
            csModelT.Selected_CsConceptId_CsConcept = await localCastCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);

            return csModelT.Selected_CsConceptId_CsConcept;
        }
    }
    #endregion
    #region ValidateAspectsAsync [from csharp.aspect.base.modelValidation.shared]
    /// <summary>Validate model before allowing an add or update operation.</summary>
    public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
    {
        // Validate model
        csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

        // If the base checks fail, their result is returned unchanged. Otherwise the currency
        // rules run in order, and the first failure sets the message and returns at once, so only
        // one message is ever reported.
        if (csValidationResult.ResultIsSuccessful)
        {
            // Validate currency aspect specific properties.
            CsCurrency localCsCurrency = (CsCurrency)csModel;

            // Required aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencySymbol ?? string.Empty).Equals(string.Empty))
                {
                    // Null and "" both fail here because of the ?? fallback. A symbol made only of
                    // spaces, such as " ", has a length of 1 and passes.
                    csValidationResult.ResultMessage = "Currency Symbol Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Required aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencyName ?? string.Empty).Equals(string.Empty))
                {
                    // The name follows the same rule as the symbol: null or "" fails, while
                    // whitespace-only text passes.
                    csValidationResult.ResultMessage = "Currency Name Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Minimum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencySymbol ?? string.Empty).ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Currency Symbol Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Maximum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencySymbol ?? string.Empty).ToString().Length > 255)
                {
                    // The length counts UTF-16 characters. A symbol of 255 characters passes, and
                    // one of 256 characters fails with this message.
                    csValidationResult.ResultMessage = "Currency Symbol exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Minimum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencyName ?? string.Empty).ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Currency Name Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Maximum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if ((localCsCurrency.CurrencyName ?? string.Empty).ToString().Length > 255)
                {
                    // The name has the same 255-character limit, so a name of 256 characters stops
                    // validation here.
                    csValidationResult.ResultMessage = "Currency Name exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Minimum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if (localCsCurrency.IsActive.ToString().Length < 1)
                {
                    // bool.ToString gives "True" (4 characters) or "False" (5 characters), and
                    // both lengths lie within the range 1 to 5 checked here.
                    csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Maximum length aspect specific properties. [from aspect.base.validation.shared.csharp]
            if (csValidationResult.ResultIsSuccessful)
            {
                // Exclude or include based on aspect.
                if (localCsCurrency.IsActive.ToString().Length > 5)
                {
                    csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
        }

        // When every rule passes, the result is returned as the base validation left it.
        return csValidationResult;
    }
    #endregion
}
