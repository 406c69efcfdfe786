/*
 * Creates, adds or updates, populates, links and validates iOSDeviceCheckResponse records through
 * a typed action manager. Every method works through CastCsActionManagerT, which casts the manager
 * given to the constructor; the class holds no other state. The add-or-update paths look a record
 * up by Code unless the caller says whether it is new. They then create or load it, assign its
 * fields, mark it modified, and finally add or update it. Input refers to related CsConcept and
 * iOSDeviceCheckRequest records by code, and short-lived action managers resolve those codes to
 * Guid Ids.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{

    /// <summary>
    /// Specializes the shared base for iOSDeviceCheckResponse models; the base supplies
    /// CsActionManager and the default validation that ValidateAspectsAsync extends.
    /// </summary>
    public class iOSDeviceCheckResponseCsActionManagerTShared : CsActionManagerTSharedBase<Models.iOSDeviceCheckResponse>
    {

        /// <summary>
        /// The list name is just the model's Id in Guid text form, wrapped in a completed task
        /// because no I/O is needed. The cast throws InvalidCastException if a model of another
        /// type is passed.
        /// </summary>
        public override System.Threading.Tasks.Task<string> GetUiListNameAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel)
        {
            return System.Threading.Tasks.Task.FromResult<string>(((talretra.cs.core.net.Models.iOSDeviceCheckResponse)csModel).Id.ToString());
        }

        /// <summary>
        /// Re-casts the base manager on every access rather than caching it. If the manager given
        /// to the constructor does not implement the typed interface, the first use throws
        /// InvalidCastException, not the constructor.
        /// </summary>
        protected Interfaces.IiOSDeviceCheckResponseCsActionManagerT CastCsActionManagerT => (Interfaces.IiOSDeviceCheckResponseCsActionManagerT)base.CsActionManager;

        #region Constructors

        public iOSDeviceCheckResponseCsActionManagerTShared(Interfaces.ICsActionManager csActionManager)
            : base(csActionManager)
        {
        }

        #endregion Constructors

        #region GetNewT

        public async System.Threading.Tasks.Task<Models.iOSDeviceCheckResponse> GetNewTAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            System.Guid iOSDeviceCheckRequestId,
            bool IsValid,
            Types.CsLongString? Code = null,
            Types.CsLongString? IntegrationCode = null,
            System.Guid? Id = null,
            Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            System.Guid? CsConceptId = null,
            System.DateTime? CreationDateTimeUtc = null,
            System.DateTime? LastModifiedDateTimeUtc = null)

        {
            // Builds an unsaved model seeded with Id and Code for the default target database.
            // Nothing here adds it to storage; callers that want it persisted must add it
            // themselves.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.iOSDeviceCheckResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                Code,
                utcNow);

            // The two required values are copied as given; the validation below rejects an empty
            // iOSDeviceCheckRequestId later, not here.
            csModel.iOSDeviceCheckRequestId = iOSDeviceCheckRequestId;
            csModel.IsValid = IsValid;
            // Each omitted optional argument falls back to an empty value. For example,
            // CreationDateTimeUtc = null gives DateTime.MinValue and CsConceptId = null gives
            // Guid.Empty.
            csModel.IntegrationCode = IntegrationCode ?? Types.CsLongString.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(Enums.CsEnums.CsDatabaseEnum);
            csModel.CsConceptId = CsConceptId ?? System.Guid.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? System.DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? System.DateTime.MinValue;

            // ApplyDefaultsAsync runs after the explicit assignments, so whatever it sets can
            // replace the fallbacks written just above.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, Models.iOSDeviceCheckResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Marks the model modified using utcNow as the reference time, after all values are in
            // place.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        #endregion

        #region AddOrUpdateByStringParametersAsync

        /// <summary>
        /// Every value arrives as text, and the record is located by Code. IsNewAsString can skip
        /// the lookup; otherwise a record is treated as new when no record has that code. The model
        /// is populated through PopulateFromStringValuesAsync and then either added or updated.
        /// </summary>
        public async System.Threading.Tasks.Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string iOSDeviceCheckRequestCodeAsString = "",
            string IsValidAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",

            string IsNewAsString = "")
        {
            // Parsed only to seed a new model. A blank IdAsString gives Guid.Empty, and the model
            // keeps its own Id when populated; non-GUID text makes the Guid constructor throw
            // FormatException before any lookup happens.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new System.Guid(IdAsString);
            // Code is passed through unparsed, both for the lookup and for seeding a new model.
            string Code = CodeAsString;

            talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse csModel = null;

            // An explicit IsNewAsString is trusted as given. Convert.ToBoolean accepts "True"
            // or "false" in any case and throws FormatException on other non-blank text. Blank or
            // whitespace means "decide by lookup".
            bool? isNewValue = !string.IsNullOrWhiteSpace(IsNewAsString) ? System.Convert.ToBoolean(IsNewAsString) : null;
            // The default of true only stands when the caller forces it; when isNewValue is null,
            // the lookup below replaces it.
            bool isNew = isNewValue ?? true;

            if (isNewValue == null)
            {
                // Looks the record up by the raw code text. The false argument is passed through
                // to the manager's lookup unchanged.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A record counts as new when the lookup finds nothing or finds a model whose Id
                // is still Guid.Empty. For example, code "R1" with no stored match gives isNew =
                // true.
                isNew = csModel == null || csModel.Id == System.Guid.Empty;
            }

            // When the caller forces isNew to false, no lookup has run yet, so the existing record
            // is loaded by code below.
            if (isNew)
            {
                // A new model is seeded with the parsed Id, or Guid.Empty for blank input, along
                // with the code. Both are rewritten afterward by the populate call, which passes
                // this model's own Id back in.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    Models.iOSDeviceCheckResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);

            }
            else if (csModel == null)
            {
                // Only reached when the caller forced isNew to false. Because no lookup has run
                // yet, the existing record is loaded by code here.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }



            // Runs for both new and existing records. It overwrites Code and every other field but
            // Id from the strings, so an existing record takes the incoming values and keeps its Id.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, iOSDeviceCheckRequestCodeAsString, IsValidAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // PopulateFromStringValuesAsync has already marked the model modified; this second
            // call repeats the mark with the same utcNow after population.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


            if (isNew)
            {
                // Passing createCsDeviceDataRecords = false sets DisableCreateDataAddModel to
                // true, so the add runs without creating device data records. IsNew is cleared
                // afterward so the returned model reads as stored.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // Existing records are saved through UpdateModelAsync. The same flag inversion
                // controls DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;

        }


        /// <summary>
        /// The typed counterpart of the string overload. It takes values already parsed, resolves
        /// the related codes itself instead of calling a populate method, and assigns the fields
        /// directly.
        /// </summary>
        public async System.Threading.Tasks.Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,


            System.Guid Id,
Types.CsLongString Code,
Types.CsLongString IntegrationCode,
Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
string CsConceptCode,
string iOSDeviceCheckRequestCode,
bool IsValid,
System.DateTime CreationDateTimeUtc,
System.DateTime LastModifiedDateTimeUtc,


            bool? IsNew)
        {
            talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse csModel = null;

            // IsNew == null means decide by lookup. Any explicit true or false is used as is, and
            // no lookup happens for it.
            bool isNew = IsNew ?? true;

            if (IsNew == null)
            {
                // Code is a CsLongString here rather than a string, but the lookup-by-code rule is
                // the same as in the string overload.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == System.Guid.Empty;
            }

            if (isNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    Models.iOSDeviceCheckResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);

            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Related records come in as codes and are stored as Ids. Each lookup gets its own
            // action manager, which the using block disposes as soon as the Id is resolved.
            System.Guid CsConceptId = System.Guid.Empty;
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            System.Guid iOSDeviceCheckRequestId = System.Guid.Empty;
            using (var genericiOSDeviceCheckRequestCsActionManagerT = csContext.CsModelHelper.GetNewiOSDeviceCheckRequestCsActionManagerT(this.CastCsActionManagerT))
            {
                // The request code is resolved the same way. The resulting Id is the value
                // ValidateAspectsAsync later requires to be non-empty.
                iOSDeviceCheckRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericiOSDeviceCheckRequestCsActionManagerT, Models.CsCodes.iOSDeviceCheckRequest.ToString(), iOSDeviceCheckRequestCode);
            }


            // Every field is assigned, even for an existing record, so the incoming values replace
            // the stored ones; only a new record takes the incoming Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.iOSDeviceCheckRequestId = iOSDeviceCheckRequestId;
            csModel.IsValid = IsValid;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Marks the model modified only after every field, including the resolved Ids, has
            // been assigned.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


            if (isNew)
            {
                // Same add path as the string overload: device data creation follows
                // createCsDeviceDataRecords, and IsNew is cleared after adding.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new Models.Helper.CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new Models.Helper.CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;

        }
        #endregion AddOrUpdateByStringParametersAsync

        #region PopulateFromCsDataImportTableRowAsync

        /// <summary>
        /// Reads an import row into the given model. Each field is matched by exact name, and the
        /// matching values overwrite all nine stored properties, Id included.
        /// </summary>
        public async System.Threading.Tasks.Task PopulateFromCsDataImportTableRowAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel csModel,
            System.DateTime? utcNow,
            Models.Helper.CsDataImportTableRow csDataImportTableRow)
        {

            // The locals start at empty values. Any field missing from the row therefore writes
            // Guid.Empty, empty strings, false or DateTime.MinValue into the model, not the
            // model's previous value.
            System.Guid localId = System.Guid.Empty;
            Types.CsLongString localCode = Types.CsLongString.Empty;
            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;
            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localiOSDeviceCheckRequestCode = string.Empty;
            bool localIsValid = false;
            System.DateTime localCreationDateTimeUtc = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUtc = System.DateTime.MinValue;


            // The as-cast gives null when csModel is not an iOSDeviceCheckResponse. Nothing is
            // written through it until after the loop.
            talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse populateiOSDeviceCheckResponse = csModel as talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse;

            int fieldsCount = csDataImportTableRow.Fields.Length;
            for (int fieldsCounter = 0; fieldsCounter < fieldsCount; fieldsCounter++)
            {
                Models.Helper.CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[fieldsCounter];

                // Name matching is ordinal and case-sensitive, and any field name not listed is
                // ignored. If a row repeats a name, the later field overwrites the earlier one.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped converts the raw field by the given type name, and the
                        // true argument is passed on to it. The unboxing cast then expects exactly
                        // that type.
                        localId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (Types.CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (Types.CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "iOSDeviceCheckRequestCode":
                        localiOSDeviceCheckRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsValid":
                        localIsValid = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;

                }
            }

            System.Guid localCsConceptId = System.Guid.Empty;

            // When the parsed code equals the CsConcept code and the manager's default instance
            // has that type name, the row's own Id is taken directly. Otherwise the related code
            // is resolved by lookup.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            System.Guid localiOSDeviceCheckRequestId = System.Guid.Empty;

            // The same condition also decides the request Id, so in that case both related Ids
            // receive localId.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localiOSDeviceCheckRequestId = localId;
            }
            else
            {
                using (var genericiOSDeviceCheckRequestCsActionManagerT = csContext.CsModelHelper.GetNewiOSDeviceCheckRequestCsActionManagerT(this.CastCsActionManagerT))
                {
                    localiOSDeviceCheckRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericiOSDeviceCheckRequestCsActionManagerT, Models.CsCodes.iOSDeviceCheckRequest.ToString(), localiOSDeviceCheckRequestCode);
                }
            }

            // Writes every field in one block after all lookups have finished, so the model is not
            // left half-written if a lookup throws.
            populateiOSDeviceCheckResponse.Id = localId;
            populateiOSDeviceCheckResponse.Code = localCode;
            populateiOSDeviceCheckResponse.IntegrationCode = localIntegrationCode;
            populateiOSDeviceCheckResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateiOSDeviceCheckResponse.CsConceptId = localCsConceptId;
            populateiOSDeviceCheckResponse.iOSDeviceCheckRequestId = localiOSDeviceCheckRequestId;
            populateiOSDeviceCheckResponse.IsValid = localIsValid;
            populateiOSDeviceCheckResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateiOSDeviceCheckResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marks the model modified once, after the whole row has been applied.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        }
        #endregion PopulateFromCsDataImportTableRowAsync

        #region PopulateFromStringValuesAsync

        /// <summary>
        /// Parses each string with CsModelHelper.GetValueTyped using a type name, resolves the
        /// related codes to Ids, and overwrites all fields. IsNewAsString is accepted but never
        /// read here.
        /// </summary>
        public async System.Threading.Tasks.Task PopulateFromStringValuesAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string iOSDeviceCheckRequestCodeAsString = "",
            string IsValidAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",

            string IsNewAsString = "")
        {
            System.Guid localId = System.Guid.Empty;
            Types.CsLongString localCode = Types.CsLongString.Empty;
            Types.CsLongString localIntegrationCode = Types.CsLongString.Empty;
            Enums.CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = Enums.CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localiOSDeviceCheckRequestCode = string.Empty;
            bool localIsValid = false;
            System.DateTime localCreationDateTimeUtc = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUtc = System.DateTime.MinValue;


            talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse populateiOSDeviceCheckResponse = csModel as talretra.cs.core.net.Interfaces.IiOSDeviceCheckResponse;


            // Unlike the string add path, Id is taken from the text too.
            // AddOrUpdateByStringParametersAsync passes the model's current Id here so that it is
            // preserved.
            localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (Types.CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (Enums.CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localiOSDeviceCheckRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", iOSDeviceCheckRequestCodeAsString);
            localIsValid = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsValidAsString);
            localCreationDateTimeUtc = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);



            System.Guid localCsConceptId = System.Guid.Empty;

            // Same rule as the import path: a CsConcept code on a CsConcept-typed default instance
            // uses the parsed Id instead of looking up a related record.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            System.Guid localiOSDeviceCheckRequestId = System.Guid.Empty;

            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localiOSDeviceCheckRequestId = localId;
            }
            else
            {
                using (var genericiOSDeviceCheckRequestCsActionManagerT = csContext.CsModelHelper.GetNewiOSDeviceCheckRequestCsActionManagerT(this.CastCsActionManagerT))
                {
                    localiOSDeviceCheckRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, genericiOSDeviceCheckRequestCsActionManagerT, Models.CsCodes.iOSDeviceCheckRequest.ToString(), localiOSDeviceCheckRequestCode);
                }
            }

            // The model is updated only after parsing and both lookups succeed. A conversion that
            // throws above leaves the model unchanged.
            populateiOSDeviceCheckResponse.Id = localId;
            populateiOSDeviceCheckResponse.Code = localCode;
            populateiOSDeviceCheckResponse.IntegrationCode = localIntegrationCode;
            populateiOSDeviceCheckResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateiOSDeviceCheckResponse.CsConceptId = localCsConceptId;
            populateiOSDeviceCheckResponse.iOSDeviceCheckRequestId = localiOSDeviceCheckRequestId;
            populateiOSDeviceCheckResponse.IsValid = localIsValid;
            populateiOSDeviceCheckResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateiOSDeviceCheckResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        }
        #endregion PopulateFromStringValuesAsync

        #region UpdateSelectedPropertiesAsync

        /// <summary>
        /// Refreshes both related-record properties in sequence, CsConcept first and then the
        /// request. Each call casts csModel to the response interface.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateSelectedPropertiesAsync(Interfaces.ICsContext csContext,
            Interfaces.ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (Interfaces.IiOSDeviceCheckResponse)csModel);
            await UpdateAndGetSelected_iOSDeviceCheckRequestId_iOSDeviceCheckRequestAsync(csContext, (Interfaces.IiOSDeviceCheckResponse)csModel);
        }
        #endregion UpdateSelectedPropertiesAsync

        #region UpdateAndGet_CsConceptIdAndReturnAsync

        /// <summary>
        /// Loads the CsConcept whose Id the model holds, caches it in
        /// Selected_CsConceptId_CsConcept, and returns that same object. The helper manager is
        /// disposed when the method exits.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(Interfaces.ICsContext csContext,
            Interfaces.IiOSDeviceCheckResponse csModelT)
        {
            using (Interfaces.ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }
        #endregion UpdateAndGet_CsConceptIdAndReturnAsync

        #region UpdateAndGet_iOSDeviceCheckRequestIdAndReturnAsync

        /// <summary>
        /// Mirrors the CsConcept loader for the iOSDeviceCheckRequest, filling
        /// Selected_iOSDeviceCheckRequestId_iOSDeviceCheckRequest from iOSDeviceCheckRequestId.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.iOSDeviceCheckRequest> UpdateAndGetSelected_iOSDeviceCheckRequestId_iOSDeviceCheckRequestAsync(Interfaces.ICsContext csContext,
            Interfaces.IiOSDeviceCheckResponse csModelT)
        {
            using (Interfaces.IiOSDeviceCheckRequestCsActionManagerT genericiOSDeviceCheckRequestCsActionManagerT = csContext.CsModelHelper.GetNewiOSDeviceCheckRequestCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_iOSDeviceCheckRequestId_iOSDeviceCheckRequest = await genericiOSDeviceCheckRequestCsActionManagerT.GetModelTAsync(csContext, csModelT.iOSDeviceCheckRequestId, false);
                return csModelT.Selected_iOSDeviceCheckRequestId_iOSDeviceCheckRequest;
            }
        }
        #endregion UpdateAndGet_iOSDeviceCheckRequestIdAndReturnAsync

        #region ValidateAspectsAsync

        /// <summary>
        /// Runs the base validation first; the checks here only run if it succeeds. Each check sets
        /// a message and returns at the first failure, so the result carries one message at most.
        /// </summary>
        public override async System.Threading.Tasks.Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(Interfaces.ICsContext csContext, Interfaces.ICsModel csModel, Interfaces.ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                var csModelT = (Models.iOSDeviceCheckResponse)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // An empty iOSDeviceCheckRequestId fails with "Not Specified", before any of
                    // the length checks run.
                    if (csModelT.iOSDeviceCheckRequestId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "iOSDeviceCheckRequestId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.iOSDeviceCheckRequestId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "iOSDeviceCheckRequestId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The length limits apply to the Guid's default text form, which is 36
                    // characters; they are checked after the empty-Id test.
                    if (csModelT.iOSDeviceCheckRequestId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "iOSDeviceCheckRequestId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The IsValid limits apply to Boolean.ToString(), which gives "True" (4
                    // characters) or "False" (5 characters).
                    if (csModelT.IsValid.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Valid Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.IsValid.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Valid exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Also returned unchanged when the base validation fails, so the base message is kept.
            return csValidationResult;
        }
        #endregion ValidateAspectsAsync
    }
}
