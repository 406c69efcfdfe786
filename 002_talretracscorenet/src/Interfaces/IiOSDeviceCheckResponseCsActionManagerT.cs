/*
 * Declares the action manager for iOS device check responses, which matches the request manager
 * member for member. Its record fields are the request link and IsValid, and it adds a second
 * resolver for the linked request. Creation links the request by Guid, while add-or-update and
 * populate name it by code.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Microsoft.VisualBasic;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface IiOSDeviceCheckResponseCsActionManagerT : ICsActionManagerT<iOSDeviceCheckResponse>
    {

        IiOSDeviceCheckResponseCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// iOSDeviceCheckRequestId and IsValid are required; every parameter after them is nullable
        /// and defaults to null.
        /// </summary>
        Task<iOSDeviceCheckResponse> GetNewTAsync
            (
             ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid iOSDeviceCheckRequestId
            , bool IsValid


            , CsLongString Code = null
            , CsLongString IntegrationCode = null
            , Guid? Id = null
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null

            , Guid? CsConceptId = null
            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null

            );

        /// <summary>
        /// IsValid arrives as a string like every other field, defaulting to "", and the request is
        /// named by its code rather than its Guid.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string iOSDeviceCheckRequestCodeAsString = ""
            , string IsValidAsString = ""

            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );

        /// <summary>
        /// Typed form in which IsValid is a plain bool while IsNew stays a nullable bool, so of the
        /// two only IsNew can be left unset.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum

            , string CsConceptCode
            , string iOSDeviceCheckRequestCode
            , bool IsValid

            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            );



        /// <summary>
        /// Takes a target csModel in place of the parent and device-record flag, with the same
        /// string fields as the string add-or-update, and returns no model.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string iOSDeviceCheckRequestCodeAsString = ""
            , string IsValidAsString = ""

            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );
        /// <summary>
        /// Returns the CsConcept object for the given response model.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, IiOSDeviceCheckResponse csModelT);
        /// <summary>
        /// Returns the concrete iOSDeviceCheckRequest class, the same type as the response's
        /// Selected_ request property.
        /// </summary>
        Task<iOSDeviceCheckRequest> UpdateAndGetSelected_iOSDeviceCheckRequestId_iOSDeviceCheckRequestAsync(ICsContext csContext, IiOSDeviceCheckResponse csModelT);
    }
}
