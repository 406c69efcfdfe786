/*
 * Audit contract for app-owned models. It ties a model to an app and records, for both creation
 * and the last change, the user, data source provider, latitude and longitude, reverse-lookup name
 * and location source. The four Selected methods return the user and location source objects for
 * those ids, each given an existing connection container.
 */
using talretra.cs.core.net.Attributes;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppModel : ICsModel
    {
        Guid CsAppId { get; set; }

        Guid CreationCsUserId { get; set; }
        /// <summary>
        /// Of the id fields, only the two data source provider ids carry ForeignKey, and the
        /// creation one is get-only on this interface.
        /// </summary>
        [ForeignKey] Guid CreationCsDataSourceProviderId { get; }
        double CreationLocationLatPosition { get; set; }
        double CreationLocationLongPosition { get; set; }
        string CreationLocationLatLongReverseLookupName { get; set; }
        Guid CreationCsLocationSourceId { get; set; }

        Guid LastModifiedCsUserId { get; set; }
        [ForeignKey] Guid LastModifiedCsDataSourceProviderId { get; set; }
        double LastModifiedLocationLatPosition { get; set; }
        double LastModifiedLocationLongPosition { get; set; }
        string LastModifiedLocationLatLongReverseLookupName { get; set; }
        Guid LastModifiedCsLocationSourceId { get; set; }

        Task<ICsUser> SelectedCreationCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<ICsUser> SelectedLastModifiedCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<ICsLocationSource> SelectedCreationCsLocationSourceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<ICsLocationSource> SelectedLastModifiedCsLocationSourceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
    }
}
