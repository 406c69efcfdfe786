namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// CsConceptCsActionManager acts as a controller for CsConceptT (of a concrete type ICsConcept). 
    /// A reference to a CrudPersistence is the only parameter.  All methods assume a valid CrudPersistence, unless otherwise specified. This is the only required parameter (though optional CallingCsActionManager is also always available). 
    /// Every function has a default implementation or throws an exception to be overriden when needed in a certain type of assembly, be it client or server, or a different platform such a MAUI, other type of .NET app, cross platform .NET library, web, Angular, javascript or other. 
    /// CsConcepts is the center of concepts and the source of code generation and definitions, separate from core C# business rules in this library.  The type of implementation being done here is Spartan (or somewhat direct or no abstractions whenever possible), agile/fast paced, and closely follows business concept requirements as multitier as needed, as wide or as deep as the customer wants. 
    /// </summary>
    public interface ICsConceptCsActionManagerT : talretra.cs.core.net.Interfaces.ICsActionManagerT<talretra.cs.core.net.Models.CsConcept>  { 
        /// <summary>
        /// Returns the concept for an arbitrary model as ICsConcept, not the concrete CsConcept.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsConcept> GetFromCsModelAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel csModel); 
        /// <summary>
        /// Hides the base WithT so chaining keeps the concept interface.
        /// </summary>
        new talretra.cs.core.net.Interfaces.ICsConceptCsActionManagerT WithT(talretra.cs.core.net.Interfaces.ICsActionManager callingCsActionManager); 
        /// <summary>
        /// Takes two database enums. DefaultTargetPersistenceCsDatabaseEnum is required, while
        /// PersistenceCsDatabaseEnum is optional and may be null, so the two are not
        /// interchangeable. ParentCsConceptId is a required Guid.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> GetNewTAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum,System.Guid ParentCsConceptId,string ConceptName,string ConceptMultipleName,bool IsSyncClientToServerEnabled,bool IsUIPersistable,bool IsSyncServerToClientEnabled,bool IsSyncServerToClientScopedToWorkspace,bool IsAllowedOnUI,string DependencyOrder,string ModelBaseInterfaceExpression,string ModelBaseClassExpression,talretra.cs.core.net.Types.CsLongString Code=null,talretra.cs.core.net.Types.CsLongString IntegrationCode=null,System.Nullable<System.Guid> Id=null,System.Nullable<System.Guid> CsConceptId=null,System.Nullable<talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum> PersistenceCsDatabaseEnum=null,System.Nullable<bool> IsPartOfCs=null,System.Nullable<System.DateTime> CreationDateTimeUtc=null,System.Nullable<System.DateTime> LastModifiedDateTimeUtc=null,string UIIconText=null); 
        /// <summary>
        /// String form where the parent concept is given by code instead of by Guid. Empty strings
        /// are the defaults for every field, including IsNewAsString.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string DefaultTargetPersistenceCsDatabaseEnumAsString="",string PersistenceCsDatabaseEnumAsString="",string ParentCsConceptCodeAsString="",string ConceptNameAsString="",string ConceptMultipleNameAsString="",string UIIconTextAsString="",string IsSyncClientToServerEnabledAsString="",string IsUIPersistableAsString="",string IsSyncServerToClientEnabledAsString="",string IsSyncServerToClientScopedToWorkspaceAsString="",string IsAllowedOnUIAsString="",string DependencyOrderAsString="",string ModelBaseInterfaceExpressionAsString="",string ModelBaseClassExpressionAsString="",string IsPartOfCsAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Typed form holding both enums, default target first. Supplying them in the wrong order
        /// still compiles, because both have the same type.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,System.Nullable<System.DateTime> utcNow,System.Guid Id,talretra.cs.core.net.Types.CsLongString Code,talretra.cs.core.net.Types.CsLongString IntegrationCode,string CsConceptCode,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string ParentCsConceptCode,string ConceptName,string ConceptMultipleName,string UIIconText,bool IsSyncClientToServerEnabled,bool IsUIPersistable,bool IsSyncServerToClientEnabled,bool IsSyncServerToClientScopedToWorkspace,bool IsAllowedOnUI,string DependencyOrder,string ModelBaseInterfaceExpression,string ModelBaseClassExpression,bool IsPartOfCs,System.DateTime CreationDateTimeUtc,System.DateTime LastModifiedDateTimeUtc,System.Nullable<bool> IsNew,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords); 
        /// <summary>
        /// Hides the base member. Its field order matches AddOrUpdateByStringParametersAsync for
        /// concepts.
        /// </summary>
        new System.Threading.Tasks.Task PopulateFromStringValuesAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel csModel,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string DefaultTargetPersistenceCsDatabaseEnumAsString="",string PersistenceCsDatabaseEnumAsString="",string ParentCsConceptCodeAsString="",string ConceptNameAsString="",string ConceptMultipleNameAsString="",string UIIconTextAsString="",string IsSyncClientToServerEnabledAsString="",string IsUIPersistableAsString="",string IsSyncServerToClientEnabledAsString="",string IsSyncServerToClientScopedToWorkspaceAsString="",string IsAllowedOnUIAsString="",string DependencyOrderAsString="",string ModelBaseInterfaceExpressionAsString="",string ModelBaseClassExpressionAsString="",string IsPartOfCsAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Resolves the concept that CsConceptId on the given concept refers to.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConcept csModelT); 
        /// <summary>
        /// Resolves the parent concept through ParentCsConceptId, which forms a self-reference
        /// between concepts.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsConcept csModelT); 
    }
}
