/*
 * Creates, fills, saves and validates CsWarmer records, passing each step to the warmer-specific
 * action manager held by the base class. New records come from GetNewTWithoutRequiredAspectsAsync.
 * The add-or-update methods first check whether a record with the given code exists, then fill and
 * flag the model and finally add or update it. Both populate methods read raw values, turn a
 * concept code into a CsConceptId and only then write the fields. Validation runs the base rules
 * first and then checks the warmer name.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Keeps no state of its own: every method works through the manager given to the constructor,
    /// seen through CastCsActionManagerT.
    /// </summary>
    public class CsWarmerCsActionManagerTShared : CsActionManagerTSharedBase<CsWarmer>
    {
        /// <summary>
        /// The list name is the record's Id as text, returned at once with Task.FromResult. A model
        /// that is not a CsWarmer makes the cast throw InvalidCastException.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsWarmer)csModel).Id.ToString());
        }

        /// <summary>
        /// The cast runs on every access, so a manager that does not implement
        /// ICsWarmerCsActionManagerT fails with InvalidCastException at first use, not when the
        /// object is built.
        /// </summary>
        protected ICsWarmerCsActionManagerT CastCsActionManagerT => (ICsWarmerCsActionManagerT)CsActionManager;

        public CsWarmerCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {

        }


        /// <summary>
        /// The order is: create a bare model, set the given fields, apply defaults, then flag it as
        /// modified. The default step therefore sees the explicit values already in place. A null
        /// optional argument becomes an empty or minimum value; for example, CsConceptId null gives
        /// Guid.Empty.
        /// </summary>
        public async Task<CsWarmer> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel
            , bool createCsDeviceDataRecords, DateTime? utcNow
            , string WarmerName
            , CsLongString Code = null
            , CsLongString IntegrationCode = null
            , Guid? Id = default
            , Guid? CsConceptId = default
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default
            , DateTime? CreationDateTimeUtc = default
            , DateTime? LastModifiedDateTimeUtc = default)

        {
            // Id may be null here, and Code is passed as the CsLongString given, possibly null;
            // only the manager decides what those mean.
            var csModel = await CastCsActionManagerT
                .GetNewTWithoutRequiredAspectsAsync(
                    csContext
                    , CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel
                    , Id 
                    , Code //omit toString
                    , utcNow);

            csModel.WarmerName = WarmerName; //omit toString

            // A missing IntegrationCode becomes CsLongString.Empty rather than staying null.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty; //omit toString
            // For a nullable enum, default is the enum's zero value, whatever member that is.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default; //omit toString
            // Missing timestamps become DateTime.MinValue, not the current time or utcNow.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue; //omit toString
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue; //omit toString


            // Code and parentCsModel are given again, so the default step can base its values on
            // them as well as on the model.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext
                , CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum
                , csModel
                , Code
                , parentCsModel
                , utcNow);

            // Runs last, after defaults, so the modification mark reflects the finished model and
            // the given utcNow.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext
                , csModel
                , utcNow);

            return csModel;

        }








        /// <summary>
        /// Every value arrives as text. After the new/existing decision the record is filled from
        /// the strings, flagged as modified, then added or updated. Example: with IsNewAsString
        /// blank and code "W1" already stored with a real Id, the stored record is updated; if "W1"
        /// is not found, a new record is created and added.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel
            , bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = ""
, string CodeAsString = ""
, string IntegrationCodeAsString = ""
, string CsConceptCodeAsString = ""
, string PersistenceCsDatabaseEnumAsString = ""
, string WarmerNameAsString = ""
, string CreationDateTimeUtcAsString = ""
, string LastModifiedDateTimeUtcAsString = ""
, string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // malformed text makes this constructor throw a FormatException before any lookup runs.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);

            var Code = CodeAsString;

            ICsWarmer? csModel = null;
            // Convert.ToBoolean accepts only "true" or "false" (any case), and throws
            // FormatException for other non-blank text before any lookup.
            bool? isNewQ = string.IsNullOrWhiteSpace(IsNewAsString)
                ? null
                : Convert.ToBoolean(IsNewAsString);

            bool isNew = isNewQ ?? true;

            // Only when the caller gives no explicit new/existing flag does the lookup by code
            // decide it; an explicit "true" or "false" is trusted as given.
            if (isNewQ == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext
                    , Code //omit toString
                    , false);

                // A record found by code whose Id is still Guid.Empty counts as new, so it is
                // added rather than updated.
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            if (isNew)
            {
                // The new model gets the parsed Id, which is Guid.Empty for a blank IdAsString,
                // and the raw code text.
                csModel = await CastCsActionManagerT
                    .GetNewTWithoutRequiredAspectsAsync(
                    csContext
                    , CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel
                    , Id
                , Code //omit toString
                    , utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString explicitly said "false", since the earlier
                // lookup was skipped; the record is fetched by code here instead.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }


            // Passes csModel.Id.ToString() in place of IdAsString, so the Id set at creation or
            // found by lookup goes through population.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext
                , csModel
                , utcNow
                , csModel.Id.ToString()
, CodeAsString
, IntegrationCodeAsString
, CsConceptCodeAsString
, PersistenceCsDatabaseEnumAsString
, WarmerNameAsString
, CreationDateTimeUtcAsString
, LastModifiedDateTimeUtcAsString
, IsNewAsString);


            // Flagging happens before the save, so the add or update stores the modification mark.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext
                , csModel
                , utcNow);


            if (isNew)
            {
                // createCsDeviceDataRecords is inverted into the disable flag: false suppresses
                // the add-data records and true allows them.
                await CastCsActionManagerT.AddModelAsync(
                    csContext
                    , csModel
                    , new CsAddModelOptions()
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    });
                // Cleared only after a successful add, so a caller that reuses the model sends
                // later saves down the update path.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records take the update path, with the same inverted device-data flag.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext
                    , csModel
                    , new CsUpdateModelOptions()
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    });
            }



            return csModel;
        }

      


        /// <summary>
        /// Typed form of the string-based method with the same new/existing decision. It differs in
        /// two ways: it takes a concept code and turns it into an id itself, and it assigns the
        /// fields directly instead of calling the manager's string populate.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel
            , bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string WarmerName, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)

        {
            ICsWarmer? csModel = null;

            // When IsNew is given it decides add versus update outright, and no lookup runs before
            // the branch below.
            bool isNew = IsNew ?? true;

            // A null IsNew triggers the lookup by code; a given value decides add versus update.
            if (IsNew == null)
            {
                // Code is cast from CsLongString to string for the lookup, and the same text is
                // used for creation and assignment below.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext
                    , (string)Code
                    , false);

                // As in the string version, a found record with an empty Id is still treated as
                // new.
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            if (isNew)
            {
                csModel = await CastCsActionManagerT
                    .GetNewTWithoutRequiredAspectsAsync(
                    csContext
                    , CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel
                    , Id
                    , (string)Code
                    , utcNow);
            }
            else if (csModel == null)
            {
                // Only when IsNew was explicitly false: the existing record is fetched by code
                // here.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            }


            var localCsConceptId = Guid.Empty;

            // The CsConcept manager is built from the current one and disposed as soon as the id
            // lookup ends.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Turns CsConceptCode into the concept's Id. The lookup runs before any field
                // assignment, so a throwing lookup leaves the model's fields unchanged.
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                                            csContext
                                            , localCsConceptIdCsConceptCsActionManagerT
                                            , CsCodes.CsConcept.ToString()
                                            , CsConceptCode);
            }





            // Every field is overwritten from the arguments except Id, which only a new record
            // takes; on update the record found by code keeps its Id.
            if (isNew) csModel.Id = Id;
            // Code and IntegrationCode are stored as their string casts of the CsLongString
            // arguments.
            csModel.Code = (string)Code;
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.CsConceptId = localCsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.WarmerName = WarmerName;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Flagged after all fields are set, so the mark reflects the final values before the
            // save.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext
                , csModel
                , utcNow);

            if (isNew)
            {
                // Same add path as the string version: the device-data flag is inverted, and IsNew
                // is cleared once the add returns.
                await CastCsActionManagerT.AddModelAsync(
                    csContext
                    , csModel
                    , new CsAddModelOptions()
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    });
                csModel.IsNew = false;
            }
            else
            {
                // Updates the record found by code, keeping that record's Id.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext
                    , csModel
                    , new CsUpdateModelOptions()
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    });
            }



            return csModel;
        }








        /// <summary>
        /// Reads a generic import row into a warmer. Fields are matched by exact, case-sensitive
        /// name; unknown names are skipped, and a repeated name means the last one wins. A field
        /// missing from the row leaves its default: Guid.Empty, empty strings, CsDatabaseEnum.Empty
        /// or DateTime.MinValue. csModel must implement ICsWarmer, because the `as` cast gives null
        /// otherwise.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localWarmerName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;


            var populateCsWarmer = csModel as ICsWarmer;

            // The field count is read once, so the row's Fields array is expected not to change
            // during the loop.
            var csDataImportTableRowFieldsLength = csDataImportTableRow.Fields.Length;
            for (var i = 0; i < csDataImportTableRowFieldsLength; i++)
            {

                var csDataImportTableRowField = csDataImportTableRow.Fields[i];
                var fieldNameAsString = csDataImportTableRowField.FieldNameAsString;
                // Each match reads the value with a type name string that must agree with the cast
                // that follows, or the cast throws InvalidCastException.
                if (fieldNameAsString == nameof(CsWarmer.Id))
                {
                    localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.Code))
                {
                    localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.IntegrationCode))
                {
                    localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    continue;
                }

                // Matched by the literal "CsConceptCode" because the model holds a concept id, not
                // a code; the code is turned into an id after the loop.
                if (fieldNameAsString == "CsConceptCode")
                {
                    localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.PersistenceCsDatabaseEnum))
                {
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.WarmerName))
                {
                    localWarmerName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.CreationDateTimeUtc))
                {
                    localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    continue;
                }

                if (fieldNameAsString == nameof(CsWarmer.LastModifiedDateTimeUtc))
                {
                    localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    continue;
                }
            }

            var tmpCsConceptId = Guid.Empty;
            // The row's own Id becomes its concept id only when both tests hold: the row's Code
            // equals CsCodes.CsConcept, and the type name of the manager's default instance equals
            // it too. In every other case the concept code is looked up through a temporary
            // CsConcept manager.
            if (localCode.Value.Equals(CsCodes.CsConcept)
                && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                tmpCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    tmpCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localCsConceptCode
                        );
                }
            }

            // All assignments come after the awaited lookup, so a failed lookup leaves the model
            // unchanged. Once here, every field, Id included, is overwritten with the row values
            // or their defaults.
            populateCsWarmer.Id = localId;
            populateCsWarmer.Code = localCode;
            populateCsWarmer.IntegrationCode = localIntegrationCode;
            populateCsWarmer.CsConceptId = tmpCsConceptId;
            populateCsWarmer.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsWarmer.WarmerName = localWarmerName;
            populateCsWarmer.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsWarmer.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            // Flags the filled model with the given utcNow; this method does not save it.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext
                , populateCsWarmer
                , utcNow);
        }


        /// <summary>
        /// Same steps as the import-row version, but each value comes from its own string argument.
        /// Conversion is done by CsModelHelper.GetValueTyped, with a type name that must match the
        /// cast.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow
            , string IdAsString = ""
, string CodeAsString = ""
, string IntegrationCodeAsString = ""
, string CsConceptCodeAsString = ""
, string PersistenceCsDatabaseEnumAsString = ""
, string WarmerNameAsString = ""
, string CreationDateTimeUtcAsString = ""
, string LastModifiedDateTimeUtcAsString = ""
, string IsNewAsString = "")
        {
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localWarmerName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsWarmer = csModel as ICsWarmer;

            // IdAsString is converted by the helper rather than by new Guid, so blank or odd text
            // is handled as that helper decides.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid"
                , IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString"
                , CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString"
                , IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string"
                , CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"
                , PersistenceCsDatabaseEnumAsString);
            localWarmerName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string"
                , WarmerNameAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime"
                , CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime"
                , LastModifiedDateTimeUtcAsString);

            // Same rule for the concept id as in the import path: the row's own Id only in the
            // CsConcept case, and a lookup by code otherwise.
            var tmpCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept)
                && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                tmpCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    tmpCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localCsConceptCode
                        );
                }
            }

            // Every field is overwritten, even when its string argument was blank, with whatever
            // the helper returned for it.
            populateCsWarmer.Id = localId;
            populateCsWarmer.Code = localCode;
            populateCsWarmer.IntegrationCode = localIntegrationCode;
            populateCsWarmer.CsConceptId = tmpCsConceptId;
            populateCsWarmer.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsWarmer.WarmerName = localWarmerName;
            populateCsWarmer.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsWarmer.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            await CastCsActionManagerT.IndicateModificationAsync(
                csContext
                , populateCsWarmer
                , utcNow);
        }

        /// <summary>
        /// The model must implement ICsWarmer, or the cast throws before any loading.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsWarmer)csModel);
        }
        /// <summary>
        /// Loads the CsConcept whose Id equals CsConceptId, stores it in
        /// Selected_CsConceptId_CsConcept and returns it. The return type allows null, so the
        /// selection may be empty. The temporary CsConcept manager is disposed when the method
        /// returns.
        /// </summary>
        public async Task<CsConcept?> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsWarmer csModelT)
        {
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await localCsConceptIdCsConceptCsActionManagerT.GetModelTAsync(
                    csContext
                    , csModelT.CsConceptId
                    , false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }



        /// <summary>
        /// The name checks run only if the base validation succeeded. The first failing rule sets
        /// the message, marks failure and returns at once, so at most one name message is reported.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {


                // A concrete CsWarmer is needed here; any other ICsModel makes this cast throw.
                var targetCsModel = (CsWarmer)csModel;


                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null name counts as empty, so both null and "" fail with the same "not
                    // specified" message.
                    if ((targetCsModel.WarmerName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((targetCsModel.WarmerName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // A name of 255 characters passes and one of 256 fails, so an accepted name
                    // has 1 to 255 characters.
                    if ((targetCsModel.WarmerName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                
            }

            // Also reached when the base validation failed, in which case the base result comes
            // back unchanged.
            return csValidationResult;
        }

    }
}
