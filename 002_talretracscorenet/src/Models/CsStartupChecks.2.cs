/*
 * Non-persistable model with only the implicit parameterless constructor, whose database lookup
 * throws CsBreakoutException. Unlike CsStartup it is not sealed, so subclasses inherit the
 * throwing override unless they replace it.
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
  public class CsStartupChecks : CsModelBaseT<CsStartupChecks>
  {
    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      throw new Exceptions.CsBreakoutException("Can't GetDefaultTargetPersistenceCsDatabaseEnum() because this model is not persistable!");
    }

  }
}
