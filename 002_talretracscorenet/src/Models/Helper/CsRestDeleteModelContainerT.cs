namespace talretra.cs.core.net.Models.Helper;

/// <summary>
///     All rest calls follow this structural standard (input ,output)
/// </summary>
public class CsRestDeleteModelContainerT<T>
{
    /// <summary>
    /// Pairs one model with the options for its deletion.
    /// </summary>
    public T CsModel { get; set; }

    /// <summary>
    /// Non-null is asserted only to the compiler; deserialization may still leave it null.
    /// </summary>
    public CsDeleteModelOptions CsDeleteModelOptions { get; set; } = default!;
}
