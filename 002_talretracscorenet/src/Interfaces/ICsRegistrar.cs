namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Sets up the app's type registrations. The generic overrides come after the base generic
    /// registrations so they can replace them.
    /// </summary>
    public interface ICsRegistrar
    {
        /// <summary>
        /// Lets callers skip Init when it has already run.
        /// </summary>
        bool IsInited { get; }

        void Init();
        void RegisterGenerics();
        void RegisterGenericsOverrides();
        void RegisterOthers();
    }
}
