namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This defines keyboard behavior to be called throughout the UI.
    /// </summary>
    public interface ICsKeyboardProvider
    {
        /// <summary>
        /// Called from UI code to hide the on-screen keyboard. It takes no arguments and returns
        /// nothing, so it cannot report failure.
        /// </summary>
        void DismissKeyboard();
    }
}
