/*
 * Describes one join of an ICsDataQuery: its join type, the table, alias and database it reaches,
 * and the aspects forming its join condition.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataQueryJoin
    {

        talretra.cs.core.net.Enums.CsEnums.CsDataQueryJoinTypeEnum JoinType { get; }
        talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum TableCsDatabaseEnum { get; }
        string TableName { get; }
        string TableAlias { get; }

        List<ICsDataQueryAspect> JoinCsDataQueryAspects { get; }

    }

}
