using System;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// This represents a CsConceptAspectType object.
    /// </summary>
    public class CsConceptAspectType
        :
        CsModelBaseT<CsConceptAspectType>, talretra.cs.core.net.Interfaces.ICsConceptAspectType
    {
        /// <summary>
        /// The list label is just AspectTypeName, so two aspect types with the same name look the
        /// same in a list. Nothing is awaited and neither argument is read, so the task has already
        /// completed when it is returned.
        /// </summary>
        public override async System.Threading.Tasks.Task<string> GetUiListNameAsync(talretra.cs.core.net.Interfaces.ICsContext csContext, talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AspectTypeName;
        }
        #region Member Variables And Constructors.

        /// <summary>
        /// This is the database used for this type whenever an instance cannot supply its own
        /// target; see GetDefaultTargetPersistenceCsDatabaseEnum.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get => CsDatabaseEnum.Cs;
        }

        /// <summary>
        /// Name of the aspect type.
        /// </summary>
        private string _AspectTypeName;
        /// <summary>
        /// The setter goes through SetProperty with nameof, so the name sent with the change
        /// follows the property if it is renamed.
        /// </summary>
        public string AspectTypeName
        {
            get
            {
                return _AspectTypeName;
            }
            set
            {
                SetProperty(ref _AspectTypeName, value, nameof(AspectTypeName));
            }
        }

        /// <summary>
        /// UI class name for this type, for representing data of this aspect type as a UI element.
        /// </summary>
        private string _AspectTypeUIClassName;
        /// <summary>
        /// The value is stored as given. This model does not check that the named UI class exists.
        /// </summary>
        public string AspectTypeUIClassName
        {
            get
            {
                return _AspectTypeUIClassName;
            }
            set
            {
                SetProperty(ref _AspectTypeUIClassName, value, nameof(AspectTypeUIClassName));
            }
        }

        /// <summary>
        /// Default mask to use when trying to represent a value of this type, as a string.
        /// </summary>
        private string _DefaultValueMask;
        /// <summary>
        /// The mask is stored as given, without parsing or validation.
        /// </summary>
        public string DefaultValueMask
        {
            get
            {
                return _DefaultValueMask;
            }
            set
            {
                SetProperty(ref _DefaultValueMask, value, nameof(DefaultValueMask));
            }
        }

        /// <summary>
        /// Default precision to use when rounding a value of this type, if it's numeric.
        /// </summary>
        private float _DefaultValuePrecision;
        /// <summary>
        /// A float holds the precision, so it is not limited to whole numbers.
        /// </summary>
        public float DefaultValuePrecision
        {
            get
            {
                return _DefaultValuePrecision;
            }
            set
            {
                SetProperty(ref _DefaultValuePrecision, value, nameof(DefaultValuePrecision));
            }
        }

        /// <summary>
        /// Is active?
        /// </summary>
        private bool _IsActive;
        /// <summary>
        /// Populate methods set this to false when no value is supplied, so an imported type is
        /// inactive unless the source says otherwise.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                SetProperty(ref _IsActive, value, nameof(IsActive));
            }
        }

        /// <summary>
        /// Is allowed to be represented on UI?
        /// </summary>
        private bool _IsAllowedOnUI;
        /// <summary>
        /// Populate methods set this to false when no value is supplied, so the type is hidden
        /// unless the source allows it.
        /// </summary>
        public bool IsAllowedOnUI
        {
            get
            {
                return _IsAllowedOnUI;
            }
            set
            {
                SetProperty(ref _IsAllowedOnUI, value, nameof(IsAllowedOnUI));
            }
        }

        /// <summary>
        /// Is a choice aspect?
        /// </summary>
        private bool _IsChoiceAspect;
        public bool IsChoiceAspect
        {
            get
            {
                return _IsChoiceAspect;
            }
            set
            {
                SetProperty(ref _IsChoiceAspect, value, nameof(IsChoiceAspect));
            }
        }

        /// <summary>
        /// Is a contact number aspect?
        /// </summary>
        private bool _IsContactNumberAspect;
        public bool IsContactNumberAspect
        {
            get
            {
                return _IsContactNumberAspect;
            }
            set
            {
                SetProperty(ref _IsContactNumberAspect, value, nameof(IsContactNumberAspect));
            }
        }

        /// <summary>
        /// Is a date field?
        /// </summary>
        private bool _IsDateAspect;
        public bool IsDateAspect
        {
            get
            {
                return _IsDateAspect;
            }
            set
            {
                SetProperty(ref _IsDateAspect, value, nameof(IsDateAspect));
            }
        }

        /// <summary>
        /// Is a date-time field?
        /// </summary>
        private bool _IsDateTimeAspect;
        /// <summary>
        /// This flag is independent of IsDateAspect and IsTimeAspect; none of them excludes another
        /// in this class.
        /// </summary>
        public bool IsDateTimeAspect
        {
            get
            {
                return _IsDateTimeAspect;
            }
            set
            {
                SetProperty(ref _IsDateTimeAspect, value, nameof(IsDateTimeAspect));
            }
        }

        /// <summary>
        /// Is an email address?
        /// </summary>
        private bool _IsEmailAspect;
        public bool IsEmailAspect
        {
            get
            {
                return _IsEmailAspect;
            }
            set
            {
                SetProperty(ref _IsEmailAspect, value, nameof(IsEmailAspect));
            }
        }

        /// <summary>
        /// Is an aspect identifying a foreign entity or object/concept?
        /// </summary>
        private bool _IsForeignKeyAspect;
        /// <summary>
        /// The flag is stored alone, and nothing here ties it to CsConceptId.
        /// </summary>
        public bool IsForeignKeyAspect
        {
            get
            {
                return _IsForeignKeyAspect;
            }
            set
            {
                SetProperty(ref _IsForeignKeyAspect, value, nameof(IsForeignKeyAspect));
            }
        }

        /// <summary>
        /// Is an integration code aspect?
        /// </summary>
        private bool _IsIntegrationCodeAspect;
        public bool IsIntegrationCodeAspect
        {
            get
            {
                return _IsIntegrationCodeAspect;
            }
            set
            {
                SetProperty(ref _IsIntegrationCodeAspect, value, nameof(IsIntegrationCodeAspect));
            }
        }

        /// <summary>
        /// Is a floating-point or decimal number for numeric entry fields?
        /// </summary>
        private bool _IsNumericDecimalAspect;
        /// <summary>
        /// Nothing here prevents both this flag and IsNumericWholeAspect from being true together.
        /// </summary>
        public bool IsNumericDecimalAspect
        {
            get
            {
                return _IsNumericDecimalAspect;
            }
            set
            {
                SetProperty(ref _IsNumericDecimalAspect, value, nameof(IsNumericDecimalAspect));
            }
        }

        /// <summary>
        /// Is a whole number for numeric entry fields?
        /// </summary>
        private bool _IsNumericWholeAspect;
        /// <summary>
        /// This flag is independent of IsNumericDecimalAspect.
        /// </summary>
        public bool IsNumericWholeAspect
        {
            get
            {
                return _IsNumericWholeAspect;
            }
            set
            {
                SetProperty(ref _IsNumericWholeAspect, value, nameof(IsNumericWholeAspect));
            }
        }

        /// <summary>
        /// Is a password aspect?
        /// </summary>
        private bool _IsPasswordAspect;
        public bool IsPasswordAspect
        {
            get
            {
                return _IsPasswordAspect;
            }
            set
            {
                SetProperty(ref _IsPasswordAspect, value, nameof(IsPasswordAspect));
            }
        }

        /// <summary>
        /// Is a primary code field?
        /// </summary>
        private bool _IsPrimaryCodeAspect;
        public bool IsPrimaryCodeAspect
        {
            get
            {
                return _IsPrimaryCodeAspect;
            }
            set
            {
                SetProperty(ref _IsPrimaryCodeAspect, value, nameof(IsPrimaryCodeAspect));
            }
        }

        /// <summary>
        /// Is primary key?
        /// </summary>
        private bool _IsPrimaryKeyAspect;
        /// <summary>
        /// Only the flag is kept here; uniqueness of primary-key aspects is not enforced in this
        /// class.
        /// </summary>
        public bool IsPrimaryKeyAspect
        {
            get
            {
                return _IsPrimaryKeyAspect;
            }
            set
            {
                SetProperty(ref _IsPrimaryKeyAspect, value, nameof(IsPrimaryKeyAspect));
            }
        }

        /// <summary>
        /// Is a rating aspect?
        /// </summary>
        private bool _IsRatingAspect;
        public bool IsRatingAspect
        {
            get
            {
                return _IsRatingAspect;
            }
            set
            {
                SetProperty(ref _IsRatingAspect, value, nameof(IsRatingAspect));
            }
        }

        /// <summary>
        /// Is a status aspect?
        /// </summary>
        private bool _IsStatusAspect;
        public bool IsStatusAspect
        {
            get
            {
                return _IsStatusAspect;
            }
            set
            {
                SetProperty(ref _IsStatusAspect, value, nameof(IsStatusAspect));
            }
        }

        /// <summary>
        /// Is a summary aspect?
        /// </summary>
        private bool _IsSummaryAspect;
        public bool IsSummaryAspect
        {
            get
            {
                return _IsSummaryAspect;
            }
            set
            {
                SetProperty(ref _IsSummaryAspect, value, nameof(IsSummaryAspect));
            }
        }

        /// <summary>
        /// Is a text field?
        /// </summary>
        private bool _IsTextAspect;
        /// <summary>
        /// This flag is independent of IsTextMultiLineAspect; a multi-line type does not set it
        /// automatically.
        /// </summary>
        public bool IsTextAspect
        {
            get
            {
                return _IsTextAspect;
            }
            set
            {
                SetProperty(ref _IsTextAspect, value, nameof(IsTextAspect));
            }
        }

        /// <summary>
        /// Is a multi-line text field?
        /// </summary>
        private bool _IsTextMultiLineAspect;
        public bool IsTextMultiLineAspect
        {
            get
            {
                return _IsTextMultiLineAspect;
            }
            set
            {
                SetProperty(ref _IsTextMultiLineAspect, value, nameof(IsTextMultiLineAspect));
            }
        }

        /// <summary>
        /// Is a time field?
        /// </summary>
        private bool _IsTimeAspect;
        public bool IsTimeAspect
        {
            get
            {
                return _IsTimeAspect;
            }
            set
            {
                SetProperty(ref _IsTimeAspect, value, nameof(IsTimeAspect));
            }
        }

        /// <summary>
        /// Is UI readonly?
        /// </summary>
        private bool _IsUIReadonly;
        /// <summary>
        /// This flag is independent of IsAllowedOnUI, and both are stored as given.
        /// </summary>
        public bool IsUIReadonly
        {
            get
            {
                return _IsUIReadonly;
            }
            set
            {
                SetProperty(ref _IsUIReadonly, value, nameof(IsUIReadonly));
            }
        }

        /// <summary>
        /// Is a URL?
        /// </summary>
        private bool _IsUrlAspect;
        public bool IsUrlAspect
        {
            get
            {
                return _IsUrlAspect;
            }
            set
            {
                SetProperty(ref _IsUrlAspect, value, nameof(IsUrlAspect));
            }
        }

        #endregion Member Variables And Constructors.

        /// <summary>
        /// Default constructor
        /// </summary>
        public CsConceptAspectType()
            : base()
        {
        }

        //To implement ICsConceptAspectType

        /// <summary>
        /// Gets the non-type-safe, default target persistence CsDatabaseEnum.
        /// </summary>
        /// <returns></returns>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The class does not list ICsDeviceDataSyncRecord among its own interfaces, so this
            // cast only succeeds if a base type or subclass adds it. In that case the per-instance
            // TargetCsDatabaseEnum takes precedence over the static default.
            var localElementAsOutput = this as talretra.cs.core.net.Interfaces.ICsDeviceDataSyncRecord;
            if (localElementAsOutput == null)
            {
                // When the instance is not a sync record, every instance shares CsDatabaseEnum.Cs.
                return CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
            else {
                // The value is returned as read, and the sync record decides what it holds.
                var localReturnValue = localElementAsOutput.TargetCsDatabaseEnum;
                return localReturnValue;
            }
        }

        /// <summary>
        /// Populates (overwrites) data in the current member variable instance, based on a CsDataImportTableRow. This doesn't return anything -- however, within the method, once all
        ///  of the data is parsed out, (actual) data object manager will be called to populate the values.
        /// Adverse Scenarios: The model isn't populated properly, because an unexpected type is present, etc.
        /// Validation of Scenarios: Verify that the method doesn't populate the values (properly, or at all) -- when called upon for the above-mentioned scenarios.
        /// 
        /// The preferred way to hydrate an object without making a persistent call, is to use the following method:
        ///     PopulateFromStringValuesAsync(csContext, existingCsPersistenceConnectionWrappersContainer, utcNow, IsNewAsString, IdAsString
        ///                         , CodeAsString
        ///                         , IntegrationCodeAsString
        ///                         , AspectTypeNameAsString
        ///                         , CsConceptCodeAsString
        ///                         , PersistenceCsDatabaseEnumAsString
        ///                         , AspectTypeUIClassNameAsString
        ///                         , DefaultValueMaskAsString
        ///                         , DefaultValuePrecisionAsString
        ///                         , IsActiveAsString
        ///                         , IsAllowedOnUIAsString
        ///                         , IsChoiceAspectAsString
        ///                         , IsContactNumberAspectAsString
        ///                         , IsDateAspectAsString
        ///                         , IsDateTimeAspectAsString
        ///                         , IsEmailAspectAsString
        ///                         , IsForeignKeyAspectAsString
        ///                         , IsIntegrationCodeAspectAsString
        ///                         , IsNumericDecimalAspectAsString
        ///                         , IsNumericWholeAspectAsString
        ///                         , IsPartOfCsAsString
        ///                         , IsPasswordAspectAsString
        ///                         , IsPrimaryCodeAspectAsString
        ///                         , IsPrimaryKeyAspectAsString
        ///                         , IsRatingAspectAsString
        ///                         , IsStatusAspectAsString
        ///                         , IsSummaryAspectAsString
        ///                         , IsTextAspectAsString
        ///                         , IsTextMultiLineAspectAsString
        ///                         , IsTimeAspectAsString
        ///                         , IsUIReadonlyAsString
        ///                         , IsUrlAspectAsString
        ///                         , CreationDateTimeUTCAsString
        ///                         , LastModifiedDateTimeUTCAsString);
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="csDataImportTableRow">The CS data import table row.</param>
        public override async System.Threading.Tasks.Task PopulateFromCsDataImportTableRowAsync(
           talretra.cs.core.net.Interfaces.ICsContext csContext
            , talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
            , CsDataImportTableRow csDataImportTableRow
            )
        {
            // These starting values are what a property ends up with when its column is absent
            // from the row. Every property is overwritten below, so a missing column resets it to
            // Guid.Empty, an empty string, CsDatabaseEnum.Empty, 0, false or DateTime.MinValue
            // rather than keeping its earlier value.
            System.Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localAspectTypeName = string.Empty;
            string localCsConceptCode = string.Empty;
            // A row without a PersistenceCsDatabaseEnum column leaves EMPTY here, not the class
            // default of Cs.
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localAspectTypeUIClassName = string.Empty;
            string localDefaultValueMask = string.Empty;
            // A missing DefaultValuePrecision column yields a precision of 0.
            float localDefaultValuePrecision = 0F;
            bool localIsActive = false;
            bool localIsAllowedOnUI = false;
            bool localIsChoiceAspect = false;
            bool localIsContactNumberAspect = false;
            bool localIsDateAspect = false;
            bool localIsDateTimeAspect = false;
            bool localIsEmailAspect = false;
            bool localIsForeignKeyAspect = false;
            bool localIsIntegrationCodeAspect = false;
            bool localIsNumericDecimalAspect = false;
            bool localIsNumericWholeAspect = false;
            bool localIsPartOfCs = false;
            bool localIsPasswordAspect = false;
            bool localIsPrimaryCodeAspect = false;
            bool localIsPrimaryKeyAspect = false;
            bool localIsRatingAspect = false;
            bool localIsStatusAspect = false;
            bool localIsSummaryAspect = false;
            bool localIsTextAspect = false;
            bool localIsTextMultiLineAspect = false;
            bool localIsTimeAspect = false;
            bool localIsUIReadonly = false;
            bool localIsUrlAspect = false;
            // A missing timestamp column leaves DateTime.MinValue, and that value is assigned to
            // the model unchanged.
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;

            // The fields are visited in row order. If a field name appears twice, the later value
            // overwrites the earlier one, so the last duplicate wins.
            foreach (var localField in csDataImportTableRow.Fields)
            {
                // The match is an exact, case-sensitive string comparison. A field whose name
                // matches no case is skipped without error, so a misspelt column leaves that
                // property at its starting value.
                switch (localField.FieldNameAsString)
                {
                    case "Id":
                        // Each result is cast straight to the target type. If GetValueTyped
                        // returns a boxed value of another type, the cast throws
                        // InvalidCastException; if it returns null for a Guid, bool, float, enum
                        // or DateTime, the unboxing throws NullReferenceException. Either way the
                        // method stops before any property is assigned.
                        localId = (System.Guid)localField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectTypeName":
                        localAspectTypeName = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        // Only the concept code is stored from the row. It is turned into an id
                        // after the loop, so the order of columns in the row does not matter.
                        localCsConceptCode = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The enum is unboxed directly, so GetValueTyped must hand back a
                        // CsDatabaseEnum and not its underlying integer.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "AspectTypeUIClassName":
                        localAspectTypeUIClassName = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DefaultValueMask":
                        localDefaultValueMask = (string)localField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DefaultValuePrecision":
                        // Unboxing to float needs a boxed float. A boxed double or decimal would
                        // throw here even when the number is valid.
                        localDefaultValuePrecision = (float)localField.GetValueTyped(csContext, true, "float");
                        break;
                    case "IsActive":
                        localIsActive = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAllowedOnUI":
                        localIsAllowedOnUI = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsChoiceAspect":
                        localIsChoiceAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsContactNumberAspect":
                        localIsContactNumberAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsDateAspect":
                        localIsDateAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsDateTimeAspect":
                        localIsDateTimeAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsEmailAspect":
                        localIsEmailAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsForeignKeyAspect":
                        localIsForeignKeyAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsIntegrationCodeAspect":
                        localIsIntegrationCodeAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsNumericDecimalAspect":
                        localIsNumericDecimalAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsNumericWholeAspect":
                        localIsNumericWholeAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPartOfCs":
                        // IsPartOfCs is read and assigned like the other flags, even though this
                        // class does not declare it.
                        localIsPartOfCs = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPasswordAspect":
                        localIsPasswordAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPrimaryCodeAspect":
                        localIsPrimaryCodeAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPrimaryKeyAspect":
                        localIsPrimaryKeyAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsRatingAspect":
                        localIsRatingAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsStatusAspect":
                        localIsStatusAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSummaryAspect":
                        localIsSummaryAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsTextAspect":
                        localIsTextAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsTextMultiLineAspect":
                        localIsTextMultiLineAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsTimeAspect":
                        localIsTimeAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsUIReadonly":
                        localIsUIReadonly = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsUrlAspect":
                        localIsUrlAspect = (bool)localField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (System.DateTime)localField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (System.DateTime)localField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }


            // The concept is looked up in CsConcept's own default database, not in this model's
            // PersistenceCsDatabaseEnum. A concept kept elsewhere is therefore not found through
            // this path.
            System.Guid localCsConceptId;

            // A null or empty code skips the lookup, so a row without a CsConceptCode column
            // gives Guid.Empty.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // The Id is read directly from whatever GetModelByCodeAsync returns. The existing
                // connection container is passed through, so the lookup can share the caller's
                // connections.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                    csContext
                            , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                            , existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                // Guid.Empty here means no concept was resolved.
                localCsConceptId = System.Guid.Empty;
            }

            // All assignments happen only after every field has been parsed and the concept lookup
            // has finished. An exception in either step therefore leaves the instance exactly as
            // it was, instead of half overwritten.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.AspectTypeName = localAspectTypeName;
            // CsConceptId is the only property set from a derived value rather than a raw column.
            this.CsConceptId = localCsConceptId;
            // PersistenceCsDatabaseEnum is taken from the row. This is separate from
            // GetDefaultTargetPersistenceCsDatabaseEnum, which ignores it.
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.AspectTypeUIClassName = localAspectTypeUIClassName;
            this.DefaultValueMask = localDefaultValueMask;
            this.DefaultValuePrecision = localDefaultValuePrecision;
            this.IsActive = localIsActive;
            this.IsAllowedOnUI = localIsAllowedOnUI;
            this.IsChoiceAspect = localIsChoiceAspect;
            this.IsContactNumberAspect = localIsContactNumberAspect;
            this.IsDateAspect = localIsDateAspect;
            this.IsDateTimeAspect = localIsDateTimeAspect;
            this.IsEmailAspect = localIsEmailAspect;
            this.IsForeignKeyAspect = localIsForeignKeyAspect;
            this.IsIntegrationCodeAspect = localIsIntegrationCodeAspect;
            this.IsNumericDecimalAspect = localIsNumericDecimalAspect;
            this.IsNumericWholeAspect = localIsNumericWholeAspect;
            this.IsPartOfCs = localIsPartOfCs;
            this.IsPasswordAspect = localIsPasswordAspect;
            this.IsPrimaryCodeAspect = localIsPrimaryCodeAspect;
            this.IsPrimaryKeyAspect = localIsPrimaryKeyAspect;
            this.IsRatingAspect = localIsRatingAspect;
            this.IsStatusAspect = localIsStatusAspect;
            this.IsSummaryAspect = localIsSummaryAspect;
            this.IsTextAspect = localIsTextAspect;
            this.IsTextMultiLineAspect = localIsTextMultiLineAspect;
            this.IsTimeAspect = localIsTimeAspect;
            this.IsUIReadonly = localIsUIReadonly;
            this.IsUrlAspect = localIsUrlAspect;
            // The timestamps come from the row as given, and nothing here stamps the current time.
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification notice is sent once, after the whole object holds its new state, so
            // any handler sees a consistent model. Moving this above the assignments would report
            // stale values.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConceptAspectType>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Populates (overwrites) data in the current member variable instance, based on a bunch of input strings. This doesn't return anything -- however, within the method, once all
        ///  of the data is parsed out, (actual) data object manager will be called to populate the values.
        /// Adverse Scenarios: The model isn't populated properly, because an unexpected type is present, etc.
        /// Validation of Scenarios: Verify that the method doesn't populate the values (properly, or at all) -- when called upon for the above-mentioned scenarios.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="IsNewAsString">Whether or not to treat this instance as new.</param>
        /// <param name="IdAsString">Id, casted as a string.</param>
        /// <param name="CodeAsString">Code, casted as a string.</param>
        /// <param name="IntegrationCodeAsString">*New* An optional integration code that can be used with other systems, for the sake of data synchronization.</param>
        /// <param name="AspectTypeNameAsString">Name of the aspect type, casted as a string.</param>
        /// <param name="CsConceptCodeAsString">Cs concept code, casted as a string.</param>
        /// <param name="PersistenceCsDatabaseEnumAsString">Persistence cs database enum, casted as a string.</param>
        /// <param name="AspectTypeUIClassNameAsString">UI class name for this type, for representing data of this aspect type as a UI element, casted as a string.</param>
        /// <param name="DefaultValueMaskAsString">Default mask to use when trying to represent a value of this type, as a string, casted as a string.</param>
        /// <param name="DefaultValuePrecisionAsString">Default precision to use when rounding a value of this type,, if it's numeric casted as a string.</param>
        /// <param name="IsActiveAsString">Is active?, casted as a string.</param>
        /// <param name="IsAllowedOnUIAsString">Is allowed to be represented on UI?, casted as a string.</param>
        /// <param name="IsChoiceAspectAsString">Is a choice aspect?, casted as a string.</param>
        /// <param name="IsContactNumberAspectAsString">Is a contact number aspect?, casted as a string.</param>
        /// <param name="IsDateAspectAsString">Is a date field?, casted as a string.</param>
        /// <param name="IsDateTimeAspectAsString">Is a date-time field?, casted as a string.</param>
        /// <param name="IsEmailAspectAsString">Is an email address?, casted as a string.</param>
        /// <param name="IsForeignKeyAspectAsString">Is an aspect identifying a foreign entity or object/concept?, casted as a string.</param>
        /// <param name="IsIntegrationCodeAspectAsString">Is an integration code aspect?, casted as a string.</param>
        /// <param name="IsNumericDecimalAspectAsString">Is a floating-point or decimal number for numeric entry fields?, casted as a string.</param>
        /// <param name="IsNumericWholeAspectAsString">Is a whole number for numeric entry fields?, casted as a string.</param>
        /// <param name="IsPartOfCsAsString">*New* Is a part of the CS metadata/UI creator metadata schema?</param>
        /// <param name="IsPasswordAspectAsString">Is a password aspect?, casted as a string.</param>
        /// <param name="IsPrimaryCodeAspectAsString">Is a primary code field?, casted as a string.</param>
        /// <param name="IsPrimaryKeyAspectAsString">Is primary key?, casted as a string.</param>
        /// <param name="IsRatingAspectAsString">Is a rating aspect?, casted as a string.</param>
        /// <param name="IsStatusAspectAsString">Is a status aspect?, casted as a string.</param>
        /// <param name="IsSummaryAspectAsString">Is a summary aspect?, casted as a string.</param>
        /// <param name="IsTextAspectAsString">Is a text field?, casted as a string.</param>
        /// <param name="IsTextMultiLineAspectAsString">Is a multi-line text field?, casted as a string.</param>
        /// <param name="IsTimeAspectAsString">Is a time field?, casted as a string.</param>
        /// <param name="IsUIReadonlyAsString">Is UI readonly?, casted as a string.</param>
        /// <param name="IsUrlAspectAsString">Is a URL?, casted as a string.</param>
        /// <param name="CreationDateTimeUTCAsString">(Optional) When was this record first inserted? This value will default to something, if not supplied. Casted as a string.</param>
        /// <param name="LastModifiedDateTimeUTCAsString">(Optional) When was the last time this record was updated? This value will default to something, if not supplied. Casted as a string.</param>
        public async System.Threading.Tasks.Task PopulateFromStringValuesAsync(
                    talretra.cs.core.net.Interfaces.ICsContext csContext
                    , talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                    , System.DateTime utcNow, string IsNewAsString
                    , string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string AspectTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = ""
                    , string AspectTypeUIClassNameAsString = "", string DefaultValueMaskAsString = "", string DefaultValuePrecisionAsString = "", string IsActiveAsString = "", string IsAllowedOnUIAsString = "", string IsChoiceAspectAsString = "", string IsContactNumberAspectAsString = "", string IsDateAspectAsString = "", string IsDateTimeAspectAsString = "", string IsEmailAspectAsString = "", string IsForeignKeyAspectAsString = "", string IsIntegrationCodeAspectAsString = "", string IsNumericDecimalAspectAsString = "", string IsNumericWholeAspectAsString = "", string IsPartOfCsAsString = "", string IsPasswordAspectAsString = "", string IsPrimaryCodeAspectAsString = "", string IsPrimaryKeyAspectAsString = "", string IsRatingAspectAsString = "", string IsStatusAspectAsString = "", string IsSummaryAspectAsString = "", string IsTextAspectAsString = "", string IsTextMultiLineAspectAsString = "", string IsTimeAspectAsString = "", string IsUIReadonlyAsString = "", string IsUrlAspectAsString = ""
                    , string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = ""
                    )
        {
            // These starting values mirror the row import. Each one is overwritten below by
            // GetValueTyped, so what an omitted argument becomes depends on how that helper treats
            // an empty string.
            System.Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localAspectTypeName = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localAspectTypeUIClassName = string.Empty;
            string localDefaultValueMask = string.Empty;
            float localDefaultValuePrecision = 0F;
            bool localIsActive = false;
            bool localIsAllowedOnUI = false;
            bool localIsChoiceAspect = false;
            bool localIsContactNumberAspect = false;
            bool localIsDateAspect = false;
            bool localIsDateTimeAspect = false;
            bool localIsEmailAspect = false;
            bool localIsForeignKeyAspect = false;
            bool localIsIntegrationCodeAspect = false;
            bool localIsNumericDecimalAspect = false;
            bool localIsNumericWholeAspect = false;
            bool localIsPartOfCs = false;
            bool localIsPasswordAspect = false;
            bool localIsPrimaryCodeAspect = false;
            bool localIsPrimaryKeyAspect = false;
            bool localIsRatingAspect = false;
            bool localIsStatusAspect = false;
            bool localIsSummaryAspect = false;
            bool localIsTextAspect = false;
            bool localIsTextMultiLineAspect = false;
            bool localIsTimeAspect = false;
            bool localIsUIReadonly = false;
            bool localIsUrlAspect = false;
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;


            // Every optional argument defaults to an empty string, so each conversion still runs
            // for values the caller did not pass. The same unboxing rules as the row import apply:
            // a result of the wrong type throws, and so does a null for a value type.
            localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localAspectTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectTypeNameAsString);
            // A null result here skips the concept lookup below. An empty string still triggers
            // the lookup.
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The conversion must yield a boxed CsDatabaseEnum for this cast to succeed.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localAspectTypeUIClassName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectTypeUIClassNameAsString);
            localDefaultValueMask = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DefaultValueMaskAsString);
            // The conversion must yield a boxed float. A double result throws InvalidCastException
            // even when the number is valid.
            localDefaultValuePrecision = (float)csContext.CsModelHelper.GetValueTyped(csContext, true, "float", DefaultValuePrecisionAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsAllowedOnUI = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAllowedOnUIAsString);
            localIsChoiceAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsChoiceAspectAsString);
            localIsContactNumberAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsContactNumberAspectAsString);
            localIsDateAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDateAspectAsString);
            localIsDateTimeAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDateTimeAspectAsString);
            localIsEmailAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsEmailAspectAsString);
            localIsForeignKeyAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsForeignKeyAspectAsString);
            localIsIntegrationCodeAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsIntegrationCodeAspectAsString);
            localIsNumericDecimalAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsNumericDecimalAspectAsString);
            localIsNumericWholeAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsNumericWholeAspectAsString);
            // IsPartOfCs is converted like the other flags and assigned below.
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
            localIsPasswordAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPasswordAspectAsString);
            localIsPrimaryCodeAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPrimaryCodeAspectAsString);
            localIsPrimaryKeyAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPrimaryKeyAspectAsString);
            localIsRatingAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRatingAspectAsString);
            localIsStatusAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsStatusAspectAsString);
            localIsSummaryAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSummaryAspectAsString);
            localIsTextAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTextAspectAsString);
            localIsTextMultiLineAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTextMultiLineAspectAsString);
            localIsTimeAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTimeAspectAsString);
            localIsUIReadonly = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUIReadonlyAsString);
            localIsUrlAspect = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUrlAspectAsString);
            // Whatever GetValueTyped returns for an empty string becomes the stored creation time.
            // This method itself supplies no fallback.
            localCreationDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            // The same holds for the last-modified time, which is taken as converted.
            localLastModifiedDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // The concept is resolved only after every string has converted, so a bad value fails
            // before any lookup is made.
            System.Guid localCsConceptId;

            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // As in the row import, the lookup targets CsConcept's default database and reads
                // Id from the returned model.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                // Guid.Empty here means no concept was resolved.
                localCsConceptId = System.Guid.Empty;
            }


            // Assignment starts only after all conversions and the lookup have succeeded. A
            // failure above leaves the instance unchanged.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.AspectTypeName = localAspectTypeName;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.AspectTypeUIClassName = localAspectTypeUIClassName;
            this.DefaultValueMask = localDefaultValueMask;
            this.DefaultValuePrecision = localDefaultValuePrecision;
            this.IsActive = localIsActive;
            this.IsAllowedOnUI = localIsAllowedOnUI;
            this.IsChoiceAspect = localIsChoiceAspect;
            this.IsContactNumberAspect = localIsContactNumberAspect;
            this.IsDateAspect = localIsDateAspect;
            this.IsDateTimeAspect = localIsDateTimeAspect;
            this.IsEmailAspect = localIsEmailAspect;
            this.IsForeignKeyAspect = localIsForeignKeyAspect;
            this.IsIntegrationCodeAspect = localIsIntegrationCodeAspect;
            this.IsNumericDecimalAspect = localIsNumericDecimalAspect;
            this.IsNumericWholeAspect = localIsNumericWholeAspect;
            this.IsPartOfCs = localIsPartOfCs;
            this.IsPasswordAspect = localIsPasswordAspect;
            this.IsPrimaryCodeAspect = localIsPrimaryCodeAspect;
            this.IsPrimaryKeyAspect = localIsPrimaryKeyAspect;
            this.IsRatingAspect = localIsRatingAspect;
            this.IsStatusAspect = localIsStatusAspect;
            this.IsSummaryAspect = localIsSummaryAspect;
            this.IsTextAspect = localIsTextAspect;
            this.IsTextMultiLineAspect = localIsTextMultiLineAspect;
            this.IsTimeAspect = localIsTimeAspect;
            this.IsUIReadonly = localIsUIReadonly;
            this.IsUrlAspect = localIsUrlAspect;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // The modification notice comes last, so handlers see the fully populated model.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConceptAspectType>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

    }
}
