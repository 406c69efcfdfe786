/*
 * Declares a validation result record: the concept being validated, the id of the validated item,
 * whether validation has completed, whether it succeeded, and a message. The concept link is held
 * as an id, a settable model and an async resolver.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsValidationResult : ICsModelT<ICsValidationResult>, ICsModel
    {
        Guid ValidatingCsConceptId { get; set; }
        Models.CsConcept Selected_ValidatingCsConceptId_CsConcept { get; set; }
        Task<ICsConcept> Selected_ValidatingCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// IsCompleted and ResultIsSuccessful are independent flags, and nothing here ties one to
        /// the other, so readers should check both.
        /// </summary>
        bool IsCompleted { get; set; }
        bool ResultIsSuccessful { get; set; }
        string ResultMessage { get; set; }
        /// <summary>
        /// ValidatingId is a bare Guid with no Selected_ property and no resolver, unlike
        /// ValidatingCsConceptId.
        /// </summary>
        Guid ValidatingId { get; set; }

        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ValidatingCsConceptCodeAsString = "", string IsCompletedAsString = "", string ResultIsSuccessfulAsString = "", string ResultMessageAsString = "", string ValidatingIdAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
