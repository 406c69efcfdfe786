/*
 * Declares the contract for the controller that creates, looks up and saves CsConceptAspect
 * records. It extends the generic action manager for that model and adds aspect-specific lookups,
 * builders and persistence entry points. Aspects can come in through three paths: typed arguments
 * to GetNewTAsync, strings to AddOrUpdateByStringParametersAsync, or typed values to
 * AddOrUpdateByParametersAsync. The UpdateAndGetSelected members then give the records that an
 * aspect's reference properties point to. Every member is asynchronous and takes an ICsContext
 * first. Only signatures are declared here, so behaviour depends on the implementing class.
 */
namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// CsConceptAspectCsActionManager acts as a controller for CsConceptAspectT (of a concrete type ICsConceptAspect). 
    /// A reference to a CrudPersistence is the only parameter.  All methods assume a valid CrudPersistence, unless otherwise specified. This is the only required parameter (though optional CallingCsActionManager is also always available). 
    /// Every function has a default implementation or throws an exception to be overriden when needed in a certain type of assembly, be it client or server, or a different platform such a MAUI, other type of .NET app, cross platform .NET library, web, Angular, javascript or other. 
    /// CsConcepts is the center of concepts and the source of code generation and definitions, separate from core C# business rules in this library.  The type of implementation being done here is Spartan (or somewhat direct or no abstractions whenever possible), agile/fast paced, and closely follows business concept requirements as multitier as needed, as wide or as deep as the customer wants. 
    /// </summary>
    public interface ICsConceptAspectCsActionManagerT : talretra.cs.core.net.Interfaces.ICsActionManagerT<talretra.cs.core.net.Models.CsConceptAspect>  { 
        /// <summary>
        /// Returns select items for a dropdown, keyed by the aspect's Guid rather than its name.
        /// The showIsLockedForEdit flag is passed straight through, so any filtering it controls is
        /// decided by the implementation.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<talretra.cs.core.net.Models.Helper.CsSelectItem>> GetRelatedCsConceptCsSelectItemsAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,System.Guid csConceptAspectId,bool showIsLockedForEdit); 
        /// <summary>
        /// Takes only the context and a parent model and returns a list. Callers must decide what
        /// an empty list means, because no other filter argument exists.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<talretra.cs.core.net.Models.CsConceptAspect>> GetForCsViewSectionRelationAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel); 
        /// <summary>
        /// Looks an aspect up by the pair of parent concept Guid and aspect name and returns a
        /// single model, not a list. How a missing match is reported is left to the implementation.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConceptAspect> GetByParentCsConceptIdAndAspectNameAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,System.Guid parentCsConceptId,string aspectName); 
        /// <summary>
        /// The new keyword hides the base WithT so that chaining on this interface keeps the
        /// aspect-specific type. For example,
        /// x.WithT(caller).GetByParentCsConceptIdAndAspectNameAsync(...) compiles without a cast.
        /// </summary>
        new talretra.cs.core.net.Interfaces.ICsConceptAspectCsActionManagerT WithT(talretra.cs.core.net.Interfaces.ICsActionManager callingCsActionManager); 
        /// <summary>
        /// Required aspect fields come first, followed by optional ones that default to null. Here
        /// Id, CsConceptId and the timestamps are nullable, so omitting them leaves the choice of
        /// values to the implementation. Related records are passed as Guids in this method,
        /// whereas the AddOrUpdate members use code strings.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConceptAspect> GetNewTAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,System.Guid ParentCsConceptId,System.Guid CsConceptAspectTypeId,string AspectName,string AspectDisplayName,string AspectParameterDataType,string AspectParameterName,int AspectUIOrder,bool IsInherited,bool IsAspectFilteredByParentId,bool IsAspectFilteredByOwnerId,bool IsNullValueAllowed,bool IsAspectInstructionsShownByDefault,bool IsAspectActive,bool IsAspectRequired,string AspectCodeDataType,bool IsAspectUIVisible,string DependencyOrder,talretra.cs.core.net.Types.CsLongString Code=null,talretra.cs.core.net.Types.CsLongString IntegrationCode=null,System.Nullable<System.Guid> Id=null,System.Nullable<System.Guid> CsConceptId=null,System.Nullable<talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum> PersistenceCsDatabaseEnum=null,System.Nullable<bool> IsPartOfCs=null,System.Nullable<System.DateTime> CreationDateTimeUtc=null,System.Nullable<System.DateTime> LastModifiedDateTimeUtc=null,string DefaultValue=null,string ParameterDefaultValue=null,string ValueMask=null,string AspectHelpText=null,string AspectInstructions=null,System.Nullable<System.Guid> RelatedCsConceptAspectId=null,System.Nullable<System.Guid> RelatedCsConceptId=null,System.Nullable<int> MinValueLength=null,System.Nullable<int> MaxValueLength=null); 
        /// <summary>
        /// Every field is a string defaulting to "", so a caller can send only some columns by
        /// name, for example AspectNameAsString: "Title". Related records are named by code strings
        /// such as ParentCsConceptCodeAsString instead of Guids. The result is typed as the general
        /// ICsModel, not CsConceptAspect.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string ParentCsConceptCodeAsString="",string CsConceptAspectTypeCodeAsString="",string AspectNameAsString="",string AspectDisplayNameAsString="",string AspectParameterDataTypeAsString="",string AspectParameterNameAsString="",string AspectUIOrderAsString="",string IsInheritedAsString="",string RelatedCsConceptAspectCodeAsString="",string DefaultValueAsString="",string ParameterDefaultValueAsString="",string ValueMaskAsString="",string RelatedCsConceptCodeAsString="",string IsAspectFilteredByParentIdAsString="",string IsAspectFilteredByOwnerIdAsString="",string MinValueLengthAsString="",string MaxValueLengthAsString="",string IsNullValueAllowedAsString="",string IsAspectInstructionsShownByDefaultAsString="",string AspectHelpTextAsString="",string AspectInstructionsAsString="",string IsAspectActiveAsString="",string IsAspectRequiredAsString="",string AspectCodeDataTypeAsString="",string IsAspectUIVisibleAsString="",string IsPartOfCsAsString="",string DependencyOrderAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// This is the typed counterpart of the string overload, and every parameter is required.
        /// The order differs from the string version: parentCsModel and createCsDeviceDataRecords
        /// come last here but near the start there. Positional callers must keep the two orders
        /// apart. MinValueLength and MaxValueLength are plain ints here, while GetNewTAsync takes
        /// them as nullable.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,System.Nullable<System.DateTime> utcNow,System.Guid Id,talretra.cs.core.net.Types.CsLongString Code,talretra.cs.core.net.Types.CsLongString IntegrationCode,string CsConceptCode,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string ParentCsConceptCode,string CsConceptAspectTypeCode,string AspectName,string AspectDisplayName,string AspectParameterDataType,string AspectParameterName,int AspectUIOrder,bool IsInherited,string RelatedCsConceptAspectCode,string DefaultValue,string ParameterDefaultValue,string ValueMask,string RelatedCsConceptCode,bool IsAspectFilteredByParentId,bool IsAspectFilteredByOwnerId,int MinValueLength,int MaxValueLength,bool IsNullValueAllowed,bool IsAspectInstructionsShownByDefault,string AspectHelpText,string AspectInstructions,bool IsAspectActive,bool IsAspectRequired,string AspectCodeDataType,bool IsAspectUIVisible,bool IsPartOfCs,string DependencyOrder,System.DateTime CreationDateTimeUtc,System.DateTime LastModifiedDateTimeUtc,System.Nullable<bool> IsNew,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords); 
        /// <summary>
        /// The new keyword hides the base member with an aspect-specific string list matching
        /// AddOrUpdateByStringParametersAsync. This version fills a caller-supplied csModel and
        /// returns no value. It takes neither parentCsModel nor createCsDeviceDataRecords.
        /// </summary>
        new System.Threading.Tasks.Task PopulateFromStringValuesAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel csModel,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string ParentCsConceptCodeAsString="",string CsConceptAspectTypeCodeAsString="",string AspectNameAsString="",string AspectDisplayNameAsString="",string AspectParameterDataTypeAsString="",string AspectParameterNameAsString="",string AspectUIOrderAsString="",string IsInheritedAsString="",string RelatedCsConceptAspectCodeAsString="",string DefaultValueAsString="",string ParameterDefaultValueAsString="",string ValueMaskAsString="",string RelatedCsConceptCodeAsString="",string IsAspectFilteredByParentIdAsString="",string IsAspectFilteredByOwnerIdAsString="",string MinValueLengthAsString="",string MaxValueLengthAsString="",string IsNullValueAllowedAsString="",string IsAspectInstructionsShownByDefaultAsString="",string AspectHelpTextAsString="",string AspectInstructionsAsString="",string IsAspectActiveAsString="",string IsAspectRequiredAsString="",string AspectCodeDataTypeAsString="",string IsAspectUIVisibleAsString="",string IsPartOfCsAsString="",string DependencyOrderAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// The name pairs the reference property CsConceptId with the CsConcept type it returns.
        /// Each call takes the aspect itself as csModelT.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConceptAspect csModelT); 
        /// <summary>
        /// Same pattern for ParentCsConceptId, and it also returns a CsConcept. CsConceptId,
        /// ParentCsConceptId and RelatedCsConceptId all resolve to the same model type.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConceptAspect csModelT); 
        /// <summary>
        /// Resolves CsConceptAspectTypeId, the only reference in this group that returns
        /// CsConceptAspectType.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConceptAspectType> UpdateAndGetSelected_CsConceptAspectTypeId_CsConceptAspectTypeAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConceptAspect csModelT); 
        /// <summary>
        /// Here the reference points back to the same model type: RelatedCsConceptAspectId returns
        /// another CsConceptAspect.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConceptAspect> UpdateAndGetSelected_RelatedCsConceptAspectId_CsConceptAspectAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConceptAspect csModelT); 
        /// <summary>
        /// This is the third member of the group that returns a CsConcept, this time for
        /// RelatedCsConceptId.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_RelatedCsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConceptAspect csModelT); 
    }
}
