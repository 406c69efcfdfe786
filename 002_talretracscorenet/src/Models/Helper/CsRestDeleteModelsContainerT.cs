using System.Collections.Generic;

namespace talretra.cs.core.net.Models.Helper;

/// <summary>
///     All rest calls follow this structural standard (input ,output)
/// </summary>
public class CsRestDeleteModelsContainerT<T>
{
    /// <summary>
    /// Pairs several models with one shared set of deletion options.
    /// </summary>
    public List<T> CsModels { get; set; }

    /// <summary>
    /// Non-null is asserted only to the compiler; deserialization may still leave it null.
    /// </summary>
    public CsDeleteModelOptions CsDeleteModelOptions { get; set; } = default!;
}
