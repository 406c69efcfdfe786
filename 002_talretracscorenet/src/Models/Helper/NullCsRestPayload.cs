/*
 * Placeholder payload type whose only property holds a fixed description text.
 */
namespace talretra.cs.core.net.Models.Helper;

public class NullCsRestPayload
{
    public string NullCsRestPayloadDescription { get; set; } = "This is a NullCsRestPayload.";
}
