/*
 * Declares a device signature as six settable string properties, named only by number. It extends
 * no other interface.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Models;

    public interface ICSDeviceSignature
    {
        string Property1 { get; set; }
        string Property2 { get; set; }
        string Property3 { get; set; }
        string Property4 { get; set; }
        string Property5 { get; set; }
        string Property6 { get; set; }
    }
}
