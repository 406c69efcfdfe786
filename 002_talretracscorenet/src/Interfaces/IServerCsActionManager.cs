
/*
 * Extends an action manager with a settable container of existing persistence connection wrappers.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface IServerCsActionManager : ICsActionManager
    {
        ICsPersistenceConnectionWrappersContainer ExistingCsPersistenceConnectionWrappersContainer { get; set; }
    }
}
