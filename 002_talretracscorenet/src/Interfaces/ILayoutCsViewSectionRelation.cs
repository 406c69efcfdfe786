namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Section showing models related to a parent model.
    /// </summary>
    public interface ILayoutCsViewSectionRelation : ICSActionableContainer, ICSActionable
    {
        ICSMultipleViewModel CSViewModel { get; }
        /// <summary>
        /// Parent model whose related models are shown.
        /// </summary>
        ICSModel ParentCSModel { get; set; }
    }
}
