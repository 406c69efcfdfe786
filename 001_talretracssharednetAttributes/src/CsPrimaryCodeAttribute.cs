/*
 * Data-free marker, once per property or field, not inherited by overriding members.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public class CsPrimaryCodeAttribute : Attribute
{
    public CsPrimaryCodeAttribute()
    {
    }
}
