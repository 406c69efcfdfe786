/*
 * Declares the per-database persistence helper: it builds connection strings and database names,
 * creates, saves or drops databases, tables and indexes, and produces insert, update and delete
 * commands and query clause text. Most members take the context, a database enum that picks the
 * store, and a connection wrappers container, so one container can be handed through a whole
 * sequence of calls. The typed variant adds row reads that return List<T>.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPersistenceHelper
    {
        /// <summary>
        /// A list of suffixes tied to aspect names, exposed through a getter only; because it is a
        /// List, callers can still change its contents.
        /// </summary>
        List<string> StringAspectNameSuffixList { get; }

        Task<string> ConnectionStringAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<string> DetermineDatabaseNameAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// Each setup step reports through a Task&lt;bool&gt;, so a caller running database, table
        /// and index creation in turn can stop at the first false.
        /// </summary>
        Task<bool> CreateDatabaseIfItDoesntExistAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> CreateTableIfItDoesntExistAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> CreateMissingTableIndexsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<bool> DoesDatabaseExistAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> SaveDatabaseAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> DropDatabaseAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The generate-command methods return Task&lt;object&gt;, leaving the concrete command
        /// type to the implementation for each database; callers must cast to that provider's type.
        /// </summary>
        Task<object> GenerateInsertTableCommandAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        Task<object> GenerateUpdateTableCommandAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        /// <summary>
        /// This overload builds an update from a data query instead of a single model, matching the
        /// input that UpdateModelsByCsDataQueryAsync on the persistence manager takes.
        /// </summary>
        Task<object> GenerateUpdateTableCommandAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataQuery csDataQuery);
        Task<object> GenerateDeleteTableCommandAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);

        /// <summary>
        /// conceptName defaults to null, so a call without it leaves the table choice to the
        /// implementation.
        /// </summary>
        Task<string> GetTableNameAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string conceptName = null);

        /// <summary>
        /// The returned wrapper is IDisposable; whoever keeps it outside a container must dispose
        /// it.
        /// </summary>
        Task<ICsPersistenceConnectionWrapper> GetNewConnectionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Select, where and order-by clauses are built from the context and data query alone; only
        /// the joins clause also takes a database enum and container, the same inputs
        /// GetTableNameAsync uses.
        /// </summary>
        Task<string> GenerateSelectClauseFromCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
        Task<string> GenerateJoinsClauseFromCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataQuery csDataQuery);
        Task<string> GenerateWhereClauseFromCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
        Task<string> GenerateOrderByClauseFromCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    }

    public interface ICsPersistenceHelperT<T> : ICsPersistenceHelper
    {
        /// <summary>
        /// Tells callers whether a query may join tables held in different databases.
        /// </summary>
        bool IsMultipleDBJoinSupported { get; }

        /// <summary>
        /// Takes up to three name, value and operator triples; each operator defaults to "=", and a
        /// triple left at its defaults has a null name and value. Example: passing only aspectName1
        /// "RoleName" and aspectValue1 "Admin" supplies one condition with the "=" operator.
        /// </summary>
        Task<List<T>> SelectByAspectNamesAndValuesAsync(
            ICsContext csContext
            , CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum
            , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer

            , string aspectName1 = null
            , object aspectValue1 = null
            , string aspectOperator1 = "="

            , string aspectName2 = null
            , object aspectValue2 = null
            , string aspectOperator2 = "="

            , string aspectName3 = null
            , object aspectValue3 = null
            , string aspectOperator3 = "=");

        /// <summary>
        /// Takes a complete select statement as text rather than a data query and returns its rows
        /// as List&lt;T&gt;.
        /// </summary>
        Task<List<T>> SelectCustomSqlAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string selectSql);
    }
}
