/*
 * Declares the operations of a manager for CsAction models, on top of the generic manager
 * contracts and IDisposable. Records can be created from typed values, added or updated from typed
 * parameters or from one string per field, and populated from strings into an existing model. The
 * string forms default every field to an empty string, so any field can be omitted.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsActionCsActionManagerT : ICsActionManagerT<CsAction>, ICsActionManager, IDisposable
    {
        /// <summary>
        /// Takes the calling manager and returns this same interface type, so the call can be
        /// chained before other members.
        /// </summary>
        ICsActionCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Only the context, parent, flags, time and action fields are required. Codes, ids, dates,
        /// database and icon name are optional and default to null.
        /// </summary>
        Task<CsAction> GetNewTAsync(
            ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, 
            DateTime? utcNow, string ActionName, bool IsUIReadonly, bool IsPopupRequired,
            bool IsActive,
            CsLongString Code = null, 
            CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null,
            CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null, string ActionIconName = null);

        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string IdAsString = "", string CodeAsString="", string IntegrationCodeAsString = "",
            string ActionNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "", string ActionIconNameAsString = "",
            string IsUIReadonlyAsString = "", string IsPopupRequiredAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// The typed counterpart of the string overload: every parameter is required, and of the
        /// record fields only IsNew is nullable.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string ActionName,
            string CsConceptCode,
            CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ActionIconName,
            bool IsUIReadonly,
            bool IsPopupRequired,
            bool IsActive,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing csModel instead of returning a new one. Its string parameters mirror
        /// those of AddOrUpdateByStringParametersAsync one for one.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext, ICsModel csModel, DateTime? utcNow,
            string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "",
            string ActionNameAsString = "", string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "", string ActionIconNameAsString = "",
            string IsUIReadonlyAsString = "", string IsPopupRequiredAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsAction csModelT);
    }
}
