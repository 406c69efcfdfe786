/*
 * Builds, fills, stores and validates CsTimeZone models on top of the shared action-manager base.
 * Every path works through the wrapped action manager, cast to ICsTimeZoneCsActionManagerT, which
 * creates models, looks them up by Code, applies defaults, marks modifications and adds or updates
 * records. The add-or-update methods follow one order: decide whether the model is new (from an
 * explicit flag or a lookup by Code), create or load it, fill its fields, call
 * IndicateModificationAsync, then call AddModelAsync or UpdateModelAsync. A concept code becomes
 * CsConceptId through a temporary concept action manager that is disposed after each lookup.
 */
namespace talretra.cs.core.net.CsActionManagerTShared;

using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

using System;
using System.Threading.Tasks;

/// <summary>
/// Time-zone specialisation of the generic shared base; the only model-specific data here is
/// TimeZoneName, which is also the only property validated below.
/// </summary>
public class CsTimeZoneCsActionManagerTShared : CsActionManagerTSharedBase<CsTimeZone>
{
    /// <summary>
    /// The list label is the model's TimeZoneName, wrapped in a completed task. The cast through
    /// object throws InvalidCastException if csModel is not a CsTimeZone.
    /// </summary>
    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
        return Task.FromResult(((CsTimeZone)(object)csModel).TimeZoneName);
    }

    /// <summary>
    /// Hides the base property and re-casts on every access. Any call here throws
    /// InvalidCastException if the base's CsActionManager does not implement
    /// ICsTimeZoneCsActionManagerT.
    /// </summary>
    protected new ICsTimeZoneCsActionManagerT CastCsActionManagerT => (ICsTimeZoneCsActionManagerT)CsActionManager;

    public CsTimeZoneCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

    // NOTE: either continue with All Parameters or add custom function below
    public async Task<CsTimeZone> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string TimeZoneName,
        CsLongString? Code = null, CsLongString? IntegrationCode = null, Guid? Id = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
    {
        var localCsActionManager = CastCsActionManagerT;
        // Creates the model with the caller's Id and Code but without required aspects; the
        // remaining fields are filled below before defaults run.
        var csModel = await localCsActionManager.GetNewTWithoutRequiredAspectsAsync( csContext, CsTimeZone.StaticDefaultTargetPersistenceCsDatabaseEnum,
            parentCsModel, Id, (string)Code, utcNow);

        // TimeZoneName is not checked here. An empty name or one over 255 characters is only
        // rejected later by ValidateAspectsAsync.
        csModel.TimeZoneName = TimeZoneName;

        // A missing IntegrationCode is stored as the string form of CsLongString.Empty rather than
        // left unset.
        csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);

        // Completing cases above ...
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
        // Omitted optional arguments fall back to sentinel values (Guid.Empty, DateTime.MinValue,
        // the enum default). ApplyDefaultsAsync runs after these assignments, so it sees these
        // final values.
        csModel.CsConceptId = CsConceptId ?? Guid.Empty;
        csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

        await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsTimeZone.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel,
            (string)Code, parentCsModel, utcNow);
        // Marks the model modified but does not persist it; callers must still add it themselves.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
        return csModel;
    }

    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "", string TimeZoneNameAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "")
    {
        // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
        // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
        // FormatException.
        var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
        var Code = CodeAsString;

        ICsTimeZone? csModel = null;

        // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
        // FormatException for other non-blank text. A blank flag means the lookup by Code decides.
        bool? localIsNew = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);

        // The fallback of true only matters when a flag was given. Otherwise isNew is recomputed
        // below: for example, an empty IsNewAsString with a Code that matches a stored record
        // whose Id is non-empty leads to an update, and no match leads to an add.
        bool isNew = localIsNew ?? true;

        // determine whether this is a new or existing model
        if (!localIsNew.HasValue)
        {
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }

        // new if required. Get New to ensure aspects created.
        if (isNew)
        {
            // On the new path any model found with Guid.Empty as Id is discarded and replaced by a
            // fresh one carrying the requested Id and Code.
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsTimeZone.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel, Id, Code, utcNow);
        }
        else if (csModel == null)
        {
            // Reached only when IsNewAsString parsed to false. A record with this Code must exist,
            // or csModel is still null when the populate call reads csModel.Id.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
        }

        // Populate CsTimeZone
        await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString,
            PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, TimeZoneNameAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString,
            IsNewAsString);
        // The populate call above received csModel.Id.ToString() instead of IdAsString, so the Id
        // fixed at creation or loaded from storage is written back unchanged. The modification
        // mark is applied after population so it sees the final field values.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        // add or update CsTimeZone
        if (isNew)
        {
            // createCsDeviceDataRecords is inverted into the option, so passing false suppresses
            // the extra data record for the add.
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
            {
                DisableCreateDataAddModel = !createCsDeviceDataRecords
            });

            // reset isNew
            csModel.IsNew = false;
        }
        else
        {
            // Existing records are updated in place, again with the flag inverted into
            // DisableCreateDataChangeModel.
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
            {
                DisableCreateDataChangeModel = !createCsDeviceDataRecords
            });
        }

        return csModel;
    }

    /// <summary>
    /// Typed counterpart of the string version. Here the concept code is resolved in this method,
    /// and Id is written only for new models, so an existing record keeps its stored Id.
    /// </summary>
    public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code,
        CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string TimeZoneName,
        DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
    {
        ICsTimeZone? csModel = null;

        // An explicit IsNew is trusted as given; for false the existing record is loaded by Code.
        bool isNew = IsNew ?? true;

        // determine whether this is a new or existing model
        if (!IsNew.HasValue)
        {
            // A lookup is needed only when IsNew is null. A found record with a Guid.Empty Id is
            // still treated as new.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }

        // new if required. Get New to ensure aspects created.
        if (isNew)
        {
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsTimeZone.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel, Id, (string)Code, utcNow);
        }
        else if (csModel == null)
        {
            // Only reached when IsNew is false; the record with this Code must exist, or the field
            // assignments below dereference null.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
        }

        Guid localCsConceptId = Guid.Empty;
        // The concept manager lives only for this single lookup and is disposed by the using
        // statement as soon as the await completes.
        using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),
                CsConceptCode);

        // Populate CsTimeZone
        if (isNew) csModel.Id = Id;
        // Code and both timestamps are overwritten even on update, so the caller's
        // CreationDateTimeUtc replaces the stored one.
        csModel.Code = (string)Code;
        csModel.IntegrationCode = (string)IntegrationCode;
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
        csModel.CsConceptId = localCsConceptId;
        csModel.TimeZoneName = TimeZoneName;
        csModel.CreationDateTimeUtc = CreationDateTimeUtc;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

        // Called after every field is assigned, so the modification mark is applied to the final
        // values.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        // add or update CsTimeZone
        if (isNew)
        {
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
            {
                DisableCreateDataAddModel = !createCsDeviceDataRecords
            });

            // reset isNew
            csModel.IsNew = false;
        }
        else
        {
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
            {
                DisableCreateDataChangeModel = !createCsDeviceDataRecords
            });
        }

        return csModel;
    }

    /// <summary>
    /// Fields are matched by exact name. Unknown names are ignored, and a missing field keeps its
    /// default (Guid.Empty, empty string or CsLongString, DateTime.MinValue). If a name repeats,
    /// the last occurrence wins.
    /// </summary>
    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
    {
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string csConceptCode = string.Empty;
        string localTimeZoneName = string.Empty;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // The as-cast yields null for models that are not ICsTimeZone; such input fails at the
        // first assignment after the loop.
        ICsTimeZone populateCsTimeZone = csModel as ICsTimeZone;

        var fieldsLength = csDataImportTableRow.Fields.Length;
        for (int i = 0; i < fieldsLength; i++)
        {
            var field = csDataImportTableRow.Fields[i];

            switch (field.FieldNameAsString)
            {
                case "Id":
                    // Each value is requested by type name and then cast. A returned object of
                    // another type throws InvalidCastException.
                    localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                    break;
                case "Code":
                    localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "IntegrationCode":
                    localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                case "CsConceptCode":
                    csConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                    break;
                case "TimeZoneName":
                    localTimeZoneName = (string)field.GetValueTyped(csContext, true, "string");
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
        // When both checks pass, the row's own Id is used as the concept Id and no lookup is made;
        // otherwise the concept code is resolved through a temporary concept manager.
        if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), csConceptCode);
        }

        // Populate CsTimeZone
        populateCsTimeZone.Id = localId;
        // Unlike the typed add-or-update, Id is always taken from the row, so a row without an Id
        // field sets Guid.Empty on the model.
        populateCsTimeZone.Code = (string)localCode;
        populateCsTimeZone.IntegrationCode = (string)localIntegrationCode;
        populateCsTimeZone.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsTimeZone.CsConceptId = localCsConceptId;
        populateCsTimeZone.TimeZoneName = localTimeZoneName;
        populateCsTimeZone.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsTimeZone.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // Only fills and marks the model; adding or updating it is left to the caller.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsTimeZone, utcNow);
    }

    /// <summary>
    /// String counterpart of the import-row method. Each value is converted by
    /// CsModelHelper.GetValueTyped using a type name, and all values are written to the model.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "",
        string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string TimeZoneNameAsString = "",
        string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
    {
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string localCsConceptCode = string.Empty;
        string localTimeZoneName = string.Empty;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        ICsTimeZone populateCsTimeZone = csModel as ICsTimeZone;

        // parse local variables
        localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        // Conversion happens for every argument, including ones left at the empty-string default,
        // so their converted form is what gets assigned.
        localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
        localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localTimeZoneName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", TimeZoneNameAsString);
        localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
        localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

        Guid localCsConceptId = Guid.Empty;
        // Same self-reference rule as in the import-row method: both checks must hold before the
        // model's own Id becomes its concept Id.
        if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
        }

        // Populate populateCsTimeZone
        populateCsTimeZone.Id = localId;
        // Id is overwritten from IdAsString here; the string add-or-update passes the model's
        // current Id so it survives this step.
        populateCsTimeZone.Code = (string)localCode;
        populateCsTimeZone.IntegrationCode = (string)localIntegrationCode;
        populateCsTimeZone.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsTimeZone.CsConceptId = localCsConceptId;
        populateCsTimeZone.TimeZoneName = localTimeZoneName;
        populateCsTimeZone.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsTimeZone.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // The last step, so the modification mark covers all fields assigned above.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsTimeZone, utcNow);
    }

    // Complex Properties

    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
        // CsConceptId is the only related property refreshed. The cast throws if csModel is not an
        // ICsTimeZone.
        await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsTimeZone)csModel);
    }

    public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsTimeZone csModelT)
    {
        // The using declaration disposes the concept manager when the method returns, after the
        // awaited load has finished.
        using var localCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);

        // Loads the concept by the model's current CsConceptId, so the Id must be set before this
        // is called. The result is stored on the model and also returned.
        csModelT.Selected_CsConceptId_CsConcept = await localCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);

        return csModelT.Selected_CsConceptId_CsConcept;
    }

    // validations

    public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
    {
        // Base validation runs first, and the time-zone checks run only if it succeeded. Each
        // check returns at its first failure, so exactly one message is reported.
        csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
        if (csValidationResult.ResultIsSuccessful)
        {
            var arg = (CsTimeZone)(object)csModel;


            // ValidateRequiredProperties
            if (csValidationResult.ResultIsSuccessful)
            {
                // Null is treated as empty, so both null and "" fail here, while a name of only
                // spaces passes.
                if ((arg.TimeZoneName ?? String.Empty).Equals(String.Empty))
                {
                    csValidationResult.ResultMessage = "TimeZoneName Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // ValidateStringMinimumLength if applicable
            if (csValidationResult.ResultIsSuccessful)
            {
                // An empty name has already returned above, so any name reaching this check has a
                // length of at least 1.
                if ((arg.TimeZoneName ?? String.Empty).ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "TimeZoneName Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // ValidateStringMaximumLength if applicable
            if (csValidationResult.ResultIsSuccessful)
            {
                // Length counts UTF-16 characters: a 255-character name passes, and one of 256
                // fails.
                if ((arg.TimeZoneName ?? String.Empty).ToString().Length > 255)
                {
                    csValidationResult.ResultMessage = "TimeZoneName exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
        }
        // Returns the base result unchanged if it failed, or the still-successful result when
        // every time-zone check passed.
        return csValidationResult;
    }
}
