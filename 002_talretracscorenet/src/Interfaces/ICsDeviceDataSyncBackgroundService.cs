/*
 * Adds a check of whether syncing can run for a given context.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataSyncBackgroundService : ICsBackgroundService
    {
        bool CanSync(ICsContext csContext);
    }
}
