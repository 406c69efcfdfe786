/*
 * Creates, fills, adds or updates, and validates CsDevicePlatform records, mostly through a typed
 * action manager obtained by casting the one given to the constructor. A record can come from four
 * sources: typed arguments for a fresh model, string arguments, typed values whose related records
 * are given by code, or an import-table row. The last three turn CsConcept and
 * CsDevicePlatformType codes into Ids through short-lived related managers. The add-or-update
 * methods first decide between new and existing, from an explicit flag or else a lookup by Code.
 * They then fill the model, mark it modified, and add or update it. ValidateAspectsAsync runs the
 * base checks first, then field rules that stop at the first failure.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    using talretra.cs.core.net.Models;

    /// <summary>
    /// Takes CsDevicePlatform as the type argument of its shared base. The state it uses is the
    /// base's CsActionManager, which CastCsActionManagerT reads as the typed manager.
    /// </summary>
    public class CsDevicePlatformCsActionManagerTShared : CsActionManagerTSharedBase<CsDevicePlatform>
    {
        /// <summary>
        /// Returns the platform name as the list label in an already completed task, so no awaiting
        /// work is done. The model must be a CsDevicePlatform or the cast throws
        /// InvalidCastException, and a null PlatformName comes back as null.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsDevicePlatform)csModel).PlatformName);
        }

        /// <summary>
        /// The cast runs on every access. A manager that does not implement
        /// ICsDevicePlatformCsActionManagerT throws InvalidCastException from whichever method
        /// first reads this property.
        /// </summary>
        protected ICsDevicePlatformCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsDevicePlatformCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// Passes the manager to the base; every typed call below reaches it again through
        /// CastCsActionManagerT.
        /// </summary>
        public CsDevicePlatformCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds a CsDevicePlatform without storing it. The manager creates a bare model from the
        /// default target database, parent, Id and Code. The four required values are then set, the
        /// optional ones get fallbacks, defaults are applied, and the model is marked modified.
        /// Unlike the AddOrUpdate methods, no AddModelAsync call is made here.
        /// </summary>
        public async Task<CsDevicePlatform> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsDevicePlatformTypeId,
            string PlatformName,
            string PlatformVendorName,
            bool IsActive,

            CsLongString Code = default(CsLongString),
            CsLongString IntegrationCode = default(CsLongString),
            Guid? Id = default(Guid?),
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(CsEnums.CsDatabaseEnum?),
            Guid? CsConceptId = default(Guid?),
            DateTime? CreationDateTimeUtc = default(DateTime?),
            DateTime? LastModifiedDateTimeUtc = default(DateTime?),
            string PlatformImageFolder = default(String))
        {
            var typedCsActionManager = CastCsActionManagerT;
            var genericCsContext = csContext;
            // The factory's target database comes from the type's static default, not from the
            // PersistenceCsDatabaseEnum argument; that argument is only copied onto the model
            // below.
            var defaultTargetPersistenceCsDatabaseEnum = CsDevicePlatform.StaticDefaultTargetPersistenceCsDatabaseEnum;
            var IdAsCorrectNullableType = Id;
            var CodeAsCorrectType = (string)Code;
            var csModel = await typedCsActionManager.GetNewTWithoutRequiredAspectsAsync(genericCsContext, defaultTargetPersistenceCsDatabaseEnum, parentCsModel, IdAsCorrectNullableType, CodeAsCorrectType, utcNow);
            csModel.CsDevicePlatformTypeId = CsDevicePlatformTypeId;
            csModel.PlatformName = PlatformName;
            csModel.PlatformVendorName = PlatformVendorName;
            csModel.IsActive = IsActive;

            // Missing optional values fall back here. A null IntegrationCode becomes
            // CsLongString.Empty, a null enum becomes its zero value through GetValueOrDefault, a
            // null concept Id becomes Guid.Empty, null timestamps become DateTime.MinValue, and a
            // null folder becomes an empty string.
            csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.PlatformImageFolder = PlatformImageFolder ?? String.Empty;

            // Defaults run after the explicit values and fallbacks are already on the model. The
            // Code handed over is the same string conversion given to the factory above, and the
            // static default database is passed again.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDevicePlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);
            // The modification mark comes last, once every field is in place, and gets the same
            // utcNow as creation and defaults.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,

            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsDevicePlatformTypeCodeAsString = "",
            string PlatformNameAsString = "",
            string PlatformVendorNameAsString = "",
            string PlatformImageFolderAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            var Code = CodeAsString;

            ICsDevicePlatform csModel = null;
            // A non-blank IsNewAsString decides between add and update outright and skips the
            // lookup. Convert.ToBoolean accepts only true or false, in any letter case, and throws
            // FormatException for other text such as yes.
            var isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? (bool?)null : Convert.ToBoolean(IsNewAsString);
            if (!isNew.HasValue)
            {
                // With no flag, the record is looked up by Code. A miss, or a hit whose Id is
                // Guid.Empty, counts as new. Example: IsNewAsString blank and no record with Code
                // P1 gives isNew true, and the lookup result is discarded for the fresh model.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }

            if (isNew.Value)
            {
                var typedCsActionManager = CastCsActionManagerT;
                var genericCsContext = csContext;
                var defaultTargetPersistenceCsDatabaseEnum = CsDevicePlatform.StaticDefaultTargetPersistenceCsDatabaseEnum;
                // The parsed Id, which may be Guid.Empty, is wrapped as a nullable that is never
                // null before it goes to the factory.
                var IdAsCorrectNullableType = new Guid?(Id);
                var CodeAsCorrectType = Code;
                csModel = await typedCsActionManager.GetNewTWithoutRequiredAspectsAsync(genericCsContext, defaultTargetPersistenceCsDatabaseEnum, parentCsModel, IdAsCorrectNullableType, CodeAsCorrectType, utcNow);
            }
            else if (csModel == null)
            {
                // This branch is reached only when IsNewAsString was false, because then the
                // lookup above was skipped. If no record has that Code, csModel stays null and
                // reading csModel.Id below throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Every field but Id is overwritten from the strings, including Code. Empty strings
            // are passed through for parsing, not skipped.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, CsDevicePlatformTypeCodeAsString, PlatformNameAsString, PlatformVendorNameAsString, PlatformImageFolderAsString, IsActiveAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // The modification mark follows population, so it is applied to the values just
            // written, before the store call.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // IsNew is cleared only after AddModelAsync returns, so an add that throws leaves the
            // model still flagged new. A false createCsDeviceDataRecords turns on the option that
            // disables the data-add record.
            if (isNew.Value)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // An update goes through the model found by Code, with the matching option that
                // disables the data-change record when createCsDeviceDataRecords is false.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Same add-or-update flow as the string version, but with typed values. The related
        /// concept and platform type are given by code and resolved to Ids here, and the fields are
        /// assigned directly instead of through a populate call.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,

            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string CsDevicePlatformTypeCode,
            string PlatformName,
            string PlatformVendorName,
            string PlatformImageFolder,
            bool IsActive,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,

            bool? IsNew)
        {
            ICsDevicePlatform csModel = null;
            // A null IsNew starts as true but is then replaced by the result of the Code lookup
            // below; a true or false argument is used as given.
            var isNew = IsNew ?? true;
            if (!IsNew.HasValue)
            {
                // The CsLongString is converted to a string for the lookup. A miss, or an entry
                // whose Id is Guid.Empty, means add.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }

            if (isNew)
            {
                var typedCsActionManager = CastCsActionManagerT;
                var genericCsContext = csContext;
                var defaultTargetPersistenceCsDatabaseEnum = CsDevicePlatform.StaticDefaultTargetPersistenceCsDatabaseEnum;
                var IdAsCorrectNullableType = new Guid?(Id);
                var CodeAsCorrectType = (string)Code;
                csModel = await typedCsActionManager.GetNewTWithoutRequiredAspectsAsync(genericCsContext, defaultTargetPersistenceCsDatabaseEnum, parentCsModel, IdAsCorrectNullableType, CodeAsCorrectType, utcNow);
            }
            else if (csModel == null)
            {
                // This branch is reached only when IsNew was false. A Code with no record leaves
                // csModel null, and the Code assignment below then throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            }

            var CsConceptId = Guid.Empty;
            // Each related code is resolved through a new related manager made from this one. The
            // using block disposes that manager once the Id is read, and the code kind is passed
            // as the CsCodes name.
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            var CsDevicePlatformTypeId = Guid.Empty;
            using (ICsDevicePlatformTypeCsActionManagerT localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformTypeCsActionManagerT(CastCsActionManagerT))
            {
                // Resolved the same way. ValidateAspectsAsync later rejects this Id if it is
                // Guid.Empty.
                CsDevicePlatformTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT, CsCodes.CsDevicePlatformType.ToString(), CsDevicePlatformTypeCode);
            }

            // All fields but Id, timestamps included, are taken from the arguments even when an
            // existing record is updated; Id is set only on add.
            if (isNew) csModel.Id = Id;
            csModel.Code = (string)Code;
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.CsDevicePlatformTypeId = CsDevicePlatformTypeId;
            csModel.PlatformName = PlatformName;
            csModel.PlatformVendorName = PlatformVendorName;
            csModel.PlatformImageFolder = PlatformImageFolder;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // The model is marked modified after all fields are set and before it is added or
            // updated.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // On add, a false createCsDeviceDataRecords disables the data-add record. IsNew is
                // set to false only after the add completes.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // On update, a false createCsDeviceDataRecords disables the data-change record,
                // and the model keeps its existing Id.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one import-table row. Columns are read by name, the related
        /// codes are resolved to Ids, every property including Id is overwritten, and the model is
        /// marked modified. No add or update call is made here.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // A column missing from the row keeps these defaults, and the defaults are still
            // written to the model. For example, a row without IsActive sets IsActive to false,
            // and one without Id sets Id to Guid.Empty.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localCsDevicePlatformTypeCode = string.Empty;
            string localPlatformName = string.Empty;
            string localPlatformVendorName = string.Empty;
            string localPlatformImageFolder = string.Empty;
            bool localIsActive = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // csModel must implement ICsDevicePlatform. Otherwise 'as' yields null and the first
            // property assignment below throws NullReferenceException.
            var populateCsDevicePlatform = csModel as ICsDevicePlatform;

            var numFields = csDataImportTableRow.Fields.Length;
            for (var i = 0; i < numFields; i++)
            {
                var field = csDataImportTableRow.Fields[i];
                // Column names match exactly and case-sensitively. Unknown names are ignored, and
                // a name that appears twice keeps the later field's value. Each field converts its
                // value from the type name given. For value types the unbox needs exactly that
                // type, so a boxed int for IsActive would throw InvalidCastException.
                switch (field.FieldNameAsString)
                {
                    case ("Id"):
                        localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case ("Code"):
                        localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case ("IntegrationCode"):
                        localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case ("PersistenceCsDatabaseEnum"):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case ("CsConceptCode"):
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case ("CsDevicePlatformTypeCode"):
                        localCsDevicePlatformTypeCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case ("PlatformName"):
                        localPlatformName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case ("PlatformVendorName"):
                        localPlatformVendorName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case ("PlatformImageFolder"):
                        localPlatformImageFolder = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case ("IsActive"):
                        localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case ("CreationDateTimeUtc"):
                        localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case ("LastModifiedDateTimeUtc"):
                        localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            var localCsConceptId = Guid.Empty;
            // When the row's Code and the DefaultInstance type name both equal CsCodes.CsConcept,
            // the row's own Id is taken as the concept Id and no lookup runs. Otherwise the
            // concept code is resolved through a disposable related manager.
            if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            var localCsDevicePlatformTypeId = Guid.Empty;
            // The same CsConcept test guards the platform-type Id, so in that case this field also
            // takes the row's own Id.
            if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDevicePlatformTypeId = localId;
            }
            else
            {
                // 'using var' disposes the related manager when the else block ends, after the
                // awaited lookup has finished.
                using var localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformTypeCsActionManagerT(CastCsActionManagerT);
                localCsDevicePlatformTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT, CsCodes.CsDevicePlatformType.ToString(), localCsDevicePlatformTypeCode);
            }

            // All twelve properties are overwritten from the locals. A row with only some columns
            // therefore replaces the model's other values with the defaults instead of leaving
            // them alone.
            populateCsDevicePlatform.Id = localId;
            populateCsDevicePlatform.Code = (string)localCode;
            populateCsDevicePlatform.IntegrationCode = (string)localIntegrationCode;
            populateCsDevicePlatform.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDevicePlatform.CsConceptId = localCsConceptId;
            populateCsDevicePlatform.CsDevicePlatformTypeId = localCsDevicePlatformTypeId;
            populateCsDevicePlatform.PlatformName = localPlatformName;
            populateCsDevicePlatform.PlatformVendorName = localPlatformVendorName;
            populateCsDevicePlatform.PlatformImageFolder = localPlatformImageFolder;
            populateCsDevicePlatform.IsActive = localIsActive;
            populateCsDevicePlatform.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDevicePlatform.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // The modification mark comes after all writes, and no store call follows.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevicePlatform, utcNow);
        }

        /// <summary>
        /// Fills the model the same way as the import-row method, but each value comes from its own
        /// string argument. Each string is parsed by CsModelHelper.GetValueTyped into the named
        /// type. Blank strings are parsed too, so whatever the helper returns for an empty string
        /// is written to the model.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,

            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsDevicePlatformTypeCodeAsString = "",
            string PlatformNameAsString = "",
            string PlatformVendorNameAsString = "",
            string PlatformImageFolderAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",

            string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localCsDevicePlatformTypeCode = string.Empty;
            string localPlatformName = string.Empty;
            string localPlatformVendorName = string.Empty;
            string localPlatformImageFolder = string.Empty;
            bool localIsActive = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            var populateCsDevicePlatform = csModel as ICsDevicePlatform;

            // The Id is parsed like every other field. AddOrUpdateByStringParametersAsync passes
            // the model's own Id here, so that Id stays the same.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsDevicePlatformTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDevicePlatformTypeCodeAsString);
            localPlatformName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PlatformNameAsString);
            localPlatformVendorName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PlatformVendorNameAsString);
            localPlatformImageFolder = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PlatformImageFolderAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            var localCsConceptId = Guid.Empty;
            // Same self-reference test as in the import method: a CsConcept code on a
            // CsConcept-typed default instance reuses localId instead of running a lookup.
            if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsConceptId = localId;
            }
            else
            {
                using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            var localCsDevicePlatformTypeId = Guid.Empty;
            // The same test decides the platform-type Id; otherwise that code is looked up through
            // its own related manager.
            if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDevicePlatformTypeId = localId;
            }
            else
            {
                using var localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformTypeCsActionManagerT(CastCsActionManagerT);
                localCsDevicePlatformTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformTypeIdCsDevicePlatformTypeCsActionManagerT, CsCodes.CsDevicePlatformType.ToString(), localCsDevicePlatformTypeCode);
            }

            // Every property is written, including those whose string argument was left blank.
            populateCsDevicePlatform.Id = localId;
            populateCsDevicePlatform.Code = (string)localCode;
            populateCsDevicePlatform.IntegrationCode = (string)localIntegrationCode;
            populateCsDevicePlatform.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDevicePlatform.CsConceptId = localCsConceptId;
            populateCsDevicePlatform.CsDevicePlatformTypeId = localCsDevicePlatformTypeId;
            populateCsDevicePlatform.PlatformName = localPlatformName;
            populateCsDevicePlatform.PlatformVendorName = localPlatformVendorName;
            populateCsDevicePlatform.PlatformImageFolder = localPlatformImageFolder;
            populateCsDevicePlatform.IsActive = localIsActive;
            populateCsDevicePlatform.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDevicePlatform.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the model modified; the caller decides whether to add or update it.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevicePlatform, utcNow);
        }

        /// <summary>
        /// Loads both related records into the model's Selected_ properties: the concept first,
        /// then the platform type, each awaited before the next. The model must be an
        /// ICsDevicePlatform or the cast throws.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDevicePlatform)csModel);
            await UpdateAndGetSelected_CsDevicePlatformTypeId_CsDevicePlatformTypeAsync(csContext, (ICsDevicePlatform)csModel);
        }

        /// <summary>
        /// Fetches the concept by the model's current CsConceptId through a new related manager,
        /// which is disposed when the method ends. The result is stored in
        /// Selected_CsConceptId_CsConcept and returned, so the selection follows whatever
        /// CsConceptId holds at call time.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDevicePlatform csModelT)
        {
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        /// <summary>
        /// Works like the concept version but with CsDevicePlatformTypeId. Calling it after that Id
        /// changes refreshes Selected_CsDevicePlatformTypeId_CsDevicePlatformType.
        /// </summary>
        public async Task<CsDevicePlatformType> UpdateAndGetSelected_CsDevicePlatformTypeId_CsDevicePlatformTypeAsync(ICsContext csContext, ICsDevicePlatform csModelT)
        {
            using var genericCsDevicePlatformTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformTypeCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsDevicePlatformTypeId_CsDevicePlatformType = await genericCsDevicePlatformTypeCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDevicePlatformTypeId, false);
            return csModelT.Selected_CsDevicePlatformTypeId_CsDevicePlatformType;
        }

        /// <summary>
        /// Runs the base checks first and returns their result untouched if they fail. Field rules
        /// then run in a fixed order. The first broken rule sets ResultMessage, clears
        /// ResultIsSuccessful and returns at once, so only one message is reported. The model must
        /// be a CsDevicePlatform or the cast throws InvalidCastException.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                var castEntity = (CsDevicePlatform)csModel;
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Null is treated as empty. The comparison is exact, so a name made only of
                    // spaces passes here and in the length checks. Example: a null PlatformName
                    // gives the message PlatformName Not Specified!.
                    if ((castEntity.PlatformName ?? string.Empty).Equals(String.Empty))
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformName)} Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The vendor name gets the same null-as-empty test, and it runs only after
                    // PlatformName has passed.
                    if ((castEntity.PlatformVendorName ?? string.Empty).Equals(String.Empty))
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformVendorName)} Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.Empty counts as an unset platform type, and this is checked before any
                    // length rule.
                    if (castEntity.CsDevicePlatformTypeId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.CsDevicePlatformTypeId)} Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Lengths are counted in UTF-16 chars after null becomes empty, and the
                    // allowed range is 1 to 255. For example, 255 chars pass, while 256 fail with
                    // the exceeds message.
                    if ((castEntity.PlatformName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformName)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((castEntity.PlatformName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformName)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The vendor name has the same 1 to 255 range as the platform name.
                    if ((castEntity.PlatformVendorName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformVendorName)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((castEntity.PlatformVendorName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformVendorName)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // No rule here rejects an empty image folder; only the 255-char upper bound
                    // below limits it.
                    if ((castEntity.PlatformImageFolder ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformImageFolder)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((castEntity.PlatformImageFolder ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.PlatformImageFolder)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString gives the 36-character hyphenated form, which falls inside the
                    // 1 to 36 range.
                    if (castEntity.CsDevicePlatformTypeId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.CsDevicePlatformTypeId)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (castEntity.CsDevicePlatformTypeId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.CsDevicePlatformTypeId)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString gives True (4 chars) or False (5 chars), both inside the 1 to
                    // 5 range.
                    if (castEntity.IsActive.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.IsActive)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (castEntity.IsActive.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDevicePlatform.IsActive)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Returns either the successful result or the base's failed result unchanged.
            return csValidationResult;
        }
    }
}
