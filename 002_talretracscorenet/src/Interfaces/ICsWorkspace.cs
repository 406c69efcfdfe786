/*
 * Declares a workspace: name, registration number, contact details and addresses, a data region,
 * an admin user, and flags marking it active and the default for its data region. It is both a
 * model and an app model of itself. Its two links offer only an id and an async resolver, with no
 * settable Selected_ model property.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWorkspace : ICsModelT<ICsWorkspace>, ICsModel, ICsAppModelT<ICsWorkspace>
    {
        Guid CsDataRegionId { get; set; }
        Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        string CompanyRegistrationNumber { get; set; }
        string EmailAddress { get; set; }
        string FaxNumber { get; set; }
        string MobileNumber { get; set; }
        string PhoneNumber { get; set; }
        string PhysicalAddress { get; set; }
        string PostalAddress { get; set; }
        string WorkspaceName { get; set; }
        Guid WorkspaceAdminCsUserId { get; set; }
        Task<ICsUser> Selected_WorkspaceAdminCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// This is a per-record flag; nothing here limits a data region to a single default
        /// workspace.
        /// </summary>
        bool IsDefaultForDataRegion { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// The data region and the admin user arrive as code strings (CsDataRegionCodeAsString,
        /// WorkspaceAdminCsUserCodeAsString) rather than ids.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string CompanyRegistrationNumberAsString = "", string EmailAddressAsString = "", string FaxNumberAsString = "", string MobileNumberAsString = "", string PhoneNumberAsString = "", string PhysicalAddressAsString = "", string PostalAddressAsString = "", string WorkspaceNameAsString = "", string IsPartOfCsAsString = "", string WorkspaceAdminCsUserCodeAsString = "", string IsDefaultForDataRegionAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
