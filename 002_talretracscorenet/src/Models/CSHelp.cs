/*
 * Non-persistable model: asking for its default target database throws CsBreakoutException instead
 * of returning one.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Models
{
    public sealed class CSHelp : CsModelBaseT<CSHelp>
    {
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException("Can't GetDefaultTargetPersistenceCsDatabaseEnum() because this model is not persistable!");
        }
    }
}
