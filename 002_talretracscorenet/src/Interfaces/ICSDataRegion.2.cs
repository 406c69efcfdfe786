/*
 * Data region model with a name, a base URL, and flags for active and debug-only regions.
 */
using talretra.cs.core.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataRegion : ICSModelT<ICSDataRegion>
    {
        string DataRegionName { get; set; }
        string DataRegionBaseUrl { get; set; }

        bool IsActive { get; set; }
        bool IsOnlyForDebug { get; set; }
    }
}
