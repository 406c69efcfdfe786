/*
 * Describes one join in a data query: the join type, the database, table and alias being joined,
 * and the list of query aspects that belong to that join. The constructor sets every value once,
 * and the private setters mean a consumer can read the join but cannot reassign its parts
 * afterwards.
 */
using talretra.cs.core.net.Enums;
using System.Collections.Generic;
using talretra.cs.core.net.Constants;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Comparers;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Sealed, so the join's shape is fixed by this class alone.
    /// </summary>
    public sealed class CSDataQueryJoin : ICSDataQueryJoin
    {
        #region properties
        #region aspect
        /// <summary>
        /// JoinType
        /// </summary>
        public CSDataQueryJoinTypeEnum JoinType { get; private set; }
        #endregion

        #region table
        /// <summary>
        /// TableCSDatabaseEnum
        /// </summary>
        public CSDatabaseEnum TableCSDatabaseEnum { get; private set; }
        /// <summary>
        /// TableName
        /// </summary>
        public string TableName { get; private set; }
        /// <summary>
        /// TableAlias
        /// </summary>
        public string TableAlias { get; private set; }
        #endregion

        #region aspects
        /// <summary>
        /// JoinCSDataQueryAspects
        /// </summary>
        public List<ICSDataQueryAspect> JoinCSDataQueryAspects { get; private set; }
        #endregion
        #endregion

        #region constructors
        /// <summary>
        /// CSDataQueryJoin
        /// </summary>
        /// <param name="joinType"></param>
        /// <param name="tableCSDatabaseEnum"></param>
        /// <param name="tableName"></param>
        /// <param name="tableAlias"></param>
        /// <param name="joinCSDataQueryAspects"></param>
        public CSDataQueryJoin(CSDataQueryJoinTypeEnum joinType, CSDatabaseEnum tableCSDatabaseEnum, string tableName, string tableAlias, 
            List<ICSDataQueryAspect> joinCSDataQueryAspects)
        {
            // No argument is checked, so a null table name, alias or aspect list is stored exactly
            // as given.
            JoinType = joinType;
            TableCSDatabaseEnum = tableCSDatabaseEnum;
            TableAlias = tableAlias;
            TableName = tableName;
            // The list reference is kept, not copied, so items the caller later adds to or removes
            // from that list show up in JoinCSDataQueryAspects.
            JoinCSDataQueryAspects = joinCSDataQueryAspects;
        }
        #endregion
    }
}
