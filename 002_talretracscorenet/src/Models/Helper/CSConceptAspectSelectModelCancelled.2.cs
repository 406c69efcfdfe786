/*
 * A model type with no data of its own. Asking it for a default persistence database throws
 * BreakoutException, so any save path that needs that answer fails for this type.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Exceptions;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    public class CSConceptAspectSelectModelCancelled : CSModelBase
    {
        #region Persistence
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            throw new BreakoutException($"Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }
        #endregion
    }
}
