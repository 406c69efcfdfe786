/*
 * Push notification source with a registration flag, a channel id and a call to register.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPushNotificationProvider
    {
        bool IsRegisteredForPushNotifications { get; }
        string ChannelId { get; }
        void RegisterForPushNotifications();
    }
}
