/*
 * Flags and an optional UTC timestamp that travel with model update requests to adjust their
 * handling.
 */
using System;

namespace talretra.cs.core.net.Models.Helper;

public class CsUpdateModelOptions
{
    public bool DisableValidation { get; set; }

    public bool DisableIndicateModification { get; set; }

    public bool InitPersistenceTable { get; set; }

    public bool DisableCreateDataChangeModel { get; set; }

    public DateTime? UtcNow { get; set; }
}
