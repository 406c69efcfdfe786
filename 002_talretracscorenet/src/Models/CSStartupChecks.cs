/*
 * Unsealed non-persistable model: asking for its default target database throws BreakoutException,
 * and derived types inherit this unless they override it.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Models
{
    public class CSStartupChecks : CSModelBaseT<CSStartupChecks>
    {
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            throw new BreakoutException("Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }
    }
}
