/*
 * Data-free marker, once per property or field; its presence alone carries meaning.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class CsClientIgnoreForPersistenceAttribute : Attribute
{
    public CsClientIgnoreForPersistenceAttribute()
    {
    }
}
