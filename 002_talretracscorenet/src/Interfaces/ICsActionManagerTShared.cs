/*
 * Adds a typed DefaultInstance property to ICsActionManagerShared.
 */
namespace talretra.cs.core.net.Interfaces;

public interface ICsActionManagerTShared<T> : ICsActionManagerShared
{
    T DefaultInstance { get; }
}
