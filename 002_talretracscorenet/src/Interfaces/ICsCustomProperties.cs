namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Properties the caller hands in with the context; IServerCsCustomProperties extends it.
    /// </summary>
    public interface ICsCustomProperties
    {
    }
}
