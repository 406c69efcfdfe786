/*
 * Data-free marker that may repeat on one property or field and is inherited.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
public class CsForeignKeyAttribute : Attribute
{

    public CsForeignKeyAttribute()
    {
    }
}
