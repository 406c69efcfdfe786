using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataQuery
    {
        /// <summary>
        /// The query type tells the persistence layer how to read the aspect, join and order-by
        /// lists below.
        /// </summary>
        talretra.cs.core.net.Enums.CsEnums.CsDataQueryTypeEnum QueryType { get; }

        List<ICsDataQueryAspect> CsDataQueryAspects { get; }
        List<ICsDataQueryJoin> CsDataQueryJoins { get; }
        List<ICsDataQueryOrderByAspect> CsDataQueryOrderByAspects { get; }

        /// <summary>
        /// Each adds to its list and returns the query, so a query can be built in one chain.
        /// </summary>
        ICsDataQuery AddCsDataQueryAspect(ICsDataQueryAspect csDataQueryAspect);
        ICsDataQuery AddCsDataQueryJoin(ICsDataQueryJoin csDataQueryJoin);
    }
}
