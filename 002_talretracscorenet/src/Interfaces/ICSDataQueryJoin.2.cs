/*
 * One join in a query: the join type, the database target and table name of the joined table, an
 * alias, and its own list of conditions.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataQueryJoin
    {
        CSEnums.CSDataQueryJoinTypeEnum JoinType { get; }
        CSEnums.CSDatabaseEnum TableCSDatabaseEnum { get; }
        string TableName { get; }
        string TableAlias { get; }

        List<ICSDataQueryAspect> JoinCSDataQueryAspects { get; }
    }
}
