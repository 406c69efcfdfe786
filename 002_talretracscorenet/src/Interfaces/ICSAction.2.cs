namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// A model for a user action, holding its name, icon and flags for read-only UI, popups and
    /// whether it is active.
    /// </summary>
    public interface ICSAction : ICSModelT<ICSAction>, ICSModel // Clever, yes, but not practically useful, stop it!
    {
        string ActionName { get; set; }
        string ActionIconName { get; set; }
        bool IsUIReadonly { get; set; }
        bool IsPopupRequired { get; set; }
        bool IsActive { get; set; }
    }
}
