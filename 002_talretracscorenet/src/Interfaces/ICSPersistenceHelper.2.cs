/*
 * Handles database plumbing for one database enum at a time: database and table names, connection
 * strings, creation of the database, tables and indexes, provider command objects, and SQL clause
 * text built from a data query. Almost every member takes the context, the database enum and an
 * existing connection wrappers container, so one container can be passed through a sequence of
 * calls. Commands come back as object, so callers must cast them to their provider's command type.
 * Select, join, where and order-by text are produced separately and joined into one statement by
 * the caller.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceHelper
    {
        List<string> StringAspectNameSuffixList { get; }
        /// <summary>
        /// Connection string and database name both depend on the database enum, so two enums in
        /// one context can point at different databases.
        /// </summary>
        string ConnectionString(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        string DetermineDatabaseName(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// A table can only be created once its database exists, and indexes once the table exists,
        /// so these three calls run in that order; each reports success as bool.
        /// </summary>
        bool CreateDatabaseIfItDoesntExist(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        bool CreateTableIfItDoesntExist(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        bool CreateMissingTableIndexs(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The existence check and drop act on the same database enum target and report their
        /// outcome as bool.
        /// </summary>
        bool DoesDatabaseExist(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        bool DropDatabase(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Insert and delete commands are built from a single model.
        /// </summary>
        object GenerateInsertTableCommand(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        object GenerateUpdateTableCommand(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        /// <summary>
        /// This update overload works from a data query rather than a single model.
        /// </summary>
        object GenerateUpdateTableCommand(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery);
        object GenerateDeleteTableCommand(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);

        /// <summary>
        /// conceptName is optional and defaults to null.
        /// </summary>
        string GetTableName(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string conceptName = null);

        /// <summary>
        /// The returned wrapper is IDisposable, so whoever holds it must dispose it.
        /// </summary>
        ICSPersistenceConnectionWrapper GetNewConnection(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Select, where and order-by take only the context and the query. The join builder also
        /// takes the database enum and the container, the same parameters that GetTableName uses.
        /// </summary>
        string GenerateSelectClauseFromCSDataQuery(ICSContext csContext, ICSDataQuery csDataQuery);
        string GenerateJoinsClauseFromCSDataQuery(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery);
        string GenerateWhereClauseFromCSDataQuery(ICSContext csContext, ICSDataQuery csDataQuery);
        string GenerateOrderByClauseFromCSDataQuery(ICSContext csContext, ICSDataQuery csDataQuery);
    }
}
