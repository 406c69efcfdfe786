/*
 * Adds a settable view model typed by T beside the untyped one inherited from ICSContentView.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSContentViewT<T> : ICSContentView
	{
		ICSViewModelT<T> CSViewModelT { get; set; }
	}
}
