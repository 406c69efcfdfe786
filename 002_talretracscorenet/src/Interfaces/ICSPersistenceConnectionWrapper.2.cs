/*
 * Disposable wrapper that pairs an underlying connection, typed as object, with the database enum
 * value it belongs to.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceConnectionWrapper : IDisposable
    {
        Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum { get; }
        object UnderlyingConnection { get; }
    }
}
