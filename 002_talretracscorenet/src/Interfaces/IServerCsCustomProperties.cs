/*
 * Adds a settable string CsContextKey to the custom properties contract.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface IServerCsCustomProperties : ICsCustomProperties
    {
        public string CsContextKey { get; set; }
    }
}
