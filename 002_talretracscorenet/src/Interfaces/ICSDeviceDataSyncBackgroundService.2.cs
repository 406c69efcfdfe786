/*
 * Background service that adds CanSync, a check that takes the context and returns a bool.
 */
namespace talretra.cs.core.net.Interfaces
{
	public interface ICSDeviceDataSyncBackgroundService : ICSBackgroundService
	{
		public bool CanSync(ICSContext csContext);
	}
}
