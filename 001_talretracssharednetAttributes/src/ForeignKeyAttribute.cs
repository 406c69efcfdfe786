/*
 * Empty marker that one field or property may carry several times.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
public class ForeignKeyAttribute : Attribute
{
}
