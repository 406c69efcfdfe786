/*
 * Creates a string hash of a string input asynchronously, given a context.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsHashProvider
    {
        Task<string> CreateHashAsync(ICsContext csContext, string input);
    }
}
