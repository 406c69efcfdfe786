/*
 * Builds, fills, saves and validates device data change records through a typed action manager.
 * Every method reaches storage through CastCsActionManagerT, which casts the base class's
 * CsActionManager to the device-data-change interface. Related concept, device, CsWks and CsUser
 * records are turned from codes into Ids by short-lived helper managers, and each helper is
 * disposed as soon as its lookup finishes. Models come in three ways: GetNewTAsync takes typed
 * values, the two AddOrUpdate methods find a record by Code and then add or update it, and the two
 * Populate methods read an import row or a set of strings. Each of these paths ends with
 * IndicateModificationAsync, and the AddOrUpdate methods call it before AddModelAsync or
 * UpdateModelAsync. ValidateAspectsAsync runs the base checks first and then stops at the first
 * failing rule for ChangedJSON, ChangedId or ChangedCsConceptId.
 */
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// The generic base is closed over Models.CsDeviceDataChange. The class keeps no fields of its
    /// own: the manager given to the constructor goes to the base, and every member works through
    /// the base's CsActionManager or through CastCsActionManagerT.
    /// </summary>
    public class CsDeviceDataChangeCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsDeviceDataChange>
    {

        /// <summary>
        /// The list name is the record's Id in default GUID text, which is 32 hex digits and 4
        /// hyphens, 36 characters. The direct cast throws InvalidCastException for a model of
        /// another type. The value is ready at once, so it is wrapped in a completed task and
        /// nothing is awaited.
        /// </summary>
        public override Task<string> GetUiListNameAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            return Task.FromResult(((Models.CsDeviceDataChange)csModel).Id.ToString());
        }


        /// <summary>
        /// The cast runs again on every read and is never cached, so it always reflects the
        /// CsActionManager the base currently returns. If that object does not implement
        /// ICsDeviceDataChangeCsActionManagerT, every method that uses this property throws
        /// InvalidCastException.
        /// </summary>
        protected Interfaces.ICsDeviceDataChangeCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (Interfaces.ICsDeviceDataChangeCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// Nothing is set up here beyond handing the manager to the base; all later behaviour
        /// depends on that manager.
        /// </summary>
        public CsDeviceDataChangeCsActionManagerTShared(Interfaces.ICsActionManager csActionManager)
           : base(csActionManager)
        {
        }


        /// <summary>
        /// Gets a new instance of the CsDeviceDataChange.
        /// </summary>
        public async Task<Models.CsDeviceDataChange> GetNewTAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid ChangedId, Guid ChangedCsConceptId, Types.CsLongString ChangedJSON, Types.CsLongString Code = null, Types.CsLongString IntegrationCode = null, Guid? Id = default, Guid? CsConceptId = default, Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Enums.CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default, Guid? CsDeviceId = default, Guid? FilterCsWksId = default, Guid? FilterCsUserId = default, bool? IsSyncApplied = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default)
        {
            // The model is first created with the class's static default target database, the
            // parent, the optional Id and Code, and the clock value. The remaining fields are then
            // written over it one by one. createCsDeviceDataRecords plays no part in this method
            // and the model is not saved.
            Models.CsDeviceDataChange csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            // ChangedId, ChangedCsConceptId and ChangedJSON are the three required parameters.
            // They are also the fields ValidateAspectsAsync rejects when empty, so callers cannot
            // leave them out here.
            csModel.ChangedId = ChangedId;

            csModel.ChangedCsConceptId = ChangedCsConceptId;

            csModel.ChangedJSON = (string)ChangedJSON;

            // A null IntegrationCode becomes CsLongString.Empty before the conversion to string,
            // so the model never gets it from a null long string.
            csModel.IntegrationCode = (string)(IntegrationCode ?? Types.CsLongString.Empty);


            // An omitted Guid parameter stores Guid.Empty. For example, CsDeviceId left null gives
            // a record with no device reference.
            csModel.CsConceptId = CsConceptId == null ? Guid.Empty : CsConceptId.GetValueOrDefault();


            // A null enum argument falls back to the enum's default zero value through
            // GetValueOrDefault. The same applies to TargetCsDatabaseEnum below.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();


            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum.GetValueOrDefault();


            csModel.CsDeviceId = CsDeviceId == null ? Guid.Empty : CsDeviceId.GetValueOrDefault();


            csModel.FilterCsWksId = FilterCsWksId == null ? Guid.Empty : FilterCsWksId.GetValueOrDefault();


            csModel.FilterCsUserId = FilterCsUserId == null ? Guid.Empty : FilterCsUserId.GetValueOrDefault();


            // A missing flag becomes false, and missing timestamps become DateTime.MinValue.
            csModel.IsSyncApplied = IsSyncApplied == null ? false : IsSyncApplied.GetValueOrDefault();


            csModel.CreationDateTimeUtc = CreationDateTimeUtc == null ? DateTime.MinValue : CreationDateTimeUtc.GetValueOrDefault();


            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc == null ? DateTime.MinValue : LastModifiedDateTimeUtc.GetValueOrDefault();


            // Defaults are applied only after the explicit values are written, so
            // ApplyDefaultsAsync works on the filled model. It receives the same target database,
            // Code, parent and clock as the creation step.
            await CsActionManager.ApplyDefaultsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);
            // The modification mark comes last, so it follows both the explicit fields and the
            // defaults. The model is returned to the caller unsaved.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Upsert driven entirely by text. The record is found by Code unless IsNewAsString says
        /// true. A new model is created when nothing usable is found. All fields are filled from
        /// the strings through PopulateFromStringValuesAsync, and the model is then added or
        /// updated according to the outcome.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {

            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Other text must be a GUID the Guid constructor can parse, or it
            // throws FormatException before any lookup takes place.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);



            // Code is used exactly as given, both for the lookup and for the new model.
            string Code = CodeAsString;

            Interfaces.ICsDeviceDataChange? csModel = null;

            // Blank text gives null. Convert.ToBoolean accepts only true or false, in any letter
            // case, and throws FormatException on other text such as "1", before any lookup runs.
            bool? isNew = string.IsNullOrWhiteSpace(IsNewAsString) == false ? Convert.ToBoolean(IsNewAsString) : null;
            // Only an explicit true skips the lookup. Null and false both search by Code, so
            // "false" cannot force an update of a record that does not exist. Example:
            // IsNewAsString is empty and Code matches nothing, so csModel is null, isNew becomes
            // true and the record is added.
            if (isNew != true)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A found model whose Id is Guid.Empty counts as absent and is replaced by a fresh
                // model.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew == true)
            {
                // On this branch any looked-up model is discarded. When isNew is false, csModel is
                // the record that was found, and it is edited in place.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }

            // Every field but Id is overwritten from the strings, even on an existing record.
            // Parameters left at "" are therefore parsed from empty text rather than skipped.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, IdAsString: csModel.Id.ToString(), CodeAsString: CodeAsString, IntegrationCodeAsString: IntegrationCodeAsString, CsConceptCodeAsString: CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString: PersistenceCsDatabaseEnumAsString, TargetCsDatabaseEnumAsString: TargetCsDatabaseEnumAsString, CsDeviceCodeAsString: CsDeviceCodeAsString, FilterCsWksCodeAsString: FilterCsWksCodeAsString, FilterCsUserCodeAsString: FilterCsUserCodeAsString, ChangedIdAsString: ChangedIdAsString, ChangedCsConceptCodeAsString: ChangedCsConceptCodeAsString, ChangedJSONAsString: ChangedJSONAsString, IsSyncAppliedAsString: IsSyncAppliedAsString, CreationDateTimeUtcAsString: CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString: LastModifiedDateTimeUtcAsString, IsNewAsString: IsNewAsString);

            // The mark is set after the fields are populated and before the save call.
            // AddOrUpdateByParametersAsync follows the same order.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                // createCsDeviceDataRecords is inverted into the disable option. Passing false
                // sets DisableCreateDataAddModel to true, and passing true sets it to false.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared only after AddModelAsync returns, so an add that throws leaves
                // the model still marked as new.
                csModel.IsNew = false;
            }
            else
            {
                // The update path inverts createCsDeviceDataRecords the same way into
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // The caller gets back the same instance that was just added or updated.
            return csModel;
        }


        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. Related records arrive as codes
        /// and are resolved to Ids inside this method. The nullable IsNew decides whether a lookup
        /// by Code happens, following the same rule as the string version.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, Enums.CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWksCode, string FilterCsUserCode, Guid ChangedId, string ChangedCsConceptCode, Types.CsLongString ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {



            Interfaces.ICsDeviceDataChange? csModel = null;


            // isNew starts as true when IsNew is null, but the test below checks IsNew itself. A
            // null IsNew therefore still triggers the lookup, and the lookup result replaces this
            // starting value. Only IsNew == true keeps it without a search.
            bool isNew = IsNew ?? true;
            if (IsNew != true)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew == true)
            {
                // The new model already receives Id and Code here. The assignments further down
                // write Code again and, for new records, Id.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            }



            // Each of the five blocks follows one pattern. It builds a helper manager from the
            // current one and asks GetRelatedIdFromCodeAsync for the Id that matches the code. The
            // using declaration then disposes the helper at the block's closing brace, before the
            // next lookup begins.
            Guid CsConceptId = Guid.Empty;
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // The code kind, passed as text, tells the resolver which kind of record to
                // search. Device, CsWks, CsUser and the changed concept repeat this pattern with
                // their own helper types.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
            }


            Guid CsDeviceId = Guid.Empty;
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), CsDeviceCode);
            }


            Guid FilterCsWksId = Guid.Empty;
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), FilterCsWksCode);
            }


            Guid FilterCsUserId = Guid.Empty;
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), FilterCsUserCode);
            }


            // ChangedCsConceptCode is resolved against concepts just like CsConceptCode, but
            // through its own helper instance and into a separate Id.
            Guid ChangedCsConceptId = Guid.Empty;
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                ChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), ChangedCsConceptCode);
            }

            // The caller's Id is set only on add; a record found by Code keeps its own. The values
            // are applied in one block, after all lookups succeed, so a failed lookup leaves the
            // model unchanged.
            if (isNew) csModel.Id = Id;

            // Every field other than Id is written on both add and update. An update therefore
            // replaces all stored values with the arguments, including empty ones.
            csModel.Code = (string)Code;

            csModel.IntegrationCode = (string)IntegrationCode;

            csModel.CsConceptId = CsConceptId;

            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;

            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;

            csModel.CsDeviceId = CsDeviceId;

            csModel.FilterCsWksId = FilterCsWksId;

            csModel.FilterCsUserId = FilterCsUserId;

            csModel.ChangedId = ChangedId;

            csModel.ChangedCsConceptId = ChangedCsConceptId;

            csModel.ChangedJSON = (string)ChangedJSON;

            csModel.IsSyncApplied = IsSyncApplied;

            csModel.CreationDateTimeUtc = CreationDateTimeUtc;

            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // The mark comes after all assignments and before the save, as in the string-driven
            // method.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // The update path inverts createCsDeviceDataRecords the same way, into
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Reads one import row into csModel in three phases: gather the field values by name into
        /// locals, resolve related codes into Ids, then write every field. Fields missing from the
        /// row keep the local defaults, and those defaults still overwrite the model. For example,
        /// a row without IsSyncApplied sets it to false, and one without CreationDateTimeUtc sets
        /// DateTime.MinValue.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, DateTime? utcNow, Models.Helper.CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;

            Types.CsLongString localCode = Types.CsLongString.Empty;

            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

            string localCsConceptCode = string.Empty;

            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            Enums.CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            string localCsDeviceCode = string.Empty;

            string localFilterCsWksCode = string.Empty;

            string localFilterCsUserCode = string.Empty;

            Guid localChangedId = Guid.Empty;

            string localChangedCsConceptCode = string.Empty;

            Types.CsLongString localChangedJSON = Types.CsLongString.Empty;

            bool localIsSyncApplied = default;

            DateTime localCreationDateTimeUtc = DateTime.MinValue;

            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The `as` cast gives null for a model of another type. That null surfaces as a
            // NullReferenceException only at the first assignment, after all the lookups have
            // already run.
            Interfaces.ICsDeviceDataChange populateCsDeviceDataChange = csModel as Interfaces.ICsDeviceDataChange;

            {
                // The order of fields in the row does not matter. A name that appears twice keeps
                // the value of the later field, and names the switch does not list are skipped.
                int csDataImportTableRowCount = csDataImportTableRow.Fields.Length;
                for (int csDataImportTableRowIndex = 0; csDataImportTableRowIndex < csDataImportTableRowCount; csDataImportTableRowIndex++)
                {
                    Models.Helper.CsDataImportTableRowField localCsDataImportTableRowField = csDataImportTableRow.Fields[csDataImportTableRowIndex];
                    // C# string switch matching is exact and case-sensitive, so "id" does not
                    // match "Id".
                    switch (localCsDataImportTableRowField.FieldNameAsString)
                    {

                        case "Id":
                            {
                                // GetValueTyped is asked for the named type, and its object result
                                // is cast. A result of any other type throws InvalidCastException
                                // and ends the read, with the model not yet changed.
                                localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                                break;
                            }


                        case "Code":
                            {
                                localCode = (Types.CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                                break;
                            }


                        case "IntegrationCode":
                            {
                                localIntegrationCode = (Types.CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                                break;
                            }


                        case "CsConceptCode":
                            {
                                // Related records arrive as codes here, as plain strings. They
                                // become Ids only in the resolution phase below.
                                localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "PersistenceCsDatabaseEnum":
                            {
                                localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                                break;
                            }


                        case "TargetCsDatabaseEnum":
                            {
                                localTargetCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                                break;
                            }


                        case "CsDeviceCode":
                            {
                                localCsDeviceCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "FilterCsWksCode":
                            {
                                localFilterCsWksCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "FilterCsUserCode":
                            {
                                localFilterCsUserCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "ChangedId":
                            {
                                localChangedId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                                break;
                            }


                        case "ChangedCsConceptCode":
                            {
                                localChangedCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "ChangedJSON":
                            {
                                localChangedJSON = (Types.CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                                break;
                            }


                        case "IsSyncApplied":
                            {
                                localIsSyncApplied = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                                break;
                            }


                        case "CreationDateTimeUtc":
                            {
                                localCreationDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                                break;
                            }


                        case "LastModifiedDateTimeUtc":
                            {
                                localLastModifiedDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                                break;
                            }

                    }
                }
            }

            Guid localCsConceptId = Guid.Empty;
            // Self-reference rule: the row's own Id is used instead of a lookup only when the
            // row's Code equals Models.CsCodes.CsConcept and the default instance's type name
            // equals it as well. Otherwise the code is resolved through a temporary CsConcept
            // helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                // The helper is disposed when this else block ends, so each lookup holds its own
                // short-lived manager.
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            Guid localCsDeviceId = Guid.Empty;
            // The same self-reference test guards the device, CsWks, CsUser and changed-concept
            // Ids. When it holds, all five related Ids become localId.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode);
            }

            Guid localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode);
            }

            Guid localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode);
            }

            Guid localChangedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
            }

            // Id is written from the row too, so a row without an Id field sets the model's Id to
            // Guid.Empty.
            populateCsDeviceDataChange.Id = localId;

            populateCsDeviceDataChange.Code = (string)localCode;

            populateCsDeviceDataChange.IntegrationCode = (string)localIntegrationCode;

            populateCsDeviceDataChange.CsConceptId = localCsConceptId;

            populateCsDeviceDataChange.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            populateCsDeviceDataChange.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;

            populateCsDeviceDataChange.CsDeviceId = localCsDeviceId;

            populateCsDeviceDataChange.FilterCsWksId = localFilterCsWksId;

            populateCsDeviceDataChange.FilterCsUserId = localFilterCsUserId;

            populateCsDeviceDataChange.ChangedId = localChangedId;

            populateCsDeviceDataChange.ChangedCsConceptId = localChangedCsConceptId;

            populateCsDeviceDataChange.ChangedJSON = (string)localChangedJSON;

            populateCsDeviceDataChange.IsSyncApplied = localIsSyncApplied;

            populateCsDeviceDataChange.CreationDateTimeUtc = localCreationDateTimeUtc;

            populateCsDeviceDataChange.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // The model is marked once, after every field has been written, and is not saved here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChange, utcNow);
        }

        /// <summary>
        /// String counterpart of the import-row reader. Each parameter is converted by
        /// CsModelHelper.GetValueTyped using the same type names. No parameter is skipped, so one
        /// left at its default is converted too and its result written. Related codes are resolved
        /// with the same self-reference rule.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;

            Types.CsLongString localCode = Types.CsLongString.Empty;

            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

            string localCsConceptCode = string.Empty;

            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            Enums.CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            string localCsDeviceCode = string.Empty;

            string localFilterCsWksCode = string.Empty;

            string localFilterCsUserCode = string.Empty;

            Guid localChangedId = Guid.Empty;

            string localChangedCsConceptCode = string.Empty;

            Types.CsLongString localChangedJSON = Types.CsLongString.Empty;

            bool localIsSyncApplied = default;

            DateTime localCreationDateTimeUtc = DateTime.MinValue;

            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            Interfaces.ICsDeviceDataChange populateCsDeviceDataChange = csModel as Interfaces.ICsDeviceDataChange;

            // Conversions run in parameter order. The first one that throws stops the method
            // before any lookup or assignment, leaving the model untouched.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);

            localCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);

            localIntegrationCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);

            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);

            localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);

            localTargetCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);

            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);

            localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);

            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);

            localChangedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ChangedIdAsString);

            localChangedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedCsConceptCodeAsString);

            localChangedJSON = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ChangedJSONAsString);

            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);

            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);

            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            Guid localCsConceptId = Guid.Empty;
            // Same self-reference test as in PopulateFromCsDataImportTableRowAsync, evaluated
            // again for each of the five related Ids.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            Guid localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode);
            }

            Guid localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode);
            }

            Guid localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode);
            }

            Guid localChangedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
            }


            // When AddOrUpdateByStringParametersAsync calls this through the typed manager, it
            // passes the model's own Id as IdAsString, so this write leaves the Id as it was.
            populateCsDeviceDataChange.Id = localId;

            populateCsDeviceDataChange.Code = (string)localCode;

            populateCsDeviceDataChange.IntegrationCode = (string)localIntegrationCode;

            populateCsDeviceDataChange.CsConceptId = localCsConceptId;

            populateCsDeviceDataChange.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            populateCsDeviceDataChange.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;

            populateCsDeviceDataChange.CsDeviceId = localCsDeviceId;

            populateCsDeviceDataChange.FilterCsWksId = localFilterCsWksId;

            populateCsDeviceDataChange.FilterCsUserId = localFilterCsUserId;

            populateCsDeviceDataChange.ChangedId = localChangedId;

            populateCsDeviceDataChange.ChangedCsConceptId = localChangedCsConceptId;

            populateCsDeviceDataChange.ChangedJSON = (string)localChangedJSON;

            populateCsDeviceDataChange.IsSyncApplied = localIsSyncApplied;

            populateCsDeviceDataChange.CreationDateTimeUtc = localCreationDateTimeUtc;

            populateCsDeviceDataChange.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // As in the import-row reader, the mark is set last and nothing is saved.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChange, utcNow);
        }


        /// <summary>
        /// Loads the five related records one after another and stores each on the model's
        /// Selected_ properties. The awaits run in sequence, so a failure stops the remaining loads
        /// while selections already loaded stay set. A model that is not an ICsDeviceDataChange
        /// throws InvalidCastException on the first cast.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (Interfaces.ICsDeviceDataChange)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (Interfaces.ICsDeviceDataChange)csModel);
            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (Interfaces.ICsDeviceDataChange)csModel);
            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (Interfaces.ICsDeviceDataChange)csModel);
            await UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(csContext, (Interfaces.ICsDeviceDataChange)csModel);
        }

        // Selection properties ...

        public async Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            // A temporary CsConcept manager is built from this one. The using declaration disposes
            // it when the method returns, after the awaited fetch has completed.
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            // The selection is overwritten with whatever GetModelTAsync returns for the stored Id,
            // and that same value is returned to the caller.
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
            return csModelT.Selected_CsConceptId_CsConcept;
        }


        public async Task<Models.CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            // Same pattern for the device: build a helper, fetch by CsDeviceId, store the result
            // and return it.
            using var genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId);
            return csModelT.Selected_CsDeviceId_CsDevice;
        }


        public async Task<Models.CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            // The CsWks selection comes from FilterCsWksId through a CsWks helper that is disposed
            // at method end.
            using var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsWksId);
            return csModelT.Selected_FilterCsWksId_CsWks;
        }


        public async Task<Models.CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            // The CsUser selection comes from FilterCsUserId through a CsUser helper that is
            // disposed at method end.
            using var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsUserId);
            return csModelT.Selected_FilterCsUserId_CsUser;
        }


        public async Task<Models.CsConcept> UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            // ChangedCsConceptId also goes through a CsConcept manager, but fills its own
            // selection, separate from the one for CsConceptId.
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_ChangedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.ChangedCsConceptId);
            return csModelT.Selected_ChangedCsConceptId_CsConcept;
        }

        /// <summary>
        /// The base aspects are checked first, and only a successful base result reaches the rules
        /// below. Those rules run in a fixed order and return at the first failure with
        /// ResultMessage set. A record missing both ChangedJSON and ChangedId therefore reports
        /// only the ChangedJSON message.
        /// </summary>
        public async override Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Interfaces.ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {

                // This cast throws InvalidCastException for a model of another type, but only
                // after the base check has passed.
                Models.CsDeviceDataChange data = (Models.CsDeviceDataChange)csModel;


                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null ChangedJSON is replaced by CsLongString.Empty's text before the
                    // comparison, so null and empty fail the same rule.
                    if ((data.ChangedJSON ?? (string)Types.CsLongString.Empty).Equals((string)Types.CsLongString.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedJSON Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // ChangedId must name a record. Guid.Empty is rejected, even though
                    // GetNewTAsync's other optional Guids default to it.
                    if (data.ChangedId.Equals(Guid.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // ChangedCsConceptId is rejected when it is Guid.Empty, which is what the
                    // code-based paths store when the changed concept code resolves to nothing.
                    if (data.ChangedCsConceptId.Equals(Guid.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // The length rules reuse the same null handling as the emptiness check above.
                    if ((data.ChangedJSON ?? (string)Types.CsLongString.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedJSON Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((data.ChangedJSON ?? (string)Types.CsLongString.Empty).ToString().Length > int.MaxValue)
                    {
                        csValidationResult.ResultMessage = "ChangedJSON exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if (data.ChangedId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // A Guid's default text is 36 characters, so the stored value sits exactly at
                    // this limit. For example, a value written as eight, four, four, four and
                    // twelve hex digits joined by hyphens is 36 long.
                    if (data.ChangedId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if (data.ChangedCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // ChangedCsConceptId is measured the same way, against the same 36-character
                    // limit.
                    if (data.ChangedCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // A result that passes every rule is returned unchanged, including any message the
            // base check set.
            return csValidationResult;
        }

    }

}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
