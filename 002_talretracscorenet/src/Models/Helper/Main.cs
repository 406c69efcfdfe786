/*
 * Declares an empty sealed class with no members.
 */
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class Main
    {

    }
}
