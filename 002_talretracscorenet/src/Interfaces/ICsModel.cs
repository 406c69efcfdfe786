using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Services;
using Newtonsoft.Json;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This is the CS Model interface. Any Cs Model must implement this contract.
    /// </summary>
    public interface ICsModel
    {
        /// <summary>
        /// Base contract shared by every model. Id is the Guid key. Code is marked as the primary
        /// code and IntegrationCode as the integration code. PersistenceCsDatabaseEnum records
        /// which database holds the record.
        /// </summary>
        Guid Id { get; set; }
        [PrimaryCode]
        string Code { get; set; }
        [IntegrationCode]
        string IntegrationCode { get; set; }
        
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum { get; set; }

        /// <summary>
        /// Guid of the concept this model belongs to. SelectedCsConceptAsync resolves it to the
        /// concept itself.
        /// </summary>
        Guid CsConceptId { get; set; }

        /// <summary>
        /// Computed on demand and excluded from JSON and from both client and server persistence,
        /// so it is never stored.
        /// </summary>
        [ServerIgnoreForPersistence,ClientIgnoreForPersistence,JsonIgnore]
        string ModelNameViaReflection { get; }
        /// <summary>
        /// Marks whether the record belongs to the CS.
        /// </summary>
        bool IsPartOfCs { get; set; }

        /// <summary>
        /// State flags that are persisted with the record, unlike IsDirty, which is excluded from
        /// JSON and from persistence.
        /// </summary>
        bool IsNew { get; set; }
        bool IsDeleted { get; set; }
        bool IsLockedForEdit { get; set; }
        bool IsLockedForDelete { get; set; }

        /// <summary>
        /// Data changes to this model. Filter out the ones that are not relevant and set the LastCsDeviceDataChangeId for the ongoing data tracking.
        /// </summary>
        [ServerIgnoreForPersistence,ClientIgnoreForPersistence,JsonIgnore]
        List<ICsDeviceDataChangeAspect> CsDeviceDataChangeAspects { get; set; }

        /// <summary>
        /// Returns the aspects with ID greater than the ID of the last aspect. AKA, the most up to date changes. 
        /// </summary>
        [ServerIgnoreForPersistence,ClientIgnoreForPersistence,JsonIgnore]
        List<ICsDeviceDataChangeAspect> CsDeviceDataChangeAspectsFiltered { get; }

        /// <summary>
        /// Bookkeeping. Tracks the most up to date data change -- the last change that was applied to this Version of a ModelInstance.
        /// </summary>
        Guid LastCsDeviceDataChangeId { get; set; }

        /// <summary>
        /// Hydrates from Db. Use w/ caution ;).
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        bool IsDirty { get; set; }
        
        /// <summary>
        /// The Cs Device CS Validation Result that is created when a user creates a Version of a Model Instance. This is used to track the user that created the model instance on the device!.
        /// </summary>
        Guid CreationCsDeviceCsValidationResultId { get; set; }

        /// <summary>
        /// The Cs Device CS Validation Result that is created when a user saves changes to an existing Version of a Model Instance. This is used to track the user that last saved the model instance on the device!.
        /// </summary>
        Guid LastModifiedCsDeviceCsValidationResultId { get; set; }

        /// <summary>
        /// Mirrors this.Code but is used to calculate client typically to display a UiDisplayName.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiTitle { get; set; }

        /// <summary>
        /// List display fields, filled by the action manager's UpdateUiPropertiesAsync.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiListName { get; set; }
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiListGroupName { get; set; }
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiListImageUrl { get; set; }
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiListHeading { get; set; }
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        string UiListDescription { get; set; }

        /// <summary>
        /// UTC.
        /// </summary>
        DateTime CreationDateTimeUTC { get; set; }
        
        /// <summary>
        /// UTC.
        /// </summary>
        DateTime LastModifiedDateTimeUTC { get; set; }

        /// <summary>
        /// CreationDateTimeUTC and LastModifiedDateTimeUTC under the names the action managers use.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        DateTime CreationDateTimeUtc { get; set; }
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        DateTime LastModifiedDateTimeUtc { get; set; }
        /// <summary>
        /// Raised when a property changes, for UI binding.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// parentCsModel is optional and defaults to null, so implementations must handle a model
        /// that has no parent.
        /// </summary>
        Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null);
        /// <summary>
        /// overridedCsActionName and csConceptAspect narrow the check to a specific action on a
        /// specific concept aspect.
        /// </summary>
        Task<bool> IsCsActionAllowedAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,CsEnums.CsActionEnum csActionEnum, string overridedCsActionName, ICsConceptAspect csConceptAspect);
        /// <summary>
        /// Returns the database this model is saved to when no target is given.
        /// </summary>
        CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum();
        Task<string> GetUiListNameAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<string> GetUiListDescriptionAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<ICsConcept> SelectedCsConceptAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// The concept the action managers load for CsConceptId; the same cache SelectedCsConceptAsync reads.
        /// </summary>
        [ServerIgnoreForPersistence,ClientIgnoreForPersistence]
        Models.CsConcept Selected_CsConceptId_CsConcept { get; set; }

        Task<ICsValidationResult> SelectedCreationCsDeviceCsValidationResultAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<ICsValidationResult> SelectedLastModifiedCsDeviceCsValidationResultAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// addHomeIfNoBack asks for a home entry when there is no back action available.
        /// </summary>
        Task<List<CsActionContainer>> GetCsActionContainersAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionContainer currentCsActionContainer, bool isCurrentHistory, bool addHomeIfNoBack);

        /// <summary>
        /// Creates a new Cs Device Data Add that is ready to be modified and persisted.
        /// </summary>
        Task<ICsDeviceDataAdd> GetNewCsDeviceDataAddAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum);

        /// <summary>
        /// Creates a new change aspect ready to be filled in. Change aspects are what
        /// CsDeviceDataChangeAspects holds.
        /// </summary>
        Task<ICsDeviceDataChangeAspect> GetNewCsDeviceDataChangeAspectAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum);

        /// <summary>
        /// Index definitions used for storing this model.
        /// </summary>
        Task<List<CsModelIndex>> GetCsModelIndexsAsync();
        /// <summary>
        /// Fills this model from one row of a data import table.
        /// </summary>
        Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,CsDataImportTableRow csDataImportTableRow);
        /// <summary>
        /// Receives the old and new values as strings along with the aspect name, so
        /// implementations can react to a UI edit.
        /// </summary>
        Task OnAspectValueChangedThroughUiAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,string aspectName, string aspectOldValue, string aspectNewValue);

        /// <summary>
        /// Validation that has known side effects throughout an entity. This may persist in a non-transactional way to make changes elsewhere if such action cannot be performed after validation.
        /// </summary>
        Task<ICsValidationResult> ValidateBeforeActionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsEnums.CsActionEnum csActionEnum);

        
        /// <summary>
        /// Validation that has side effect throughout an entity. This may persist in a non-transactional way to make changes elsewhere if such action cannot be performed after validation.
        /// </summary>
        Task<ICsValidationResult> ValidateAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel modelToCompare);

        /// <summary>
        /// Clears sensitive fields in memory using the given context.
        /// </summary>
        void ScrubSensitiveData(ICsContext csContext);
    }

}
