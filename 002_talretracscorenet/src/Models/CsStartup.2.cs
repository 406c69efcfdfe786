/*
 * Sealed, non-persistable model: asking it for a default target database throws
 * CsBreakoutException, so persistence code must not send a CsStartup through that call.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
  public sealed class CsStartup : CsModelBaseT<CsStartup>
  {
    public CsStartup() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      throw new Exceptions.CsBreakoutException("Can't GetDefaultTargetPersistenceCsDatabaseEnum() because this model is not persistable!");
    }
  }
}
