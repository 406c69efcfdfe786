/*
 * Creates, fills, saves and validates CsIndex records by handing the storage work to the typed
 * action manager, which it gets by casting the base CsActionManager. A new record is built in a
 * fixed order: blank model, then its own fields, then ApplyDefaultsAsync, then
 * IndicateModificationAsync. The two add-or-update methods decide whether a record is new with a
 * lookup by Code unless IsNew is supplied. They then fill the model, mark it modified, and call
 * AddModelAsync or UpdateModelAsync. The populate methods turn import-row fields or strings into
 * typed values, resolve the concept code to an Id and overwrite every stored field.
 * ValidateAspectsAsync adds IndexName rules after the base checks.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Property Use Extensions for Index
    /// </summary>
    public class CsIndexCsActionManagerTShared : CsActionManagerTSharedBase<CsIndex>
    {
        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // The cast throws InvalidCastException for any model that is not a CsIndex. No work is
            // awaited, so the name is wrapped in a completed task, and a null IndexName comes back
            // as null.
            return Task.FromResult(((CsIndex)csModel).IndexName);
        }

        /// <summary>
        /// CsActionManagerT (cast from CsActionManager)
        /// </summary>
        protected ICsIndexCsActionManagerT CastCsActionManagerT => (ICsIndexCsActionManagerT)this.CsActionManager;

        /// <summary>
        /// CTOR
        /// </summary>
        public CsIndexCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// GetNewTAsync - Get New CsIndex
        /// </summary>
        public async Task<CsIndex> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IndexName, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            //get new CsIndex, this time specifically invoking the GetNewT with spectific TModel signature
            var csModel = (await CastCsActionManagerT
                .GetNewTWithoutRequiredAspectsAsync(csContext, CsIndex.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow));

            //populate CsIndex specific properties
            csModel.IndexName = IndexName;

            // Optional arguments left null fall back to empty or minimum values. For example,
            // omitting CreationDateTimeUtc stores DateTime.MinValue. These values are set before
            // ApplyDefaultsAsync runs, and IndicateModificationAsync runs last on the finished
            // model.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;


            //populate standard defaults
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsIndex.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);

            //indiate modification
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


            //return the new CsIndex
            return csModel;
        }

        /// <summary>
        /// AddOrUpdateByStringParameters
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IndexNameAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            //determine Id from populateParameters if it is present (otherwise default)
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);

            //determine Code from populateParameters if it is present (otherwise default)
            var Code = CodeAsString;

            //Default csModel
            ICsIndex csModel = null;

            //determine if this is a new model from populateParameters if it is present(otherwise default)
            var isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? (bool?)null : Convert.ToBoolean(IsNewAsString);


            // An explicit IsNew value wins; false still loads the record by Code. The default of true only survives
            // when IsNew was given. Convert.ToBoolean accepts only "true" or "false" in any case,
            // ignoring surrounding whitespace, and throws FormatException for other non-blank
            // text.
            var is_new = isNew ?? true;

            //if IsNew was not explicitly declared, get model by code first and determine if it is new
            if (isNew == null)
            {
                // This runs only when IsNew is blank. The third argument is passed as false on
                // every Code lookup in this class. A record that is not found, or is returned with
                // an empty Id, counts as new. For example, Code "A1" with nothing stored gives
                // is_new true, so a blank model is created with the parsed Id. A blank IdAsString
                // yields Guid.Empty, and a malformed one makes the Guid constructor throw
                // FormatException before any lookup.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // The string values are then applied through the manager with
                // csModel.Id.ToString() rather than IdAsString, so the model keeps the Id it was
                // created or loaded with. If IsNew is "false" and no record has that Code, csModel
                // stays null and reading its Id throws NullReferenceException.
                is_new = (csModel == null || csModel.Id == Guid.Empty);
            }

            //if it is new, create new
            if (is_new)
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsIndex.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);


            //apply stringified-values onto csModel
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, IndexNameAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            //indicate modification
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            //call Add or Update DataAccess Call
            if (is_new)
            {
                // The add options invert the flag: createCsDeviceDataRecords false sets
                // DisableCreateDataAddModel true. After the add, IsNew is cleared so the returned
                // model reports that it is stored.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });

                //set new to false
                csModel.IsNew = false;
            }
            else
            {
                // Existing records are updated with the same inverted flag, here applied to
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            //return the csModel
            return csModel;
        }

        /// <summary>
        /// AddOrUpdateByParameters
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string IndexName, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            //Default csModel
            ICsIndex csModel = null;

            //if IsNew was not explicitly declared, get model by code first and determine if it is new
            var is_new = IsNew ?? true;
            // Only an unspecified IsNew lets the database lookup decide. Passing true or false trusts
            // the caller; false still loads the existing record by Code.
            if (IsNew == null)
            {
                // CsLongString is explicitly converted to string for the lookup. As in the string
                // variant, only a missing record or an empty Id makes is_new true, and the new
                // model is created with the supplied Id and Code.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
                // When IsNew is false, the existing record is loaded by Code further down. If no
                // such record exists, csModel stays null and the first property assignment throws
                // NullReferenceException.
                is_new = (csModel == null || csModel.Id == Guid.Empty);
            }

            //if it is new, create new
            if (is_new)
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsIndex.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);

            //determine CsConceptId from CsConceptCode
            var CsConceptId = Guid.Empty;
            {
                // The braces limit the concept manager's lifetime, so it is disposed as soon as
                // the Id has been resolved. It is not held during the add or update.
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // Resolves the caller's concept code to its Id through the concept manager. The
                // result replaces the Guid.Empty start value.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            //populate values onto csModel
            if (is_new) csModel.Id = Id;
            // Every other value is overwritten, including the timestamps, even on a model loaded
            // from storage. Callers must pass the full intended state, not just the changed
            // fields.
            csModel.Code = Code;
            // The Id is assigned only for new records, so an existing record keeps its stored Id
            // even when a different Id is passed in.
            csModel.IntegrationCode = IntegrationCode;
            // The concept Id comes from the code lookup above, not from the caller.
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.IndexName = IndexName;
            // Both timestamps come straight from the caller. IndicateModificationAsync runs
            // afterwards with utcNow.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            //indicate modification
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            //call Add or Update DataAccess Call
            if (is_new)
            {
                // A createCsDeviceDataRecords value of false disables the data-add record for this
                // insert.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Clearing IsNew after the add keeps the returned model consistent with what is
                // now stored.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records go through the update call instead, and their IsNew flag is
                // left untouched.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            //return the csModel
            return csModel;
        }

        /// <summary>
        /// PopulateFromCsDataImportTableRowAsync
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            //create typed field values
            var localId = Guid.Empty;
            // These start values survive for any field the row does not contain. For example, a
            // row holding only IndexName "Main" still writes Guid.Empty as the Id and an empty
            // Code.
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localIndexName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

                // The 'as' cast gives null for a model that is not an ICsIndex. The assignments
                // further down then throw NullReferenceException.
                var populateCsIndex = csModel as ICsIndex;

                //go through the populated context
                for (int i = 0; i < csDataImportTableRow.Fields.Length; i++)
                {
                    //get the field
                    var csDataImportTableRowField = csDataImportTableRow.Fields[i];

                //typed populate
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    // Field names must match exactly, including case. Unknown names are skipped,
                    // and if a name appears twice, the later field's value wins. Each value is
                    // converted by GetValueTyped using the type name given as text.
                    case "Id": localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid"); break;
                    case "Code": localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString"); break;
                    case "IntegrationCode": localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString"); break;
                    // The concept is read as a code here and turned into an Id only after the
                    // loop.
                    case "CsConceptCode": localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case "PersistenceCsDatabaseEnum": localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); break;
                    case "IndexName": localIndexName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case "CreationDateTimeUtc": localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); break;
                    case "LastModifiedDateTimeUtc": localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); break;
                }
                }
            //determine localCsConceptId from localCsConceptIdCode
            var localCsConceptId = Guid.Empty;

            // A record counts as a concept when its Code equals the concept code and the manager's
            // default instance has a type named the same. In that case the record is its own
            // concept, so its Id is used as the concept Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))   //this is a concept
                localCsConceptId = localId;
            else //not a concept
            {
                // In any other case, the concept code is resolved through a temporary concept
                // manager. That manager is disposed when this else block ends.
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }


            //update field values
            populateCsIndex.Id = localId;
            // Every field is overwritten, including Id, so fields missing from the row reset the
            // model to the empty or minimum values set above.
            populateCsIndex.Code = localCode;
            populateCsIndex.IntegrationCode = localIntegrationCode;
            populateCsIndex.CsConceptId = localCsConceptId;
            populateCsIndex.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsIndex.IndexName = localIndexName;
            populateCsIndex.CreationDateTimeUtc = localCreationDateTimeUtc;
            // Only after all fields are set is the model marked modified.
            populateCsIndex.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            //indicate modification
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsIndex, utcNow);
        }

        /// <summary>
        /// PopulateFromStringValues
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IndexNameAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            //create typed field values
            var localId = Guid.Empty;
            // These start values are all replaced by the conversions below. They only fix each
            // local's type.
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localIndexName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            //cast
            var populateCsIndex = csModel as ICsIndex;

            //apply stringified-values onto localCsModel
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            // Each string is converted by the model helper according to the type name given as
            // text. Passing an empty string, which is the default for every parameter, still goes
            // through the conversion.
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum value is parsed from text by the helper, using the same type name that the
            // import path uses.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localIndexName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IndexNameAsString);
            // Both timestamps are parsed the same way as the other fields.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            //determine localCsConceptId from localCsConceptIdCode
            var localCsConceptId = Guid.Empty;

            // The same self-reference rule as the import path: a concept record uses its own Id as
            // its concept Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))   //this is a concept
                localCsConceptId = localId;
            else //not a concept
            {
                // Other records resolve the concept code through a concept manager that is
                // disposed at the end of this block.
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }



            //populate field values
            populateCsIndex.Id = localId;
            // All fields, Id included, are replaced by the converted values. This overwrites
            // whatever the model held before.
            populateCsIndex.Code = localCode;
            populateCsIndex.IntegrationCode = localIntegrationCode;
            populateCsIndex.CsConceptId = localCsConceptId;
            populateCsIndex.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsIndex.IndexName = localIndexName;
            populateCsIndex.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsIndex.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            //indicate modification
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsIndex, utcNow);
        }

        /// <summary>
        /// UpdateSelectedPropertiesAsync
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            //update and get Selected_CsConceptId_CsConcept
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsIndex)csModel);
        }

        /// <summary>
        /// UpdateAndGetSelected_CsConceptId_CsConcept
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsIndex csModelT)
        {
            //update and get Selected_CsConceptId_CsConcept
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            // Loads the concept whose Id is stored on the index and caches it on the model. The
            // same object is returned, and the concept manager is disposed when the method exits.
            // This does not call IndicateModificationAsync.
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        /// <summary>
        /// ValidateAspectsAsync
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            //base validation
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            // The name rules run only when the base validation passed. Otherwise the base result
            // is returned unchanged.
            if (csValidationResult.ResultIsSuccessful)
            {
                //break cast
                var csModelT = (CsIndex)csModel;

                //IndexName
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null name is treated as empty. A whitespace-only name such as " " is not
                    // empty, so it passes this check.
                    if ((csModelT.IndexName ?? string.Empty).Equals(string.Empty))
                    {
                        // The first failing rule sets the message and the failure flag and returns
                        // at once, so later rules are not checked.
                        csValidationResult.ResultMessage = "Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The length is counted in UTF-16 characters of the name, with null counted as
                    // an empty string.
                    if ((csModelT.IndexName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The upper bound is inclusive: a 255-character name passes and a
                    // 256-character name fails.
                    if ((csModelT.IndexName ?? string.Empty).ToString().Length > 255)
                    {
                        // The result object passed in is the one modified and returned, so callers
                        // see the failure on their own instance.
                        csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }



            //return
            return csValidationResult;
        }
    }
}
