namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// CsDataRegionCsActionManager acts as a controller for CsDataRegionT (of a concrete type ICsDataRegion). 
    /// A reference to a CrudPersistence is the only parameter.  All methods assume a valid CrudPersistence, unless otherwise specified. This is the only required parameter (though optional CallingCsActionManager is also always available). 
    /// Every function has a default implementation or throws an exception to be overriden when needed in a certain type of assembly, be it client or server, or a different platform such a MAUI, other type of .NET app, cross platform .NET library, web, Angular, javascript or other. 
    /// CsConcepts is the center of concepts and the source of code generation and definitions, separate from core C# business rules in this library.  The type of implementation being done here is Spartan (or somewhat direct or no abstractions whenever possible), agile/fast paced, and closely follows business concept requirements as multitier as needed, as wide or as deep as the customer wants. 
    /// </summary>
    public interface ICsDataRegionCsActionManagerT : talretra.cs.core.net.Interfaces.ICsActionManagerT<talretra.cs.core.net.Models.CsDataRegion>  { 
        /// <summary>
        /// Hides the base WithT so chaining keeps the data-region interface.
        /// </summary>
        new talretra.cs.core.net.Interfaces.ICsDataRegionCsActionManagerT WithT(talretra.cs.core.net.Interfaces.ICsActionManager callingCsActionManager); 
        /// <summary>
        /// Here PersistenceCsDatabaseEnum comes before CsConceptId among the optional parameters,
        /// the reverse of the other managers. Positional callers copied from those managers would
        /// put the arguments in the wrong slots.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsDataRegion> GetNewTAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string DataRegionName,bool IsActive,bool IsOnlyForDebug,talretra.cs.core.net.Types.CsLongString Code=null,talretra.cs.core.net.Types.CsLongString IntegrationCode=null,System.Nullable<System.Guid> Id=null,System.Nullable<talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum> PersistenceCsDatabaseEnum=null,System.Nullable<System.Guid> CsConceptId=null,System.Nullable<System.DateTime> CreationDateTimeUtc=null,System.Nullable<System.DateTime> LastModifiedDateTimeUtc=null); 
        /// <summary>
        /// PersistenceCsDatabaseEnumAsString also comes before CsConceptCodeAsString here, unlike
        /// the currency manager, so named arguments are the safer choice.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CsConceptCodeAsString="",string DataRegionNameAsString="",string IsActiveAsString="",string IsOnlyForDebugAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Typed form with the enum placed before the concept code. IsOnlyForDebug is a required
        /// bool.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,System.Nullable<System.DateTime> utcNow,System.Guid Id,talretra.cs.core.net.Types.CsLongString Code,talretra.cs.core.net.Types.CsLongString IntegrationCode,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string CsConceptCode,string DataRegionName,bool IsActive,bool IsOnlyForDebug,System.DateTime CreationDateTimeUtc,System.DateTime LastModifiedDateTimeUtc,System.Nullable<bool> IsNew,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords); 
        /// <summary>
        /// Hides the base member. Its order matches the data-region string AddOrUpdate overload and
        /// not the other managers.
        /// </summary>
        new System.Threading.Tasks.Task PopulateFromStringValuesAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel csModel,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CsConceptCodeAsString="",string DataRegionNameAsString="",string IsActiveAsString="",string IsOnlyForDebugAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Resolves the concept that the data region's CsConceptId refers to.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsDataRegion csModelT); 
    }
}
