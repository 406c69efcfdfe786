/*
 * Data-free marker, once per property or field, inherited by overriding members.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public class CsPrimaryKeyAttribute : Attribute
{
    public CsPrimaryKeyAttribute()
    {
    }
}
