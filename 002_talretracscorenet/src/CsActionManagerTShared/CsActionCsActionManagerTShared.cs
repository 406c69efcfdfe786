/*
 * Builds, fills, saves and validates CsAction records for a wrapped action manager, which every
 * method reaches through the CastCsActionManagerT cast. New records come from
 * GetNewTWithoutRequiredAspectsAsync. The two AddOrUpdate methods choose between add and update
 * either by an explicit flag or, when no flag is given, by looking the record up by Code. They
 * then fill the fields, call IndicateModificationAsync and finish with AddModelAsync or
 * UpdateModelAsync. Import rows and string values are converted field by field through
 * GetValueTyped, and a CsConcept code becomes CsConceptId through a short-lived CsConcept manager
 * that is disposed after each lookup. ValidateAspectsAsync runs the base checks first, then stops
 * at the first failing field rule.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    public class CsActionCsActionManagerTShared : CsActionManagerTSharedBase<CsAction>
    {
        /// <summary>
        /// The label shown in UI lists is the action's ActionName, returned as an already completed
        /// task. A model that isn't a CsAction makes the cast throw InvalidCastException.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsAction) csModel).ActionName);
        }

        /// <summary>
        /// Re-casts the base's CsActionManager on every read. If the manager given to the
        /// constructor doesn't implement ICsActionCsActionManagerT, the constructor still succeeds
        /// and each later use throws InvalidCastException.
        /// </summary>
        protected ICsActionCsActionManagerT CastCsActionManagerT => (ICsActionCsActionManagerT) CsActionManager;

        /// <summary>
        /// The manager is handed to the base, and CastCsActionManagerT reads it back as
        /// CsActionManager.
        /// </summary>
        public CsActionCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds a CsAction in memory only: nothing here calls AddModelAsync, so the caller must
        /// add it. Optional arguments left null fall back to empty values, for example
        /// IntegrationCode to CsLongString.Empty, CsConceptId to Guid.Empty and both timestamps to
        /// DateTime.MinValue.
        /// </summary>
        public async Task<CsAction> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string ActionName,
            bool IsUIReadonly,
            bool IsPopupRequired,
            bool IsActive,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string ActionIconName = null)
        {
            var csActionCsActionManagerT = CastCsActionManagerT;
            // Id and Code go to the factory rather than to properties, so they are in place before
            // any other field is set. The target database is always CsAction's static default,
            // whatever PersistenceCsDatabaseEnum is passed.
            var csModel = await csActionCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel,
                Id, Code, utcNow);

            csModel.ActionName = ActionName;
            csModel.IsUIReadonly = IsUIReadonly;
            csModel.IsPopupRequired = IsPopupRequired;
            csModel.IsActive = IsActive;
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // A null PersistenceCsDatabaseEnum becomes the enum's zero value through
            // GetValueOrDefault.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.ActionIconName = ActionIconName ?? String.Empty;
            // Defaults are applied only after the explicit fields are written, and
            // IndicateModificationAsync runs last, once every field and default is in place.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel,
                utcNow);
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }


        /// <summary>
        /// Every argument is text. A blank IdAsString gives a new record a fresh Id and keeps a
        /// found record's own; other text must be a valid Guid string.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ActionNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ActionIconNameAsString = "",
            string IsUIReadonlyAsString = "",
            string IsPopupRequiredAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            // A non-blank IdAsString that isn't Guid text makes the Guid constructor throw
            // FormatException before any lookup or write happens.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            var Code = CodeAsString;
            ICsAction csModel = null;
            // Convert.ToBoolean accepts only "true" or "false", in any case and with surrounding
            // spaces, and throws FormatException for anything else. Blank text leaves isNew null,
            // so the record's existence decides.
            var isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? (bool?) null : Convert.ToBoolean(IsNewAsString);
            if (isNew.HasValue == false)
            {
                // With no explicit flag, a Code that finds nothing, or finds a record whose Id is
                // Guid.Empty, counts as new. For example, an unknown Code "X" gives isNew true and
                // a fresh model below.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // When IsNewAsString is "false", the existing record is looked up by Code here.
            if (isNew == true)
            {
                // An explicit "true" skips the Code lookup entirely, so an existing record with
                // the same Code isn't detected at this point.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            // Overwrites every field from the strings except Id, so a record found by Code keeps
            // its own Id.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, ActionNameAsString,
                CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, ActionIconNameAsString, IsUIReadonlyAsString,
                IsPopupRequiredAsString, IsActiveAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString,
                IsNewAsString);
            // Marks the record modified after population and before saving, the same order used by
            // the typed and creation paths.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                // createCsDeviceDataRecords false sets DisableCreateDataAddModel to true. The
                // update branch maps it to DisableCreateDataChangeModel in the same way.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel,
                    new CsAddModelOptions
                    {
                        DisableCreateDataAddModel = createCsDeviceDataRecords == false
                    });
                // Cleared only after AddModelAsync returns; if the add throws, IsNew keeps its
                // previous value.
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel,
                    new CsUpdateModelOptions
                    {
                        DisableCreateDataChangeModel = createCsDeviceDataRecords == false
                    });
            }

            return csModel;
        }


        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. It makes the same add-or-update
        /// choice, but the values arrive already typed and the concept arrives as a code that is
        /// resolved to an Id below. Unlike GetNewTAsync, it ends in AddModelAsync or
        /// UpdateModelAsync.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string ActionName,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ActionIconName,
            bool IsUIReadonly,
            bool IsPopupRequired,
            bool IsActive,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew)
        {
            ICsAction csModel = null;
            // isNew starts from IsNew when a value is given. The true fallback only stands until
            // the lookup below replaces it, which happens when IsNew is null.
            var isNew = IsNew.HasValue ? IsNew.Value : true;
            if (IsNew.HasValue == false)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // When IsNew is false the existing record is looked up by Code here.
            if (isNew == true)
            {
                // The factory receives Id here, and Id is assigned again below for new records.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            // CsConceptCode is resolved before any field is written, through a temporary CsConcept
            // manager that the using block disposes once the Id has been read.
            Guid localCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                    csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),
                    CsConceptCode);
            }

            // Id is written only on add, so a record found by Code keeps its own Id.
            if (isNew) csModel.Id = Id;
            // Every field other than Id is overwritten from the arguments on both add and update.
            // This includes CreationDateTimeUtc, so the model sent to UpdateModelAsync carries the
            // caller's creation time, not the one loaded.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.ActionName = ActionName;
            csModel.CsConceptId = localCsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ActionIconName = ActionIconName;
            csModel.IsUIReadonly = IsUIReadonly;
            csModel.IsPopupRequired = IsPopupRequired;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel,
                    new CsAddModelOptions
                    {
                        DisableCreateDataAddModel = createCsDeviceDataRecords == false
                    });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel,
                    new CsUpdateModelOptions
                    {
                        DisableCreateDataChangeModel = createCsDeviceDataRecords == false
                    });
            }

            return csModel;
        }


        /// <summary>
        /// Overwrites all twelve fields of csModel from an import row. Fields missing from the row
        /// are reset to defaults instead of kept. For example, a row with only Code and ActionName
        /// leaves Id as Guid.Empty, IsActive false and both timestamps at DateTime.MinValue.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localActionName = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localActionIconName = String.Empty;
            Boolean localIsUIReadonly = false;
            Boolean localIsPopupRequired = false;
            Boolean localIsActive = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            var populateCsAction = csModel as ICsAction;

            var numFields = csDataImportTableRow.Fields.Length;
            // Fields are matched by exact, case-sensitive name. Unknown names are ignored, and
            // when a name repeats, the last occurrence wins.
            for (var index = 0; index < numFields; index++)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[index];
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped is told the target type by name, and its result is unboxed
                        // with an explicit cast, so a result of another runtime type throws
                        // InvalidCastException.
                        localId = (Guid) (csDataImportTableRowField.GetValueTyped(csContext, true, "Guid"));
                        break;
                    case "Code":
                        localCode = (CsLongString) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "CsLongString"));
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString) (csDataImportTableRowField.GetValueTyped(csContext,
                            true, "CsLongString"));
                        break;
                    case "ActionName":
                        localActionName = (string) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "string"));
                        break;
                    // The row carries the concept as a code, not an Id; it is resolved after the
                    // loop, once Code is also known.
                    case "CsConceptCode":
                        localCsConceptCode = (string) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "string"));
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum =
                            (CsEnums.CsDatabaseEnum) (csDataImportTableRowField.GetValueTyped(csContext, true,
                                "CsEnums.CsDatabaseEnum"));
                        break;
                    case "ActionIconName":
                        localActionIconName = (string) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "string"));
                        break;
                    case "IsUIReadonly":
                        localIsUIReadonly = (Boolean) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "bool"));
                        break;
                    case "IsPopupRequired":
                        localIsPopupRequired = (Boolean) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "bool"));
                        break;
                    case "IsActive":
                        localIsActive = (Boolean) (csDataImportTableRowField.GetValueTyped(csContext, true,
                            "bool"));
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime) (csDataImportTableRowField.GetValueTyped(csContext,
                            true, "DateTime"));
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc =
                            (DateTime) (csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"));
                        break;
                }
            }

            Guid localCsConceptId = Guid.Empty;
            // When the row's Code equals CsCodes.CsConcept and the manager's default instance type
            // name does too, the row's own Id is used as the concept Id instead of a lookup.
            if (localCode.Value.Equals(CsCodes.CsConcept) &&
                CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptId = localId;
            else
            {
                // Otherwise the code is resolved through a temporary CsConcept manager that is
                // disposed after this single lookup.
                using (var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
                }
            }

            // Fields are written only after every row value and the concept Id are known, so a
            // conversion or lookup failure leaves csModel unchanged.
            populateCsAction.Id = localId;
            populateCsAction.Code = localCode;
            populateCsAction.IntegrationCode = localIntegrationCode;
            populateCsAction.ActionName = localActionName;
            populateCsAction.CsConceptId = localCsConceptId;
            populateCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsAction.ActionIconName = localActionIconName;
            populateCsAction.IsUIReadonly = localIsUIReadonly;
            populateCsAction.IsPopupRequired = localIsPopupRequired;
            populateCsAction.IsActive = localIsActive;
            populateCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marking the modification comes last, after all twelve fields are written.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsAction, utcNow);
        }

        /// <summary>
        /// String counterpart of the import-row method. Each argument is converted through
        /// CsModelHelper.GetValueTyped using the target type's name, and all twelve fields are
        /// overwritten. A blank argument therefore replaces the stored value with whatever blank
        /// text converts to, instead of leaving the value alone.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ActionNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ActionIconNameAsString = "",
            string IsUIReadonlyAsString = "",
            string IsPopupRequiredAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localActionName = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localActionIconName = String.Empty;
            Boolean localIsUIReadonly = false;
            Boolean localIsPopupRequired = false;
            Boolean localIsActive = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            var populateCsAction = csModel as ICsAction;
            // AddOrUpdateByStringParametersAsync passes the model's own Id as text here, so the Id
            // written back at the end equals the one the model already had. Conversions run in the
            // order below, and the first failing one throws before any field is written.
            localId = (Guid) (csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString));
            localCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true,
                "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true,
                "CsLongString", IntegrationCodeAsString);
            localActionName =
                (string) (csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
                    ActionNameAsString));
            localCsConceptCode = (string) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                "string", CsConceptCodeAsString));
            localPersistenceCsDatabaseEnum =
                (CsEnums.CsDatabaseEnum) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                    "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString));
            localActionIconName =
                (string) (csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
                    ActionIconNameAsString));
            localIsUIReadonly = (Boolean) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                "bool", IsUIReadonlyAsString));
            localIsPopupRequired = (Boolean) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                "bool", IsPopupRequiredAsString));
            localIsActive = (Boolean) (csContext.CsModelHelper.GetValueTyped(csContext, true, "bool",
                IsActiveAsString));
            localCreationDateTimeUtc = (DateTime) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                "DateTime", CreationDateTimeUtcAsString));
            localLastModifiedDateTimeUtc = (DateTime) (csContext.CsModelHelper.GetValueTyped(csContext, true,
                "DateTime", LastModifiedDateTimeUtcAsString));
            Guid localCsConceptId = Guid.Empty;
            // Same self-reference rule as the import-row method: a Code of CsCodes.CsConcept on a
            // manager whose default instance type is named the same makes the concept Id equal
            // localId.
            if (localCode.Value.Equals(CsCodes.CsConcept) &&
                CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptId = localId;
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
                }
            }

            // All fields are assigned together, and only after every conversion and the concept
            // lookup have succeeded.
            populateCsAction.Id = localId;
            populateCsAction.Code = localCode;
            populateCsAction.IntegrationCode = localIntegrationCode;
            populateCsAction.ActionName = localActionName;
            populateCsAction.CsConceptId = localCsConceptId;
            populateCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsAction.ActionIconName = localActionIconName;
            populateCsAction.IsUIReadonly = localIsUIReadonly;
            populateCsAction.IsPopupRequired = localIsPopupRequired;
            populateCsAction.IsActive = localIsActive;
            populateCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsAction, utcNow);
        }


        /// <summary>
        /// Refreshes the related CsConcept on the model and discards the returned value. A model
        /// that isn't an ICsAction makes the cast throw InvalidCastException.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(
            ICsContext csContext,
            ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsAction) csModel);
        }

        /// <summary>
        /// Loads the CsConcept whose Id is the model's CsConceptId, stores it on
        /// Selected_CsConceptId_CsConcept and returns that same object. The temporary manager is
        /// disposed when the using block ends, after the return value has been read.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext,
            ICsAction csModelT)
        {
            using (var genericCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.CsConceptId);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }


        public override async Task<ICsValidationResult> ValidateAspectsAsync(
            ICsContext csContext,
            ICsModel csModel,
            ICsValidationResult csValidationResult)
        {
            // Base checks run first, and the field rules below run only if they succeed. The
            // returned result object is the one the base gave back, which may not be the argument.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                var typedCsModel = (CsAction) csModel;

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    // Rules run in a fixed order. The first failure sets ResultMessage, clears
                    // ResultIsSuccessful and returns, so only one message is ever reported. A null
                    // ActionName counts as empty and fails here with "Action Name Not Specified!".
                    if ((typedCsModel.ActionName ?? String.Empty).Equals(String.Empty))
                    {
                        csValidationResult.ResultMessage = "Action Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if ((typedCsModel.ActionName ?? String.Empty).Length < 1)
                    {
                        csValidationResult.ResultMessage = "Action Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    // Example: a 256-character ActionName passes the two checks above and fails
                    // here, while a 255-character name passes.
                    if ((typedCsModel.ActionName ?? String.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "Action Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if ((typedCsModel.ActionIconName ?? String.Empty).Length < 0)
                    {
                        csValidationResult.ResultMessage = "Icon Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    // ActionIconName may be null or empty, with null counting as empty, but it is
                    // capped at 255 characters.
                    if ((typedCsModel.ActionIconName ?? String.Empty).Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "Icon Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    // bool.ToString() yields "True" (4 characters) or "False" (5), and these texts
                    // are what the 1 and 5 limits on the three flags measure.
                    if (typedCsModel.IsUIReadonly.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "UI Readonly? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if (typedCsModel.IsUIReadonly.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "UI Readonly? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if (typedCsModel.IsPopupRequired.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Popup Required? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if (typedCsModel.IsPopupRequired.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "Popup Required? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if (typedCsModel.IsActive.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsActive Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    if (typedCsModel.IsActive.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "IsActive exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }


            // Reached when the base check failed or every field rule passed; in both cases this
            // method returns the result without changing it.
            return csValidationResult;
        }
    }
}
