/*
 * Creates, fills, saves and validates records that describe a deletion captured on a device: the
 * deleted record's id, its concept id, a JSON copy, and whether the delete is permanent. The class
 * wraps an action manager handed to its base and reaches the typed operations through the
 * CastCsActionManagerT cast. Values arrive in one of three ways: as typed arguments, as strings,
 * or as an import row. Linked CsConcept, CsDevice, CsWks and CsUser items arrive as codes and are
 * turned into ids, each through a helper manager that lives only for that lookup. The
 * add-or-update methods look up by code unless told the record is new, fill every field, mark the
 * model modified, and then add or update it. ValidateAspectsAsync runs the base checks first and
 * then stops at the first failing rule of this type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using static talretra.cs.core.net.Enums.CsEnums;
    
namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// The generic argument ties the shared base logic to CsDeviceDataDelete. The casts in this
    /// class, to CsDeviceDataDelete or to ICsDeviceDataDelete, assume that every model handed in is
    /// of that kind; any other model throws InvalidCastException at the cast.
    /// </summary>
    public class CsDeviceDataDeleteCsActionManagerTShared : CsActionManagerTSharedBase<CsDeviceDataDelete>
    {
        /// <summary>
        /// Gives the record's Id as its list label, so two records are told apart only by their
        /// Guids, for example "3f2504e0-4f89-11d3-9a0c-0305e82c3301" in the default 36-character
        /// form. The work is synchronous and is wrapped in Task.FromResult to fit the async
        /// signature. A model that is not a CsDeviceDataDelete throws InvalidCastException at the
        /// cast.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsDeviceDataDelete)csModel).Id.ToString());
        }

        /// <summary>
        /// The cast is evaluated on every access rather than stored. A manager passed to the
        /// constructor that does not implement ICsDeviceDataDeleteCsActionManagerT therefore fails
        /// only on first use, with InvalidCastException, and not when the object is built.
        /// </summary>
        protected ICsDeviceDataDeleteCsActionManagerT CastCsActionManagerT { get { return (ICsDeviceDataDeleteCsActionManagerT)this.CsActionManager; } }

        /// <summary>
        /// Only forwards the manager to the base class. Every typed call below goes back to this
        /// same manager through CastCsActionManagerT, so the manager's state is shared by all
        /// methods of this instance.
        /// </summary>
        public CsDeviceDataDeleteCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) {}
        
        /// <summary>
        /// Builds a new model in memory without saving it. The manager first creates a bare
        /// instance from Id, Code and the parent. The four required values are then copied in as
        /// given, optional values replace null with a fixed empty value, defaults are applied, and
        /// the modification flag is set. The caller must add the returned model itself, because no
        /// add or update call is made here.
        /// </summary>
        public async Task<CsDeviceDataDelete> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid DeletedId,
            Guid DeletedCsConceptId,
            CsLongString DeletedJSON,
            bool IsDeletePermanent,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            CsDatabaseEnum? TargetCsDatabaseEnum = null,
            Guid? CsDeviceId = null,
            Guid? FilterCsWksId = null,
            Guid? FilterCsUserId = null,
            bool? IsSyncApplied = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        )
        {
            // The class's static default target database is passed, not the TargetCsDatabaseEnum
            // argument. A null Id or Code is forwarded as null, and the manager decides what the
            // new instance receives in that case.
            var csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                Code,
                utcNow
            ));
            
            // Populate properties the requiredAspects that could be specified are ignored in GetNewT()
            csModel.DeletedId = DeletedId;
            csModel.DeletedCsConceptId = DeletedCsConceptId;
            // DeletedJSON is copied even when it is null or empty. Such a value is caught only
            // later, by the "DeletedJSON Not Specified!" rule in ValidateAspectsAsync.
            csModel.DeletedJSON = DeletedJSON;
            csModel.IsDeletePermanent = IsDeletePermanent;
            // Each omitted optional value becomes a fixed empty value rather than staying unset.
            // For example, a null IntegrationCode becomes CsLongString.Empty and a null CsDeviceId
            // becomes Guid.Empty, so a later reader cannot tell "omitted" from "explicitly empty".
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // GetValueOrDefault on a null enum gives default(CsDatabaseEnum), the member whose
            // underlying value is zero. That can differ from the
            // StaticDefaultTargetPersistenceCsDatabaseEnum used to create the instance above.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum.GetValueOrDefault();
            csModel.CsDeviceId = CsDeviceId ?? Guid.Empty;
            csModel.FilterCsWksId = FilterCsWksId ?? Guid.Empty;
            csModel.FilterCsUserId = FilterCsUserId ?? Guid.Empty;
            // A null IsSyncApplied becomes false.
            csModel.IsSyncApplied = IsSyncApplied ?? false;
            // An omitted timestamp becomes DateTime.MinValue; utcNow is not used for it here.
            // utcNow is only passed on to the manager calls.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults are applied after all the explicit assignments, so the manager receives the
            // model already populated. It also receives the same Code, parent and utcNow that were
            // used to create the instance.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Indicate whether this model is modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // The returned instance is the one the manager created. Changes made to it by
            // ApplyDefaultsAsync and IndicateModificationAsync are already on it.
            return csModel;
        }



        
        /// <summary>
        /// String-based add-or-update, for callers that hold every value as text. It decides
        /// whether the record is new, obtains either a fresh model or the stored one, and hands all
        /// the strings to PopulateFromStringValuesAsync for conversion and code resolution. It then
        /// marks the model modified and adds or updates it. createCsDeviceDataRecords switches the
        /// store's change-record creation on or off for this save.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsDeviceCodeAsString = "",
            string FilterCsWksCodeAsString = "",
            string FilterCsUserCodeAsString = "",
            string DeletedIdAsString = "",
            string DeletedCsConceptCodeAsString = "",
            string DeletedJSONAsString = "",
            string IsDeletePermanentAsString = "",
            string IsSyncAppliedAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        )
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new System.Guid(IdAsString);
            // Code is used exactly as passed, with no trimming. The lookup by code therefore
            // matches only the stored text; "ABC " and "ABC" count as different codes.
            var Code = CodeAsString;

            // Starts as null. It is filled either by the lookup by code or by creation, depending
            // on IsNewAsString.
            ICsDeviceDataDelete csModel = null;
            // Enables ability to override/explictly determine whether record is IsNew
            bool? IsNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
            // An explicit IsNewAsString of true skips the lookup by code. Convert.ToBoolean accepts only
            // "True" or "False" in any letter case and throws on other text.
            bool isNew = IsNew ?? true;
            // Only a blank IsNewAsString causes a lookup here. Explicit "true" and "false" are
            // handled by the branches below.
            if (IsNew == null)
            {
                // A record found by code whose Id is Guid.Empty is treated the same as one that
                // was not found, so a new record is created in its place.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext, Code, false
                ));
                // Create it if it doesn't exist
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }

            // Reached when IsNewAsString is "true", or when it is blank and no record with a real
            // Id exists under Code.
            if (isNew)
            {
                // A blank IdAsString is passed on here as Guid.Empty.
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow
                ));
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString was "false", which skipped the first lookup. The
                // record must then exist under Code: csModel.Id is read just below and would throw
                // NullReferenceException if this lookup returned null.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext, Code, false
                ));
            }
            
            // Every field but Id is overwritten from its text value, including fields passed as
            // empty strings, so a caller cannot update just some fields this way.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext,
                csModel,
                utcNow,
                csModel.Id.ToString(),
                CodeAsString,
                IntegrationCodeAsString,
                CsConceptCodeAsString,
                PersistenceCsDatabaseEnumAsString,
                TargetCsDatabaseEnumAsString,
                CsDeviceCodeAsString,
                FilterCsWksCodeAsString,
                FilterCsUserCodeAsString,
                DeletedIdAsString,
                DeletedCsConceptCodeAsString,
                DeletedJSONAsString,
                IsDeletePermanentAsString,
                IsSyncAppliedAsString,
                CreationDateTimeUtcAsString,
                LastModifiedDateTimeUtcAsString,
                IsNewAsString
            );

            // Indicate whether this model is modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // The isNew value decided before population still chooses add or update. A different
            // value passed in IsNewAsString to PopulateFromStringValuesAsync does not change this
            // choice.
            if (isNew)
            {
                // The option inverts the flag. Passing createCsDeviceDataRecords as false sets
                // DisableCreateDataAddModel to true, so the add happens without creating the
                // accompanying data record.
                await CastCsActionManagerT.AddModelAsync(
                    csContext, csModel,
                    new CsAddModelOptions { 
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }
                );
                csModel.IsNew = false; // Explicitly set this back to false after adding it as a new record so that the objects maintains its state
            }
            else
            {
                // Updates the record found by code, with the same inverted flag, here as
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext, csModel,
                    new CsUpdateModelOptions { 
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }
                );
            }

            // Returns the same instance that was filled and saved. On the add path its IsNew has
            // already been reset to false.
            return csModel;
        }

        /// <summary>
        /// Typed form of the add-or-update. Linked items arrive as codes and are resolved to ids
        /// here. IsNew null or false means look up by code first; true skips the lookup.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsDatabaseEnum PersistenceCsDatabaseEnum,
            CsDatabaseEnum TargetCsDatabaseEnum,
            string CsDeviceCode,
            string FilterCsWksCode,
            string FilterCsUserCode,
            Guid DeletedId,
            string DeletedCsConceptCode,
            CsLongString DeletedJSON,
            bool IsDeletePermanent,
            bool IsSyncApplied,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew
        )
        {
            // Stays null when IsNew is false, until the later lookup by code fills it.
            ICsDeviceDataDelete csModel = null;

            // Null IsNew means look up first; true means create directly; false means look up
            // afterwards and update. For example, IsNew = true with an existing Code still creates
            // a second model rather than updating the first.
            bool isNew = IsNew ?? true;
            // Only a null IsNew triggers this lookup. A found record whose Id is Guid.Empty counts
            // as missing.
            if (IsNew == null)
            {
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext, Code, false
                ));
                // Create it if it doesn't exist
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }
            
            // On this path the model is created from the Id and Code arguments before the linked
            // codes are resolved.
            if (isNew)
            {
                csModel = (await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow
                ));
            }
            else if (csModel == null)
            {
                // Reached only when IsNew was false. The record must exist under Code, because its
                // fields are assigned below and a null model would throw NullReferenceException.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext, Code, false
                ));
            }
            
            // Each linked code is resolved to an id by the helper manager of the linked type. The
            // lookups run one after another, because each is awaited inside its own using block.
            Guid localCsConceptId = Guid.Empty;
            // The helper is created from this manager and disposed at the end of the block. It
            // lives only for the single lookup.
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode));
            }

            // Same resolution pattern for the device code, using a CsDevice helper manager.
            Guid localCsDeviceId = Guid.Empty;
            using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                localCsDeviceId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), CsDeviceCode));
            }

            // FilterCsWksCode is resolved with a CsWks helper manager.
            Guid localFilterCsWksId = Guid.Empty;
            using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                localFilterCsWksId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), FilterCsWksCode));
            }

            // FilterCsUserCode is resolved with a CsUser helper manager.
            Guid localFilterCsUserId = Guid.Empty;
            using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                localFilterCsUserId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), FilterCsUserCode));
            }

            // A second CsConcept helper is created, this one for the deleted item's concept,
            // separate from the one used for CsConceptCode above.
            Guid localDeletedCsConceptId = Guid.Empty;
            using (ICsConceptCsActionManagerT localDeletedCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localDeletedCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localDeletedCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), DeletedCsConceptCode));
            }
            
            // The Id passed in is assigned only on add; a record found by code keeps its own Id.
            if (isNew) csModel.Id = Id;
            // On update, Code is the same value that found the record, so this assignment leaves
            // it unchanged. On add, it repeats the Code the model was created with.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            // Each resolved id replaces the stored one outright. Whatever
            // GetRelatedIdFromCodeAsync returns for a code it cannot match is written here as is.
            csModel.CsConceptId = localCsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = localCsDeviceId;
            csModel.FilterCsWksId = localFilterCsWksId;
            csModel.FilterCsUserId = localFilterCsUserId;
            // DeletedId is taken directly as a Guid and is not resolved from a code like the
            // linked ids above.
            csModel.DeletedId = DeletedId;
            csModel.DeletedCsConceptId = localDeletedCsConceptId;
            csModel.DeletedJSON = DeletedJSON;
            csModel.IsDeletePermanent = IsDeletePermanent;
            csModel.IsSyncApplied = IsSyncApplied;
            // Both timestamps are copied as given, even on update; utcNow does not fill them here.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Indicate whether this model is modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // Same add-or-update split as the string version. Each branch inverts
            // createCsDeviceDataRecords into its Disable option.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(
                    csContext, csModel,
                    new CsAddModelOptions { 
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }
                );
                csModel.IsNew = false; // Explicitly set this back to false after adding it as a new record so that the objects maintains its state
            }
            else
            {
                // Updates the existing record; IsNew is left as it was.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext, csModel,
                    new CsUpdateModelOptions { 
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }
                );
            }

            // Returns the same model instance that was filled and saved.
            return csModel;
        }



        /// <summary>
        /// Fills an existing model from one import row. Each field is matched by column name and
        /// converted to its property type. Linked codes are resolved to ids, all properties are
        /// overwritten, and the model is marked modified. Nothing is saved here. csModel must
        /// implement ICsDeviceDataDelete, or the `as` cast yields null and the first property
        /// assignment throws NullReferenceException.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // Create local variables for each of the Db Table Fields
            Guid localId = Guid.Empty;
            // Each column missing from the row keeps the default shown here. For example, a row
            // without an IsSyncApplied column writes false, and one without CreationDateTimeUtc
            // writes DateTime.MinValue.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDeviceCode = String.Empty;
            string localFilterCsWksCode = String.Empty;
            string localFilterCsUserCode = String.Empty;
            Guid localDeletedId = Guid.Empty;
            string localDeletedCsConceptCode = String.Empty;
            CsLongString localDeletedJSON = CsLongString.Empty;
            bool localIsDeletePermanent = false;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            
            // Update Model
            ICsDeviceDataDelete populateCsDeviceDataDelete = csModel as ICsDeviceDataDelete;
            
            // Columns are read in row order. If a name appears twice, the later column's value
            // wins.
            int csDataImportTableRowLength = csDataImportTableRow.Fields.Length;
            for (var k = 0; k < csDataImportTableRowLength; k++)
            {
                // Only FieldNameAsString decides the target property; the column's position does
                // not matter.
                var localCsDataImportTableRowField = csDataImportTableRow.Fields[k];
                
                
                // For a column name look for a candidate corresponding property in the Data Transfer Model
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    // The switch compares names exactly and with case. A column named "id" or "ID"
                    // matches no case and is ignored, as is any column not listed.
                    case "Id":
                        // The cast unboxes the object returned by GetValueTyped, so a value of any
                        // other runtime type throws InvalidCastException here.
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsConceptCode":
                        // Link columns hold codes, not ids; they are turned into ids after the
                        // loop.
                        localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The type is named by the text "CsEnums.CsDatabaseEnum", which must match
                        // what GetValueTyped expects for this enum.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsWksCode":
                        localFilterCsWksCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DeletedId":
                        localDeletedId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "DeletedCsConceptCode":
                        localDeletedCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DeletedJSON":
                        localDeletedJSON = (CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IsDeletePermanent":
                        localIsDeletePermanent = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSyncApplied":
                        localIsSyncApplied = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }
                        
            // Determine the RelatedId for the RelatedCode
            Guid localCsConceptId = Guid.Empty;
            // When the row's own Code equals the CsConcept code and the manager's default instance
            // type is named the same, the row's Id is used directly as the related id. In every
            // other case the code is looked up through a helper manager.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localCsDeviceId = Guid.Empty;
            // The same condition, on the row's Code and the default instance type, also decides
            // the device id. Here a match copies the row's Id into CsDeviceId instead of looking
            // up localCsDeviceCode.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localFilterCsWksId = Guid.Empty;
            // The same CsConcept condition decides FilterCsWksId; otherwise localFilterCsWksCode
            // is looked up through a CsWks helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localFilterCsUserId = Guid.Empty;
            // The same CsConcept condition decides FilterCsUserId; otherwise localFilterCsUserCode
            // is looked up through a CsUser helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localDeletedCsConceptId = Guid.Empty;
            // The same CsConcept condition decides DeletedCsConceptId, falling back to a lookup of
            // localDeletedCsConceptCode.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localDeletedCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localDeletedCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localDeletedCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localDeletedCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localDeletedCsConceptCode));
                }
            }
            
            // Populate CsModel from transferal model
            populateCsDeviceDataDelete.Id = localId;
            // Every property is overwritten, the Id just above included. A row that lacks a column
            // therefore clears that property on an existing model rather than leaving it as it
            // was; for example, a row without an Id column sets Id to Guid.Empty.
            populateCsDeviceDataDelete.Code = localCode;
            populateCsDeviceDataDelete.IntegrationCode = localIntegrationCode;
            populateCsDeviceDataDelete.CsConceptId = localCsConceptId;
            populateCsDeviceDataDelete.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataDelete.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataDelete.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataDelete.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataDelete.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataDelete.DeletedId = localDeletedId;
            populateCsDeviceDataDelete.DeletedCsConceptId = localDeletedCsConceptId;
            populateCsDeviceDataDelete.DeletedJSON = localDeletedJSON;
            populateCsDeviceDataDelete.IsDeletePermanent = localIsDeletePermanent;
            populateCsDeviceDataDelete.IsSyncApplied = localIsSyncApplied;
            populateCsDeviceDataDelete.CreationDateTimeUtc = localCreationDateTimeUtc;
            // The model is only marked modified here. Saving is left to the caller.
            populateCsDeviceDataDelete.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Indicate whether this model is modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataDelete, utcNow);
        }
        
        /// <summary>
        /// The string counterpart of the import-row method. Each text value is converted through
        /// CsModelHelper.GetValueTyped by type name, links are resolved as there, and then all
        /// properties are overwritten. IsNewAsString is part of the signature so callers can
        /// forward their full string set, but this method does not read it.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsDeviceCodeAsString = "",
            string FilterCsWksCodeAsString = "",
            string FilterCsUserCodeAsString = "",
            string DeletedIdAsString = "",
            string DeletedCsConceptCodeAsString = "",
            string DeletedJSONAsString = "",
            string IsDeletePermanentAsString = "",
            string IsSyncAppliedAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        )
        {
            // Create local variables for each of the Db Table Fields
            Guid localId = Guid.Empty;
            // Each default here is replaced below, because every field is converted from its
            // string regardless of content.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDeviceCode = String.Empty;
            string localFilterCsWksCode = String.Empty;
            string localFilterCsUserCode = String.Empty;
            Guid localDeletedId = Guid.Empty;
            string localDeletedCsConceptCode = String.Empty;
            CsLongString localDeletedJSON = CsLongString.Empty;
            bool localIsDeletePermanent = false;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // Parameter candidates should be converted to temporary variables and not use the values directly
            // This is so they can be retained intact when being copied between different data stores

            // Update Model
            ICsDeviceDataDelete populateCsDeviceDataDelete = csModel as ICsDeviceDataDelete;

            // Assign each of the strongly typed variables
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
                
            // Assign each of the strongly typed variables
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
                
            // Assign each of the strongly typed variables
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
                
            // Assign each of the strongly typed variables
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
                
            // Assign each of the strongly typed variables
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
                
            // Assign each of the strongly typed variables
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);
                
            // Assign each of the strongly typed variables
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
                
            // Assign each of the strongly typed variables
            localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);
                
            // Assign each of the strongly typed variables
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
                
            // Assign each of the strongly typed variables
            localDeletedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", DeletedIdAsString);
                
            // Assign each of the strongly typed variables
            localDeletedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeletedCsConceptCodeAsString);
                
            // Assign each of the strongly typed variables
            localDeletedJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", DeletedJSONAsString);
                
            // Assign each of the strongly typed variables
            localIsDeletePermanent = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDeletePermanentAsString);
                
            // Assign each of the strongly typed variables
            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
                
            // Assign each of the strongly typed variables
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
                
            // Assign each of the strongly typed variables
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
                
            // Determine the RelatedId for the RelatedCode
            Guid localCsConceptId = Guid.Empty;
            // The same rule as in the import-row method: a row whose Code is the CsConcept code,
            // on a manager whose default instance type has that name, takes its own Id as the
            // related id. The checks for the other links below repeat the same condition.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localCsDeviceId = Guid.Empty;
            // The same condition decides CsDeviceId; otherwise localCsDeviceCode is looked up
            // through a CsDevice helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsDeviceIdCsDeviceCsActionManagerT, Models.CsCodes.CsDevice.ToString(), localCsDeviceCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localFilterCsWksId = Guid.Empty;
            // The same condition decides FilterCsWksId; otherwise localFilterCsWksCode is looked
            // up through a CsWks helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localFilterCsWksIdCsWksCsActionManagerT, Models.CsCodes.CsWks.ToString(), localFilterCsWksCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localFilterCsUserId = Guid.Empty;
            // The same condition decides FilterCsUserId; otherwise localFilterCsUserCode is looked
            // up through a CsUser helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localFilterCsUserIdCsUserCsActionManagerT, Models.CsCodes.CsUser.ToString(), localFilterCsUserCode));
                }
            }

            // Determine the RelatedId for the RelatedCode
            Guid localDeletedCsConceptId = Guid.Empty;
            // The same condition decides DeletedCsConceptId; otherwise localDeletedCsConceptCode
            // is looked up through a CsConcept helper.
            if (localCode.Value.Equals(Models.CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept))
            {
                localDeletedCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localDeletedCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localDeletedCsConceptId = (await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localDeletedCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localDeletedCsConceptCode));
                }
            }
                
            // Populate the Id property
            populateCsDeviceDataDelete.Id = localId;

            // Populate the Code property
            populateCsDeviceDataDelete.Code = localCode;

            // Populate the IntegrationCode property
            populateCsDeviceDataDelete.IntegrationCode = localIntegrationCode;

            // Populate the CsConceptId property
            populateCsDeviceDataDelete.CsConceptId = localCsConceptId;

            // Populate the PersistenceCsDatabaseEnum property
            populateCsDeviceDataDelete.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;

            // Populate the TargetCsDatabaseEnum property
            populateCsDeviceDataDelete.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;

            // Populate the CsDeviceId property
            populateCsDeviceDataDelete.CsDeviceId = localCsDeviceId;

            // Populate the FilterCsWksId property
            populateCsDeviceDataDelete.FilterCsWksId = localFilterCsWksId;

            // Populate the FilterCsUserId property
            populateCsDeviceDataDelete.FilterCsUserId = localFilterCsUserId;

            // Populate the DeletedId property
            populateCsDeviceDataDelete.DeletedId = localDeletedId;

            // Populate the DeletedCsConceptId property
            populateCsDeviceDataDelete.DeletedCsConceptId = localDeletedCsConceptId;

            // Populate the DeletedJSON property
            populateCsDeviceDataDelete.DeletedJSON = localDeletedJSON;

            // Populate the IsDeletePermanent property
            populateCsDeviceDataDelete.IsDeletePermanent = localIsDeletePermanent;

            // Populate the IsSyncApplied property
            populateCsDeviceDataDelete.IsSyncApplied = localIsSyncApplied;

            // Populate the CreationDateTimeUtc property
            populateCsDeviceDataDelete.CreationDateTimeUtc = localCreationDateTimeUtc;

            // Populate the LastModifiedDateTimeUtc property
            populateCsDeviceDataDelete.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Indicate whether this model is modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataDelete, utcNow);
        }



        /// <summary>
        /// Loads the five linked records by their current ids and stores each on its Selected_
        /// property. It runs one load after another. Call it after the ids are set, because each
        /// load reads the id at the moment it runs.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The cast is repeated for each call. A model that is not an ICsDeviceDataDelete fails
            // on the first cast, before any load runs.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDeviceDataDelete)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsDeviceDataDelete)csModel);
            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (ICsDeviceDataDelete)csModel);
            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (ICsDeviceDataDelete)csModel);
            await UpdateAndGetSelected_DeletedCsConceptId_CsConceptAsync(csContext, (ICsDeviceDataDelete)csModel);
        }

        /// <summary>
        /// Loads the CsConcept named by CsConceptId and caches it on the model.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataDelete csModelT)
        {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The assignment expression both stores and returns the loaded value. The helper
                // manager is disposed only after the awaited load completes, because the await
                // sits inside the using block.
                return csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                    .GetModelTAsync(csContext, csModelT.CsConceptId);
            }
        }

        /// <summary>
        /// Loads the CsDevice named by CsDeviceId and stores it on Selected_CsDeviceId_CsDevice,
        /// returning the same value.
        /// </summary>
        public async Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataDelete csModelT)
        {
            using (ICsDeviceCsActionManagerT genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                return csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT
                    .GetModelTAsync(csContext, csModelT.CsDeviceId);
            }
        }

        /// <summary>
        /// Loads the CsWks named by FilterCsWksId and stores it on Selected_FilterCsWksId_CsWks.
        /// </summary>
        public async Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataDelete csModelT)
        {
            using (ICsWksCsActionManagerT genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                return csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT
                    .GetModelTAsync(csContext, csModelT.FilterCsWksId);
            }
        }

        /// <summary>
        /// Loads the CsUser named by FilterCsUserId and stores it on
        /// Selected_FilterCsUserId_CsUser.
        /// </summary>
        public async Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataDelete csModelT)
        {
            using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                return csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT
                    .GetModelTAsync(csContext, csModelT.FilterCsUserId);
            }
        }

        /// <summary>
        /// Loads the CsConcept named by DeletedCsConceptId. This is kept on its own property,
        /// separate from Selected_CsConceptId_CsConcept, even when both ids point to the same
        /// concept.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_DeletedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataDelete csModelT)
        {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                return csModelT.Selected_DeletedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                    .GetModelTAsync(csContext, csModelT.DeletedCsConceptId);
            }
        }



        /// <summary>
        /// Applies this type's rules after the base rules. The same result object is carried
        /// through. At the first failure its message is set and success becomes false, so the
        /// caller sees exactly one message.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // If the base rules already failed, none of the checks below run and the base message
            // is kept.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                // A model that is not a CsDeviceDataDelete throws InvalidCastException here, and
                // only after the base rules have passed.
                var parentCsObjectModel = ((CsDeviceDataDelete)csModel);


                // Validate to ensure this is not null
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null DeletedJSON is treated as empty through the null-coalescing operator,
                    // so both null and CsLongString.Empty fail with the same message.
                    if ((parentCsObjectModel.DeletedJSON ?? CsLongString.Empty).Equals(CsLongString.Empty))
                    {
                        csValidationResult.ResultMessage = "DeletedJSON Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate to ensure this is not null
                if (csValidationResult.ResultIsSuccessful)
                {
                    // DeletedId must be a real Guid. Guid.Empty fails here even though the length
                    // checks further down would accept its 36-character text.
                    if (parentCsObjectModel.DeletedId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "DeletedId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate to ensure this is not null
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Same rule for the deleted item's concept id. Guid.Empty, which is also what
                    // an unresolved or omitted link gives in GetNewTAsync, fails here.
                    if (parentCsObjectModel.DeletedCsConceptId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "DeletedCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //StringLength Validations

                // Validate the minimum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Measures the text form of DeletedJSON, after the same null-to-empty
                    // replacement.
                    if ((parentCsObjectModel.DeletedJSON ?? CsLongString.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "DeletedJSON Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the maximum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // 2147483647 is int.MaxValue, the bound this rule sets on DeletedJSON length.
                    if ((parentCsObjectModel.DeletedJSON ?? CsLongString.Empty).ToString().Length > 2147483647)
                    {
                        csValidationResult.ResultMessage = "DeletedJSON exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the minimum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Both Guid bounds are measured on Guid.ToString() in its default format: 32
                    // hex digits plus 4 hyphens, 36 characters in all.
                    if (parentCsObjectModel.DeletedId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "DeletedId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the maximum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (parentCsObjectModel.DeletedId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "DeletedId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the minimum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The same pair of Guid length bounds, applied to DeletedCsConceptId.
                    if (parentCsObjectModel.DeletedCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "DeletedCsConceptId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the maximum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (parentCsObjectModel.DeletedCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "DeletedCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the minimum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString gives "True" (4 characters) or "False" (5). These are the
                    // texts the 1-to-5 bounds for IsDeletePermanent are measured against.
                    if (parentCsObjectModel.IsDeletePermanent.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsDeletePermanent Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Validate the maximum number of characters
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (parentCsObjectModel.IsDeletePermanent.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsDeletePermanent exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // Reached only when every rule passed or the base already failed. The result returned
            // is the one the base produced.
            return csValidationResult;
        }
    }

}
