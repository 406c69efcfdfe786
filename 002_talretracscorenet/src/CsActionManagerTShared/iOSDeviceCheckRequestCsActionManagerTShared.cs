/*
 * Manages iOSDeviceCheckRequest models for the shared action layer. It builds new ones, adds or
 * updates them from typed values or strings, fills them from import rows or string values, loads
 * the linked CsConcept, and checks Token and VendorId. Most work is handed to
 * CastCsActionManagerT, the typed manager held by the base class, which does lookups, creation,
 * saving and modification marking. The add-or-update paths first decide whether the record is new,
 * either explicitly or by looking it up by Code. They then fill the fields and call
 * IndicateModificationAsync before AddModelAsync or UpdateModelAsync. CsConcept references arrive
 * as codes and are turned into ids through a CsConcept manager that is disposed after each lookup.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
    using talretra.cs.core.net.Types;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Models;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Interfaces;
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Specialises the base for iOSDeviceCheckRequest. The manager handed to the base must
    /// implement IiOSDeviceCheckRequestCsActionManagerT, or every member that goes through
    /// CastCsActionManagerT fails.
    /// </summary>
    public class iOSDeviceCheckRequestCsActionManagerTShared : CsActionManagerTSharedBase<iOSDeviceCheckRequest>
    {
        /// <summary>
        /// Uses the model's Id as its list name. The cast throws InvalidCastException for any other
        /// model type, and Task.FromResult only wraps the string that is already computed.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return await Task.FromResult(((iOSDeviceCheckRequest)csModel).Id.ToString());
        }        
        
        /// <summary>
        /// Casts CsActionManager again on every access, so a wrong manager type shows up as
        /// InvalidCastException on first use, not at construction.
        /// </summary>
        protected IiOSDeviceCheckRequestCsActionManagerT CastCsActionManagerT
        {
            get { return (IiOSDeviceCheckRequestCsActionManagerT)CsActionManager; }
        }
        
        /// <summary>
        /// Only passes the manager to the base; no type check happens here.
        /// </summary>
        public iOSDeviceCheckRequestCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds a model without saving it, since nothing here calls AddModelAsync. Null optional
        /// arguments become empty values: IntegrationCode becomes CsLongString.Empty, CsConceptId
        /// becomes Guid.Empty, both timestamps become DateTime.MinValue, and
        /// PersistenceCsDatabaseEnum becomes the enum's default value.
        /// </summary>
        public async Task<iOSDeviceCheckRequest> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string Token, string VendorId, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            // Creation uses the type's static default database and passes Id and Code straight to
            // the typed manager, which decides what a null Id or Code means.
            iOSDeviceCheckRequest csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, iOSDeviceCheckRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);

            csModel.Token = Token;
            csModel.VendorId = VendorId;
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults are applied after the explicit assignments, with the same Code, parent and
            // time. The modification mark is set last, once all values are in place.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, iOSDeviceCheckRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Add-or-update driven only by strings. Example: IsNewAsString is blank, Code is "A" and
        /// no stored record exists. The lookup returns null, isNew becomes true, and a new model is
        /// created, populated, marked and added.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string TokenAsString = "", string VendorIdAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // new Guid throws a FormatException on other text that is not a GUID.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            string Code = CodeAsString;

            IiOSDeviceCheckRequest csModel = null;

            // Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException
            // for other text. A blank value starts as true and is then settled by the lookup
            // below.
            bool isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : true;

            if(string.IsNullOrWhiteSpace(IsNewAsString))
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            // After an explicit "false" no lookup has run yet, so the record is fetched by Code
            // here. An explicit "true" skips any lookup and builds a new model even if one with
            // that Code is already stored.
            if(isNew) csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, iOSDeviceCheckRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            else if(csModel == null) csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);

            // Population is delegated to the typed manager, and every string argument except
            // IdAsString is forwarded as received.
            await CastCsActionManagerT.PopulateFromStringValuesAsync
            (
                csContext: csContext,
                csModel: csModel,
                utcNow: utcNow,
                IdAsString: csModel.Id.ToString(),
                CodeAsString: CodeAsString,
                IntegrationCodeAsString: IntegrationCodeAsString,
                PersistenceCsDatabaseEnumAsString: PersistenceCsDatabaseEnumAsString,
                CsConceptCodeAsString: CsConceptCodeAsString,
                TokenAsString: TokenAsString,
                VendorIdAsString: VendorIdAsString,
                CreationDateTimeUtcAsString: CreationDateTimeUtcAsString,
                LastModifiedDateTimeUtcAsString: LastModifiedDateTimeUtcAsString,
                IsNewAsString: IsNewAsString
            );

            // The modification mark is set before either the add or the update call.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if(isNew)
            {
                // createCsDeviceDataRecords is inverted into the Disable flag, so false suppresses
                // the data-add record. IsNew is cleared only after the add returns, so an add that
                // throws leaves the model flagged as new.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });

                csModel.IsNew = false;
            }
            else
            {
                // An existing record is updated in place; false for createCsDeviceDataRecords
                // suppresses the data-change record.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Typed form of the string variant. A null IsNew looks the record up by Code, true forces
        /// creation, and false loads the record by Code.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string Token, string VendorId, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            IiOSDeviceCheckRequest csModel = null;
            
            bool isNew = IsNew ?? true;

            // Only when the caller leaves IsNew null does this decide newness by looking the record
            // up by code. An explicit false loads the existing record by code below.
            if(!IsNew.HasValue)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            if(isNew) csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, iOSDeviceCheckRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            else if(csModel == null) csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);

            Guid localCsConceptIdFromCode = Guid.Empty;

            // CsConceptCode is turned into an id for both new and existing records, through a
            // CsConcept manager that is disposed when the using block ends.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptIdFromCode = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            // Every field is overwritten, including Code and both timestamps, so an update
            // replaces the stored values with exactly what was passed, except its Id.
            if(isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = localCsConceptIdFromCode;
            csModel.Token = Token;
            csModel.VendorId = VendorId;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;        

            // Marked after every field is assigned and before it is saved.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if(isNew)
            {
                // Same Disable-flag inversion as the string variant; IsNew is reset only once the
                // add has returned.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });

                csModel.IsNew = false;
            }
            else
            {
                // The update sends the fully overwritten model, so values that were not passed are
                // lost.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Reads an import row into a model without saving it. Fields are matched by exact,
        /// case-sensitive name; unknown names are ignored and a repeated name keeps its last value.
        /// A field missing from the row keeps its empty default. Example: a row with only Token and
        /// VendorId sets Id to Guid.Empty, Code to CsLongString.Empty and both timestamps to
        /// DateTime.MinValue.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localToken = string.Empty;
            string localVendorId = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // csModel must implement IiOSDeviceCheckRequest for the assignments below to work.
            IiOSDeviceCheckRequest populateiOSDeviceCheckRequest = csModel as IiOSDeviceCheckRequest;

            // Count() is taken once, and Fields is then read by position.
            int totalCount = csDataImportTableRow.Fields.Count();

            for (int i = 0; i < totalCount; i += 1)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[i];

                switch (field.FieldNameAsString)
                {
                    // GetValueTyped gets the target type name as text and its result is cast to
                    // that type, so the name and the cast must match for each case.
                    case "Id": localId = (Guid)field.GetValueTyped(csContext, true, "Guid"); break;
                    case "Code": localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString"); break;
                    case "IntegrationCode": localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString"); break;
                    case "PersistenceCsDatabaseEnum": localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); break;
                    case "CsConceptCode": localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string"); break;
                    case "Token": localToken = (string)field.GetValueTyped(csContext, true, "string"); break;
                    case "VendorId": localVendorId = (string)field.GetValueTyped(csContext, true, "string"); break;
                    case "CreationDateTimeUtc": localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime"); break;
                    case "LastModifiedDateTimeUtc": localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime"); break;
                }
            }            

            Guid localCsConceptIdFromCode = Guid.Empty;

            // When the row's Code equals CsCodes.CsConcept and the typed manager's default
            // instance has a type of that name, the row's own Id becomes the concept id with no
            // lookup. In every other case the concept code is looked up through a CsConcept
            // manager that is disposed afterwards.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptIdFromCode = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptIdFromCode = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            // All nine properties are replaced, Id included, so the model takes on the row's
            // identity.
            populateiOSDeviceCheckRequest.Id = localId;
            populateiOSDeviceCheckRequest.Code = localCode;
            populateiOSDeviceCheckRequest.IntegrationCode = localIntegrationCode;
            populateiOSDeviceCheckRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateiOSDeviceCheckRequest.CsConceptId = localCsConceptIdFromCode;
            populateiOSDeviceCheckRequest.Token = localToken;
            populateiOSDeviceCheckRequest.VendorId = localVendorId;
            populateiOSDeviceCheckRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateiOSDeviceCheckRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marked only after every property has been assigned.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateiOSDeviceCheckRequest, utcNow);
        }

        /// <summary>
        /// Same flow as the import-row variant, but each value is converted from its own string
        /// argument. Omitted arguments default to "" and still go through conversion rather than
        /// being skipped.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string TokenAsString = "", string VendorIdAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localToken = string.Empty;
            string localVendorId = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            IiOSDeviceCheckRequest populateiOSDeviceCheckRequest = csModel as IiOSDeviceCheckRequest;

            // Each conversion names its target type as text, and the cast that follows must match
            // that name.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localToken = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", TokenAsString);
            localVendorId = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", VendorIdAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);            

            Guid localCsConceptIdFromCode = Guid.Empty;

            // Same self-reference rule as the import-row variant: a CsConcept record points to its
            // own Id, and anything else is looked up by code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptIdFromCode = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptIdFromCode = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            // Every property is replaced, Id included.
            populateiOSDeviceCheckRequest.Id = localId;
            populateiOSDeviceCheckRequest.Code = localCode;
            populateiOSDeviceCheckRequest.IntegrationCode = localIntegrationCode;
            populateiOSDeviceCheckRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateiOSDeviceCheckRequest.CsConceptId = localCsConceptIdFromCode;
            populateiOSDeviceCheckRequest.Token = localToken;
            populateiOSDeviceCheckRequest.VendorId = localVendorId;
            populateiOSDeviceCheckRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateiOSDeviceCheckRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateiOSDeviceCheckRequest, utcNow);
        }

        /// <summary>
        /// Refreshes the model's selected related objects, which here is only the CsConcept chosen
        /// by CsConceptId. Throws InvalidCastException for other model types.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (IiOSDeviceCheckRequest)csModel);
        }

        /// <summary>
        /// Loads the CsConcept whose id is CsConceptId, stores it on Selected_CsConceptId_CsConcept
        /// and returns it. The CsConcept manager is disposed after the value to return has been
        /// read.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, IiOSDeviceCheckRequest csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);

                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Base validation runs first, and the checks below run only if it passed. They go in a
        /// fixed order and stop at the first failure: Token empty, VendorId empty, Token shorter
        /// than 1, Token longer than 255, VendorId shorter than 1, VendorId longer than 255.
        /// Example: a 256-character Token with a null VendorId fails with "Vendor Id Not
        /// Specified!", because the emptiness checks come first.
        /// </summary>
        public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                iOSDeviceCheckRequest iOSDeviceCheckRequest = (iOSDeviceCheckRequest)csModel;

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Null is treated as empty, so a null Token fails here.
                    if ((iOSDeviceCheckRequest.Token ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Token Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if ((iOSDeviceCheckRequest.VendorId ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Vendor Id Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if((iOSDeviceCheckRequest.Token ?? "").ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Token Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }
                
                if(csValidationResult.ResultIsSuccessful)
                {
                    // A length of 255 passes and 256 fails.
                    if ((iOSDeviceCheckRequest.Token ?? "").ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Token exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }
                
                if(csValidationResult.ResultIsSuccessful)
                {
                    if((iOSDeviceCheckRequest.VendorId ?? "").ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Vendor Id Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }
                
                if(csValidationResult.ResultIsSuccessful)
                {
                    // Same limit as Token: 255 characters pass and 256 fail.
                    if ((iOSDeviceCheckRequest.VendorId ?? "").ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Vendor Id exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;

                        return csValidationResult;
                    }
                }
            }

            // Reached either when base validation failed, returning its result unchanged, or when
            // every check passed.
            return csValidationResult;
        }
    }
}
