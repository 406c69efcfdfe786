/*
 * Describes an aspect type. It has a name, a UI class name, value-format defaults, and a long
 * series of independent boolean flags that classify the kind of value an aspect holds. Every
 * setter routes through the inherited SetProperty. Nothing in this class stops several
 * classification flags from being true at the same time, or all of them from being false.
 * CSConceptAspect refers to records of this type through CSConceptAspectTypeId and resolves them
 * using the static DefaultTargetPersistenceCSDatabaseEnum defined here.
 * GetDefaultTargetPersistenceCSDatabaseEnum falls back to that same value unless the instance is
 * also an ICSDeviceDataSyncRecord.
 */
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CSConceptAspectType : CSModelBaseT<CSConceptAspectType>, ICSConceptAspectType
    {
        /// <summary>
        /// List labels come from AspectTypeName, so an unnamed type shows a null or empty label.
        /// </summary>
        public override string GetUIListName() { return AspectTypeName; }
        /// <summary>
        /// CSConceptAspect.Selected_CSConceptAspectTypeId_CSConceptAspectType reads this value to
        /// choose where to look up a type. Changing it moves those lookups too.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

        #region CS Properties
        private string _AspectTypeName;
        public string AspectTypeName
        {
            get
            {
                return _AspectTypeName;
            }

            set
            {
                SetProperty(ref _AspectTypeName, value);
            }
        }

        /// <summary>
        /// Stored as a plain string; this class neither checks it nor loads anything by it.
        /// </summary>
        private string _AspectTypeUIClassName;
        public string AspectTypeUIClassName
        {
            get
            {
                return _AspectTypeUIClassName;
            }

            set
            {
                SetProperty(ref _AspectTypeUIClassName, value);
            }
        }

        /// <summary>
        /// Kept as text alongside DefaultValuePrecision. No format is checked here.
        /// </summary>
        private string _DefaultValueMask;
        public string DefaultValueMask
        {
            get
            {
                return _DefaultValueMask;
            }

            set
            {
                SetProperty(ref _DefaultValueMask, value);
            }
        }

        /// <summary>
        /// A float, so the stored value is subject to single-precision rounding. For example, 0.1
        /// is held as the nearest float, not exactly 0.1.
        /// </summary>
        private float _DefaultValuePrecision;
        public float DefaultValuePrecision
        {
            get
            {
                return _DefaultValuePrecision;
            }

            set
            {
                SetProperty(ref _DefaultValuePrecision, value);
            }
        }

        /// <summary>
        /// IsActive and IsAllowedOnUI are stored separately from the classification flags that
        /// follow, and no rule here links them.
        /// </summary>
        private bool _IsActive;
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                SetProperty(ref _IsActive, value);
            }
        }

        private bool _IsAllowedOnUI;
        public bool IsAllowedOnUI
        {
            get
            {
                return _IsAllowedOnUI;
            }

            set
            {
                SetProperty(ref _IsAllowedOnUI, value);
            }
        }

        /// <summary>
        /// Each Is...Aspect flag from here to IsUrlAspect is its own field with its own SetProperty
        /// call. Setting one does not clear the others.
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
                SetProperty(ref _IsChoiceAspect, value);
            }
        }

        private bool _IsContactNumberAspect;
        public bool IsContactNumberAspect
        {
            get
            {
                return _IsContactNumberAspect;
            }

            set
            {
                SetProperty(ref _IsContactNumberAspect, value);
            }
        }

        private bool _IsDateAspect;
        public bool IsDateAspect
        {
            get
            {
                return _IsDateAspect;
            }

            set
            {
                SetProperty(ref _IsDateAspect, value);
            }
        }

        private bool _IsDateTimeAspect;
        public bool IsDateTimeAspect
        {
            get
            {
                return _IsDateTimeAspect;
            }

            set
            {
                SetProperty(ref _IsDateTimeAspect, value);
            }
        }

        private bool _IsEmailAspect;
        public bool IsEmailAspect
        {
            get
            {
                return _IsEmailAspect;
            }

            set
            {
                SetProperty(ref _IsEmailAspect, value);
            }
        }

        /// <summary>
        /// The key-related flags are plain booleans like the rest. This class does not require any
        /// particular combination of them.
        /// </summary>
        private bool _IsForeignKeyAspect;
        public bool IsForeignKeyAspect
        {
            get
            {
                return _IsForeignKeyAspect;
            }

            set
            {
                SetProperty(ref _IsForeignKeyAspect, value);
            }
        }

        private bool _IsIntegrationCodeAspect;
        public bool IsIntegrationCodeAspect
        {
            get
            {
                return _IsIntegrationCodeAspect;
            }

            set
            {
                SetProperty(ref _IsIntegrationCodeAspect, value);
            }
        }

        private bool _IsNumericDecimalAspect;
        public bool IsNumericDecimalAspect
        {
            get
            {
                return _IsNumericDecimalAspect;
            }

            set
            {
                SetProperty(ref _IsNumericDecimalAspect, value);
            }
        }

        private bool _IsNumericWholeAspect;
        public bool IsNumericWholeAspect
        {
            get
            {
                return _IsNumericWholeAspect;
            }

            set
            {
                SetProperty(ref _IsNumericWholeAspect, value);
            }
        }

        private bool _IsPasswordAspect;
        public bool IsPasswordAspect
        {
            get
            {
                return _IsPasswordAspect;
            }

            set
            {
                SetProperty(ref _IsPasswordAspect, value);
            }
        }

        private bool _IsPrimaryCodeAspect;
        public bool IsPrimaryCodeAspect
        {
            get
            {
                return _IsPrimaryCodeAspect;
            }

            set
            {
                SetProperty(ref _IsPrimaryCodeAspect, value);
            }
        }

        private bool _IsPrimaryKeyAspect;
        public bool IsPrimaryKeyAspect
        {
            get
            {
                return _IsPrimaryKeyAspect;
            }

            set
            {
                SetProperty(ref _IsPrimaryKeyAspect, value);
            }
        }

        private bool _IsRatingAspect;
        public bool IsRatingAspect
        {
            get
            {
                return _IsRatingAspect;
            }

            set
            {
                SetProperty(ref _IsRatingAspect, value);
            }
        }

        private bool _IsStatusAspect;
        public bool IsStatusAspect
        {
            get
            {
                return _IsStatusAspect;
            }

            set
            {
                SetProperty(ref _IsStatusAspect, value);
            }
        }

        private bool _IsSummaryAspect;
        public bool IsSummaryAspect
        {
            get
            {
                return _IsSummaryAspect;
            }

            set
            {
                SetProperty(ref _IsSummaryAspect, value);
            }
        }

        private bool _IsTextAspect;
        public bool IsTextAspect
        {
            get
            {
                return _IsTextAspect;
            }

            set
            {
                SetProperty(ref _IsTextAspect, value);
            }
        }

        private bool _IsTextMultiLineAspect;
        public bool IsTextMultiLineAspect
        {
            get
            {
                return _IsTextMultiLineAspect;
            }

            set
            {
                SetProperty(ref _IsTextMultiLineAspect, value);
            }
        }

        private bool _IsTimeAspect;
        public bool IsTimeAspect
        {
            get
            {
                return _IsTimeAspect;
            }

            set
            {
                SetProperty(ref _IsTimeAspect, value);
            }
        }

        /// <summary>
        /// IsUIReadonly is independent of IsAllowedOnUI; any of the four true/false combinations
        /// can be stored.
        /// </summary>
        private bool _IsUIReadonly;
        public bool IsUIReadonly
        {
            get
            {
                return _IsUIReadonly;
            }

            set
            {
                SetProperty(ref _IsUIReadonly, value);
            }
        }

        private bool _IsUrlAspect;
        public bool IsUrlAspect
        {
            get
            {
                return _IsUrlAspect;
            }

            set
            {
                SetProperty(ref _IsUrlAspect, value);
            }
        }
        #endregion

        #region Constructors

        public CSConceptAspectType()
        {

        }

        #endregion

        /// <summary>
        /// The as cast gives null for an instance that does not also implement
        /// ICSDeviceDataSyncRecord, and the static CS default is returned. Otherwise the record's
        /// TargetCSDatabaseEnum is used.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            var csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;
            if (csDeviceDataSyncRecord == null)
            {
                return DefaultTargetPersistenceCSDatabaseEnum;
            }
            return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
        }
    }
}
