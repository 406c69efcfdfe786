/*
 * Sealed, data-free marker allowed once per property or field; presence alone carries meaning.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class CsServerIgnoreForPersistenceAttribute : Attribute
{
    public CsServerIgnoreForPersistenceAttribute()
    {
    }
}
