/*
 * Sealed, data-free marker for fields and properties; only its presence carries meaning.
 */
using System;

namespace talretra.cs.shared.net.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class ClientIgnoreForPersistenceAttribute : Attribute
    {
    }
}
