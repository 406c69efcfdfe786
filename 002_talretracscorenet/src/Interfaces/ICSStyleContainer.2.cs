/*
 * Style holder with a single read-only system logo file name.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSStyleContainer
    {
        string SystemLogoFileName { get; }
    }
}
