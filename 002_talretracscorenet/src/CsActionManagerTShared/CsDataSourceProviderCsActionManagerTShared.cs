/*
 * Creates, fills, stores, links and validates CsDataSourceProvider records by handing each step to
 * the typed action manager that was given to the constructor. Each write path follows the same
 * order: get a new model or find an existing one by Code, set its fields, call
 * IndicateModificationAsync, then call AddModelAsync or UpdateModelAsync. The two Populate methods
 * only fill a model from an import row or from strings. They turn the type and concept codes into
 * related Ids, and they leave saving to the caller. ValidateAspectsAsync runs after the base
 * validation and stops at the first rule that fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;


using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;
using System.Linq.Expressions;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Holds no state of its own. Every operation goes through the manager held by the base class,
    /// which is cast on each use to the data-source-provider interface.
    /// </summary>
    public class CsDataSourceProviderCsActionManagerTShared : CsActionManagerTSharedBase<CsDataSourceProvider>
    {
    #region constants
    #endregion constants

    #region fields
    #endregion fields

    #region events
    #endregion events

    #region properties
    #endregion properties

    /// <summary>
    /// Uses DataSourceProviderName as the display name and wraps it in a finished task. A model
    /// that is not a CsDataSourceProvider makes the cast throw InvalidCastException.
    /// </summary>
    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
        return Task.FromResult<string>(((CsDataSourceProvider)csModel).DataSourceProviderName);
    }

    /// <summary>
    /// The cast runs on every read and is not cached. A manager that does not implement
    /// ICsDataSourceProviderCsActionManagerT is therefore accepted by the constructor and fails
    /// only when this property is first read.
    /// </summary>
    protected ICsDataSourceProviderCsActionManagerT CastCsActionManagerT
    {
        get { return (ICsDataSourceProviderCsActionManagerT)CsActionManager; }
    }

    /// <summary>
    /// Only passes the manager to the base. Nothing is checked here, so a wrong manager type shows
    /// up later, when CastCsActionManagerT is read.
    /// </summary>
    public CsDataSourceProviderCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
    {

    }

    /// <summary>
    /// Builds a new model in memory with the given values and applies the manager's defaults, but
    /// never adds it to storage. The caller must save the returned model through AddModelAsync or
    /// something similar.
    /// </summary>
    public async Task<CsDataSourceProvider> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, Guid CsDataSourceProviderTypeId, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, bool? IsPartOfCs = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
    {
        // The model is always created against StaticDefaultTargetPersistenceCsDatabaseEnum. The
        // PersistenceCsDatabaseEnum argument is only written to the property afterwards. A null Id
        // is passed on unchanged, so the manager decides what the Id becomes.
        CsDataSourceProvider csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync (
            csContext: csContext
            , persistenceCsDatabaseEnum: CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum
            , parentCsModel: parentCsModel
            , id: Id
            , code: Code
            , utcNow: utcNow
            );

        // Direct assignments come first, so ApplyDefaultsAsync below sees them. Any property that
        // it sets replaces the value written here.
        csModel.CsDataSourceProviderTypeId = CsDataSourceProviderTypeId;
        csModel.ConfigurationFileName = ConfigurationFileName; 
        csModel.DataSourceProviderClassName = DataSourceProviderClassName; 
        csModel.DataSourceProviderName = DataSourceProviderName; 
        csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
        csModel.IsDefault = IsDefault;
        csModel.IsActive = IsActive;

        // Optional arguments left as null are replaced with neutral values: CsLongString.Empty for
        // IntegrationCode and Guid.Empty for CsConceptId.
        csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
        csModel.CsConceptId = CsConceptId != null ? (Guid)CsConceptId : Guid.Empty;

        // When the argument is null, GetValueOrDefault returns the enum member whose underlying
        // value is zero, not StaticDefaultTargetPersistenceCsDatabaseEnum.
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
        csModel.IsPartOfCs = IsPartOfCs == null ? false : (bool)IsPartOfCs;
        
        // A missing timestamp becomes DateTime.MinValue and not the current time. Any real
        // stamping is left to ApplyDefaultsAsync and IndicateModificationAsync.
        csModel.CreationDateTimeUtc = CreationDateTimeUtc == null ? DateTime.MinValue : (DateTime)CreationDateTimeUtc;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc == null ? DateTime.MinValue : (DateTime)LastModifiedDateTimeUtc;

        // Runs after every explicit field is set, using the same Code, parent and utcNow as the
        // creation call. Values derived from these stay consistent with how the model was created.
        await CastCsActionManagerT.ApplyDefaultsAsync(
            csContext: csContext
            , persistenceCsDatabaseEnum: CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum
            , csModel: csModel
            , code: Code
            , parentCsModel: parentCsModel
            , utcNow: utcNow
            );

        // Called last, so it sees the model in its final state before the model is returned.
        await CastCsActionManagerT.IndicateModificationAsync (
            csContext: csContext
            , csModel: csModel
            , utcNow: utcNow
            );

        return csModel;
    }

    /// <summary>
    /// Adds or updates one provider from plain strings. It decides whether the record is new, gets
    /// or creates the model, fills it through the manager's PopulateFromStringValuesAsync, marks it
    /// modified, and then adds or updates it. Blank optional strings are passed on as blanks.
    /// </summary>
    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, 
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsDataSourceProviderTypeCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ConfigurationFileNameAsString = "", string DataSourceProviderClassNameAsString = "", string DataSourceProviderNameAsString = "", string IsPartOfCsAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsDefaultAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = ""
        )
    {
        // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
        // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
        // FormatException.
        Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
        // Code stays as the raw string. It is used for the lookup by code and for creating a new
        // model, and the same text is passed again as CodeAsString when the model is populated.
        string Code = CodeAsString;

        ICsDataSourceProvider csModel = null;
        // Convert.ToBoolean accepts only "true" or "false" in any letter case, ignoring
        // surrounding spaces. Any other non-blank text throws FormatException before anything is
        // read or written.
        bool? isNewValue = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);
        // With no IsNewAsString this starts as true, but the Code lookup below can still change it
        // to false.
        bool isNew = isNewValue ?? true;
        // The new-ness check by Code runs only when the caller did not say whether the record is new.
        if (isNewValue == null)
        {
            //check for new-ness
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync( csContext: csContext, code: Code, initSelectedAndUiProperties: false );
            // A model counts as existing only if it was found and has a non-empty Id. For example,
            // if no model has the code "X", the lookup gives null and isNew becomes true. A found
            // model whose Id is Guid.Empty is also treated as new.
            isNew = ((csModel == null) || (csModel.Id == Guid.Empty)) ? true : false;
        }

        //new csModel
        if (isNew)
        {
            //Manager will take into account defaults especially in regards to cs concept
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext: csContext
                    , persistenceCsDatabaseEnum: CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel: parentCsModel
                    , id: Id
                    , code: Code
                    , utcNow: utcNow
                    );
        }
        else if (csModel == null)
        {
            // Reached only when the caller passed IsNewAsString as false. In that case the Code
            // lookup above was skipped, so the model is fetched here. When the check above ran and
            // found a model, that same instance is reused and not fetched again.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync( csContext: csContext, code: Code, initSelectedAndUiProperties: false );
        }

            // Every field but Id is overwritten from the strings, including Code. A record found
            // by code therefore keeps the Id it was stored with.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext: csContext
                , csModel: csModel
                , utcNow: utcNow
                , IdAsString: csModel.Id.ToString()
                , CodeAsString: CodeAsString
                , IntegrationCodeAsString: IntegrationCodeAsString
                , CsDataSourceProviderTypeCodeAsString: CsDataSourceProviderTypeCodeAsString
                , CsConceptCodeAsString: CsConceptCodeAsString
                , PersistenceCsDatabaseEnumAsString: PersistenceCsDatabaseEnumAsString
                , ConfigurationFileNameAsString: ConfigurationFileNameAsString               
                , DataSourceProviderClassNameAsString: DataSourceProviderClassNameAsString               
                , DataSourceProviderNameAsString: DataSourceProviderNameAsString               
                , IsPartOfCsAsString: IsPartOfCsAsString
                , IsAppOfflineModeAllowedAsString: IsAppOfflineModeAllowedAsString
                , IsDefaultAsString: IsDefaultAsString
                , IsActiveAsString: IsActiveAsString
                , CreationDateTimeUtcAsString: CreationDateTimeUtcAsString
                , LastModifiedDateTimeUtcAsString: LastModifiedDateTimeUtcAsString
                , IsNewAsString: IsNewAsString
                );

            // Runs after every string value has been applied, so it acts on the final field values
            // before the add or update writes them.
            await CastCsActionManagerT.IndicateModificationAsync (
                csContext: csContext
                , csModel: csModel
                , utcNow: utcNow
                );


        if (isNew)
        {
            // The option is the inverse of the argument. Passing createCsDeviceDataRecords as
            // false sets DisableCreateDataAddModel to true, and passing true leaves it false.
            await CastCsActionManagerT.AddModelAsync(
                csContext: csContext
                , csModel: csModel
                , csAddModelOptions:
                    new CsAddModelOptions()
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }
                );

            // Cleared only after AddModelAsync returns, so the returned model reads as not new. If
            // the add throws, IsNew keeps its earlier value.
            csModel.IsNew = false;
        }
        else
        {
            // Existing records take the update path, with DisableCreateDataChangeModel following
            // the same inverse rule as the add option.
            await CastCsActionManagerT.UpdateModelAsync(
                csContext: csContext
                , csModel: csModel
                , csUpdateModelOptions:
                    new CsUpdateModelOptions()
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }
                );
        }

        // The same instance that was populated and saved is returned, typed as ICsModel.
        return csModel;
    }

    /// <summary>
    /// Typed counterpart of the string-based add-or-update. Here the type and concept codes are
    /// turned into Ids in this method, and every field is assigned directly instead of being parsed
    /// from text.
    /// </summary>
    public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, 
        Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsDataSourceProviderTypeCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsPartOfCs, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew
        )
    {
        // Loaded by Code further down when IsNew is given as false.
        ICsDataSourceProvider csModel = null;

        // Starts as true when IsNew is null. The lookup by Code below then decides the real value.
        bool isNew = IsNew ?? true;

        // Only an unknown state triggers the new-ness check by Code. A supplied true or false is trusted
        // as given.
        if (IsNew == null)
        {
            // The CsLongString Code is the lookup key here. A model found here is reused by the
            // update path and not loaded a second time.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync( csContext: csContext, code: Code, initSelectedAndUiProperties: false );
            //check for new-ness
            isNew = ((csModel == null) || (csModel.Id == Guid.Empty)) ? true : false;
        }
        //new csModel
        if (isNew)
        {
            //Manager will take into account defaults especially in regards to cs concept
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext: csContext
                    , persistenceCsDatabaseEnum: CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel: parentCsModel /*parentCsModel pertains to the Code assignment*/
                    , id: Id //specifying the id in the contructor call would populate
                    , code: Code /*The code determines how the Id is set. Either auto generated via existing method or Code is set as integrated*/
                    , utcNow: utcNow /*Guarentee uniform time*/
                    );
        }
        else if (csModel == null)
        {
            // Reached only when IsNew was given as false, because in that case the lookup above
            // did not run.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync( csContext: csContext, code: Code, initSelectedAndUiProperties: false );
        }

        // Stays Guid.Empty unless the lookup returns an Id. An Id still left empty fails the "Data
        // Source Provider Type Not Specified!" rule in ValidateAspectsAsync.
        Guid CsDataSourceProviderTypeId = Guid.Empty;
        // A type manager is built from the current manager just for this lookup, and the using
        // block disposes it as soon as the Id is known.
        using (var localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDataSourceProviderTypeCsActionManagerT(CastCsActionManagerT))
        {
            // Passes the CsDataSourceProviderType code name together with the caller's type code,
            // so the related Id comes from that type's records.
            CsDataSourceProviderTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT, CsCodes.CsDataSourceProviderType.ToString(), CsDataSourceProviderTypeCode); //assigning related Id via Code
        }

        // Resolved the same way as the type Id, with its own short-lived manager. Here the lookup
        // is keyed by the concept code name.
        Guid CsConceptId = Guid.Empty;
        using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode); //assigning related Id via Code
        }

        //populate all properties here - if assigned via the prototype/constructor it will clash with base assignment context.

        if (isNew) csModel.Id = Id;
        // Code is written on both paths. An existing model was always found by this same Code, so
        // for updates the value does not change.
        csModel.Code = Code;
        // Assigned exactly as given. Unlike GetNewTAsync, a null IntegrationCode is not replaced
        // with CsLongString.Empty.
        csModel.IntegrationCode = IntegrationCode;

        // The related Ids found above replace whatever the model held, including any value set by
        // GetNewTWithoutRequiredAspectsAsync for a new model.
        csModel.CsDataSourceProviderTypeId = CsDataSourceProviderTypeId;
        csModel.CsConceptId = CsConceptId;

        // For a new model this replaces the persistence target it was created with,
        // StaticDefaultTargetPersistenceCsDatabaseEnum.
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;

        csModel.ConfigurationFileName = ConfigurationFileName;
        csModel.DataSourceProviderClassName = DataSourceProviderClassName;
        csModel.DataSourceProviderName = DataSourceProviderName;
        csModel.IsPartOfCs = IsPartOfCs;
        csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
        csModel.IsDefault = IsDefault;
        csModel.IsActive = IsActive;
        // The timestamps are taken as given. IndicateModificationAsync runs after this, so
        // anything it sets on the model wins over these values.
        csModel.CreationDateTimeUtc = CreationDateTimeUtc;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

        // Must come after all assignments and before the add or update, so the saved record
        // carries the modification state.
        await CastCsActionManagerT.IndicateModificationAsync (
            csContext: csContext
            , csModel: csModel
            , utcNow: utcNow
            );

        // Same inverse option rule as the string-based method: createCsDeviceDataRecords false
        // disables creation of the add data record.
        if (isNew)
        {
            await CastCsActionManagerT.AddModelAsync(
                csContext: csContext
                , csModel: csModel
                , csAddModelOptions:
                    new CsAddModelOptions()
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }
                );

            // Set to false only after a successful add, so the caller gets a model that is no
            // longer flagged as new.
            csModel.IsNew = false;
        }
        else
        {
            // Update path for a model found by Code. DisableCreateDataChangeModel is the inverse
            // of createCsDeviceDataRecords.
            await CastCsActionManagerT.UpdateModelAsync(
                csContext: csContext
                , csModel: csModel
                , csUpdateModelOptions:
                    new CsUpdateModelOptions()
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }
                );
        }

        // Returns the saved instance typed as ICsModel.
        return csModel;
    }

    /// <summary>
    /// Copies one import row into an existing model. It only fills the model and marks it modified;
    /// adding or updating is left to the caller.
    /// </summary>
    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, 
        DateTime? utcNow, CsDataImportTableRow csDataImportTableRow 
    )
    {
        // Every field starts at an empty or false value. Columns missing from the row keep these
        // values and still overwrite the model further down.
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        string localCsDataSourceProviderTypeCode = string.Empty;
        string localCsConceptCode = string.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string localConfigurationFileName = string.Empty;
        string localDataSourceProviderClassName = string.Empty;
        string localDataSourceProviderName = string.Empty;
        bool localIsPartOfCs = false;
        bool localIsAppOfflineModeAllowed = false;
        bool localIsDefault = false;
        bool localIsActive = false;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // csModel must implement ICsDataSourceProvider. Otherwise the as-cast gives null and the
        // first property write below throws NullReferenceException, after the related-Id lookups
        // have already run.
        ICsDataSourceProvider populateCsDataSourceProvider = csModel as ICsDataSourceProvider;

        // The row's Fields array is read once for the loop bound. The row and its Fields must not
        // be null.
        int counter = csDataImportTableRow.Fields.Length;

        for (int i = 0; i < counter; i++)
        {
            CsDataImportTableRowField csImportableTableRowField = csDataImportTableRow.Fields[i];

            // Matching is by exact, case-sensitive column name. If a row repeats a name, the later
            // field wins because its value overwrites the local. For example, two "Code" fields
            // keep the second one.
            switch (csImportableTableRowField.FieldNameAsString)
            {
                case "Id":
                    // GetValueTyped is asked for a Guid, and the result is unboxed with a cast. A
                    // value of any other runtime type throws InvalidCastException, and the row is
                    // abandoned before the model is touched.
                    localId =  (Guid)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"Guid"); 
                    break;
                case "Code":
                    localCode =  (CsLongString)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"CsLongString"); 
                    break;
                case "IntegrationCode":
                    localIntegrationCode =  (CsLongString)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"CsLongString"); 
                    break;
                case "CsDataSourceProviderTypeCode":
                    localCsDataSourceProviderTypeCode =  (string)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"string"); 
                    break;
                case "CsConceptCode":
                    localCsConceptCode =  (string)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"string"); 
                    break;
                case "PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum =  (CsEnums.CsDatabaseEnum)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"CsEnums.CsDatabaseEnum"); 
                    break;
                case "ConfigurationFileName":
                    localConfigurationFileName =  (string)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"string"); 
                    break;
                case "DataSourceProviderClassName":
                    localDataSourceProviderClassName =  (string)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"string"); 
                    break;
                case "DataSourceProviderName":
                    localDataSourceProviderName =  (string)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"string"); 
                    break;
                case "IsPartOfCs":
                    localIsPartOfCs =  (bool)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"bool"); 
                    break;
                case "IsAppOfflineModeAllowed":
                    localIsAppOfflineModeAllowed =  (bool)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"bool"); 
                    break;
                case "IsDefault":
                    localIsDefault =  (bool)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"bool"); 
                    break;
                case "IsActive":
                    localIsActive =  (bool)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"bool"); 
                    break;
                case "CreationDateTimeUtc":
                    localCreationDateTimeUtc =  (DateTime)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"DateTime"); 
                    break;
                case "LastModifiedDateTimeUtc":
                    localLastModifiedDateTimeUtc =  (DateTime)csImportableTableRowField.GetValueTyped(csContext:csContext, throwErrorOnMissingType: true, fieldDataTypeAsString:"DateTime"); 
                    break;
                // Columns whose names are not listed above are ignored without an error.
                default:
                    break;
            }
        }

        // The same two-part test is used again for the concept Id below. When both parts match,
        // the row's own Id is used as the related Id and no lookup is made.
        Guid localCsDataSourceProviderTypeId = Guid.Empty;
        if (
            (localCode.Value.Equals(CsCodes.CsConcept))
            && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        )
        {
            localCsDataSourceProviderTypeId = localId;
        }
        else
        {
            // Otherwise the type code read from the row is turned into an Id through a temporary
            // type manager, which is disposed after the call.
            using (var localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDataSourceProviderTypeCsActionManagerT(CastCsActionManagerT))
            {
                localCsDataSourceProviderTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT, CsCodes.CsDataSourceProviderType.ToString(), localCsDataSourceProviderTypeCode); 
            }
        }

        // Resolved independently of the type Id and with the same test, so the two special-case
        // decisions always agree.
        Guid localCsConceptId = Guid.Empty; 
        if (
            (localCode.Value.Equals(CsCodes.CsConcept))
            && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        )
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode); //assigning related Id via Code
            }
        }

        // All values were read and resolved before this point, so an error in any earlier step
        // leaves the model unchanged. Every field, Id included, is overwritten. For example, a row
        // without ConfigurationFileName leaves it as string.Empty, and ValidateAspectsAsync then
        // rejects the model.
        populateCsDataSourceProvider.Id = localId;
        populateCsDataSourceProvider.Code = localCode;
        populateCsDataSourceProvider.IntegrationCode = localIntegrationCode;
        populateCsDataSourceProvider.CsDataSourceProviderTypeId = localCsDataSourceProviderTypeId;
        populateCsDataSourceProvider.CsConceptId = localCsConceptId;
        populateCsDataSourceProvider.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsDataSourceProvider.ConfigurationFileName = localConfigurationFileName;
        populateCsDataSourceProvider.DataSourceProviderClassName = localDataSourceProviderClassName;
        populateCsDataSourceProvider.DataSourceProviderName = localDataSourceProviderName;
        populateCsDataSourceProvider.IsPartOfCs = localIsPartOfCs;
        populateCsDataSourceProvider.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
        populateCsDataSourceProvider.IsDefault = localIsDefault;
        populateCsDataSourceProvider.IsActive = localIsActive;
        populateCsDataSourceProvider.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsDataSourceProvider.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // Marks the model modified once all fields are written, so it sees the full new state.
        await CastCsActionManagerT.IndicateModificationAsync (
            csContext: csContext
            , csModel: populateCsDataSourceProvider
            , utcNow: utcNow
        );

        // Nothing is saved here. The model changes only in memory.
        return;
    }

    /// <summary>
    /// String-based counterpart of the import-row method. Each argument is converted by
    /// CsModelHelper.GetValueTyped with a fixed type name, the codes are turned into related Ids,
    /// and then every field of csModel is overwritten and marked modified without being saved.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, 
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsDataSourceProviderTypeCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ConfigurationFileNameAsString = "", string DataSourceProviderClassNameAsString = "", string DataSourceProviderNameAsString = "", string IsPartOfCsAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsDefaultAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = ""
    )
    {
        Guid localId = Guid.Empty;
        CsLongString localCode = CsLongString.Empty;
        CsLongString localIntegrationCode = CsLongString.Empty;
        string localCsDataSourceProviderTypeCode = string.Empty;
        string localCsConceptCode = string.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        string localConfigurationFileName = string.Empty;
        string localDataSourceProviderClassName = string.Empty;
        string localDataSourceProviderName = string.Empty;
        bool localIsPartOfCs = false;
        bool localIsAppOfflineModeAllowed = false;
        bool localIsDefault = false;
        bool localIsActive = false;
        DateTime localCreationDateTimeUtc = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

        // Same precondition as the import-row method: the model must implement
        // ICsDataSourceProvider, or the writes below fail on null.
        ICsDataSourceProvider populateCsDataSourceProvider = csModel as ICsDataSourceProvider;

        // Every argument is converted, including blank defaults, so what an empty string becomes
        // depends on GetValueTyped. The first conversion that fails throws before any model
        // property is written.
        localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"Guid",fieldValueAsString: IdAsString );
        localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"CsLongString",fieldValueAsString: CodeAsString );
        localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"CsLongString",fieldValueAsString: IntegrationCodeAsString );
        localCsDataSourceProviderTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"string",fieldValueAsString: CsDataSourceProviderTypeCodeAsString );
        localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"string",fieldValueAsString: CsConceptCodeAsString );
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"CsEnums.CsDatabaseEnum",fieldValueAsString: PersistenceCsDatabaseEnumAsString );
        localConfigurationFileName = (string)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"string",fieldValueAsString: ConfigurationFileNameAsString );
        localDataSourceProviderClassName = (string)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"string",fieldValueAsString: DataSourceProviderClassNameAsString );
        localDataSourceProviderName = (string)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"string",fieldValueAsString: DataSourceProviderNameAsString );
        localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"bool",fieldValueAsString: IsPartOfCsAsString );
        localIsAppOfflineModeAllowed = (bool)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"bool",fieldValueAsString: IsAppOfflineModeAllowedAsString );
        localIsDefault = (bool)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"bool",fieldValueAsString: IsDefaultAsString );
        localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"bool",fieldValueAsString: IsActiveAsString );
        localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"DateTime",fieldValueAsString: CreationDateTimeUtcAsString );
        localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext:csContext,throwErrorOnMissingType: true, fieldDataTypeAsString:"DateTime",fieldValueAsString: LastModifiedDateTimeUtcAsString );

        // Same two-part test as the import-row method. When it matches, the converted Id stands in
        // for the type Id and no lookup is made.
        Guid localCsDataSourceProviderTypeId = Guid.Empty;
        if (
            (localCode.Value.Equals(CsCodes.CsConcept))
            && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        )
        {
            localCsDataSourceProviderTypeId = localId;
        }
        else
        {
            // Normal case: the type code is resolved through a type manager that exists only for
            // this call.
            using (var localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDataSourceProviderTypeCsActionManagerT(CastCsActionManagerT))
            {
                localCsDataSourceProviderTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataSourceProviderTypeIdCsDataSourceProviderTypeCsActionManagerT, CsCodes.CsDataSourceProviderType.ToString(), localCsDataSourceProviderTypeCode); 
            }
        }

        // Decided with the same test as the type Id above, so both Ids come either from the
        // special case or from lookups.
        Guid localCsConceptId = Guid.Empty; 
        if (
            (localCode.Value.Equals(CsCodes.CsConcept))
            && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        )
        {
            localCsConceptId = localId;
        }
        else
        {
            // The concept code string is turned into an Id. An unresolved code leaves whatever
            // GetRelatedIdFromCodeAsync returns.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode); //assigning related Id via Code
            }
        }

        // Fields are written only after every conversion and lookup has succeeded, so a failure in
        // any of them leaves csModel as it was.
        populateCsDataSourceProvider.Id = localId;
        populateCsDataSourceProvider.Code = localCode;
        populateCsDataSourceProvider.IntegrationCode = localIntegrationCode;
        populateCsDataSourceProvider.CsDataSourceProviderTypeId = localCsDataSourceProviderTypeId;
        populateCsDataSourceProvider.CsConceptId = localCsConceptId;
        populateCsDataSourceProvider.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsDataSourceProvider.ConfigurationFileName = localConfigurationFileName;
        populateCsDataSourceProvider.DataSourceProviderClassName = localDataSourceProviderClassName;
        populateCsDataSourceProvider.DataSourceProviderName = localDataSourceProviderName;
        populateCsDataSourceProvider.IsPartOfCs = localIsPartOfCs;
        populateCsDataSourceProvider.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
        populateCsDataSourceProvider.IsDefault = localIsDefault;
        populateCsDataSourceProvider.IsActive = localIsActive;
        populateCsDataSourceProvider.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsDataSourceProvider.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // Runs after the full overwrite, like the other population paths, so the modification mark
        // reflects the new values.
        await CastCsActionManagerT.IndicateModificationAsync (
            csContext: csContext
            , csModel: populateCsDataSourceProvider
            , utcNow: utcNow
        );

        // The caller must still add or update the model to store it.
        return;
    }

    /// <summary>
    /// Reloads both related models one after the other, the type first and the concept second, and
    /// stores each on the model. A model that is not an ICsDataSourceProvider fails the cast.
    /// </summary>
    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
        await UpdateAndGetSelected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(csContext, (ICsDataSourceProvider)csModel);
        await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDataSourceProvider)csModel);
    }

    /// <summary>
    /// Loads the related type by the model's current CsDataSourceProviderTypeId, stores it on
    /// Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType, and returns it. If the Id
    /// changes, this must be called again to refresh the stored model.
    /// </summary>
    public async Task<CsDataSourceProviderType> UpdateAndGetSelected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(ICsContext csContext, ICsDataSourceProvider csModelT)
    {
        // A fresh type manager is built from the current one for this single load and disposed
        // afterwards.
        using (var genericCsDataSourceProviderTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsDataSourceProviderTypeCsActionManagerT(CastCsActionManagerT))
        {
            csModelT.Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType = await genericCsDataSourceProviderTypeCsActionManagerT.GetModelTAsync(
                csContext: csContext,
                id: csModelT.CsDataSourceProviderTypeId, 
                initSelectedAndUiProperties: false
            );
        }
            // Returns the value just stored, so the result and the property always refer to the
            // same object.
            return csModelT.Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType;
    }

    /// <summary>
    /// Same pattern for the concept: loads by CsConceptId, stores the result on
    /// Selected_CsConceptId_CsConcept, and returns it.
    /// </summary>
    public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDataSourceProvider csModelT)
    {
        // Short-lived concept manager, disposed as soon as the concept has been loaded.
        using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
        {
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(
                csContext: csContext,
                id: csModelT.CsConceptId, 
                initSelectedAndUiProperties: false
            );
        }
            // Returns the stored property itself, which is the model just loaded.
            return csModelT.Selected_CsConceptId_CsConcept;
    }

    //special validations 
    public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
    {
        // Base validation runs first. If it fails, none of the rules below run and the base result
        // is returned unchanged.
        csValidationResult =  await base.ValidateAspectsAsync(csContext: csContext, csModel: csModel, csValidationResult:csValidationResult);

        // Rules run in a fixed order, and the first failure sets its message and returns. Only one
        // message is ever reported. For example, a model missing both ConfigurationFileName and
        // DataSourceProviderName reports only "Configuration File Name Not Specified!".
        if (csValidationResult.ResultIsSuccessful)
        {
            CsDataSourceProvider csModelT = (CsDataSourceProvider)csModel;
            if (csValidationResult.ResultIsSuccessful)
            {
                // The null-coalescing turns null into an empty string, so both null and "" fail
                // this rule. A value made only of spaces passes.
                if ((csModelT.ConfigurationFileName ?? "").Equals(String.Empty))
                {
                    csValidationResult.ResultMessage = "Configuration File Name Not Specified!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.DataSourceProviderClassName ?? "").Equals(String.Empty))
                {
                    csValidationResult.ResultMessage = "Class Name Not Specified!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.DataSourceProviderName ?? "").Equals(String.Empty))
                {
                    csValidationResult.ResultMessage = "Name Not Specified!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // The type must point at a real record. Guid.Empty, which results from an
                // unresolved or missing type code, is rejected here.
                if (csModelT.CsDataSourceProviderTypeId.Equals(Guid.Empty))
                {
                    csValidationResult.ResultMessage = "Data Source Provider Type Not Specified!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.ConfigurationFileName ?? "").ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Configuration File Name Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // Upper length limits are 255 characters: a 255-character file name passes and a
                // 256-character one fails.
                if ((csModelT.ConfigurationFileName ?? "").ToString().Length > 255)
                {
                    csValidationResult.ResultMessage = "Configuration File Name exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.DataSourceProviderClassName ?? "").ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Class Name Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // Same 255-character limit for the class name. The length counts string
                // characters, not bytes.
                if ((csModelT.DataSourceProviderClassName ?? "").ToString().Length > 255)
                {
                    csValidationResult.ResultMessage = "Class Name exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.DataSourceProviderName ?? "").ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // Same 255-character limit for the provider name.
                if ((csModelT.DataSourceProviderName ?? "").ToString().Length > 255)
                {
                    csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.CsDataSourceProviderTypeId.ToString()).Length < 1)
                {
                    csValidationResult.ResultMessage = "Data Source Provider Type Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // The default Guid.ToString() format gives 36 characters, which is exactly this
                // limit.
                if ((csModelT.CsDataSourceProviderTypeId.ToString()).Length > 36)
                {
                    csValidationResult.ResultMessage = "Data Source Provider Type exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.IsAppOfflineModeAllowed.ToString()).Length < 1)
                {
                    csValidationResult.ResultMessage = "IsAppOfflineModeAllowed Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // bool.ToString() gives "True" with 4 characters or "False" with 5, both within
                // the range of 1 to 5 checked here.
                if ((csModelT.IsAppOfflineModeAllowed.ToString()).Length > 5)
                {
                    csValidationResult.ResultMessage = "IsAppOfflineModeAllowed exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.IsDefault.ToString()).Length < 1)
                {
                    csValidationResult.ResultMessage = "IsDefault Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // Same 1-to-5 length rule for IsDefault, met by both "True" and "False".
                if ((csModelT.IsDefault.ToString()).Length > 5)
                {
                    csValidationResult.ResultMessage = "IsDefault exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if ((csModelT.IsActive.ToString()).Length < 1)
                {
                    csValidationResult.ResultMessage = "IsActive Does not meet minimum number of characters!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // Same 1-to-5 length rule for IsActive.
                if ((csModelT.IsActive.ToString()).Length > 5)
                {
                    csValidationResult.ResultMessage = "IsActive exceeds the maximum number of characters allowed!"; 
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
        }
        // Reached when the base result already failed or every rule passed. In both cases the
        // result is returned as it stands.
        return csValidationResult;
    }
}
}
