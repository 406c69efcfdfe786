/*
 * Content view that reports its class name.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsView : ICsContentView
    {
        string ClassName { get; }
    }
}
