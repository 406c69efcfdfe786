/*
 * Json.NET settings used by CSRESTString. Dates are written in ISO format and converted to UTC,
 * date-like strings are parsed as DateTime, floats are read as double and default values are
 * written. Output has no indentation, and StringEnumConverter writes enums by name rather than
 * number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace talretra.cs.core.net.Models.Helper
{
    public class CSJsonSerializerSettings : JsonSerializerSettings
    {
        public CSJsonSerializerSettings()
        {
            DateFormatHandling = DateFormatHandling.IsoDateFormat;
            DateParseHandling = DateParseHandling.DateTime;
            DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            DefaultValueHandling = DefaultValueHandling.Include;
            FloatParseHandling = FloatParseHandling.Double;
            FloatFormatHandling = FloatFormatHandling.DefaultValue;
            Formatting = Formatting.None;
            MetadataPropertyHandling = MetadataPropertyHandling.Default;
            Converters.Add(new StringEnumConverter());
        }
    }
}
