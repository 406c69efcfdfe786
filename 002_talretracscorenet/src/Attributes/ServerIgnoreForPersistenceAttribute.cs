/*
 * Sealed marker attribute with no data, at most once per field or property; Inherited keeps its
 * default of true.
 */
using System;

namespace talretra.cs.core.net.Attributes
{
    [AttributeUsage(validOn: AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ServerIgnoreForPersistenceAttribute : Attribute
    {
    }
}
