/*
 * Adds typed reads to the persistence manager, returning T or List<T> by id, by name, by up to two
 * aspect conditions, by data query, or for all rows.
 */
using System;
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceManagerT<T> : ICSPersistenceManager
    {
        ICSPersistenceHelperT<T> CSPersistenceHelperT { get; }

        T GetModelById(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid id);
        /// <summary>
        /// The value comes before the name here, the reverse of the helper's name-then-value order,
        /// and only two conditions are allowed where the helper takes three.
        /// </summary>
        List<T> GetModelsByAspectNamesAndValues(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, object aspectValue1, string aspectName1, string aspectOperator1 = "=", object aspectValue2 = null, string aspectName2 = null, string aspectOperator2 = "=");
        List<T> GetModelsByCSDataQuery(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Interfaces.ICSDataQuery csDataQuery);
        T GetModelByName(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string name);
        List<T> GetModelsAll(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
    }
}
