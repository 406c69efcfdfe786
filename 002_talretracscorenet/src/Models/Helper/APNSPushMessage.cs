/*
 * Describes the JSON body of an Apple push notification: an aps object holding the alert title and
 * body, the badge count, and content-available, which starts at 1 for every new instance.
 */
using Newtonsoft.Json; 

namespace talretra.cs.core.net.Models.Helper
{
    public class APNSPushMessage
    {
        public APNSPushMessageDetail? aps { get; set; }
    }

    public class APNSPushMessageDetail
    {
        public APNSPushMessageAlert? alert { get; set; }
        public int badge { get; set; }
        [JsonProperty(PropertyName = "content-available")]
        public int contentavailable { get; set; } = 1;
    }

    public class APNSPushMessageAlert
    {
        public string? body { get; set; }
        public string? title { get; set; }
    }
}
