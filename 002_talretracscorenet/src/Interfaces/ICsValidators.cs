namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Marks the validator set of model T; it declares no members.
    /// </summary>
    public interface ICsValidators<T>
    {
    }
}
