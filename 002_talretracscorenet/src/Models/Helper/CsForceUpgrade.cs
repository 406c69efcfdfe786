/*
 * Sealed model built directly on CsModelBase, with no properties or overrides beyond a constructor
 * that chains to base.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{
  public sealed class CsForceUpgrade : CsModelBase
  {
    public CsForceUpgrade() : base()
    {
    }
  }
}
