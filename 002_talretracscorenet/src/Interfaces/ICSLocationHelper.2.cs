/*
 * Declares three asynchronous location operations, each taking a context: an availability check
 * and two calls that return a CSLocation.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Models.Helper;
    using System.Threading.Tasks;

    public interface ICSLocationHelper
    {
        Task<bool> IsLocationAvailableAsync(ICSContext csContext);

        Task<CSLocation> CurrentLocationAsync(ICSContext csContext);

        Task<CSLocation> ObtainLocationAsync(ICSContext csContext);
    }
}
