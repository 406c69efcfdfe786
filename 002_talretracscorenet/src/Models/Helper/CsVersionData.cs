/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsVersionData
    {
        public CsVersionData()
        {

        }
    }
}
