/*
 * Creates, finds, fills, saves and validates workspace (CsWks) models on top of a shared
 * action-manager base. Data work is handed to the ICsWksCsActionManagerT reached by casting the
 * manager given to the constructor, so that manager must implement that interface. Both
 * add-or-update methods follow one path: get a model (new, or found by Code), turn the concept and
 * data-region codes into Ids through short-lived related managers, write the fields, mark the
 * model modified, then add or update it. The populate methods fill a model from an import row or
 * from strings without saving it. ValidateAspectsAsync runs the base checks first, then the
 * workspace checks, and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.CsActionManagerTShared;
using Newtonsoft.Json.Linq;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Typed shared manager for CsWks. It holds no state of its own beyond the manager passed to
    /// the base constructor, which every data call below goes through.
    /// </summary>
    public class CsWksCsActionManagerTShared : CsActionManagerTSharedBase<CsWks>
    {
        #region UI List Item 
        /// <summary>
        /// Provides a simple string representation of this CsModel
        /// </summary>
        /// <returns></returns>
        public override System.Threading.Tasks.Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // The name is returned at once, wrapped in a completed task, so nothing is awaited.
            // The cast throws InvalidCastException if the model passed in is not a CsWks.
            return System.Threading.Tasks.Task.FromResult(((CsWks)csModel).WorkspaceName);
        }
        #endregion
        #region CsModel Retrieval

        /// <summary>
        /// Returns the CsWks model for the given Region. Should be only 1.
        /// </summary>
        /// <param name="csDataRegionId"></param>
        /// <returns></returns>
        public async Task<ICsWks> GetModelTByCsDataRegionIdAndIsDefaultForDataRegionAsync(ICsContext csContext, Guid csDataRegionId, bool isDefaultForDataRegion, bool initSelectedAndUiProperties)
        {
            // The entry and exit log lines are written at WARNING level and carry the context's
            // debugging flag. No try/finally surrounds the query, so if it throws, the EXITING
            // line is never written.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,ClassName, nameof(GetModelTByCsDataRegionIdAndIsDefaultForDataRegionAsync), "ENTERED", null);

            //** Get The Query
            ICsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, initSelectedAndUiProperties)
                             .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, null, null, CsEnums.CsDataQueryClauseAppenderEnum.AND, false, false))
                             .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "CsDataRegionId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, csDataRegionId, null, CsEnums.CsDataQueryClauseAppenderEnum.AND, false, false))
                             .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "IsDefaultForDataRegion", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, isDefaultForDataRegion, null, CsEnums.CsDataQueryClauseAppenderEnum.AND, false, false)
                             );

            // The query selects all fields ("*") of the aliased "currentModel" where
            // CsDataRegionId equals the given region and IsDefaultForDataRegion equals the given
            // flag, with the two conditions joined by AND. Passing false therefore asks for a
            // non-default workspace of that region. What comes back when nothing or several rows
            // match is decided by GetModelTByCsDataQueryAsync.
            CsWks csModelT = await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, csDataQuery);

            // Logged only after the query has returned. It is logged whether or not a model was
            // found.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelTByCsDataRegionIdAndIsDefaultForDataRegionAsync), "EXITING", null);

            // The concrete CsWks is returned through the ICsWks interface, and nothing is modified
            // or saved here.
            return csModelT;
        }

        /// <summary>
        /// Re-casts the base manager each time it is read, so every call below goes through the
        /// typed interface. An explicit cast throws InvalidCastException when the manager does not
        /// implement ICsWksCsActionManagerT, and yields null when the manager is null.
        /// </summary>
        protected ICsWksCsActionManagerT CastCsActionManagerT
        {
            get
            {
                // Reads CsActionManager from the base class, which received it in the constructor
                // below.
                return (ICsWksCsActionManagerT)this.CsActionManager;
            }
        }
        #endregion

        /// <summary>
        /// The manager passed here becomes the target of every CastCsActionManagerT call, so it
        /// must implement ICsWksCsActionManagerT for the methods of this class to work.
        /// </summary>
        public CsWksCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

       /// <summary>
        /// Initializes a new ICsWks object.
        /// </summary>
        /// <returns></returns>
        public async Task<CsWks> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsDataRegionId, string WorkspaceName, bool IsDefaultForDataRegion, bool IsActive, CsLongString Code = null,CsLongString IntegrationCode=null , Guid? Id=null, Guid? CsConceptId = null , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null , DateTime? CreationDateTimeUtc = null , DateTime? LastModifiedDateTimeUtc = null , bool? IsPartOfCs =null )
        {
           //** Set the parameters
           CsWks csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsWks.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            // The model already carries its Id, Code and parent from the call above. From here the
            // required workspace fields are copied straight from the arguments, with no lookup or
            // check.
            csModel.CsDataRegionId=CsDataRegionId;
 
            csModel.WorkspaceName=WorkspaceName;
 
            csModel.IsDefaultForDataRegion=IsDefaultForDataRegion;
 
            csModel.IsActive=IsActive;
 
            // A null IntegrationCode becomes CsLongString.Empty before the string conversion, so
            // the model never gets a null from this line.
            csModel.IntegrationCode=(string)(IntegrationCode??CsLongString.Empty);

            // Optional values that are not supplied fall back to the zero value of their type:
            // Guid.Empty here, the Empty enum member for the database, DateTime.MinValue for both
            // timestamps and false for IsPartOfCs.
            csModel.CsConceptId=CsConceptId??Guid.Empty;
 
            csModel.PersistenceCsDatabaseEnum=PersistenceCsDatabaseEnum??CsEnums.CsDatabaseEnum.Empty;

            // DateTime.MinValue marks a timestamp that was not given. ApplyDefaultsAsync runs
            // after all these assignments, so it sees both the caller's values and these
            // fallbacks.
            csModel.CreationDateTimeUtc=CreationDateTimeUtc??DateTime.MinValue;

            csModel.LastModifiedDateTimeUtc=LastModifiedDateTimeUtc??DateTime.MinValue;
 
            // This is the last field assignment. The order that follows is defaults first, then
            // IndicateModificationAsync, so the modification mark covers whatever the defaults
            // changed.
            csModel.IsPartOfCs=IsPartOfCs??false;


            //** Apply Business Defaults
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsWks.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);

            //Indicate As Modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // The model is only built and marked modified, not stored. The caller must add it
            // through the manager to persist it.
            return csModel;
        }

        #region Add/Update

        /// <summary>
        /// Add a new CsWks model from given parameters as strings.
        /// Store the model in the persistence database. 
        /// NOTE: Recommended for use only in instances where all the fields are provided
        /// </summary>
        /// <returns></returns>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString="", string CodeAsString="", string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CsDataRegionCodeAsString="",string WorkspaceNameAsString="",string IsDefaultForDataRegionAsString="",string IsActiveAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsPartOfCsAsString="", string IsNewAsString = "")
        {
           //** Get Id and Code
           Guid Id=String.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated.
            // The Guid constructor throws FormatException on a malformed IdAsString.
            string Code = CodeAsString;
 
           // Stays null until the lookup or the create below fills it in.
           ICsWks csModel = null;
           // An empty IsNewAsString means "look it up by Code". A non-empty value must parse as a
           // bool through Convert.ToBoolean, otherwise a FormatException is thrown. That value is
           // then trusted as given.
           bool isNew = String.IsNullOrWhiteSpace(IsNewAsString) ? true : Convert.ToBoolean(IsNewAsString);

            // The lookup by Code decides new or existing only when IsNewAsString is empty. When the
            // caller states IsNew as false, the model is looked up by Code below.
            if (String.IsNullOrWhiteSpace(IsNewAsString))
            {
                //** Try to retreive an existing model. 
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // if it is null or empty then it is a new one
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }

            // Three cases. With IsNewAsString empty and Code "A" already stored, the lookup above
            // found the model and isNew is false, so it is updated. With "A" not stored, isNew is
            // true and a new model is built with the parsed Id. With "true", a new model is built
            // without any lookup.
            if (isNew)
            {
                     //** Get A New Object
                    csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsWks.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, (Id), Code, utcNow); 
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString was "false". If no model has this Code, csModel
                // stays null, and reading csModel.Id in the populate call below then throws
                // NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
 
            //** Now populate it.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, (CsWks)csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString ,CsConceptCodeAsString ,PersistenceCsDatabaseEnumAsString ,CsDataRegionCodeAsString ,WorkspaceNameAsString ,IsDefaultForDataRegionAsString ,IsActiveAsString ,CreationDateTimeUtcAsString ,LastModifiedDateTimeUtcAsString ,IsPartOfCsAsString, IsNewAsString);

            // The string values are applied after creation or lookup, including Code but not Id.
            // This means the stored record ends up with the values from the strings, and its own
            // Id, even if the lookup found it under the same Code.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, (CsWks)csModel, utcNow);
 
           //** Save or add data into this model
           if (isNew)
           {
                //*** Add
                await CastCsActionManagerT.AddModelAsync(csContext, (CsWks)csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Cleared only after AddModelAsync returns, so the returned model reads as stored.
                // If the add throws, the flag stays as it was.
                csModel.IsNew = false;
           }
           else
           {
                //*** Update
                await CastCsActionManagerT.UpdateModelAsync(csContext, (CsWks)csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
           }

            // The same instance that was added or updated is returned, typed as ICsModel.
            return csModel;
        }

        /// <summary>
        /// Add a new CsWks model from given parameters.
        /// Store the model in the persistence database. 
        /// </summary>
        /// <returns></returns>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode,string CsConceptCode,CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string CsDataRegionCode,string WorkspaceName,bool IsDefaultForDataRegion,bool IsActive,DateTime CreationDateTimeUtc,DateTime LastModifiedDateTimeUtc,bool IsPartOfCs
 , bool? IsNew )
        {
            // Null until it is looked up or created. Every field is then set on this instance
            // below.
            ICsWks csModel = null;

            // A null IsNew means "look the model up by Code" to decide new or existing. An explicit
            // true or false is trusted as given.
            bool isNew = IsNew ?? true;

            // When IsNew is explicitly false, the existing model is looked up by Code below.
            if (IsNew==null)
            {
                //** Try to retreive an existing model. 
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // if it is null or empty then it is a new one
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }

            // Mirrors the string version. With IsNew null, the Code lookup decides. With true, a
            // new model gets the caller's Id. With false, the model is found by Code.
            if (isNew)
            {
                // Repeats the outer condition, so inside this branch it always holds.
                if (isNew)
                {
                     //** Get A New Object
                    csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsWks.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, (Id), Code, utcNow);
                }
            }
            else if (csModel == null)
            {
                // If no model has this Code, csModel stays null, and the first field assignment
                // below throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            //** Get any Ids of related objects. CsConceptId
            Guid CsConceptId = Guid.Empty;

            // Each related lookup creates its own concept manager from the current one and
            // disposes it when the using block ends, so it lives only for this single Id lookup.
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Turns CsConceptCode into an Id through the related manager. This happens after
                // the model is obtained and before any field is written, so an exception here
                // leaves the model's fields unchanged.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }


            //** Get any Ids of related objects. CsDataRegionId
            Guid CsDataRegionId = Guid.Empty;

            // Same short-lived pattern as the concept lookup, this time with a data-region
            // manager.
            using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
            {
                // The region code is resolved with the CsDataRegion code name. The resulting Id is
                // what ValidateAspectsAsync later checks against Guid.Empty.
                CsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), CsDataRegionCode);
            }

           // Every field is overwritten with the caller's values, including Code, even on a model
           // that was looked up; such a model keeps its Id. The passed-in timestamps are stored
           // as they are given.
           if (isNew) csModel.Id=Id;
            // Code is overwritten even on a model found by Code. If a different Code is passed
            // together with IsNew false, the lookup uses that Code, so the two stay the same.
            csModel.Code=Code;
            // IntegrationCode is assigned as given, with no null fallback, unlike GetNewTAsync.
            csModel.IntegrationCode=IntegrationCode;
            ((CsWks)csModel).CsConceptId=CsConceptId;
            // The persistence target is taken from the caller rather than from
            // CsWks.StaticDefaultTargetPersistenceCsDatabaseEnum, which was used only to create
            // the model.
            csModel.PersistenceCsDatabaseEnum=PersistenceCsDatabaseEnum;
            // Holds the Id resolved from CsDataRegionCode above, not a value the caller supplied
            // directly.
            csModel.CsDataRegionId=CsDataRegionId;
            // Stored without trimming or length checks. The 1–255 character limits are enforced
            // only by ValidateAspectsAsync.
            csModel.WorkspaceName=WorkspaceName;
            // Nothing here checks whether another workspace in the same region is already the
            // default.
            csModel.IsDefaultForDataRegion=IsDefaultForDataRegion;
            // Written as given, like the other flags.
            csModel.IsActive=IsActive;
            ((CsWks)csModel).CreationDateTimeUtc=CreationDateTimeUtc;
            ((CsWks)csModel).LastModifiedDateTimeUtc=LastModifiedDateTimeUtc;
            // Last field write. Every field is now set from the arguments or from the two resolved
            // Ids.
            csModel.IsPartOfCs=IsPartOfCs;

           // Marks the model modified after every field is written and before the add or update,
           // so the save sees the final values.
           await CastCsActionManagerT.IndicateModificationAsync(csContext, (CsWks)csModel, utcNow);
 
            //** Save or add data into this model
            if (isNew)
            {
                //*** Add
                await CastCsActionManagerT.AddModelAsync(csContext, (CsWks)csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Set only after a successful add. The update branch leaves IsNew as it was.
                csModel.IsNew = false;
            }
            else
            {
                //*** Update
                await CastCsActionManagerT.UpdateModelAsync(csContext, (CsWks)csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // Returns the stored instance. When it was added, its IsNew flag has been cleared.
            return csModel;
        }
        #endregion

        #region Populate

        /// <summary>
        /// Populate the CsWks model from the given set of CsDataImportTableRow
        /// </summary>
        /// <param name="utcNow"></param>
        /// <param name="csDataImportTableRow"></param>
        /// <returns></returns>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
           // Every field starts at its type's default: new Guid() equals Guid.Empty, new bool() is
           // false, new DateTime() is DateTime.MinValue, and the enum starts at its zero value. A
           // column missing from the row keeps its default, and that default is still written to
           // the model below, replacing whatever the model held.
           Guid localId = new Guid(); 
            // Code and IntegrationCode start as CsLongString.Empty rather than null, so
            // localCode.Value can be read in the Id checks below.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = new CsEnums.CsDatabaseEnum();
            string localCsDataRegionCode = string.Empty;
            string localWorkspaceName = string.Empty;
            bool localIsDefaultForDataRegion = new bool(); 
            bool localIsActive = new bool(); 
            DateTime localCreationDateTimeUtc = new DateTime(); 
            DateTime localLastModifiedDateTimeUtc = new DateTime(); 
            bool localIsPartOfCs = new bool(); 





            // The as-cast yields null for a model that is not ICsWks. The parsing still runs, and
            // the first assignment to populateCsWks then throws NullReferenceException.
            ICsWks populateCsWks = csModel as ICsWks;

            //** Parse The Parameters
            for (int fieldIndex=0;fieldIndex<csDataImportTableRow.Fields.Length;fieldIndex++)
            {
               // Fields are read in row order. If a field name appears twice, the later value
               // overwrites the earlier one, so "IsActive" false then "IsActive" true ends as
               // true.
               CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[fieldIndex];

               // The match is an exact, case-sensitive string comparison. A field named "isActive"
               // or any name not listed falls through with no default case and is ignored.
               switch (csDataImportTableRowField.FieldNameAsString)
               {
                case "Id":
                    // GetValueTyped is given the target type as a string, and the result is
                    // unboxed with a cast. A value of another runtime type throws
                    // InvalidCastException before anything is written to the model.
                    localId=(Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                    break;
                case "Code":
                    // Both codes are read as CsLongString, while the related codes below are read
                    // as plain strings.
                    localCode=(CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "IntegrationCode":
                    localIntegrationCode=(CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case "CsConceptCode":
                    // Only the concept's code is kept here. It is turned into an Id after the
                    // loop.
                    localCsConceptCode=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "PersistenceCsDatabaseEnum":
                    // The type name passed is "CsEnums.CsDatabaseEnum", and the result is unboxed
                    // to that enum.
                    localPersistenceCsDatabaseEnum=(CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                case "CsDataRegionCode":
                    // Kept as a code. It is resolved to a region Id after the loop.
                    localCsDataRegionCode=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "WorkspaceName":
                    localWorkspaceName=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "IsDefaultForDataRegion":
                    // The three flag fields are read as "bool" and unboxed. A missing flag stays
                    // false.
                    localIsDefaultForDataRegion=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case "IsActive":
                    localIsActive=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case "CreationDateTimeUtc":
                    // Both timestamps are read as "DateTime". A missing one stays
                    // DateTime.MinValue.
                    localCreationDateTimeUtc=(DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
                case "LastModifiedDateTimeUtc":
                    localLastModifiedDateTimeUtc=(DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
                case "IsPartOfCs":
                    // This is the last recognised field name. Anything after it in the switch is
                    // ignored.
                    localIsPartOfCs=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
               } // switch
            } // for
           
           // Starts empty. Exactly one of the two branches below assigns it.
           Guid localCsConceptId = Guid.Empty;
            // The row's own Id is used as the concept Id only when the row's Code equals
            // CsCodes.CsConcept and the manager's default instance type is also named after it. In
            // every other case the concept code is looked up.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
               // The model's own Id doubles as its concept Id in this case, and no lookup is made.
               localCsConceptId = localId;
            }
            else
            {
               // A concept manager is created for this lookup only and disposed right after it.
               using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
               {
                  // The code read from the "CsConceptCode" column is passed to the lookup. If that
                  // column was absent, string.Empty is passed.
                  localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
               }
            }
         
           // Starts empty. One of the branches below assigns it.
           Guid localCsDataRegionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
               localCsDataRegionId = localId;
            }
            else
            {
               // A region manager is created for the lookup and disposed after it, as in the add
               // path.
               using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
               {
                  // The code read from the "CsDataRegionCode" column is passed, or string.Empty if
                  // that column was absent.
                  localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
               }
            }
         
                 //***Apply parse values back in
               populateCsWks.Id=localId;
                // Assignment starts only after all parsing and both lookups have finished, so an
                // exception above leaves the model unchanged. From here every field, Id included,
                // is replaced.
                populateCsWks.Code=localCode;
                populateCsWks.IntegrationCode=localIntegrationCode;
                populateCsWks.CsConceptId=localCsConceptId;
                populateCsWks.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                populateCsWks.CsDataRegionId=localCsDataRegionId;
                populateCsWks.WorkspaceName=localWorkspaceName;
                populateCsWks.IsDefaultForDataRegion=localIsDefaultForDataRegion;
                populateCsWks.IsActive=localIsActive;
                populateCsWks.CreationDateTimeUtc=localCreationDateTimeUtc;
                populateCsWks.LastModifiedDateTimeUtc=localLastModifiedDateTimeUtc;
                populateCsWks.IsPartOfCs=localIsPartOfCs;
           // The model is marked modified but not saved. Persisting it is up to the caller.
           await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsWks, utcNow);
 
       }

        /// <summary>
        /// Populate the CsWks from the given string parameters.
        /// </summary>
        /// <param name="utcNow"></param>
        /// <returns></returns>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString="", string CodeAsString="", string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CsDataRegionCodeAsString="",string WorkspaceNameAsString="",string IsDefaultForDataRegionAsString="",string IsActiveAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsPartOfCsAsString="", string IsNewAsString = "")
        {
           // The defaults mirror the import-row version, but here every field is parsed from its
           // string below, so what each field ends up as depends on what GetValueTyped returns for
           // that string, including an empty one.
           Guid localId = new Guid(); 
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = new CsEnums.CsDatabaseEnum();
            string localCsDataRegionCode = string.Empty;
            string localWorkspaceName = string.Empty;
            bool localIsDefaultForDataRegion = new bool(); 
            bool localIsActive = new bool(); 
            DateTime localCreationDateTimeUtc = new DateTime(); 
            DateTime localLastModifiedDateTimeUtc = new DateTime(); 
            bool localIsPartOfCs = new bool(); 





            // Same as-cast as the import-row version. A model that is not ICsWks leads to
            // NullReferenceException on the first assignment.
            ICsWks populateCsWks = csModel as ICsWks;

            //** Parse The Parameters
            localId=(Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            // Type names are passed either through nameof or as literals. nameof(CsLongString)
            // gives "CsLongString", the same name the import-row version passes as a literal.
            localCode=(CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), CodeAsString);
            localIntegrationCode=(CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), IntegrationCodeAsString);
            // The related codes stay strings here and are turned into Ids after all parsing.
            localCsConceptCode=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum=(CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsDataRegionCode=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
            localWorkspaceName=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", WorkspaceNameAsString);
            // Each flag is parsed and unboxed to bool. A result of any other type throws
            // InvalidCastException before the model changes.
            localIsDefaultForDataRegion=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultForDataRegionAsString);
            localIsActive=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            // nameof(DateTime) gives "DateTime", the same type name the import-row version passes
            // as a literal.
            localCreationDateTimeUtc=(DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc=(DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUtcAsString);
            // Parsing ends here. Lookups and assignments happen only after every string has
            // parsed.
            localIsPartOfCs=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
           
           // Starts empty. One of the two branches below assigns it.
           Guid localCsConceptId = Guid.Empty;
            // Same rule as the import-row version: the parsed Id is used only when the Code equals
            // CsCodes.CsConcept and the default instance type is named after it.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
               localCsConceptId = localId;
            }
            else
            {
               // A concept manager is created for the lookup and disposed after it.
               using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
               {
                  // When AddOrUpdateByStringParametersAsync calls this method,
                  // CsConceptCodeAsString passes through unchanged into this lookup.
                  localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
               }
            }
         
           // Starts empty. One of the branches below assigns it.
           Guid localCsDataRegionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
               localCsDataRegionId = localId;
            }
            else
            {
               // A region manager is created for the lookup and disposed after it.
               using (ICsDataRegionCsActionManagerT localCsDataRegionIdCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
               {
                  // The region code string is resolved here. The resulting Id is what validation
                  // later requires to be non-empty.
                  localCsDataRegionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDataRegionIdCsDataRegionCsActionManagerT, CsCodes.CsDataRegion.ToString(), localCsDataRegionCode);
               }
            }
         
                 //***Apply parse values back in
               populateCsWks.Id=localId;
                // Id was just overwritten with the parsed IdAsString.
                // AddOrUpdateByStringParametersAsync passes csModel.Id.ToString(), so the model
                // keeps its Id on that path.
                populateCsWks.Code=localCode;
                populateCsWks.IntegrationCode=localIntegrationCode;
                populateCsWks.CsConceptId=localCsConceptId;
                populateCsWks.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                populateCsWks.CsDataRegionId=localCsDataRegionId;
                populateCsWks.WorkspaceName=localWorkspaceName;
                populateCsWks.IsDefaultForDataRegion=localIsDefaultForDataRegion;
                populateCsWks.IsActive=localIsActive;
                populateCsWks.CreationDateTimeUtc=localCreationDateTimeUtc;
                populateCsWks.LastModifiedDateTimeUtc=localLastModifiedDateTimeUtc;
                populateCsWks.IsPartOfCs=localIsPartOfCs;
           // The model is marked modified but not saved. In the string add-or-update path, a
           // second IndicateModificationAsync and the save follow.
           await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsWks, utcNow);
 
       }
        #endregion

       /// <summary>
       /// Update Selected Properties that have local ids - useful for populating standard ListControl and DetailsControl References.
       /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csModel"></param>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // Loads the concept before the region, one after the other. The casts throw
            // InvalidCastException for a model that is not ICsWks.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsWks)csModel);

            // Runs only after the concept load has finished, so both Selected_ properties are
            // filled by the time this method returns.
            await UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(csContext, (ICsWks)csModel);
        }
       /// <summary>
       /// Update_CsConceptId
       /// </summary>
       /// <param name="csContext"></param>
       /// <param name="csModelT"></param>
       /// <returns>Updated Selected_CsConceptId_CsConcept</returns>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsWks csModelT)
        {
            // A new concept manager is created from the current one for each call and disposed
            // when the using block ends.
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Loads the concept by the model's CsConceptId and stores it on the model,
                // overwriting any earlier selection. What comes back for Guid.Empty is decided by
                // GetModelTAsync.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);

                // Returns the value just stored, before the manager is disposed.
                return csModelT.Selected_CsConceptId_CsConcept;
            }

        }
       /// <summary>
       /// Update_CsDataRegionId
       /// </summary>
       /// <param name="csContext"></param>
       /// <param name="csModelT"></param>
       /// <returns>Updated Selected_CsDataRegionId_CsDataRegion</returns>
        public async Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsWks csModelT)
        {
            // Same pattern as the concept loader, using a data-region manager.
            using (ICsDataRegionCsActionManagerT genericCsDataRegionCsActionManagerT = csContext.CsModelHelper.GetNewCsDataRegionCsActionManagerT(CastCsActionManagerT))
            {
                // Loads the region by CsDataRegionId and stores it on the model. Any earlier
                // selection is replaced.
                csModelT.Selected_CsDataRegionId_CsDataRegion = await genericCsDataRegionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDataRegionId, false);

                // Returns the value just stored on the model.
                return csModelT.Selected_CsDataRegionId_CsDataRegion;
            }

        }
        #region CsModel Aspect Set and Validations
        /// <summary>
        /// Execute the ValidateAspects method on this Model
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base checks run first and may replace the result object. Everything below works
            // on the object they return.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            // Return if this fails validation at a parent (Concept) level
            if (!csValidationResult.ResultIsSuccessful)
                return csValidationResult;

            // The direct cast throws InvalidCastException for a model that is not a CsWks.
            CsWks csModelT = (CsWks)csModel;

            //** __ Validate property WorkspaceName

            // Required
            if (csValidationResult.ResultIsSuccessful)
            {
                // A null name counts as empty. Only an exact empty string fails, so a name of one
                // space passes this check.
                if ((csModelT.WorkspaceName ?? string.Empty).Equals(string.Empty))
                {
                   csValidationResult.ResultMessage="Workspace Name Not Specified!";
                   csValidationResult.ResultIsSuccessful=false;
                   return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property CsDataRegionId

            // Required
            if (csValidationResult.ResultIsSuccessful)
            {
                // This holds when no region code was given or when the code resolved to
                // Guid.Empty. Validation stops here with "Region Not Specified!".
                if (csModelT.CsDataRegionId.Equals(Guid.Empty))
                {
                   csValidationResult.ResultMessage="Region Not Specified!";
                   csValidationResult.ResultIsSuccessful=false;
                   return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property WorkspaceName
            if (csValidationResult.ResultIsSuccessful)
            {
                // This check is reached only after the empty-name check above has passed.
                if ((csModelT.WorkspaceName ?? string.Empty).ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Workspace Name Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property WorkspaceName
            if (csValidationResult.ResultIsSuccessful)
            {
                // Limit is 255 characters: a 255-character name passes, while one of 256
                // characters fails with the maximum message.
                if ((csModelT.WorkspaceName ?? string.Empty).ToString().Length > 255)
                {
                    csValidationResult.ResultMessage = "Workspace Name exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property CsDataRegionId
            if (csValidationResult.ResultIsSuccessful)
            {
                // The Guid's string form is measured, not the region itself.
                if (csModelT.CsDataRegionId.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Region Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property CsDataRegionId
            if (csValidationResult.ResultIsSuccessful)
            {
                // Guid.ToString() in its default format is 32 hex digits plus 4 hyphens, which
                // makes 36 characters.
                if (csModelT.CsDataRegionId.ToString().Length > 36)
                {
                    csValidationResult.ResultMessage = "Region exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property IsDefaultForDataRegion
            if (csValidationResult.ResultIsSuccessful)
            {
                // bool.ToString() gives "True" (4 characters) or "False" (5), which is what these
                // length checks measure.
                if (csModelT.IsDefaultForDataRegion.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Default for Region ? Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property IsDefaultForDataRegion
            if (csValidationResult.ResultIsSuccessful)
            {
                // The 5-character limit matches the length of "False".
                if (csModelT.IsDefaultForDataRegion.ToString().Length > 5)
                {
                    csValidationResult.ResultMessage = "Default for Region ? exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property IsActive
            if (csValidationResult.ResultIsSuccessful)
            {
                // Same string-length measure as the IsDefaultForDataRegion checks, applied to
                // IsActive.
                if (csModelT.IsActive.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

            //** __ Validate property IsActive
            if (csValidationResult.ResultIsSuccessful)
            {
                // "True" is 4 characters and "False" is 5, measured against this limit of 5.
                if (csModelT.IsActive.ToString().Length > 5)
                {
                    csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult; // return immediately if it fails
                }
            }

        // Reached only when the base checks and every check above have passed, and it returns the
        // same result object the base produced.
        return csValidationResult;
        }

        #endregion

    }
}
