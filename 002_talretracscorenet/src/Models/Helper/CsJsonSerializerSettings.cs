/*
 * Defines one shared Newtonsoft.Json settings object and a routine that stamps the same options
 * onto any JsonSerializerSettings. The private constructor makes SharedInstance the only instance
 * of this class; it is mutable and shared, so a change to it affects every serialization that
 * passes it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsJsonSerializerSettings : JsonSerializerSettings
    {
        public static CsJsonSerializerSettings SharedInstance { get; } = new CsJsonSerializerSettings();

        private CsJsonSerializerSettings()
        {
            ApplySettings(this);
        }


        /// <summary>
        /// Dates are written as ISO 8601 in UTC, no $type metadata is emitted, and enums are
        /// written by member name instead of number. Each call appends another StringEnumConverter,
        /// so applying it twice to one object leaves two.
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
            jsonSerializerSettings.TypeNameHandling = TypeNameHandling.None;
            jsonSerializerSettings.Converters.Add(new StringEnumConverter());
        }
    }
}
