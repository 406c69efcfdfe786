#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
using System.Threading.Tasks;
using aaDateTime = System.DateTime;
using aaAsString = System.String;
using aaInt32 = System.Int32;
using aaGuid = System.Guid;
using aaConvert = System.Convert;
using aaTask = System.Threading.Tasks.Task;
using aaGuidOrNull = System.Nullable<System.Guid>;
using aaDateTimeOrNull = System.Nullable<System.DateTime>;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Shared action manager for CsDeviceDataChange records. It creates records with defaults, adds
    /// or updates them from typed values, text values or import rows, resolves the linked concept,
    /// device, workstation and user ids, and validates the change data.
    /// </summary>
    public class CsDeviceDataChangeCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsDeviceDataChange>
    {

        /// <summary>
        /// The list name is the record Id in the default Guid format, so records with equal codes
        /// still show up separately.
        /// </summary>
        public override Task<aaAsString> GetUiListNameAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            return aaTask.FromResult(((Models.CsDeviceDataChange)csModel).Id.ToString());
        }


        /// <summary>
        /// This reinterprets the base CsActionManager as the typed interface. The cast throws
        /// InvalidCastException if the manager passed to the constructor does not implement
        /// ICsDeviceDataChangeCsActionManagerT.
        /// </summary>
        protected Interfaces.ICsDeviceDataChangeCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (Interfaces.ICsDeviceDataChangeCsActionManagerT)CsActionManager;
            }
        }

        public CsDeviceDataChangeCsActionManagerTShared(Interfaces.ICsActionManager csActionManager)
           : base(csActionManager)
        {
        }


        /// <summary>
        /// Gets a new instance of the CsDeviceDataChange.
        /// </summary>
        public async Task<Models.CsDeviceDataChange> GetNewTAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, aaDateTimeOrNull utcNow, aaGuid ChangedId, aaGuid ChangedCsConceptId, Types.CsLongString ChangedJSON, Types.CsLongString Code = null, Types.CsLongString IntegrationCode = null, aaGuidOrNull Id = default, aaGuidOrNull CsConceptId = default, Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Enums.CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default, aaGuidOrNull CsDeviceId = default, aaGuidOrNull FilterCsWksId = default, aaGuidOrNull FilterCsUserId = default, bool? IsSyncApplied = default, aaDateTimeOrNull CreationDateTimeUtc = default, aaDateTimeOrNull LastModifiedDateTimeUtc = default)
        {
            // The model is first created without required aspects, using the static default
            // persistence database. Explicit values are then written over it, and
            // ApplyDefaultsAsync runs afterwards, once those values are in place.
            Models.CsDeviceDataChange csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (aaAsString)Code, utcNow);
            csModel.ChangedId = ChangedId;

            csModel.ChangedCsConceptId = ChangedCsConceptId;

            csModel.ChangedJSON = (aaAsString)ChangedJSON;

            // A null IntegrationCode is stored as the CsLongString empty value rather than as
            // null.
            csModel.IntegrationCode = (aaAsString)(IntegrationCode ?? Types.CsLongString.Empty);


            // Each omitted optional id becomes Guid.Empty. For CsConceptId, CsDeviceId and the two
            // filters, Guid.Empty stands for "not linked". ChangedId and ChangedCsConceptId are
            // required parameters, so callers must supply real values for them, because
            // ValidateAspectsAsync rejects Guid.Empty in both.
            csModel.CsConceptId = CsConceptId == null ? aaGuid.Empty : CsConceptId.GetValueOrDefault();


            // An omitted enum falls back to default(CsDatabaseEnum), the member whose value is
            // zero.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();


            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum.GetValueOrDefault();


            csModel.CsDeviceId = CsDeviceId == null ? aaGuid.Empty : CsDeviceId.GetValueOrDefault();


            csModel.FilterCsWksId = FilterCsWksId == null ? aaGuid.Empty : FilterCsWksId.GetValueOrDefault();


            csModel.FilterCsUserId = FilterCsUserId == null ? aaGuid.Empty : FilterCsUserId.GetValueOrDefault();


            // An omitted IsSyncApplied means the change has not been applied yet.
            csModel.IsSyncApplied = IsSyncApplied == null ? false : IsSyncApplied.GetValueOrDefault();


            // DateTime.MinValue marks a timestamp that has not been set. Both creation and
            // last-modified use it when omitted.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc == null ? aaDateTime.MinValue : CreationDateTimeUtc.GetValueOrDefault();


            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc == null ? aaDateTime.MinValue : LastModifiedDateTimeUtc.GetValueOrDefault();


            // Defaults are applied after the explicit assignments, so ApplyDefaultsAsync sees the
            // values the caller chose.
            await CsActionManager.ApplyDefaultsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (aaAsString)Code, parentCsModel, utcNow);
            // Marking the record as modified comes last, after defaults, so the recorded
            // modification covers the final state.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Adds or updates a record from text values. A record counts as existing when a lookup by
        /// Code finds one with a non-empty Id, unless IsNewAsString explicitly says "true". The
        /// createCsDeviceDataRecords flag controls whether adding or updating also emits device
        /// data records.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, aaDateTimeOrNull utcNow, aaAsString IdAsString = "", aaAsString CodeAsString = "", aaAsString IntegrationCodeAsString = "", aaAsString CsConceptCodeAsString = "", aaAsString PersistenceCsDatabaseEnumAsString = "", aaAsString TargetCsDatabaseEnumAsString = "", aaAsString CsDeviceCodeAsString = "", aaAsString FilterCsWksCodeAsString = "", aaAsString FilterCsUserCodeAsString = "", aaAsString ChangedIdAsString = "", aaAsString ChangedCsConceptCodeAsString = "", aaAsString ChangedJSONAsString = "", aaAsString IsSyncAppliedAsString = "", aaAsString CreationDateTimeUtcAsString = "", aaAsString LastModifiedDateTimeUtcAsString = "", aaAsString IsNewAsString = "")
        {

            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Other text must be a GUID the Guid constructor can parse, or it
            // throws FormatException before any lookup takes place.
            aaGuid Id = string.IsNullOrWhiteSpace(IdAsString) ? aaGuid.Empty : new aaGuid(IdAsString);



            aaAsString Code = CodeAsString;

            Interfaces.ICsDeviceDataChange? csModel = null;

            // A blank IsNewAsString leaves the state unknown, and the code decides by looking the
            // record up. Otherwise Convert.ToBoolean accepts only "True" or "False", in any case
            // and with surrounding spaces, and throws FormatException on any other text.
            bool? isNew = string.IsNullOrWhiteSpace(IsNewAsString) == false ? aaConvert.ToBoolean(IsNewAsString) : (bool?)null;
            // This covers both "false" and unknown. Either way the record is looked up by Code. An
            // explicit "false" can therefore still end up as a new record when nothing matches.
            if (isNew != true)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A hit whose Id is Guid.Empty is treated like no hit, so such a placeholder is
                // never updated in place.
                isNew = csModel == null || csModel.Id == aaGuid.Empty;
            }

            if (isNew == true)
            {
                // The new instance takes the parsed Id and the given Code. Every other field comes
                // from PopulateFromStringValuesAsync.
                csModel = (Interfaces.ICsDeviceDataChange) await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }

            // Every field but Id is overwritten from the strings, even on an existing record.
            // Parameters left at "" are therefore parsed from empty text rather than skipped.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, IdAsString: csModel.Id.ToString(), CodeAsString: CodeAsString, IntegrationCodeAsString: IntegrationCodeAsString, CsConceptCodeAsString: CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString: PersistenceCsDatabaseEnumAsString, TargetCsDatabaseEnumAsString: TargetCsDatabaseEnumAsString, CsDeviceCodeAsString: CsDeviceCodeAsString, FilterCsWksCodeAsString: FilterCsWksCodeAsString, FilterCsUserCodeAsString: FilterCsUserCodeAsString, ChangedIdAsString: ChangedIdAsString, ChangedCsConceptCodeAsString: ChangedCsConceptCodeAsString, ChangedJSONAsString: ChangedJSONAsString, IsSyncAppliedAsString: IsSyncAppliedAsString, CreationDateTimeUtcAsString: CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString: LastModifiedDateTimeUtcAsString, IsNewAsString: IsNewAsString);

            // Modification is indicated before the add or update, so the stored record carries it.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                // DisableCreateDataAddModel is the inverse of createCsDeviceDataRecords. Passing
                // false suppresses the companion device data records.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Clearing IsNew after the add makes later saves of the same instance go through
                // the update path.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records are updated in place, with the same inverted flag for change
                // records.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }


        /// <summary>
        /// This is the typed twin of AddOrUpdateByStringParametersAsync. Linked records arrive as
        /// codes and are resolved to ids here.
        /// </summary>
        public async Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel parentCsModel, bool createCsDeviceDataRecords, aaDateTimeOrNull utcNow, aaGuid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, Enums.CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWksCode, string FilterCsUserCode, aaGuid ChangedId, string ChangedCsConceptCode, Types.CsLongString ChangedJSON, bool IsSyncApplied, aaDateTime CreationDateTimeUtc, aaDateTime LastModifiedDateTimeUtc, bool? IsNew)
        {



            Interfaces.ICsDeviceDataChange? csModel = null;


            // A null IsNew starts as "new". The next condition still looks the record up, so null
            // ends up behaving like false.
            bool isNew = IsNew ?? true;
            if (IsNew != true)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (aaAsString)Code);
                // Only an explicit IsNew of true skips the lookup. In every other case a missing
                // match or an empty Id makes the record new.
                isNew = csModel == null || csModel.Id == aaGuid.Empty;
            }

            if (isNew == true)
            {
                csModel = (Interfaces.ICsDeviceDataChange) await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (aaAsString)Code, utcNow);
            }



            // Each related code is resolved through a short-lived manager for that entity. The
            // using declaration disposes it when the braces close, so each lookup gets a fresh
            // manager.
            aaGuid CsConceptId = aaGuid.Empty;
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
            }


            aaGuid CsDeviceId = aaGuid.Empty;
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), CsDeviceCode);
            }


            aaGuid FilterCsWksId = aaGuid.Empty;
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), FilterCsWksCode);
            }


            aaGuid FilterCsUserId = aaGuid.Empty;
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), FilterCsUserCode);
            }


            // ChangedCsConceptCode is resolved against concepts, the same entity as CsConceptCode,
            // but it fills the separate ChangedCsConceptId.
            aaGuid ChangedCsConceptId = aaGuid.Empty;
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                ChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), ChangedCsConceptCode);
            }

            // The caller's Id is set only on add; a record found by Code keeps its own. The values
            // are applied in one block, after all lookups succeed, so a failed lookup leaves the
            // model unchanged.
            if (isNew) csModel.Id = Id;

            csModel.Code = (aaAsString)Code;

            csModel.IntegrationCode = (aaAsString)IntegrationCode;

            csModel.CsConceptId = CsConceptId;

            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;

            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;

            csModel.CsDeviceId = CsDeviceId;

            csModel.FilterCsWksId = FilterCsWksId;

            csModel.FilterCsUserId = FilterCsUserId;

            csModel.ChangedId = ChangedId;

            csModel.ChangedCsConceptId = ChangedCsConceptId;

            csModel.ChangedJSON = (aaAsString)ChangedJSON;

            csModel.IsSyncApplied = IsSyncApplied;

            csModel.CreationDateTimeUtc = CreationDateTimeUtc;

            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Modification is indicated after the last assignment and before persisting, as in the
            // string overload.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Fills a record from one import row. Fields are matched by exact, case-sensitive name.
        /// Names not listed are ignored, and fields missing from the row keep the empty defaults
        /// declared below. If a name appears twice, the later field wins.
        /// </summary>
        public async aaTask PopulateFromCsDataImportTableRowAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, aaDateTimeOrNull utcNow, Models.Helper.CsDataImportTableRow csDataImportTableRow)
        {
            // These locals hold the defaults for columns absent from the row: Guid.Empty, empty
            // strings, the Empty enum member, false and DateTime.MinValue.
            aaGuid localId = aaGuid.Empty;

            Types.CsLongString localCode = Types.CsLongString.Empty;

            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

            aaAsString localCsConceptCode = aaAsString.Empty;

            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            Enums.CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            aaAsString localCsDeviceCode = aaAsString.Empty;

            aaAsString localFilterCsWksCode = aaAsString.Empty;

            aaAsString localFilterCsUserCode = aaAsString.Empty;

            aaGuid localChangedId = aaGuid.Empty;

            aaAsString localChangedCsConceptCode = aaAsString.Empty;

            Types.CsLongString localChangedJSON = Types.CsLongString.Empty;

            bool localIsSyncApplied = default;

            aaDateTime localCreationDateTimeUtc = aaDateTime.MinValue;

            aaDateTime localLastModifiedDateTimeUtc = aaDateTime.MinValue;

            // With as, a model that does not implement ICsDeviceDataChange yields null. The
            // assignments further down would then throw NullReferenceException, after the lookups
            // have already run.
            Interfaces.ICsDeviceDataChange populateCsDeviceDataChange = csModel as Interfaces.ICsDeviceDataChange;

            {
                // Rows with zero fields are valid. Every property is then reset to its default and
                // every code resolves from empty text.
                int csDataImportTableRowCount = csDataImportTableRow.Fields.Length;
                for (int csDataImportTableRowIndex = 0; csDataImportTableRowIndex < csDataImportTableRowCount; csDataImportTableRowIndex++)
                {
                    Models.Helper.CsDataImportTableRowField localCsDataImportTableRowField = csDataImportTableRow.Fields[csDataImportTableRowIndex];
                    switch (localCsDataImportTableRowField.FieldNameAsString)
                    {

                        case "Id":
                            {
                                localId = (aaGuid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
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
                                localCsConceptCode = (aaAsString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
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
                                localCsDeviceCode = (aaAsString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "FilterCsWksCode":
                            {
                                localFilterCsWksCode = (aaAsString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "FilterCsUserCode":
                            {
                                localFilterCsUserCode = (aaAsString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                                break;
                            }


                        case "ChangedId":
                            {
                                localChangedId = (aaGuid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                                break;
                            }


                        case "ChangedCsConceptCode":
                            {
                                localChangedCsConceptCode = (aaAsString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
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
                                localCreationDateTimeUtc = (aaDateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                                break;
                            }


                        case "LastModifiedDateTimeUtc":
                            {
                                localLastModifiedDateTimeUtc = (aaDateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                                break;
                            }

                    }
                }
            }

            aaGuid localCsConceptId = aaGuid.Empty;
            // The resolved id is replaced by the row's own Id only when the row's Code equals the
            // CsConcept code and the default instance's type is named CsConcept. Otherwise the id
            // comes from a lookup by code.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            aaGuid localCsDeviceId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode);
            }

            aaGuid localFilterCsWksId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode);
            }

            aaGuid localFilterCsUserId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode);
            }

            aaGuid localChangedCsConceptId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
            }

            // All properties are assigned together after the lookups, so the model is never left
            // half-filled by a failed lookup.
            populateCsDeviceDataChange.Id = localId;

            populateCsDeviceDataChange.Code = (aaAsString)localCode;

            populateCsDeviceDataChange.IntegrationCode = (aaAsString)localIntegrationCode;

            populateCsDeviceDataChange.CsConceptId = localCsConceptId;

            populateCsDeviceDataChange.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            populateCsDeviceDataChange.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;

            populateCsDeviceDataChange.CsDeviceId = localCsDeviceId;

            populateCsDeviceDataChange.FilterCsWksId = localFilterCsWksId;

            populateCsDeviceDataChange.FilterCsUserId = localFilterCsUserId;

            populateCsDeviceDataChange.ChangedId = localChangedId;

            populateCsDeviceDataChange.ChangedCsConceptId = localChangedCsConceptId;

            populateCsDeviceDataChange.ChangedJSON = (aaAsString)localChangedJSON;

            populateCsDeviceDataChange.IsSyncApplied = localIsSyncApplied;

            populateCsDeviceDataChange.CreationDateTimeUtc = localCreationDateTimeUtc;

            populateCsDeviceDataChange.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Modification is indicated once, after every property is set. Nothing is saved here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChange, utcNow);
        }

        /// <summary>
        /// Fills a record from text values, one per property. Each string is converted through
        /// CsModelHelper.GetValueTyped by type name. Parameters left at "" are converted from empty
        /// text rather than skipped, so calling with only some values resets the others.
        /// </summary>
        public async aaTask PopulateFromStringValuesAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, aaDateTimeOrNull utcNow, aaAsString IdAsString = "", aaAsString CodeAsString = "", aaAsString IntegrationCodeAsString = "", aaAsString CsConceptCodeAsString = "", aaAsString PersistenceCsDatabaseEnumAsString = "", aaAsString TargetCsDatabaseEnumAsString = "", aaAsString CsDeviceCodeAsString = "", aaAsString FilterCsWksCodeAsString = "", aaAsString FilterCsUserCodeAsString = "", aaAsString ChangedIdAsString = "", aaAsString ChangedCsConceptCodeAsString = "", aaAsString ChangedJSONAsString = "", aaAsString IsSyncAppliedAsString = "", aaAsString CreationDateTimeUtcAsString = "", aaAsString LastModifiedDateTimeUtcAsString = "", aaAsString IsNewAsString = "")
        {
            aaGuid localId = aaGuid.Empty;

            Types.CsLongString localCode = Types.CsLongString.Empty;

            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;

            aaAsString localCsConceptCode = aaAsString.Empty;

            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            Enums.CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;

            aaAsString localCsDeviceCode = aaAsString.Empty;

            aaAsString localFilterCsWksCode = aaAsString.Empty;

            aaAsString localFilterCsUserCode = aaAsString.Empty;

            aaGuid localChangedId = aaGuid.Empty;

            aaAsString localChangedCsConceptCode = aaAsString.Empty;

            Types.CsLongString localChangedJSON = Types.CsLongString.Empty;

            bool localIsSyncApplied = default;

            aaDateTime localCreationDateTimeUtc = aaDateTime.MinValue;

            aaDateTime localLastModifiedDateTimeUtc = aaDateTime.MinValue;

            // As in the import path, a model without ICsDeviceDataChange gives null here and fails
            // at the first assignment below.
            Interfaces.ICsDeviceDataChange populateCsDeviceDataChange = csModel as Interfaces.ICsDeviceDataChange;

            // Conversions run in property order. The first value that fails to convert stops the
            // method before any lookup or assignment.
            localId = (aaGuid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);

            localCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);

            localIntegrationCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);

            localCsConceptCode = (aaAsString)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);

            localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);

            localTargetCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);

            localCsDeviceCode = (aaAsString)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);

            localFilterCsWksCode = (aaAsString)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);

            localFilterCsUserCode = (aaAsString)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);

            localChangedId = (aaGuid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ChangedIdAsString);

            localChangedCsConceptCode = (aaAsString)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedCsConceptCodeAsString);

            localChangedJSON = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ChangedJSONAsString);

            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);

            localCreationDateTimeUtc = (aaDateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);

            localLastModifiedDateTimeUtc = (aaDateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            aaGuid localCsConceptId = aaGuid.Empty;
            // The row's own Id is used in place of a lookup under the same condition as the import
            // path: Code equals the CsConcept code and the default instance type is named
            // CsConcept.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            aaGuid localCsDeviceId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode);
            }

            aaGuid localFilterCsWksId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode);
            }

            aaGuid localFilterCsUserId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode);
            }

            aaGuid localChangedCsConceptId = aaGuid.Empty;
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
            }


            // Id is overwritten from the parsed text as well, so a record found by Code takes the
            // caller's Id.
            populateCsDeviceDataChange.Id = localId;

            populateCsDeviceDataChange.Code = (aaAsString)localCode;

            populateCsDeviceDataChange.IntegrationCode = (aaAsString)localIntegrationCode;

            populateCsDeviceDataChange.CsConceptId = localCsConceptId;

            populateCsDeviceDataChange.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            populateCsDeviceDataChange.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;

            populateCsDeviceDataChange.CsDeviceId = localCsDeviceId;

            populateCsDeviceDataChange.FilterCsWksId = localFilterCsWksId;

            populateCsDeviceDataChange.FilterCsUserId = localFilterCsUserId;

            populateCsDeviceDataChange.ChangedId = localChangedId;

            populateCsDeviceDataChange.ChangedCsConceptId = localChangedCsConceptId;

            populateCsDeviceDataChange.ChangedJSON = (aaAsString)localChangedJSON;

            populateCsDeviceDataChange.IsSyncApplied = localIsSyncApplied;

            populateCsDeviceDataChange.CreationDateTimeUtc = localCreationDateTimeUtc;

            populateCsDeviceDataChange.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Modification is indicated after all assignments and nothing is persisted.
            // AddOrUpdateByStringParametersAsync indicates it again before saving.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChange, utcNow);
        }


        /// <summary>
        /// Refreshes every navigation property from its current id. The model must implement
        /// ICsDeviceDataChange, or the casts throw InvalidCastException. The calls run one after
        /// another because they share the context.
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
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            // The fetched record is cached on the model and also returned. An id of Guid.Empty is
            // passed through to GetModelTAsync unchanged.
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
            return csModelT.Selected_CsConceptId_CsConcept;
        }


        /// <summary>
        /// Refreshes and returns the device selected by CsDeviceId.
        /// </summary>
        public async Task<Models.CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            using var genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId);
            return csModelT.Selected_CsDeviceId_CsDevice;
        }


        /// <summary>
        /// Refreshes and returns the workstation selected by FilterCsWksId.
        /// </summary>
        public async Task<Models.CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            using var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsWksId);
            return csModelT.Selected_FilterCsWksId_CsWks;
        }


        /// <summary>
        /// Refreshes and returns the user selected by FilterCsUserId.
        /// </summary>
        public async Task<Models.CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            using var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsUserId);
            return csModelT.Selected_FilterCsUserId_CsUser;
        }


        /// <summary>
        /// Refreshes and returns the concept selected by ChangedCsConceptId, which is kept apart
        /// from the CsConceptId selection.
        /// </summary>
        public async Task<Models.CsConcept> UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(Interfaces.ICsContext csContext, Interfaces.ICsDeviceDataChange csModelT)
        {
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_ChangedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.ChangedCsConceptId);
            return csModelT.Selected_ChangedCsConceptId_CsConcept;
        }

        /// <summary>
        /// Validation order is base aspects first, then the checks below. Each check returns on the
        /// first failure, so ResultMessage only ever holds one reason.
        /// </summary>
        public async override Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Interfaces.ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {

                Models.CsDeviceDataChange data = (Models.CsDeviceDataChange)csModel;


                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null ChangedJSON is treated as empty and fails here, before the length
                    // checks are reached.
                    if ((data.ChangedJSON ?? (aaAsString)Types.CsLongString.Empty).Equals((aaAsString)Types.CsLongString.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedJSON Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // ChangedId must point at a real record. GetNewTAsync requires it as a
                    // parameter, and the other paths leave it at Guid.Empty when the value is
                    // missing.
                    if (data.ChangedId.Equals(aaGuid.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    // ChangedCsConceptId must be resolved. An unknown concept code that resolves
                    // to Guid.Empty is rejected here.
                    if (data.ChangedCsConceptId.Equals(aaGuid.Empty)) // is empty!
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((data.ChangedJSON ?? (aaAsString)Types.CsLongString.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedJSON Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }


                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((data.ChangedJSON ?? (aaAsString)Types.CsLongString.Empty).ToString().Length > aaInt32.MaxValue)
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
                    // The default Guid.ToString() format gives 36 characters, for example
                    // 8-4-4-4-12 hex digits plus four hyphens. The limit matches that width.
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
                    if (data.ChangedCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            return csValidationResult;
        }

    }

}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
