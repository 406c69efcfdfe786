/*
 * Declares the base contract that the model interfaces here extend. It covers identity (Id, Code,
 * IntegrationCode and a concept Guid), state flags, change tracking, creation and modification
 * audit fields, and UI labels. It also covers lifecycle methods for defaults, initialization,
 * action checks, validation and scrubbing. Members marked JsonIgnore stay out of Newtonsoft
 * serialization, and most of them are get-only. A PropertyChanged event lets observers follow
 * changes.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Converters;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.ViewModels;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using static talretra.cs.core.net.Enums.CSEnums;

    public interface ICSModel
    { 
        Guid Id { get; set; }

        [PrimaryCode]
        string Code { get; set; }

        [IntegrationCode]
        string IntegrationCode { get; set; }

        /// <summary>
        /// This is a stored field. GetDefaultTargetPersistenceCSDatabaseEnum below returns a
        /// default target, and several methods take the enum as an explicit argument.
        /// </summary>
        CSDatabaseEnum PersistenceCSDatabaseEnum { get; set; }

        Guid CSConceptId { get; set; }

        /// <summary>
        /// Get-only object form of CSConceptId, kept out of JSON so that only the Guid is
        /// serialized.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept SelectedCSConcept { get; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        string ModelNameViaReflection { get; }

        /// <summary>
        /// Five plain flags. Unlike IsDirty below, they carry no JsonIgnore, so they are
        /// serialized.
        /// </summary>
        bool IsPartOfCS { get; set; }
        bool IsNew { get; set; }
        bool IsDeleted { get; set; }
        bool IsLockedForEdit { get; set; }
        bool IsLockedForDelete { get; set; }

        /// <summary>
        /// The settable full list of change aspects. Like the get-only filtered list that follows,
        /// it is excluded from JSON.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        List<ICSDeviceDataChangeAspect> CSDeviceDataChangeAspects { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        List<ICSDeviceDataChangeAspect> CSDeviceDataChangeAspectsFiltered { get; }

        /// <summary>
        /// Unlike the aspect lists above, this is serialized and has no ignore attributes.
        /// </summary>
        Guid LastCSDeviceDataChangeId { get; set; }

        /// <summary>
        /// IsDirty is settable, yet it is kept out of JSON and marked with both persistence-ignore
        /// attributes.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        bool IsDirty { get; set; }

        /// <summary>
        /// The creation and last-modified validation result Guids each pair with a get-only
        /// Selected object below that is excluded from JSON.
        /// </summary>
        Guid CreationCSDeviceCSValidationResultId { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSValidationResult SelectedCreationCSDeviceCSValidationResult { get; }

        Guid LastModifiedCSDeviceCSValidationResultId { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSValidationResult SelectedLastModifiedCSDeviceCSValidationResult { get; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        string UITitle { get; set; }

        /// <summary>
        /// Both audit timestamps are serialized, unlike the UI strings around them.
        /// </summary>
        DateTime CreationDateTimeUTC { get; set; }
        DateTime LastModifiedDateTimeUTC { get; set; }

        /// <summary>
        /// Get-only list. GetCSModelIndexs below is the method form that returns the same element
        /// type.
        /// </summary>
        [JsonIgnore, ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        List<CSModelIndex> CSModelIndexs { get; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        string UISelectionDisplayName { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSContext CSContext { get; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        bool IsInitialized { get; }

        /// <summary>
        /// UIListName carries no ignore attributes, unlike the other get-only UI members.
        /// GetUIListName below is its method counterpart.
        /// </summary>
        string UIListName { get; }

        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// parentCSModel defaults to null, so callers may omit it.
        /// </summary>
        void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel= null);
        void Init(ICSContext csContext);

        /// <summary>
        /// Takes an action enum, an overriding action name string and a concept aspect, and returns
        /// whether the action is allowed.
        /// </summary>
        bool IsCSActionAllowed(ICSContext csContext, CSActionEnum csActionEnum, string overridedCSActionName, ICSConceptAspect csConceptAspect);

        CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum();

        string GetUIListName();
        string GetUIListDescription();
        /// <summary>
        /// Takes the current container, a history flag and a flag named addHomeIfNoBack, and
        /// returns a list of containers.
        /// </summary>
        List<CSActionContainer> GetCSActionContainers(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSActionContainer currentCSActionContainer, bool isCurrentHistory, bool addHomeIfNoBack);

        /// <summary>
        /// Both factory methods receive the database enum as an argument.
        /// </summary>
        ICSDeviceDataAdd GetNewCSDeviceDataAdd(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum);
        ICSDeviceDataChangeAspect GetNewCSDeviceDataChangeAspect(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum);

        List<CSModelIndex> GetCSModelIndexs();

        /// <summary>
        /// Receives the aspect name and its old and new values as strings.
        /// </summary>
        void OnAspectValueChangedThroughUI(string aspectName, string aspectOldValue, string aspectNewValue);

        /// <summary>
        /// ValidateIsInitialized returns nothing, while the two validators below return an
        /// ICSValidationResult. Validate also takes a second model to compare against.
        /// </summary>
        void ValidateIsInitialized();
        ICSValidationResult ValidateBeforeAction(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSActionEnum csActionEnum);
        ICSValidationResult Validate(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel modelToCompare);

        /// <summary>
        /// Returns nothing and takes only a context, with no connection container.
        /// </summary>
        void ScrubSensitiveData(ICSContext csContext);
    }
}
