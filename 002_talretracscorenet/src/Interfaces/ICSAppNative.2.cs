namespace talretra.cs.core.net.Interfaces
{
    // Will be implemented in the respective UIPlatform's App (ie: AndroidApp)
    // Generally Newed as first element in the UIPlatform's App's Mainmethod
    // Note that in iOS, the scene's are not an indication that the App started - it's a misnomer, they live on even when the app is no longer running
    public interface ICSAppNative
    {
        /// <summary>
        /// Builds the shared app part that the platform app hosts.
        /// </summary>
        ICSAppCrossPlatform GetNewCSAppCrossPlatform();
        /// <summary>
        /// "Try" because some platforms do not let an app quit itself.
        /// </summary>
        void TryQuit();
    }
}
