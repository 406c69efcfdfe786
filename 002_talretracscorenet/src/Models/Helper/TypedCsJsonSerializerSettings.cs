using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
	public class TypedCsJsonSerializerSettings : JsonSerializerSettings
	{
		/// <summary>
		/// One shared mutable instance, so changing it affects every user.
		/// </summary>
		public static TypedCsJsonSerializerSettings SharedInstance { get; } = new TypedCsJsonSerializerSettings();
		private TypedCsJsonSerializerSettings()
		{
			ApplySettings(this);
		}

		/// <summary>
		/// Writes dates as ISO in UTC, writes enums as names and adds type names to all JSON. Each
		/// call adds another StringEnumConverter, so one settings object should be passed in only
		/// once.
		/// </summary>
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
			jsonSerializerSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
		}
	}
}
