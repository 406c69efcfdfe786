/*
 * Read-only notification for one user, with a message and an app deep link string.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserNotification : ICSModel
    {
        Guid CSUserId { get; }
        string Message { get; }
        string AppDeepLink { get; }
    }
}
