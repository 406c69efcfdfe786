/*
 * Declares the input record for registering a user: a workspace name, first and last name, email,
 * and a password with a separate confirmation copy, plus links to a data region and a language.
 * Each link is held as a Guid id, a settable Selected_ property of the concrete Models type, and
 * an async resolver that takes a context and an existing connection container.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserRegistrationRequest : ICsModelT<ICsUserRegistrationRequest>, ICsModel
    {
        Guid CsDataRegionId { get; set; }
        Models.CsDataRegion Selected_CsDataRegionId_CsDataRegion { get; set; }
        Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        string WorkspaceName { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        string Password { get; set; }
        /// <summary>
        /// PasswordConfirm is a separate value from Password; nothing in this contract compares the
        /// two.
        /// </summary>
        string PasswordConfirm { get; set; }
        Guid CsLanguageId { get; set; }
        Models.CsLanguage Selected_CsLanguageId_CsLanguage { get; set; }
        Task<ICsLanguage> Selected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The region and the language arrive as code strings (CsDataRegionCodeAsString,
        /// CsLanguageCodeAsString), not as ids.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string WorkspaceNameAsString = "", string FirstNameAsString = "", string LastNameAsString = "", string EmailAddressAsString = "", string PasswordAsString = "", string PasswordConfirmAsString = "", string CsLanguageCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
