/*
 * Disposable holder of connection wrappers selected by database enum; a wrapper is fetched for a
 * context and enum, and the remove call reports through its bool whether it removed one.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceConnectionWrappersContainer : IDisposable
    {
        ICSPersistenceConnectionWrapper GetPersistenceConnectionWrapperByCSDatabaseEnum(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum);
        bool RemovePersistenceConnectionWrapperByCSDatabaseEnum(Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum);
    }
}
