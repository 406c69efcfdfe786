using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This is the interface for the location helper. Generic.
    /// </summary>
    public interface ICsLocationHelper
    {
        /// <summary>
        /// Check IsLocationAvailableAsync before calling CurrentLocationAsync or
        /// ObtainLocationAsync. Both return a CsLocation for the given context.
        /// </summary>
        Task<bool> IsLocationAvailableAsync(ICsContext csContext);
        Task<CsLocation> CurrentLocationAsync(ICsContext csContext);
        Task<CsLocation> ObtainLocationAsync(ICsContext csContext);
    }
}
