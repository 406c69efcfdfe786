/*
 * Marker attribute with no data that may repeat on one field or property and is marked
 * inheritable.
 */
using System;

namespace talretra.cs.core.net.Attributes
{
    [AttributeUsage(validOn: AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ForeignKeyAttribute : Attribute
    {
    }
}
