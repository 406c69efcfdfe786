/*
 * Data-free marker, at most once per field or property, inherited by overrides.
 */
using System;

namespace talretra.cs.shared.net.Attributes;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
public class PrimaryKeyAttribute : Attribute
{
}
