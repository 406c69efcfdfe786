/*
 * Options for adding models: the three flags default to false and UtcNow to null, so a new
 * instance requests nothing special.
 */
using System;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsAddModelOptions
  {
    public Boolean DisableValidation { get; set; }
    public Boolean InitPersistenceTable { get; set; }
    public Boolean DisableCreateDataAddModel { get; set; }
    public DateTime? UtcNow { get; set; }

  }
}
