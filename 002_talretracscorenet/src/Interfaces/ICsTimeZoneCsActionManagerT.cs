/*
 * Declares the typed action-manager contract for CsTimeZone, in the same pattern as the other
 * model managers. Records are created through GetNewTAsync, added or updated from strings or typed
 * values, or populated into an existing model from strings, and the linked CsConcept can be
 * resolved. Parameter order differs from sibling managers such as the security-center one, so
 * callers must follow this signature.
 */
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsTimeZone"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsTimeZoneCsActionManagerT : ICsActionManagerT<CsTimeZone>
    {
        #region Methods
        
        /// <summary>
        /// Returns ICsTimeZoneCsActionManagerT itself, so a call chain can continue into the
        /// members below.
        /// </summary>
        ICsTimeZoneCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// TimeZoneName is the one required value. PersistenceCsDatabaseEnum (a nullable kr) comes
        /// before CsConceptId, and CreationDateTimeUtc before LastModifiedDateTimeUtc; named
        /// arguments avoid silent swaps between same-typed nullables.
        /// </summary>
        Task<CsTimeZone> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string TimeZoneName,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            kr? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null);

        /// <summary>
        /// All inputs are strings that default to empty, and the concept is given by code rather
        /// than by Guid.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string TimeZoneNameAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// Typed, fully specified form: all model values are required except IsNew, and
        /// parentCsModel and createCsDeviceDataRecords move to the end.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            kr PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string TimeZoneName,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords);

        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string TimeZoneNameAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        /// <summary>
        /// Takes the model as ICsTimeZone, whose Selected_CsConceptId_CsConcept property has the
        /// same CsConcept type as this result.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsTimeZone csModelT);

        #endregion

        #endregion
    }
}
