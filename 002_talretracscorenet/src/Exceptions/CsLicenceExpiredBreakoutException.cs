/*
 * Sealed exception that carries no message or data, so it can be told apart only by its type.
 */
using System;

namespace talretra.cs.core.net.Exceptions
{
    public sealed class CsLicenceExpiredBreakoutException : Exception
    {
        public CsLicenceExpiredBreakoutException()
        {
        }
    }
}
