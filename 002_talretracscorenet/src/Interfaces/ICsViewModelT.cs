/*
 * Generic view model that adds typed access to the bound model in three forms, plus a typed data
 * manager.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewModelT<T> : ICsViewModel
    {
        T BoundAsT { get; set; }
        ICsModelT<T> BoundAsCsModelT { get; }
        ICsAppModelT<T> BoundAsCsAppModelT { get; }
        ICsDataManagerT<T> CsDataManagerT { get; }
    }
}
