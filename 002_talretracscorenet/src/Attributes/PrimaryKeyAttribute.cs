/*
 * Marker attribute with no data, at most once per field or property, and marked inheritable to
 * overriding members.
 */
using System;

namespace talretra.cs.core.net.Attributes
{
    [AttributeUsage(validOn: AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PrimaryKeyAttribute : Attribute
    {
    }
}
