/*
 * Non-persistable model whose constructor only chains to the base. Asking for its default target
 * database throws BreakoutException.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Models
{
    public sealed class CSStartup : CSModelBaseT<CSStartup>
    {
        public CSStartup() : base()
        {
        }

        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            throw new BreakoutException("Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }
    }
}
