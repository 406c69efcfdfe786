/*
 * Declares lookups that map a model to its layout page or select-model page; each lookup has two
 * overloads, taking either a model instance or a model name string.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPagesHelper
    {
        ILayoutCsPage GetLayoutCsPageTFromCsModel(ICsModel csModel);
        ILayoutCsPage GetLayoutCsPageTFromCsModel(string modelName);

        ILayoutCsSelectModelPage GetLayoutCsSelectModelPageTFromCsModel(ICsModel csModel);
        ILayoutCsSelectModelPage GetLayoutCsSelectModelPageTFromCsModel(string modelName);
    }
}
