/*
 * Defines the concept record: a set of change-tracked fields plus one navigation property that
 * turns ParentCSConceptId into the parent concept object. Every setter stores its value through
 * the inherited SetProperty instead of writing the field directly.
 * Selected_ParentCSConceptId_CSConcept first checks that the instance is initialized. It then
 * opens a short-lived connection container from the SimpleIoc default container and passes the
 * cached object and the key to CSContext.CSModelHelper.UpdateSelectedProperty.
 * GetDefaultTargetPersistenceCSDatabaseEnum and the navigation lookup both fall back to the static
 * CS database value.
 */
using System;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CSConcept : CSModelBaseT<CSConcept>, ICSConcept
    {
        /// <summary>
        /// Uses ConceptName as the text shown in UI lists, so an unnamed concept produces a null or
        /// empty label.
        /// </summary>
        public override string GetUIListName() { return ConceptName; }
        /// <summary>
        /// The static default database is CS. The parent lookup below and the fallback branch of
        /// GetDefaultTargetPersistenceCSDatabaseEnum both read it.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

        #region CS Properties
        /// <summary>
        /// Holds the key that Selected_ParentCSConceptId_CSConcept resolves. Like any Guid field it
        /// stays Guid.Empty until a value is assigned.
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

        private string _ConceptName;
        public string ConceptName
        {
            get
            {
                return _ConceptName;
            }

            set
            {
                SetProperty(ref _ConceptName, value);
            }
        }

        private string _ConceptMultipleName;
        public string ConceptMultipleName
        {
            get
            {
                return _ConceptMultipleName;
            }

            set
            {
                SetProperty(ref _ConceptMultipleName, value);
            }
        }

        private string _UIIconText;
        public string UIIconText
        {
            get
            {
                return _UIIconText;
            }

            set
            {
                SetProperty(ref _UIIconText, value);
            }
        }

        private bool _IsUIPersistable;
        public bool IsUIPersistable
        {
            get
            {
                return _IsUIPersistable;
            }

            set
            {
                SetProperty(ref _IsUIPersistable, value);
            }
        }

        private bool _IsSyncClientToServerEnabled;
        public bool IsSyncClientToServerEnabled
        {
            get
            {
                return _IsSyncClientToServerEnabled;
            }

            set
            {
                SetProperty(ref _IsSyncClientToServerEnabled, value);
            }
        }

        private bool _IsSyncServerToClientEnabled;
        public bool IsSyncServerToClientEnabled
        {
            get
            {
                return _IsSyncServerToClientEnabled;
            }

            set
            {
                SetProperty(ref _IsSyncServerToClientEnabled, value);
            }
        }

        private bool _IsSyncServerToClientScopedToWorkspace;
        public bool IsSyncServerToClientScopedToWorkspace
        {
            get
            {
                return _IsSyncServerToClientScopedToWorkspace;
            }

            set
            {
                SetProperty(ref _IsSyncServerToClientScopedToWorkspace, value);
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
        /// This value is stored as text, not as a number.
        /// </summary>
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
        /// Caches the last resolved parent. Each read passes it back into UpdateSelectedProperty
        /// and replaces it with whatever that call returns.
        /// </summary>
        private ICSConcept _Selected_ParentCSConceptId_CSConcept;
        /// <summary>
        /// These three attributes keep the resolved object out of server persistence, client
        /// persistence and JSON. Only ParentCSConceptId itself is stored or serialized.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_ParentCSConceptId_CSConcept
        {
            get
            {
                // Runs before CSContext is touched, so a read on an uninitialized instance stops
                // here.
                ValidateIsInitialized();
                // A new container is requested on every read and disposed when the using block
                // ends. No connection is held between reads.
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Looks up the parent in the CS database, this class's default, using the
                    // current ParentCSConceptId.
                    _Selected_ParentCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_ParentCSConceptId_CSConcept, ParentCSConceptId);
                }

                return (ICSConcept)_Selected_ParentCSConceptId_CSConcept;
            }
        }
        #endregion

        #region Constructors

        public CSConcept()
        {

        }

        #endregion

        /// <summary>
        /// The as cast gives null unless the runtime object also implements
        /// ICSDeviceDataSyncRecord. In that case the static CS default is used; otherwise the
        /// record's own TargetCSDatabaseEnum decides.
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
