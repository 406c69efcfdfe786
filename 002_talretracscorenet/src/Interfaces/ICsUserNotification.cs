/*
 * Read-only notification contract carrying a target user id, a message text and an app deep link.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserNotification : ICsModel
    {
        Guid CsUserId { get; }
        string Message { get; }
        string AppDeepLink { get; }
    }
}
