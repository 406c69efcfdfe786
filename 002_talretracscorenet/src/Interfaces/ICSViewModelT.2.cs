/*
 * Generic view model contract adding typed access to the bound value, its model and app model
 * wrappers, and a typed data manager.
 */
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewModelT<T> : ICSViewModel, ICSActionable
    {
        T BoundAsT { get; set; }
        ICSModelT<T> BoundAsCSModelT { get; }
        ICSAppModelT<T> BoundAsCSAppModelT { get; }
        ICSDataManagerT<T> CSDataManagerT { get; }
    }
}
