/*
 * Holds the audit and location metadata shared by app models: the app id, the creating and
 * last-modifying user and data source provider, the locking user and lock time, and creation and
 * last-modified coordinates with their reverse-lookup names and location source ids. Every setter
 * goes through SetProperty from CsModelBase. Each Selected...Async method turns a stored id into a
 * full object by calling csContext.CsModelHelper.UpdateSelectedPropertyAsync with the cached
 * object and the current id, then writes the result back into that cache field, so the next call
 * passes the previous result in. CsAppModelBaseT<T> adds validation, where ValidateAsync reloads
 * the stored record by Id through the data manager registered for T and compares ids.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;

// ReSharper disable AccessToStaticMemberViaDerivedType

namespace talretra.cs.core.net
{


    public abstract class CsAppModelBase : CsModelBase, ICsAppModel
    {






        private Guid _csAppId;

        public Guid CsAppId
        {
            get => _csAppId;
            set => SetProperty(ref _csAppId, value);
        }





        /// <summary>
        /// The id and the cached resolved user are separate fields: setting CreationCsUserId leaves
        /// _selectedCreationCsUser untouched, and only SelectedCreationCsUserAsync replaces it
        /// after passing both to the helper.
        /// </summary>
        private Guid _creationCsUserId;
        private ICsUser _selectedCreationCsUser;

        public Guid CreationCsUserId
        {
            get => _creationCsUserId;
            set => SetProperty(ref _creationCsUserId, value);
        }

        private Guid _creationCsDataSourceProviderId;

        public Guid CreationCsDataSourceProviderId
        {
            get => _creationCsDataSourceProviderId;
            set => SetProperty(ref _creationCsDataSourceProviderId, value);
        }




        /// <summary>
        /// As with the creation user, the cached last-modified user is replaced only by
        /// SelectedLastModifiedCsUserAsync, not by the id setter.
        /// </summary>
        private Guid _lastModifiedCsUserId;
        private ICsUser _selectedLastModifiedCsUser;

        public Guid LastModifiedCsUserId
        {
            get => _lastModifiedCsUserId;
            set => SetProperty(ref _lastModifiedCsUserId, value);
        }

        private Guid _lastModifiedCsDataSourceProviderId;
        private ICsUser _selectedLastModifiedCsDataSourceProvider;

        public Guid LastModifiedCsDataSourceProviderId
        {
            get => _lastModifiedCsDataSourceProviderId;
            set => SetProperty(ref _lastModifiedCsDataSourceProviderId, value);
        }





        /// <summary>
        /// The cached locking user is filled only by SelectedLockedByCsUserAsync;
        /// LockAcquiredDateTime below is a separate value and is not set when this id changes.
        /// </summary>
        private Guid _lockedByCsUserId;
        private ICsUser _selectedLockedByCsUser;

        public Guid LockedByCsUserId
        {
            get => _lockedByCsUserId;
            set => SetProperty(ref _lockedByCsUserId, value);
        }

        /// <summary>
        /// Holds default(DateTime) until a value is assigned.
        /// </summary>
        private DateTime _lockAcquiredDateTime;
        public DateTime LockAcquiredDateTime
        {
            get => _lockAcquiredDateTime;
            set => SetProperty(ref _lockAcquiredDateTime, value);
        }



        /// <summary>
        /// Latitude and longitude are stored exactly as given, and the setters apply no range
        /// limits.
        /// </summary>
        private double _creationLocationLatPosition;

        public double CreationLocationLatPosition
        {
            get => _creationLocationLatPosition;
            set => SetProperty(ref _creationLocationLatPosition, value);
        }

        private double _creationLocationLongPosition;

        public double CreationLocationLongPosition
        {
            get => _creationLocationLongPosition;
            set => SetProperty(ref _creationLocationLongPosition, value);
        }

        /// <summary>
        /// Has no initializer, so it is null until assigned, unlike the last-modified name below.
        /// </summary>
        private string _creationLocationLatLongReverseLookupName;

        public string CreationLocationLatLongReverseLookupName
        {
            get => _creationLocationLatLongReverseLookupName;
            set => SetProperty(ref _creationLocationLatLongReverseLookupName, value);
        }

        /// <summary>
        /// Among the properties in this class, only this id carries [ForeignKey]; its backing field
        /// is declared further down with the cached location source.
        /// </summary>
        [ForeignKey]
        public Guid CreationCsLocationSourceId
        {
            get => _creationCsLocationSourceId;
            set => SetProperty(ref _creationCsLocationSourceId, value);
        }

        private double _lastModifiedLocationLatPosition;

        public double LastModifiedLocationLatPosition
        {
            get => _lastModifiedLocationLatPosition;
            set => SetProperty(ref _lastModifiedLocationLatPosition, value);
        }

        private double _lastModifiedLocationLongPosition;

        public double LastModifiedLocationLongPosition
        {
            get => _lastModifiedLocationLongPosition;
            set => SetProperty(ref _lastModifiedLocationLongPosition, value);
        }

        /// <summary>
        /// Starts as string.Empty, so this property reads as a non-null string until something
        /// assigns null.
        /// </summary>
        private string _lastModifiedLocationLatLongReverseLookupName = string.Empty;

        public string LastModifiedLocationLatLongReverseLookupName
        {
            get => _lastModifiedLocationLatLongReverseLookupName;
            set => SetProperty(ref _lastModifiedLocationLatLongReverseLookupName, value);
        }




        private ICsLocationSource _selectedCreationCsLocationSource;
        private Guid _creationCsLocationSourceId;

        /// <summary>
        /// Backing field and cached object for this id are declared just below.
        /// </summary>
        public Guid LastModifiedCsLocationSourceId
        {
            get => _lastModifiedCsLocationSourceId;
            set => SetProperty(ref _lastModifiedCsLocationSourceId, value);
        }

        private ICsLocationSource _selectedLastModifiedCsLocationSource;
        private Guid _lastModifiedCsLocationSourceId;




        /// <summary>
        /// Resolves CreationCsUserId with CsUser's own default database setting and an existing
        /// connection container, caches the result in _selectedCreationCsUser, and returns that
        /// cached value.
        /// </summary>
        public async Task<ICsUser> SelectedCreationCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _selectedCreationCsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedCreationCsUser, CreationCsUserId);
            return _selectedCreationCsUser;
        }


        public async Task<ICsUser> SelectedLastModifiedCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _selectedLastModifiedCsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedLastModifiedCsUser, LastModifiedCsUserId);
            return _selectedLastModifiedCsUser;
        }

        /// <summary>
        /// Resolves LastModifiedCsDataSourceProviderId as a CsUser, using the user database
        /// setting, and caches it like the other user lookups.
        /// </summary>
        public async Task<ICsUser> SelectedLastModifiedCsDataSourceProviderAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _selectedLastModifiedCsDataSourceProvider = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedLastModifiedCsDataSourceProvider, LastModifiedCsDataSourceProviderId);
            return _selectedLastModifiedCsDataSourceProvider;
        }


        /// <summary>
        /// Same lookup pattern as the other user methods, driven by LockedByCsUserId.
        /// </summary>
        public async Task<ICsUser> SelectedLockedByCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _selectedLockedByCsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedLockedByCsUser, LockedByCsUserId);
            return _selectedLockedByCsUser;
        }




        public async Task<ICsLocationSource> SelectedCreationCsLocationSourceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {

            // This lookup uses CsLocationSource's own database setting,
            // like the last-modified lookup below.
            _selectedCreationCsLocationSource = (CsLocationSource)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLocationSource>(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedCreationCsLocationSource, CreationCsLocationSourceId);
            return _selectedCreationCsLocationSource;
        }


        public async Task<ICsLocationSource> SelectedLastModifiedCsLocationSourceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {

            // Result is cast to CsLocationSource, so the helper must return that concrete type for
            // this id.
            _selectedLastModifiedCsLocationSource = (CsLocationSource)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLocationSource>(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedLastModifiedCsLocationSource, LastModifiedCsLocationSourceId);
            return _selectedLastModifiedCsLocationSource;
        }







    }







    /// <summary>
    /// Generic layer that ties the model to its data manager type T for validation.
    /// </summary>
    public abstract class CsAppModelBaseT<T> : CsAppModelBase, ICsAppModelT<T>
    {




        /// <summary>
        /// Returns a completed result for every action and database; derived classes replace this
        /// with action-specific checks.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateBeforeActionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsEnums.CsActionEnum csActionEnum)
        {
            //This is meant to be overridden
            return new CsValidationResult() { IsCompleted = true };
        }

        public override async Task<ICsValidationResult> ValidateAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel modelToCompare)
        {
            var validationResult = new CsValidationResult();

            // The data manager is fetched from SimpleIoc.Default on each call, so an
            // ICsDataManagerT<T> must be registered; the record is looked up by this model's Id,
            // not by modelToCompare's.
            var existingDataM = (ICsModel)await SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>().GetModelByIdAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Id);

            // Starts as a success with no message, and each failing check below overwrites both
            // fields.
            validationResult.IsCompleted = true;
            validationResult.ResultMessage = string.Empty;

            if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(existingDataM))
            {
                validationResult.IsCompleted = false;
                validationResult.ResultMessage = ModelNameViaReflection + " cannot be found!";
            }

            // The id comparison runs only when the stored record was found, so existingDataM.Id is
            // never read on a missing record. Example: this Id and stored record are A,
            // modelToCompare.Id is B, so the result fails with the mismatch message.
            if (validationResult.IsCompleted)
            {

                // ReSharper disable once SimplifyConditionalTernaryExpression
                if (!modelToCompare.Id.Equals(existingDataM.Id))
                {
                    validationResult.IsCompleted = false;
                    validationResult.ResultMessage = ModelNameViaReflection + " Id does not Match the Comparison Id!";
                }


       
            }



            // Carries at most one failure message, because the id check is skipped once the lookup
            // fails.
            return validationResult;
        }











    }



}
