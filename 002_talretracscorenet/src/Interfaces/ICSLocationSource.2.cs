/*
 * Declares the location source model: a source name plus three flags for connection-derived,
 * mocked and hardware-derived locations.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Models;

    public interface ICSLocationSource : ICSModelT<ICSLocationSource>, ICSModel
    {
        string SourceName { get; set; }
        bool IsLocationConnectionDerived { get; set; }
        bool IsLocationConnectionMocked { get; set; }
        bool IsLocationHardwareDerived { get; set; }
    }
}
