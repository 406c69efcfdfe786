/*
 * Defines a CsModelBase subclass with no fields of its own; asking it for its default target
 * persistence database always throws CsBreakoutException, so code that picks storage through that
 * call fails for it.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsConceptAspectSelectModelCancelled : CsModelBase
    {
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCsDatabaseEnum)}() because this model is not persistable!");
        }
    }
}
