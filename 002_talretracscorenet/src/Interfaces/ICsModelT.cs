namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Typed form of the model contract; T names the model's own type.
    /// </summary>
    public interface ICsModelT<T> : ICsModel
    {
    }
}
