/*
 * Background job contract: IsExecuting reports a run in progress, and ExecuteAsync runs the job,
 * optionally forced.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSBackgroundService
    {
        bool IsExecuting { get; }
        Task<bool> ExecuteAsync(ICSContext csContext, bool force);
    }
}
