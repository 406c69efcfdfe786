using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Not persistable, so asking for its database target always throws.
    /// </summary>
    public sealed class CSHelp : CSModelBaseT<CSHelp>
    {
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            throw new BreakoutException("Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }
    }
}
