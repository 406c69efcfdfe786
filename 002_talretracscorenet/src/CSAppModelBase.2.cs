/*
 * Abstract base state for app-level models: user ids for creation, last modification and the lock
 * holder, the lock time, creation and last-modified coordinates with reverse-lookup names, and
 * location-source ids, all stored through SetProperty. Each Selected… property is a read-only
 * getter that turns one of those ids into a related model on every read. It does this through
 * CSContext.CSModelHelper.UpdateSelectedProperty, stores the result in its backing field and is
 * excluded from JSON. CSAppModelBaseT<T> adds validation: pre-action checks always pass, and
 * Validate reloads this model by Id through the registered ICSDataManagerT<T> and compares it with
 * a supplied model.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

namespace talretra.cs.core.net
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Constants;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models;
    using talretra.cs.core.net.Static;

    /// <summary>
    /// Holds only data and lookups. Setting an id only stores it; the matching Selected… object is
    /// fetched again on its next read rather than when the id changes.
    /// </summary>
    public abstract class CSAppModelBase : CSModelBase, ICSAppModel
    {
        #region startof Property backing fields

        private Guid _csAppId;
        private Guid _creationCSUserId;
        /// <summary>
        /// Cache for SelectedCreationCSUser. On each read it is handed to the helper together with
        /// CreationCSUserId, then overwritten with whatever the helper returns.
        /// </summary>
        private ICSUser _selectedCreationCSUser;
        private Guid _lastModifiedCSUserId;
        private ICSUser _selectedLastModifiedCSUser;
        private Guid _lastModifiedCSDataSourceProviderId;
        private ICSUser _selectedLastModifiedCSDataSourceProvider;
        private Guid _lockedByCSUserId;
        private ICSUser _selectedLockedByCSUser;
        private DateTime _lockAcquiredDateTime;
        private double _creationLocationLatPosition;
        private double _creationLocationLongPosition;
        private string _creationLocationLatLongReverseLookupName;
        private double _lastModifiedLocationLatPosition;
        private double _lastModifiedLocationLongPosition;
        private ICSLocationSource _selectedCreationCSLocationSource;
        private Guid _creationCSLocationSourceId;
        /// <summary>
        /// Starts as an empty string, while the creation-side reverse-lookup name has no
        /// initializer and stays null until set.
        /// </summary>
        private string _lastModifiedLocationLatLongReverseLookupName = string.Empty;
        private Guid _lastModifiedCSLocationSourceId;
        private ICSLocationSource _selectedLastModifiedCSLocationSource;
        private Guid _creationCSDataSourceProviderId;

        #endregion endof Property backing fields

        #region startof Public Properties
        public Guid CSAppId
        { get => _csAppId; set => SetProperty(ref _csAppId, value); }
        
        public Guid CreationCSUserId
        { get => _creationCSUserId; set => SetProperty(ref _creationCSUserId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSUser SelectedCreationCSUser
        {
            get
            {
                // Runs before CSContext is touched, so every read of this property goes through
                // the initialization check first.
                ValidateIsInitialized();
                // A container is taken from SimpleIoc on every read and disposed when the getter
                // returns because of the using declaration, so it lives only for the helper call
                // below.
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // The helper gets the current cached user and CreationCSUserId, and its return
                // value replaces the cache. For example, after CreationCSUserId changes from A to
                // B, the next read passes the object cached for A together with B, and the field
                // then holds the helper's answer.
                _selectedCreationCSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedCreationCSUser, CreationCSUserId);
                return _selectedCreationCSUser;
            }
            
        }
        public Guid CreationCSDataSourceProviderId
        { get => _creationCSDataSourceProviderId; set => SetProperty(ref _creationCSDataSourceProviderId, value); }
        public Guid LastModifiedCSUserId
        { get => _lastModifiedCSUserId; set => SetProperty(ref _lastModifiedCSUserId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSUser SelectedLastModifiedCSUser
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // Same pattern as the creation user, keyed by LastModifiedCSUserId and cached in
                // its own field.
                _selectedLastModifiedCSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedLastModifiedCSUser, LastModifiedCSUserId);
                return _selectedLastModifiedCSUser;
            }
            
        }
        public Guid LastModifiedCSDataSourceProviderId
        { get => _lastModifiedCSDataSourceProviderId; set => SetProperty(ref _lastModifiedCSDataSourceProviderId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSUser SelectedLastModifiedCSDataSourceProvider
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // The data source provider is resolved as a CSUser against CSUser's default
                // database, the same lookup used for the user ids above.
                _selectedLastModifiedCSDataSourceProvider = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedLastModifiedCSDataSourceProvider, LastModifiedCSDataSourceProviderId);
                return _selectedLastModifiedCSDataSourceProvider;
            }
            
        }
        public Guid LockedByCSUserId
        { get => _lockedByCSUserId; set => SetProperty(ref _lockedByCSUserId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSUser SelectedLockedByCSUser
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // Resolves the lock holder from LockedByCSUserId. Reading it does not consult
                // LockAcquiredDateTime.
                _selectedLockedByCSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedLockedByCSUser, LockedByCSUserId);
                return _selectedLockedByCSUser;
            }
            
        }
        /// <summary>
        /// Kept beside LockedByCSUserId, but neither setter checks or changes the other.
        /// </summary>
        public DateTime LockAcquiredDateTime
        { get => _lockAcquiredDateTime; set => SetProperty(ref _lockAcquiredDateTime, value); }
        public double CreationLocationLatPosition
        { get => _creationLocationLatPosition; set => SetProperty(ref _creationLocationLatPosition, value); }
        public double CreationLocationLongPosition
        { get => _creationLocationLongPosition; set => SetProperty(ref _creationLocationLongPosition, value); }
        public string CreationLocationLatLongReverseLookupName
        { get => _creationLocationLatLongReverseLookupName; set => SetProperty(ref _creationLocationLatLongReverseLookupName, value); }
        /// <summary>
        /// The only id in this class marked [ForeignKey]; LastModifiedCSLocationSourceId below
        /// carries no such attribute.
        /// </summary>
        [ForeignKey]
        public Guid CreationCSLocationSourceId
        { get => _creationCSLocationSourceId; set => SetProperty(ref _creationCSLocationSourceId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSLocationSource SelectedCreationCSLocationSource
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // The helper result is cast to the concrete CSLocationSource class rather than the
                // interface. A non-null result of another ICSLocationSource type would therefore
                // throw InvalidCastException here.
                _selectedCreationCSLocationSource = (CSLocationSource)CSContext.CSModelHelper.UpdateSelectedProperty<CSLocationSource>(CSContext, CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedCreationCSLocationSource, CreationCSLocationSourceId);
                return _selectedCreationCSLocationSource;
            }
            
        }
        public double LastModifiedLocationLatPosition
        { get => _lastModifiedLocationLatPosition; set => SetProperty(ref _lastModifiedLocationLatPosition, value); }
        public double LastModifiedLocationLongPosition
        { get => _lastModifiedLocationLongPosition; set => SetProperty(ref _lastModifiedLocationLongPosition, value); }
        public string LastModifiedLocationLatLongReverseLookupName
        { get => _lastModifiedLocationLatLongReverseLookupName; set => SetProperty(ref _lastModifiedLocationLatLongReverseLookupName, value); }
        public Guid LastModifiedCSLocationSourceId
        { get => _lastModifiedCSLocationSourceId; set => SetProperty(ref _lastModifiedCSLocationSourceId, value); }
        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSLocationSource SelectedLastModifiedCSLocationSource
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // Mirrors the creation location source, keyed by LastModifiedCSLocationSourceId,
                // with the same cast to CSLocationSource.
                _selectedLastModifiedCSLocationSource = (CSLocationSource)CSContext.CSModelHelper.UpdateSelectedProperty<CSLocationSource>(CSContext, CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer,  _selectedLastModifiedCSLocationSource, LastModifiedCSLocationSourceId);
                return _selectedLastModifiedCSLocationSource;
            }
            
        }

        #endregion endof Public Properties
        
        #region startof Constructors

        protected CSAppModelBase()
        {

        }

        #endregion endof Constructors
    }

    /// <summary>
    /// Generic layer that ties the app model to a type T, so that Validate can resolve the matching
    /// ICSDataManagerT&lt;T&gt; from SimpleIoc.
    /// </summary>
    public abstract class CSAppModelBaseT<T> : CSAppModelBase, ICSAppModelT<T>
    {
        #region startof Constructors

        protected CSAppModelBaseT()
        {

        }

        #endregion endof Constructors

        #region startof ICSModel Members

        /// <summary>
        /// Ignores every argument and returns a completed result for any action. A subclass that
        /// needs pre-action checks has to override this again.
        /// </summary>
        public override ICSValidationResult ValidateBeforeAction(ICSContext csContext,
            CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            CSEnums.CSActionEnum csActionEnum)
        {
            return new CSValidationResult { IsCompleted = true };
        }
        /// <summary>
        /// Succeeds only when the stored copy of this model exists and its Id equals
        /// modelToCompare.Id; otherwise ResultMessage names the model and the failed check.
        /// </summary>
        public override ICSValidationResult Validate(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum,
                ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                ICSModel modelToCompare)
        {
            var csValidationResult = new CSValidationResult();
            // Resolved with GetInstance, unlike the GetInstanceWithoutCaching call the Selected…
            // getters make on every read.
            var csManagerT = SimpleIoc.Default.GetInstance<ICSDataManagerT<T>>();
            // Looks up by this model's own Id, not by modelToCompare.Id, using the caller's
            // context, database and container.
            ICSModel csModelFromManager = (ICSModel)csManagerT.GetModelById(
                                                                       csContext,
                                                                       persistenceCSDatabaseEnum,
                                                                       existingCSPersistenceConnectionWrappersContainer,
                                                                       this.Id
                                                                      );

            // Starts as success; each check below can only turn it into a failure.
            csValidationResult.IsCompleted = true;
            csValidationResult.ResultMessage = string.Empty;

            // This existence check uses the instance's CSContext helper, while the lookup above
            // used the csContext argument.
            if (!CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(csModelFromManager))
            {
                csValidationResult.IsCompleted = false;
                csValidationResult.ResultMessage = ModelNameViaReflection + " cannot be found!";
            }


            // Runs only when the stored model was found, so csModelFromManager is never
            // dereferenced while missing; modelToCompare, however, is dereferenced and must not be
            // null. Example: this.Id is A and the stored model is A. If modelToCompare.Id is B,
            // the result fails with the mismatch message; if it is A, the result is completed with
            // an empty message.
            if (csValidationResult.IsCompleted)
            {
                if (!modelToCompare.Id.Equals(csModelFromManager.Id))
                {
                    csValidationResult.IsCompleted = false;
                    csValidationResult.ResultMessage = ModelNameViaReflection + " Id does not Match the Comparison Id!";
                }
            }

            return csValidationResult;
        }

        #endregion endof ICSModel Members

    }
}
