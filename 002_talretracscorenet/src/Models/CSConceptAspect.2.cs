/*
 * Defines one aspect of a concept. It holds a set of change-tracked settings and four navigation
 * properties that turn stored Guid keys into the related concept, aspect type, related aspect and
 * related concept objects. GetCSModelIndexs extends the base index list with four composite
 * indexes, and every one of them starts with IsDeleted. Each navigation getter checks
 * initialization, opens a connection container that lives only for that read, and calls
 * CSContext.CSModelHelper.UpdateSelectedProperty. That call is given the default database of the
 * target type, the cached object and the key. The results are kept in fields that are excluded
 * from persistence and JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models
{
    public class CSConceptAspect : CSModelBaseT<CSConceptAspect>, ICSConceptAspect
    {
        /// <summary>
        /// Starts from the base class's index list and appends four definitions, so the result
        /// always has four more entries than the base returns. Each definition is built from a
        /// column list, a fixed Guid and the same remaining arguments.
        /// </summary>
        public override List<CSModelIndex> GetCSModelIndexs()
        {
            List<CSModelIndex> returnValue = base.GetCSModelIndexs();
            // The variable is reassigned to a new list before each index. An index that keeps the
            // list it was given is therefore not changed by the Add calls for later indexes.
            List<CSConceptAspectIndex> csConceptAspectIndexs = null;
                csConceptAspectIndexs = new List<CSConceptAspectIndex>();
                // Column order is the order of the Add calls: IsDeleted ascending first, then
                // ParentCSConceptId ascending.
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "ParentCSConceptId", IsAscending = true });
                // The hard-coded Guid gives this index the same identity on every call instead of
                // a new one each time.
                returnValue.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("B903970D-5350-409E-8FEF-4FF406CD4CA4"), false, csConceptAspectIndexs, false, null, null, "ix"));
                csConceptAspectIndexs = new List<CSConceptAspectIndex>();
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "RelatedCSConceptId", IsAscending = true });
                // The second index covers IsDeleted followed by RelatedCSConceptId.
                returnValue.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("3E3DD186-8307-4718-BED8-110FC8409544"), false, csConceptAspectIndexs, false, null, null, "ix"));
                csConceptAspectIndexs = new List<CSConceptAspectIndex>();
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "ParentCSConceptId", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "RelatedCSConceptId", IsAscending = true });
                // The third index covers IsDeleted, ParentCSConceptId and RelatedCSConceptId, in
                // that order.
                returnValue.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("400656C3-6029-42A2-9908-DF11E5015C43"), false, csConceptAspectIndexs, false, null, null, "ix"));
                csConceptAspectIndexs = new List<CSConceptAspectIndex>();
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "ParentCSConceptId", IsAscending = true });
                csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsAspectUIVisible", IsAscending = true });
                // The fourth index covers IsDeleted, ParentCSConceptId and IsAspectUIVisible.
                returnValue.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("C5B6C079-040E-4884-B6B7-809F5421AC7A"), false, csConceptAspectIndexs, false, null, null, "ix"));

            return returnValue;
        }
        /// <summary>
        /// The default database for this type is CS. The getter for a related aspect uses it; the
        /// other navigation getters use the default of their own target type.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

        #region CS Properties
        /// <summary>
        /// Three of the four indexes include this key. Selected_ParentCSConceptId_CSConcept
        /// resolves it to a concept.
        /// </summary>
        private Guid _ParentCSConceptId;
        public Guid ParentCSConceptId
        {
            get
            {
                return _ParentCSConceptId;
            }

            set
            {
                SetProperty(ref _ParentCSConceptId, value);
            }
        }

        /// <summary>
        /// Selected_CSConceptAspectTypeId_CSConceptAspectType resolves this key, looking in
        /// CSConceptAspectType's default database.
        /// </summary>
        private Guid _CSConceptAspectTypeId;
        public Guid CSConceptAspectTypeId
        {
            get
            {
                return _CSConceptAspectTypeId;
            }

            set
            {
                SetProperty(ref _CSConceptAspectTypeId, value);
            }
        }

        private string _AspectName;
        public string AspectName
        {
            get
            {
                return _AspectName;
            }

            set
            {
                SetProperty(ref _AspectName, value);
            }
        }

        private string _AspectDisplayName;
        public string AspectDisplayName
        {
            get
            {
                return _AspectDisplayName;
            }

            set
            {
                SetProperty(ref _AspectDisplayName, value);
            }
        }

        private string _AspectParameterDataType;
        public string AspectParameterDataType
        {
            get
            {
                return _AspectParameterDataType;
            }

            set
            {
                SetProperty(ref _AspectParameterDataType, value);
            }
        }

        private string _AspectParameterName;
        public string AspectParameterName
        {
            get
            {
                return _AspectParameterName;
            }

            set
            {
                SetProperty(ref _AspectParameterName, value);
            }
        }

        /// <summary>
        /// A plain int with no range check here; the setter stores negative values as given.
        /// </summary>
        private int _AspectUIOrder;
        public int AspectUIOrder
        {
            get
            {
                return _AspectUIOrder;
            }

            set
            {
                SetProperty(ref _AspectUIOrder, value);
            }
        }

        private bool _IsInherited;
        public bool IsInherited
        {
            get
            {
                return _IsInherited;
            }

            set
            {
                SetProperty(ref _IsInherited, value);
            }
        }

        /// <summary>
        /// Points to another CSConceptAspect. It is resolved against this class's own default
        /// database.
        /// </summary>
        private Guid _RelatedCSConceptAspectId;
        public Guid RelatedCSConceptAspectId
        {
            get
            {
                return _RelatedCSConceptAspectId;
            }

            set
            {
                SetProperty(ref _RelatedCSConceptAspectId, value);
            }
        }

        private string _DefaultValue;
        public string DefaultValue
        {
            get
            {
                return _DefaultValue;
            }

            set
            {
                SetProperty(ref _DefaultValue, value);
            }
        }

        private string _ValueMask;
        public string ValueMask
        {
            get
            {
                return _ValueMask;
            }

            set
            {
                SetProperty(ref _ValueMask, value);
            }
        }

        /// <summary>
        /// Two indexes include this key. Selected_RelatedCSConceptId_CSConcept resolves it to a
        /// concept.
        /// </summary>
        private Guid _RelatedCSConceptId;
        public Guid RelatedCSConceptId
        {
            get
            {
                return _RelatedCSConceptId;
            }

            set
            {
                SetProperty(ref _RelatedCSConceptId, value);
            }
        }

        private bool _IsAspectFilteredByParentId;
        public bool IsAspectFilteredByParentId
        {
            get
            {
                return _IsAspectFilteredByParentId;
            }

            set
            {
                SetProperty(ref _IsAspectFilteredByParentId, value);
            }
        }

        private bool _IsAspectFilteredByOwnerId;
        public bool IsAspectFilteredByOwnerId
        {
            get
            {
                return _IsAspectFilteredByOwnerId;
            }

            set
            {
                SetProperty(ref _IsAspectFilteredByOwnerId, value);
            }
        }

        /// <summary>
        /// Both length bounds are stored as given. This class enforces no relation between
        /// MinValueLength and MaxValueLength and rejects no negative values.
        /// </summary>
        private int _MinValueLength;
        public int MinValueLength
        {
            get
            {
                return _MinValueLength;
            }

            set
            {
                SetProperty(ref _MinValueLength, value);
            }
        }

        private int _MaxValueLength;
        public int MaxValueLength
        {
            get
            {
                return _MaxValueLength;
            }

            set
            {
                SetProperty(ref _MaxValueLength, value);
            }
        }

        private bool _IsAspectInstructionsShownByDefault;
        public bool IsAspectInstructionsShownByDefault
        {
            get
            {
                return _IsAspectInstructionsShownByDefault;
            }

            set
            {
                SetProperty(ref _IsAspectInstructionsShownByDefault, value);
            }
        }

        private string _AspectHelpText;
        public string AspectHelpText
        {
            get
            {
                return _AspectHelpText;
            }

            set
            {
                SetProperty(ref _AspectHelpText, value);
            }
        }

        private string _AspectInstructions;
        public string AspectInstructions
        {
            get
            {
                return _AspectInstructions;
            }

            set
            {
                SetProperty(ref _AspectInstructions, value);
            }
        }

        private bool _IsAspectActive;
        public bool IsAspectActive
        {
            get
            {
                return _IsAspectActive;
            }

            set
            {
                SetProperty(ref _IsAspectActive, value);
            }
        }

        private bool _IsAspectRequired;
        public bool IsAspectRequired
        {
            get
            {
                return _IsAspectRequired;
            }

            set
            {
                SetProperty(ref _IsAspectRequired, value);
            }
        }

        private string _AspectCodeDataType;
        public string AspectCodeDataType
        {
            get
            {
                return _AspectCodeDataType;
            }

            set
            {
                SetProperty(ref _AspectCodeDataType, value);
            }
        }

        /// <summary>
        /// This flag is the third column of the fourth index.
        /// </summary>
        private bool _IsAspectUIVisible;
        public bool IsAspectUIVisible
        {
            get
            {
                return _IsAspectUIVisible;
            }

            set
            {
                SetProperty(ref _IsAspectUIVisible, value);
            }
        }

        private string _DependancyOrder;
        public string DependancyOrder
        {
            get
            {
                return _DependancyOrder;
            }

            set
            {
                SetProperty(ref _DependancyOrder, value);
            }
        }
        #endregion

        #region Selected Properties
        /// <summary>
        /// Each Selected_ field caches the object last returned for its key. It is overwritten on
        /// every read of its property.
        /// </summary>
        private ICSConcept _Selected_ParentCSConceptId_CSConcept;
        /// <summary>
        /// Keeps the resolved concept out of both persistence paths and JSON; only
        /// ParentCSConceptId is saved.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_ParentCSConceptId_CSConcept
        {
            get
            {
                // Must run before CSContext is used.
                ValidateIsInitialized();
                // A container is created for this one lookup and disposed at the end of the using
                // block.
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Looks up the parent in CSConcept's default database, not this class's. Both
                    // currently return CS.
                    _Selected_ParentCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_ParentCSConceptId_CSConcept, ParentCSConceptId);
                }

                return (ICSConcept)_Selected_ParentCSConceptId_CSConcept;
            }
        }

        private ICSConceptAspectType _Selected_CSConceptAspectTypeId_CSConceptAspectType;
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConceptAspectType Selected_CSConceptAspectTypeId_CSConceptAspectType
        {
            get
            {
                ValidateIsInitialized();
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Uses CSConceptAspectType's static default database, because the target
                    // record is of that type.
                    _Selected_CSConceptAspectTypeId_CSConceptAspectType = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_CSConceptAspectTypeId_CSConceptAspectType, CSConceptAspectTypeId);
                }

                return (ICSConceptAspectType)_Selected_CSConceptAspectTypeId_CSConceptAspectType;
            }
        }

        private ICSConceptAspect _Selected_RelatedCSConceptAspectId_CSConceptAspect;
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConceptAspect Selected_RelatedCSConceptAspectId_CSConceptAspect
        {
            get
            {
                ValidateIsInitialized();
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The target is another aspect, so this class's own
                    // DefaultTargetPersistenceCSDatabaseEnum applies.
                    _Selected_RelatedCSConceptAspectId_CSConceptAspect = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_RelatedCSConceptAspectId_CSConceptAspect, RelatedCSConceptAspectId);
                }

                return (ICSConceptAspect)_Selected_RelatedCSConceptAspectId_CSConceptAspect;
            }
        }

        private ICSConcept _Selected_RelatedCSConceptId_CSConcept;
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_RelatedCSConceptId_CSConcept
        {
            get
            {
                ValidateIsInitialized();
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Same lookup pattern as the parent concept, but keyed on RelatedCSConceptId.
                    _Selected_RelatedCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_RelatedCSConceptId_CSConcept, RelatedCSConceptId);
                }

                return (ICSConcept)_Selected_RelatedCSConceptId_CSConcept;
            }
        }
        #endregion

        #region Constructors

        public CSConceptAspect()
        {

        }

        #endregion

        /// <summary>
        /// Returns the record's TargetCSDatabaseEnum only when the runtime object also implements
        /// ICSDeviceDataSyncRecord. Otherwise it returns the static CS default.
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
