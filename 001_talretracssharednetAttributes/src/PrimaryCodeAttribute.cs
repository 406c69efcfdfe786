/*
 * Data-free marker for fields and properties.
 */
using System;

namespace talretra.cs.shared.net.Attributes
{
    /// <summary>
    /// Unlike the other markers, overriding members do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class PrimaryCodeAttribute : Attribute
    {
    }
}
