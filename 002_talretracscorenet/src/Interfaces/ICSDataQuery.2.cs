/*
 * Read-only query description made of a query type, a list of conditions, a list of joins and a
 * list of ordering aspects.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataQuery
    {
        CSEnums.CSDataQueryTypeEnum QueryType { get; }
        List<ICSDataQueryAspect> CSDataQueryAspects { get; }
        List<ICSDataQueryJoin> CSDataQueryJoins { get; }

        List<ICSDataQueryOrderByAspect> CSDataQueryOrderByAspects { get; }
    }
}
