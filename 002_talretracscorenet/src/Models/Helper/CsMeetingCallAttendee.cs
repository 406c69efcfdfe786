/*
 * Attendee of a meeting call, holding its CsMeetingCall object, local and provider ids, a provider
 * token and the provider's untyped attendee object.
 */
namespace talretra.cs.core.net.Models.Helper
{
  public class CsMeetingCallAttendee
  {
    public CsMeetingCall CsMeetingCall { get; set; }
    public string CsMeetingCallAttendeeId { get; set; }
    public object ProviderMeetingCallAttendee { get; set; }
    public string ProviderMeetingCallAttendeeId { get; set; }
    public string ProviderMeetingCallAttendeeToken { get; set; }
  }
}
