/*
 * Declares the action manager for iOS device check requests: WithT, typed creation, string and
 * typed add-or-update, a populate step from strings, and one Selected_ resolver. Token and
 * VendorId are the only fields specific to this record. The concept is given by Guid at creation
 * and by code elsewhere.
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
    public interface IiOSDeviceCheckRequestCsActionManagerT : ICsActionManagerT<iOSDeviceCheckRequest>
    {

        IiOSDeviceCheckRequestCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Token and VendorId are required strings; Code, IntegrationCode, Id, database, concept id
        /// and both timestamps default to null.
        /// </summary>
        Task<iOSDeviceCheckRequest> GetNewTAsync(
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , string Token
            , string VendorId
            , CsLongString Code = null
            , CsLongString IntegrationCode = null
            , Guid? Id = null
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null

            , Guid? CsConceptId = null
            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null

            );

        /// <summary>
        /// Every field arrives as a string defaulting to "", the concept is named by code, and the
        /// result is typed as the base ICsModel.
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
            , string TokenAsString = ""
            ,string VendorIdAsString = ""

            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );

        /// <summary>
        /// Typed form in which Token and VendorId stay strings, the concept is still a code, IsNew
        /// is a nullable bool, and the parent and device-record flag come last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , string CsConceptCode
            , string Token
            , string VendorId

            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            );

        /// <summary>
        /// Same string fields as the string add-or-update, but with a target csModel in place of
        /// parentCsModel and createCsDeviceDataRecords, and no returned model.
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
            , string TokenAsString = ""
            , string VendorIdAsString = ""

            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
            );
        /// <summary>
        /// Returns the CsConcept object for the given request model.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, IiOSDeviceCheckRequest csModelT);
    }
}
