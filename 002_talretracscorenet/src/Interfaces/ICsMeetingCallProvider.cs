/*
 * Declares a meeting-call provider. Each member takes the context plus a CsMeetingCall or a
 * CsMeetingCallAttendee, covering creating, getting and ending calls and getting, adding, leaving
 * and listing attendees.
 */
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMeetingCallProvider
    {
        Task CreateCsMeetingCallAsync(ICsContext csContext, CsMeetingCall csMeetingCall);
        /// <summary>
        /// Both single-item getters return object, so callers must cast the result. Only the
        /// attendee list comes back typed.
        /// </summary>
        Task<object> GetCsMeetingCallAsync(ICsContext csContext, CsMeetingCall csMeetingCall);
        Task EndCsMeetingCallAsync(ICsContext csContext, CsMeetingCall csMeetingCall);
        Task<object> GetCsMeetingCallAttendeeAsync(ICsContext csContext, CsMeetingCallAttendee csMeetingCallAttendee);
        Task LeaveCsMeetingCallAttendeeAsync(ICsContext csContext, CsMeetingCallAttendee csMeetingCallAttendee);
        Task AddCsMeetingCallAttendeeAsync(ICsContext csContext, CsMeetingCallAttendee csMeetingCallAttendee);
        Task<List<CsMeetingCallAttendee>> GetCsMeetingCallAttendeesAsync(ICsContext csContext, CsMeetingCall csMeetingCall);
    }
}
