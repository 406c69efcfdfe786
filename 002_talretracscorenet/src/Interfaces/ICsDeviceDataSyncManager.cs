using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncManager
   {

      /// <summary>
      /// IsBusy can mark a run in progress, and the forceIfNotAlreadyRunning arguments below depend
      /// on that state.
      /// </summary>
      bool IsEnabled { get; set; }
      bool IsBusy { get; set; }

      /// <summary>
      /// Runs a sync for one data type T within the device, user and workspace in the parameters.
      /// </summary>
      Task<bool> SyncSpecificAsyncT<T>(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 bool forceIfNotAlreadyRunning);
      /// <summary>
      /// Delete unsuccessful sync data
      /// </summary>
      /// <returns></returns>
      bool DeleteUnsuccessfulSyncData(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters);

      /// <summary>
      /// Server only: Applies device data syncs - corresponding to sync response parent object (device data sync response)( to the server, specific to a certain data pipeline  (user data manager). For a given user, for a given device, for a given workspace, preferrably in a background service
      /// </summary>
      /// <returns></returns>
      Task<bool> ServerApplySyncSpecificAsyncT<T>(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 bool forceIfNotAlreadyRunning);

      /// <summary>
      /// Client only! Syncs server data to local data! Makes sure that entire dataset is synced!
      /// </summary>
      /// <returns></returns>
      Task<bool> ServerToLocalAsyncT<T>(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 ICsDataManagerT<T> currentDataManager,
                                 ICsClientServiceT<T> currentClientService);

      /// <summary>
      /// Both Clientside and serverside! 
      /// </summary>
      /// <returns></returns>
      Task<CsSyncResult> ApplyUnappliedSyncedChangesLocallyAsyncT<T>(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 ICsDataManagerT<T> currentDataManager);



      /// <summary>
      /// Client only! Syncs local data to server data!
      /// </summary>
      /// <returns></returns>
      Task LocalToServerAsyncT<T>(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 ICsDataManagerT<T> currentDataManager,
                                 ICsClientServiceT<T> currentClientService);

      /// <summary>
      /// Sync based on filters (CsWorkspace, CsUser access?) - "What would you like to sync? A particular dataType, or for xyz workspace, all, etc.
      /// </summary>
      /// <returns></returns>
      Task FullCsSyncAsync(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                  bool force);

      /// <summary>
      /// Returns local records not yet synced for one concept; limit caps the count, and null sets
      /// no cap.
      /// </summary>
      Task<List<ICsDeviceDataSyncableModel>> GetLocalUnSyncedAsync(ICsContext csContext,
                                 ICsDeviceDataSyncParameters csDeviceDataSyncParameters,
                                 Guid csConceptId,
                                 int? limit);
   }
}
