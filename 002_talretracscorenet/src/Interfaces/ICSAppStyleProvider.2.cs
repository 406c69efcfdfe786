namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAppStyleProvider : ICSModelT<ICSAppStyleProvider>, ICSModel // Clever, yes, but not practically useful, stop it!
    {
        string AppStyleProviderClassName { get; set; }
        string AppStyleProviderName { get; set; }
        bool IsActive { get; set; }
        /// <summary>
        /// IsDefault marks the style provider to use when no other one is chosen.
        /// </summary>
        bool IsDefault { get; set; }
    }
}
