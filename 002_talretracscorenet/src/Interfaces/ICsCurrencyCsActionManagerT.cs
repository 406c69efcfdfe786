namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// CsCurrencyCsActionManager acts as a controller for CsCurrencyT (of a concrete type ICsCurrency). 
    /// A reference to a CrudPersistence is the only parameter.  All methods assume a valid CrudPersistence, unless otherwise specified. This is the only required parameter (though optional CallingCsActionManager is also always available). 
    /// Every function has a default implementation or throws an exception to be overriden when needed in a certain type of assembly, be it client or server, or a different platform such a MAUI, other type of .NET app, cross platform .NET library, web, Angular, javascript or other. 
    /// CsConcepts is the center of concepts and the source of code generation and definitions, separate from core C# business rules in this library.  The type of implementation being done here is Spartan (or somewhat direct or no abstractions whenever possible), agile/fast paced, and closely follows business concept requirements as multitier as needed, as wide or as deep as the customer wants. 
    /// </summary>
    public interface ICsCurrencyCsActionManagerT : talretra.cs.core.net.Interfaces.ICsActionManagerT<talretra.cs.core.net.Models.CsCurrency>  { 
        /// <summary>
        /// Hides the base WithT so chaining keeps the currency interface.
        /// </summary>
        new talretra.cs.core.net.Interfaces.ICsCurrencyCsActionManagerT WithT(talretra.cs.core.net.Interfaces.ICsActionManager callingCsActionManager); 
        /// <summary>
        /// Symbol, name and the active flag are required. Code, ids, the persistence enum and
        /// timestamps may be null, leaving their values to the implementation.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsCurrency> GetNewTAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string CurrencySymbol,string CurrencyName,bool IsActive,talretra.cs.core.net.Types.CsLongString Code=null,talretra.cs.core.net.Types.CsLongString IntegrationCode=null,System.Nullable<System.Guid> Id=null,System.Nullable<System.Guid> CsConceptId=null,System.Nullable<talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum> PersistenceCsDatabaseEnum=null,System.Nullable<System.DateTime> CreationDateTimeUtc=null,System.Nullable<System.DateTime> LastModifiedDateTimeUtc=null); 
        /// <summary>
        /// Text form where every value defaults to an empty string and the owning concept is given
        /// by code. IsNewAsString selects add or update.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CurrencySymbolAsString="",string CurrencyNameAsString="",string IsActiveAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Typed form with both timestamps required. A null IsNew leaves the add-or-update choice
        /// to the implementation.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Interfaces.ICsModel> AddOrUpdateByParametersAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,System.Nullable<System.DateTime> utcNow,System.Guid Id,talretra.cs.core.net.Types.CsLongString Code,talretra.cs.core.net.Types.CsLongString IntegrationCode,string CsConceptCode,talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string CurrencySymbol,string CurrencyName,bool IsActive,System.DateTime CreationDateTimeUtc,System.DateTime LastModifiedDateTimeUtc,System.Nullable<bool> IsNew,talretra.cs.core.net.Interfaces.ICsModel parentCsModel,bool createCsDeviceDataRecords); 
        /// <summary>
        /// Hides the base member. Its field list mirrors the string AddOrUpdate overload for
        /// currencies.
        /// </summary>
        new System.Threading.Tasks.Task PopulateFromStringValuesAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsModel csModel,System.Nullable<System.DateTime> utcNow,string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string PersistenceCsDatabaseEnumAsString="",string CurrencySymbolAsString="",string CurrencyNameAsString="",string IsActiveAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString=""); 
        /// <summary>
        /// Resolves the concept that the currency's CsConceptId refers to.
        /// </summary>
        System.Threading.Tasks.Task<talretra.cs.core.net.Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(talretra.cs.core.net.Interfaces.ICsContext csContext,talretra.cs.core.net.Interfaces.ICsCurrency csModelT); 
    }
}
