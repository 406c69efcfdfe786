/*
 * Declares a disposable wrapper around one database connection, tagged with a database enum, and a
 * disposable container that looks wrappers up and removes them by that same enum.
 */
using System;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPersistenceConnectionWrapper : IDisposable
    {
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum { get; }
        /// <summary>
        /// UnderlyingConnection is typed object and UnderlyingTransaction is settable, so one
        /// wrapper can carry a transaction alongside a connection of any provider type.
        /// </summary>
        object UnderlyingConnection { get; }
        object UnderlyingTransaction { get; set; }
    }

    public interface ICsPersistenceConnectionWrappersContainer : IDisposable
    {
        System.Threading.Tasks.Task<ICsPersistenceConnectionWrapper> GetPersistenceConnectionWrapperByCsDatabaseEnumAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum);
        bool RemovePersistenceConnectionWrapperByCsDatabaseEnum(CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum);
    }
}
