namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Registers the device for push notifications and exposes the channel it got.
    /// </summary>
    public interface ICsPushNotificationProvider
    {
        bool IsRegisteredForPushNotifications { get; }
        /// <summary>
        /// Only meaningful once IsRegisteredForPushNotifications is true.
        /// </summary>
        string ChannelId { get; }
        void RegisterForPushNotifications();
    }
}
