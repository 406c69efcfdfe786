/*
 * Marker attribute with no data, limited to one per field or property, with inheritance turned
 * off.
 */
using System;

namespace talretra.cs.core.net.Attributes
{
    [AttributeUsage(validOn: AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class PrimaryCodeAttribute : Attribute
    {
    }
}
