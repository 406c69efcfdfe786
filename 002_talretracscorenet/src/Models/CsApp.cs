/*
 * Defines the application record: a name, a base language Id, a version name and number, two
 * flags, and a cached CsLanguage for the base language. New records get their base language from
 * ApplyCustomDefaultsAsync, which asks the language store for a language marked both default and
 * active. The two populate methods follow the same path as in CsAction. They convert values into
 * locals, resolve the concept code and the base language code to Ids, assign every property in one
 * block and then notify the model helper. The cached language is refreshed on demand by
 * Selected_BaseCsLanguageId_CsLanguageAsync from the current BaseCsLanguageId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentValidation.Results;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.Messaging;
#nullable enable
namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// As with CsAction, Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the
    /// timestamps assigned below come from the base chain, not from this class.
    /// </summary>
    public  class CsApp : CsModelBaseT<talretra.cs.core.net.Models.CsApp>, ICsApp  
    {
      
        #region transients

        /// <summary>
        /// Cache for the base language model, held through the interface type. It is filled only by
        /// the async accessor further down or by the setter of the property below.
        /// </summary>
        private talretra.cs.core.net.Interfaces.ICsLanguage _Selected_BaseCsLanguageId_CsLanguage;
        /// <summary>
        /// The getter narrows with as, so if the cache holds an ICsLanguage that is not a
        /// CsLanguage, the property reads null even though the field is set. JsonIgnore keeps the
        /// property out of Newtonsoft JSON, so it is never written into or read from serialized
        /// output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsLanguage Selected_BaseCsLanguageId_CsLanguage { get => _Selected_BaseCsLanguageId_CsLanguage as CsLanguage; set => _Selected_BaseCsLanguageId_CsLanguage = value; }

        #endregion

        #region properties

        /// <summary>
        /// BaseCsLanguageId starts at Guid.Empty until defaults or a populate method set it.
        /// VersionNumber starts at 0m, and AppName and VersionName start null.
        /// </summary>
        private string _AppName;
        private Guid _BaseCsLanguageId = Guid.Empty ;
        private string _VersionName;
        private decimal _VersionNumber;
        private bool _IsAppOfflineModeAllowed = false ;
        private bool _IsAppActive = false ;

        /// <summary>
        /// The list name is AppName as it stands, so a fresh object with no name set yields null
        /// here.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppName;
        }

         /// <summary>
         /// Base defaults run first. The language store is then queried with two name and value
         /// pairs, IsDefaultLanguage true and IsActive true. If nothing matches, BaseCsLanguageId
         /// keeps whatever it held, which is Guid.Empty on a new object.
         /// </summary>
         public override async Task ApplyCustomDefaultsAsync( talretra.cs.core.net.Interfaces.ICsContext csContext ,talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, talretra.cs.core.net.Interfaces.ICsModel parentCsModel = null)
         {
             await base.ApplyCustomDefaultsAsync(csContext , existingCsPersistenceConnectionWrappersContainer , parentCsModel) ;
             var localCsLanguage = await csContext.CsModelHelper.CsLanguageDataManager.GetModelByAspectNamesAsync  ( csContext ,CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum ,existingCsPersistenceConnectionWrappersContainer , "IsDefaultLanguage" , true  , "IsActive" , true  ) ;
             if (localCsLanguage != null)
             {
                 BaseCsLanguageId = localCsLanguage.Id ;
             }
         }
         /// <summary>
         /// No list description is produced; callers get an empty string rather than null.
         /// </summary>
         public override async Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return string.Empty;
        }

        /// <summary>
        /// Appends a single index after the base class indexes: AppName ascending, under its own
        /// constant Guid.
        /// </summary>
        public override async Task <System.Collections.Generic.List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            var localModelIndexes = await base.GetCsModelIndexsAsync(); 
  
  
            var localCsConceptAspectIndexes = new System.Collections.Generic.List<CsConceptAspectIndex>() ;
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "AppName" , IsAscending = true });


            localModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex( new System.Guid("F3A3967D-0135-4F9D-9C2A-C686B10C8E32") , false , localCsConceptAspectIndexes , false , null, null, "ix"));
            
            
            return localModelIndexes;
                        
        }

        /// <summary>
        /// Static so the target database can be named without an instance. The instance method
        /// below falls back to it.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get => CsDatabaseEnum.Cs; }

        public string AppName
        {
            get => _AppName;
            set => SetProperty(ref _AppName, value);
        }
        public Guid BaseCsLanguageId
        {
            get => _BaseCsLanguageId;
            set => SetProperty(ref _BaseCsLanguageId, value);
        }
        public string VersionName
        {
            get => _VersionName;
            set => SetProperty(ref _VersionName, value);
        }
        /// <summary>
        /// Stored as decimal, so a value such as 1.10 keeps its scale and exact digits rather than
        /// being rounded into binary floating point.
        /// </summary>
        public decimal VersionNumber
        {
            get => _VersionNumber;
            set => SetProperty(ref _VersionNumber, value);
        }
        public bool IsAppOfflineModeAllowed
        {
            get => _IsAppOfflineModeAllowed;
            set => SetProperty(ref _IsAppOfflineModeAllowed, value);
        }
        public bool IsAppActive
        {
            get => _IsAppActive;
            set => SetProperty(ref _IsAppActive, value);
        }
        #endregion

        #region methods
#region initialize
        public CsApp() : base()
        {
  
        }
#endregion

      
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // A runtime object that implements ICsDeviceDataSyncRecord supplies its own target.
            // Every other object gets CsDatabaseEnum.Cs.
            if (this is ICsDeviceDataSyncRecord) return (this as ICsDeviceDataSyncRecord).TargetCsDatabaseEnum;
            return CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }


        /// <summary>
        /// Hands the current cache and BaseCsLanguageId to the model helper's
        /// UpdateSelectedPropertyAsync, stores whatever comes back as the new cache, and returns
        /// it. Call this after changing BaseCsLanguageId, because the synchronous
        /// Selected_BaseCsLanguageId_CsLanguage property only returns what was last cached.
        /// </summary>
        public async Task<talretra.cs.core.net.Interfaces.ICsLanguage>  Selected_BaseCsLanguageId_CsLanguageAsync(ICsContext csContext , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_BaseCsLanguageId_CsLanguage = (talretra.cs.core.net.Interfaces.ICsLanguage)await  csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLanguage>( csContext: csContext  ,persistenceCsDatabaseEnum: CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer , csModel: _Selected_BaseCsLanguageId_CsLanguage , value:  BaseCsLanguageId);
            return _Selected_BaseCsLanguageId_CsLanguage;

        }

        /// <summary>
        /// Reads an import row the same way as CsAction's importer, with two extra columns.
        /// BaseCsLanguageCode is resolved to an Id after the loop, and VersionNumber is read as
        /// decimal. Absent columns keep the starting values set below, and a repeated column's last
        /// value wins.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {

            var localId = Guid.Empty ;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;

            var localAppName = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty ;
            var localBaseCsLanguageCode = string.Empty;
            var localVersionName = string.Empty;
            // default(decimal) is 0m, which is what VersionNumber gets when the row has no such
            // column.
            var localVersionNumber =  default(decimal) ;
            var localIsAppOfflineModeAllowed = false ;
            var localIsAppActive = false ;
            var localCreationDateTimeUTC = DateTime.MinValue ;
            var localLastModifiedDateTimeUTC = DateTime.MinValue ;


            foreach (var localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "AppName":
                        localAppName = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "CsConceptCode":
                        localCsConceptCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum =  (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "BaseCsLanguageCode":
                        // The language arrives as a code, not an Id. It is only turned into
                        // BaseCsLanguageId once every field has been read.
                        localBaseCsLanguageCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "VersionName":
                        localVersionName = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "VersionNumber":
                        // An unboxing cast, so the converter must return a boxed decimal for the
                        // "decimal" type name.
                        localVersionNumber = (decimal)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "decimal");
                        break;
                    case "IsAppOfflineModeAllowed":
                        localIsAppOfflineModeAllowed = (Boolean)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;

                    case "IsAppActive":
                        localIsAppActive = (Boolean)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    default:
                        // Columns with any other name are ignored and the loop moves to the next
                        // field.
                        continue;
                }
            }

            Guid localCsConceptId;

            // A null or empty code skips the concept lookup.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // The concept lookup uses CsConcept's own default database and the caller's
                // connection container, and keeps only the Id.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localCsConceptCode)).Id  ;
            }
            else
            {
                    localCsConceptId = Guid.Empty;
            }
                  
        





            // Only null skips this lookup, unlike the empty check used for the concept code. The
            // local starts as string.Empty, so a row with no BaseCsLanguageCode column still calls
            // GetModelByCodeAsync with "". The result then decides the value, including the
            // fallback when nothing is found.
            Guid localBaseCsLanguageId;

            if (localBaseCsLanguageCode != null)
            {
                // When no language matches the code, the Id falls back to Guid.Empty.
                localBaseCsLanguageId = (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext , CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localBaseCsLanguageCode))?.Id ?? Guid.Empty ;
            }
            else
            {
                    // Reached only when a BaseCsLanguageCode column was present and its converted
                    // value was null.
                    localBaseCsLanguageId = Guid.Empty;
            }
                  
        





             // Import overwrites every property, BaseCsLanguageId included. A default picked
             // earlier by ApplyCustomDefaultsAsync is replaced by the resolved language Id, or by
             // Guid.Empty when the code found nothing.
             this.Id = localId;
                      this.Code=localCode;
                      this.IntegrationCode=localIntegrationCode;

                        this.AppName=localAppName;
                        this.CsConceptId=localCsConceptId;
                        this.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                        this.BaseCsLanguageId=localBaseCsLanguageId;
                        this.VersionName=localVersionName;
                        this.VersionNumber=localVersionNumber;
                        this.IsAppOfflineModeAllowed=localIsAppOfflineModeAllowed;
                        this.IsAppActive=localIsAppActive;
                        this.CreationDateTimeUTC=localCreationDateTimeUTC;
                        this.LastModifiedDateTimeUTC=localLastModifiedDateTimeUTC;
            // Notification comes after the final assignment, so the helper sees the complete
            // imported state.
            await csContext.CsModelHelper.IndicateModificationAsync( csContext,  existingCsPersistenceConnectionWrappersContainer , this );

            return;

        }



        /// <summary>
        /// String-based counterpart of the import method. Omitted parameters arrive as "" and are
        /// still converted.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer , DateTime utcNow , string IsNewAsString ,string IdAsString = "" ,string CodeAsString = "" ,string IntegrationCodeAsString = "" ,string AppNameAsString = "" ,string CsConceptCodeAsString = "" ,string PersistenceCsDatabaseEnumAsString = "" ,string BaseCsLanguageCodeAsString = "" ,string VersionNameAsString = "" ,string VersionNumberAsString = "" ,string IsAppOfflineModeAllowedAsString = "" ,string IsAppActiveAsString = "" ,string CreationDateTimeUTCAsString = "" ,string LastModifiedDateTimeUTCAsString = "" )
        {
            // Each of these locals is overwritten by a conversion below. VersionNumber has no
            // local here; it is declared at its own conversion line instead.
            var localId = Guid.Empty ;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;

            var localAppName = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty ;
            var localBaseCsLanguageCode = string.Empty;
            var localVersionName = string.Empty;
            var localIsAppOfflineModeAllowed = false ;
            var localIsAppActive = false ;
            var localCreationDateTimeUTC = DateTime.MinValue ;
            var localLastModifiedDateTimeUTC = DateTime.MinValue ;


                          // Conversions run in parameter order. Any one that throws stops the
                          // method before the lookups and before any property is written.
                          localId =  (Guid)      csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString) ;
               localCode = (String)   csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString) ;
               localIntegrationCode = (String)   csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString) ;
                localAppName = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: AppNameAsString)     ;
                localCsConceptCode = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString)     ;
                localPersistenceCsDatabaseEnum =  (CsDatabaseEnum)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString)    ;
                localBaseCsLanguageCode = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: BaseCsLanguageCodeAsString)     ;
                localVersionName = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: VersionNameAsString)     ;
               // VersionNumber is declared where it is converted. The (decimal) unboxing cast
               // needs a boxed decimal back from the helper.
               var localVersionNumber = (decimal)   csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "decimal", fieldValueAsString: VersionNumberAsString) ;
                localIsAppOfflineModeAllowed = (Boolean)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsAppOfflineModeAllowedAsString)     ;
                localIsAppActive = (Boolean)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsAppActiveAsString)     ;
                localCreationDateTimeUTC = (DateTime)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString)     ;
                localLastModifiedDateTimeUTC = (DateTime)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString)     ;



            // The same resolution rule as the import path.
            Guid localCsConceptId;

            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localCsConceptCode)).Id  ;
            }
            else
            {
                    localCsConceptId = Guid.Empty;
            }
                  
        





            Guid localBaseCsLanguageId;

            // This uses the same null-only check as the import path. An omitted
            // BaseCsLanguageCodeAsString is converted from "", and if that yields a non-null
            // string, it is looked up, with Guid.Empty used when no language matches.
            if (localBaseCsLanguageCode != null)
            {
                localBaseCsLanguageId = (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext , CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localBaseCsLanguageCode))?.Id ?? Guid.Empty ;
            }
            else
            {
                    localBaseCsLanguageId = Guid.Empty;
            }
                  
        





             // This is the same assignment block as the import path, so an omitted Id parameter
             // likewise replaces the current Id with whatever "" converts to.
             this.Id = localId;
                      this.Code=localCode;
                      this.IntegrationCode=localIntegrationCode;

                        this.AppName=localAppName;
                        this.CsConceptId=localCsConceptId;
                        this.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                        this.BaseCsLanguageId=localBaseCsLanguageId;
                        this.VersionName=localVersionName;
                        this.VersionNumber=localVersionNumber;
                        this.IsAppOfflineModeAllowed=localIsAppOfflineModeAllowed;
                        this.IsAppActive=localIsAppActive;
                        this.CreationDateTimeUTC=localCreationDateTimeUTC;
                        this.LastModifiedDateTimeUTC=localLastModifiedDateTimeUTC;
            // The helper is notified once, with every property already set.
            await csContext.CsModelHelper.IndicateModificationAsync( csContext,  existingCsPersistenceConnectionWrappersContainer , this );

            return;
        }


        #endregion
    }
}
