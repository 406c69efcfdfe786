namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Marks a layout container whose content can be validated.
    /// </summary>
    public interface IValidatableContainer
    {
    }
}
