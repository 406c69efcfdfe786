/*
 * Configures Newtonsoft.Json settings, either on the single shared instance or on any settings
 * object passed to ApplySettings: ISO UTC dates, compact output, enum names as strings and type
 * names written for every object. When reading, those type names are resolved through a nested
 * binder that refuses any type outside an allowed set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace talretra.cs.core.net.Models.Helper
{
	public class TypedCsJsonSerializerSettings : JsonSerializerSettings
	{
		/// <summary>
		/// The constructor is private, so this property holds the only instance of the class.
		/// </summary>
		public static TypedCsJsonSerializerSettings SharedInstance { get; } = new TypedCsJsonSerializerSettings();
		private TypedCsJsonSerializerSettings()
		{
			ApplySettings(this);
		}

		public static void ApplySettings(JsonSerializerSettings jsonSerializerSettings)
		{
			jsonSerializerSettings.DateFormatHandling = DateFormatHandling.IsoDateFormat;
			jsonSerializerSettings.DateParseHandling = DateParseHandling.DateTime;
			jsonSerializerSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
			jsonSerializerSettings.DefaultValueHandling = DefaultValueHandling.Include;
			jsonSerializerSettings.FloatParseHandling = FloatParseHandling.Double;
			jsonSerializerSettings.FloatFormatHandling = FloatFormatHandling.DefaultValue;
			jsonSerializerSettings.Formatting = Formatting.None;
			jsonSerializerSettings.MetadataPropertyHandling = MetadataPropertyHandling.Default;
			jsonSerializerSettings.TypeNameHandling = TypeNameHandling.All;
			jsonSerializerSettings.SerializationBinder = new KnownTypesSerializationBinder();
			jsonSerializerSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
		}

		/// <summary>
		/// Binds the type names that are read to this product's own types, to System value types and
		/// strings, and to arrays and generic collections of these; any other type name is refused.
		/// </summary>
		private class KnownTypesSerializationBinder : DefaultSerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The base binder resolves the name first, and the resolved type is then checked;
				// a disallowed type raises an exception.
				Type type = base.BindToType(assemblyName, typeName);
				return IsKnown(type) ? type : throw new JsonSerializationException($"Type {typeName} is not allowed.");
			}

			private static bool IsKnown(Type type)
			{
				if (type.IsArray) return IsKnown(type.GetElementType());
				// Each generic argument must pass as well: List<string> passes, while
				// Dictionary<string, Uri> fails because Uri is a System reference type other than
				// string.
				if (type.IsGenericType && !type.GetGenericArguments().All(IsKnown)) return false;
				// Types in the global namespace have a null namespace and fail every test here.
				return (type.Namespace == "System" && (type.IsValueType || type == typeof(string))) || type.Namespace == "System.Collections.Generic" || type.Namespace?.StartsWith("talretra") == true;
			}
		}
	}
}
