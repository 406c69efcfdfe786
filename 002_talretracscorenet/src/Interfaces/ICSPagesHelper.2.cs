/*
 * Maps a model to its layout page and to its select-model layout page; each lookup takes either a
 * model instance or a model name string.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPagesHelper
    {
        ILayoutCSAppPage GetLayoutCSAppPageTFromCSModel(ICSModel csModel);
        ILayoutCSAppPage GetLayoutCSAppPageTFromCSModel(string modelName);

        ILayoutCSAppSelectModelPage GetLayoutCSAppSelectModelPageTFromCSModel(ICSModel csModel);
        ILayoutCSAppSelectModelPage GetLayoutCSAppSelectModelPageTFromCSModel(string modelName);
    }
}
