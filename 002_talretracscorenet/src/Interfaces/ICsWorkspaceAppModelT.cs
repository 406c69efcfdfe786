namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Typed form of the workspace app model contract; T names the model's own type.
    /// </summary>
    public interface ICsWorkspaceAppModelT<T> : ICsAppModelT<T>
    {
    }
}
