/*
 * Meeting call record with string ids that keeps the provider's own call as an untyped object.
 */
namespace talretra.cs.core.net.Models.Helper
{
  public class CsMeetingCall
  {
    public string CsMeetingCallId { get; set; }
    public string ProviderMeetingCallId { get; set; }
    public object ProviderMeetingCall { get; set; }
    public string ClientRequestToken { get; set; }
    public string MeetingHostId { get; set; }
  }
}
