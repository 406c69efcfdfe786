/*
 * Content page contract exposing a class name, a centre view, a child visibility flag, a title
 * prefix, and an async realtime status update.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsPage : ICsContentPage
    {
        string ClassName { get; }
        ICsContentView CenterView { get; }
        bool IsChildrenVisible { get; }
        string TitlePrefix { get; }

        Task UpdateCsRealtimeStatusAsync();
    }
}
