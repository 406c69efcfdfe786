namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Typed form of the app model contract; T names the model's own type. It does not extend
    /// ICsAppModel, so device data sync records (CsModelBaseT) can carry it.
    /// </summary>
    public interface ICsAppModelT<T> : ICsModelT<T>
    {
    }
}
