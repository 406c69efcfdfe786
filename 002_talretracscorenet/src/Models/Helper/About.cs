/*
 * Declares an empty class that has no members or behaviour.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class About
    {
    }
}
