/*
 * Background job contract: an executing flag and a forced or normal async run that returns a bool.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsBackgroundService
    {
        bool IsExecuting { get; }

        Task<bool> ExecuteAsync(ICsContext csContext, bool force);
    }
}
