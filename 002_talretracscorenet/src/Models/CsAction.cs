/*
 * Defines a stored action record with a name, an icon name and three flags, and gives it two ways
 * to be filled in. Both fill methods follow the same path. Typed values are read into locals that
 * start at neutral defaults. A concept code is then turned into a concept Id through the concept
 * data manager. Every property is assigned in one block, and the model helper is told of the
 * change last. Because assignment waits until every conversion and the lookup have finished, a
 * failing read or lookup leaves the object as it was. GetCsModelIndexsAsync adds two sort indexes
 * on top of those from the base class.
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
    /// The class inherits from CsModelBaseT closed over itself. The populate methods below assign
    /// Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the two timestamps,
    /// which this class does not declare, so they come from the base chain.
    /// </summary>
    public  class CsAction : CsModelBaseT<talretra.cs.core.net.Models.CsAction>, ICsAction  
    {
      

        #region properties

        /// <summary>
        /// The string backing fields have no initializer, so ActionName and ActionIconName are null
        /// on a fresh object until a populate method writes them. The populate methods write
        /// string.Empty, not null, when no value is supplied. The flags start false.
        /// </summary>
        private string _ActionName;
        private string _ActionIconName;
        private bool _IsUIReadonly = false ;
        private bool _IsPopupRequired = false ;
        private bool _IsActive = false ;

        /// <summary>
        /// Extends the base class list rather than replacing it. The base indexes come first, then
        /// the two defined here, in that order.
        /// </summary>
        public override async Task <System.Collections.Generic.List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            var localModelIndexes = await base.GetCsModelIndexsAsync(); 
  
  
            var localCsConceptAspectIndexes = new System.Collections.Generic.List<CsConceptAspectIndex>() ;
            // The first index is IsDeleted descending, then ActionName ascending. The constant
            // Guid and the trailing "ix" are passed to the shared helper unchanged.
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "IsDeleted" , IsAscending = false });
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "ActionName" , IsAscending = true });


            localModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex( new System.Guid("993B1AF4-0963-4E85-B9E6-44D5AB322400") , false , localCsConceptAspectIndexes , false , null, null, "ix"));
            
            // A new list is built instead of clearing the old one. This keeps the list already
            // handed to the first GetCsModelIndex call at its two entries, even if the helper
            // holds on to that reference.
            localCsConceptAspectIndexes = new System.Collections.Generic.List<CsConceptAspectIndex>() ;
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "IsDeleted" , IsAscending = false });
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "ActionName" , IsAscending = true });
            // The second index extends the first key with ActionIconName and IsUIReadonly, all
            // ascending after IsDeleted.
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "ActionIconName" , IsAscending = true });
            localCsConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName =   "IsUIReadonly" , IsAscending = true });


            localModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex( new System.Guid("ECCFC115-DAD8-4F8B-B346-9BAA7FB1EBC0") , false , localCsConceptAspectIndexes , false , null, null, "ix"));
            
            
            return localModelIndexes;
                        
        }

        /// <summary>
        /// The property is static so code can name this model's target database without an
        /// instance, as the lookups below do with CsConcept and CsLanguage.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get => CsDatabaseEnum.Cs; }

        public string ActionName
        {
            get => _ActionName;
            set => SetProperty(ref _ActionName, value);
        }
        public string ActionIconName
        {
            get => _ActionIconName;
            set => SetProperty(ref _ActionIconName, value);
        }
        public bool IsUIReadonly
        {
            get => _IsUIReadonly;
            set => SetProperty(ref _IsUIReadonly, value);
        }
        public bool IsPopupRequired
        {
            get => _IsPopupRequired;
            set => SetProperty(ref _IsPopupRequired, value);
        }
        public bool IsActive
        {
            get => _IsActive;
            set => SetProperty(ref _IsActive, value);
        }
        #endregion

        #region methods
#region initialize
        public CsAction() : base()
        {
  
        }
#endregion

      
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // When the runtime object implements ICsDeviceDataSyncRecord, that record's own
            // TargetCsDatabaseEnum wins. Otherwise the static default, CsDatabaseEnum.Cs, is
            // returned.
            if (this is ICsDeviceDataSyncRecord) return (this as ICsDeviceDataSyncRecord).TargetCsDatabaseEnum;
            return CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }


        /// <summary>
        /// Reads one import row by field name, and every field is optional. A field that never
        /// appears leaves its local at the default set below. For example, a row with only Id and
        /// ActionName gives an empty Code, false flags and DateTime.MinValue timestamps. If a field
        /// name appears twice, the later value overwrites the earlier one.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {

            // These starting values are exactly what the properties receive for any field the row
            // lacks. CsConceptCode starting empty is what makes the concept lookup below optional.
            var localId = Guid.Empty ;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;

            var localActionName = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty ;
            var localActionIconName = string.Empty;
            var localIsUIReadonly = false ;
            var localIsPopupRequired = false ;
            var localIsActive = false ;
            var localCreationDateTimeUTC = DateTime.MinValue ;
            var localLastModifiedDateTimeUTC = DateTime.MinValue ;


            foreach (var localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // The switch on a string compares names by exact, case-sensitive match, so a
                // column named "actionname" falls to the default branch and is ignored.
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each read passes throwErrorOnMissingType: true, so an unknown type
                        // name stops the whole import instead of being skipped.
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "ActionName":
                        localActionName = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "CsConceptCode":
                        localCsConceptCode = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum =  (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "ActionIconName":
                        localActionIconName = (String)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;

                    case "IsUIReadonly":
                        // The value-type casts here, such as (Boolean), (Guid) and (DateTime), are
                        // unboxing casts. They need the converter to hand back that exact boxed
                        // type, and a null result makes the cast throw before any property is
                        // touched.
                        localIsUIReadonly = (Boolean)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;

                    case "IsPopupRequired":
                        localIsPopupRequired = (Boolean)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;

                    case "IsActive":
                        localIsActive = (Boolean)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    default:
                        // Unrecognised columns are skipped. The continue moves straight to the
                        // next field, which has the same effect as break would here.
                        continue;
                }
            }

            Guid localCsConceptId;

            // A null or empty code, the starting value when the row has no CsConceptCode field,
            // skips the lookup.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // The concept is looked up by code in CsConcept's own default database, through
                // the caller's connection container. Only its Id is kept on this model.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localCsConceptCode)).Id  ;
            }
            else
            {
                    localCsConceptId = Guid.Empty;
            }
                  
        





             // Id, Code and IntegrationCode are overwritten as well. Importing a row with no Id
             // column therefore sets Id to Guid.Empty, even on an object that already had one.
             this.Id = localId;
                      this.Code=localCode;
                      this.IntegrationCode=localIntegrationCode;

                        this.ActionName=localActionName;
                        // The row carries the concept's code, but the model stores only the
                        // resolved Id.
                        this.CsConceptId=localCsConceptId;
                        // PersistenceCsDatabaseEnum keeps CsDatabaseEnum.Empty when the row does
                        // not supply it. It is separate from the default target returned above.
                        this.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                        this.ActionIconName=localActionIconName;
                        this.IsUIReadonly=localIsUIReadonly;
                        this.IsPopupRequired=localIsPopupRequired;
                        this.IsActive=localIsActive;
                        this.CreationDateTimeUTC=localCreationDateTimeUTC;
                        this.LastModifiedDateTimeUTC=localLastModifiedDateTimeUTC;
            // Runs once, after the last assignment, so the helper is handed the fully populated
            // object.
            await csContext.CsModelHelper.IndicateModificationAsync( csContext,  existingCsPersistenceConnectionWrappersContainer , this );

            return;

        }



        /// <summary>
        /// Follows the same steps as the import method, but each value arrives as its own string
        /// parameter. There is no notion of an absent field: an omitted parameter is still
        /// converted from its "" default rather than keeping the local's starting value.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer , DateTime utcNow , string IsNewAsString ,string IdAsString = "" ,string CodeAsString = "" ,string IntegrationCodeAsString = "" ,string ActionNameAsString = "" ,string CsConceptCodeAsString = "" ,string PersistenceCsDatabaseEnumAsString = "" ,string ActionIconNameAsString = "" ,string IsUIReadonlyAsString = "" ,string IsPopupRequiredAsString = "" ,string IsActiveAsString = "" ,string CreationDateTimeUTCAsString = "" ,string LastModifiedDateTimeUTCAsString = "" )
        {
            // Every one of these locals is overwritten by the conversions below. Only the concept
            // Id, derived from the converted code, still goes through the empty-code branch.
            var localId = Guid.Empty ;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;

            var localActionName = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty ;
            var localActionIconName = string.Empty;
            var localIsUIReadonly = false ;
            var localIsPopupRequired = false ;
            var localIsActive = false ;
            var localCreationDateTimeUTC = DateTime.MinValue ;
            var localLastModifiedDateTimeUTC = DateTime.MinValue ;


                          // Each string is converted by the model helper with
                          // throwErrorOnMissingType: true. An unknown type name stops the
                          // method before any property changes.
                          localId =  (Guid)      csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString) ;
               localCode = (String)   csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString) ;
               localIntegrationCode = (String)   csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString) ;
                localActionName = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: ActionNameAsString)     ;
                localCsConceptCode = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString)     ;
                localPersistenceCsDatabaseEnum =  (CsDatabaseEnum)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString)    ;
                localActionIconName = (String)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: ActionIconNameAsString)     ;
                localIsUIReadonly = (Boolean)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsUIReadonlyAsString)     ;
                localIsPopupRequired = (Boolean)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsPopupRequiredAsString)     ;
                localIsActive = (Boolean)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsActiveAsString)     ;
                localCreationDateTimeUTC = (DateTime)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString)     ;
                localLastModifiedDateTimeUTC = (DateTime)        csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString)     ;



            // The same code-to-Id resolution as the import path. A null or empty code skips it.
            Guid localCsConceptId;

            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum , existingCsPersistenceConnectionWrappersContainer , localCsConceptCode)).Id  ;
            }
            else
            {
                    localCsConceptId = Guid.Empty;
            }
                  
        





             // This is the same assignment block as the import path, so both entry points leave
             // the same set of properties written.
             this.Id = localId;
                      this.Code=localCode;
                      this.IntegrationCode=localIntegrationCode;

                        this.ActionName=localActionName;
                        this.CsConceptId=localCsConceptId;
                        this.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
                        this.ActionIconName=localActionIconName;
                        this.IsUIReadonly=localIsUIReadonly;
                        this.IsPopupRequired=localIsPopupRequired;
                        this.IsActive=localIsActive;
                        this.CreationDateTimeUTC=localCreationDateTimeUTC;
                        this.LastModifiedDateTimeUTC=localLastModifiedDateTimeUTC;
            // The notification again comes after every property has been set.
            await csContext.CsModelHelper.IndicateModificationAsync( csContext,  existingCsPersistenceConnectionWrappersContainer , this );

            return;
        }


        #endregion
    }
}
