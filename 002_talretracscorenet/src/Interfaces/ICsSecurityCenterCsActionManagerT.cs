/*
 * Declares the typed action-manager contract for CsSecurityCenter on top of
 * ICsActionManagerT<CsSecurityCenter>. It offers three ways to build or write a record: typed
 * values with optional defaults, all-string values, or fully specified typed values. A
 * string-based populate method fills an existing model, and one member returns a CsConcept for a
 * given ICsSecurityCenter. Only signatures are declared here, so all behaviour comes from
 * implementers.
 */
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsSecurityCenter"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsSecurityCenterCsActionManagerT : ICsActionManagerT<CsSecurityCenter>
    {
        #region Methods
        
        /// <summary>
        /// Returns this same interface type, so a caller can chain straight into the typed members
        /// below without a cast.
        /// </summary>
        ICsSecurityCenterCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Only SecurityCenterName is required among the model values, and every other field
        /// defaults to null. LastModifiedDateTimeUtc comes before CreationDateTimeUtc here, and
        /// both are DateTime?, so swapping them positionally still compiles.
        /// </summary>
        Task<CsSecurityCenter> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string SecurityCenterName,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            kr? PersistenceCsDatabaseEnum = null,
            DateTime? LastModifiedDateTimeUtc = null,
            DateTime? CreationDateTimeUtc = null);

        /// <summary>
        /// Every value arrives as a string that defaults to empty, and linked records are named by
        /// code (CsConceptCodeAsString) rather than by Guid.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string SecurityCenterNameAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string CreationDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// Unlike the other overloads, parentCsModel and createCsDeviceDataRecords come last here,
        /// and every model value is required; only IsNew may be null.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            kr PersistenceCsDatabaseEnum,
            string SecurityCenterName,
            DateTime LastModifiedDateTimeUtc,
            DateTime CreationDateTimeUtc,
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
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string SecurityCenterNameAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string CreationDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsSecurityCenter csModelT);

        #endregion

        #endregion
    }
}
