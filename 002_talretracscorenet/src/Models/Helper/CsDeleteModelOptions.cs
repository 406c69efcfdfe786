/*
 * Options for deleting models: every flag defaults to false except FailIfDoesntExist, which starts
 * true, and UtcNow starts null.
 */
using System;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsDeleteModelOptions
  {
    public Boolean IsDeletePermanent { get; set; }
    public Boolean FailIfDoesntExist { get; set; } = true;
    public Boolean DisableIndicateModification { get; set; }
    public Boolean DisableCreateDataChangeModel { get; set; }
    public DateTime? UtcNow { get; set; }
  }
}
