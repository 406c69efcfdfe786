namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Groups the per-field validators of model T.
    /// </summary>
    public interface ICsValidators<T>
    {
    }
}
