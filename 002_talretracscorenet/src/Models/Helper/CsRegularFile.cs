/*
 * Holds file content as one optional string.
 */
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsRegularFile
    {
        public string? StringData { get; set; }
    }
}
