/*
 * Declares the device data sync contract: typed per-model sync steps, a full sync, cleanup of
 * unsuccessful sync data, and a query for local unsynced records. IsEnabled and IsBusy are
 * settable flags held on the manager across calls. The server-facing typed steps take both a data
 * manager and a client service for the same T, alongside the context and the sync parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataSyncManager
    {
        bool IsEnabled { get; set; }
        bool IsBusy { get; set; }





        /// <summary>
        /// forceIfNotAlreadyRunning has no default, so every caller chooses it, and the result
        /// comes back as Task&lt;bool&gt;.
        /// </summary>
        Task<bool> SyncSpecific<T>(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, bool forceIfNotAlreadyRunning);
        bool DeleteUnsuccessfulSyncData(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters);
        Task<bool> ServerApplySyncSpecific<T>(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, bool forceIfNotAlreadyRunning);

        Task<bool> ServerToLocal<T>(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, ICSDataManagerT<T> currentDataManager, ICSClientServiceT<T> currentClientService);
        /// <summary>
        /// Returns CSSyncResult rather than bool, and needs a data manager but no client service.
        /// </summary>
        Task<CSSyncResult> ApplyUnappliedSyncedChangesLocally<T>(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, ICSDataManagerT<T> currentDataManager);
        Task LocalToServer<T>(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, ICSDataManagerT<T> currentDataManager, ICSClientServiceT<T> currentClientService);
        Task FullCSSync(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, bool force);




        /// <summary>
        /// Takes a concept id and a nullable limit, and returns the models as
        /// ICSDeviceDataSyncableModel.
        /// </summary>
        List<ICSDeviceDataSyncableModel> GetLocalUnSynced(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters, Guid csConceptId, int? limit);
    }
}
