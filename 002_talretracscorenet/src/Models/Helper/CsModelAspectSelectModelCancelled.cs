/*
 * Non-persistable model that adds no data; asking it for a default target database always throws
 * CsBreakoutException.
 */
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsModelAspectSelectModelCancelled : CsModelBase
  {
    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      throw new Exceptions.CsBreakoutException("Can't GetDefaultTargetPersistenceCsDatabaseEnum() because this model is not persistable!");
    }
  }
}
