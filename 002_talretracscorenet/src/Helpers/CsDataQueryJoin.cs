/*
 * Describes one join of a query: its type, the database and table it reaches, an alias, and the
 * aspects that form the join condition. The aspects can be passed in or chained on with
 * AddCsDataQueryAspect.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    public sealed class CsDataQueryJoin : ICsDataQueryJoin
    {
        #region Public Properties

        public CsEnums.CsDataQueryJoinTypeEnum JoinType
        {
            get;
            private set;
        }

        public CsEnums.CsDatabaseEnum TableCsDatabaseEnum
        {
            get;
            private set;
        }

        public string TableName
        {
            get;
            private set;
        }

        public string TableAlias
        {
            get;
            private set;
        }

        public List<ICsDataQueryAspect> JoinCsDataQueryAspects
        {
            get;
            private set;
        }
        #endregion // Public Properties

        #region Constructors

        public CsDataQueryJoin(CsEnums.CsDataQueryJoinTypeEnum joinType, CsEnums.CsDatabaseEnum tableCsDatabaseEnum, string tableName, string tableAlias, List<ICsDataQueryAspect> joinCsDataQueryAspects = null)
        {
            JoinType = joinType;
            TableCsDatabaseEnum = tableCsDatabaseEnum;
            // The name and alias are kept as given; only an empty-string TableName is checked, and
            // that check happens in CsDataQuery.Validate.
            TableAlias = tableAlias;
            TableName = tableName;
            // A null list becomes an empty one so AddCsDataQueryAspect can append to it, but
            // CsDataQuery.Validate rejects a join that still has no aspects.
            JoinCsDataQueryAspects = joinCsDataQueryAspects ?? new List<ICsDataQueryAspect>();
        }

        #endregion // Constructors

        /// <summary>
        /// Adds a join condition and returns this join, so conditions can be chained.
        /// </summary>
        public CsDataQueryJoin AddCsDataQueryAspect(ICsDataQueryAspect csDataQueryAspect)
        {
            JoinCsDataQueryAspects.Add(csDataQueryAspect);
            return this;
        }

    }
}
