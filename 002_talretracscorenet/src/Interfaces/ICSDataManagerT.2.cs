/*
 * Extends ICSDataManager with typed reads that return T or List<T> instead of ICSModel, plus a
 * typed default instance and a typed persistence manager. The reads take the same context,
 * database target and connection container as the base interface. Lookups cover one aspect, two
 * aspects, an ICSDataQuery, all models, an id and a code.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataManagerT<T> : ICSDataManager
    {
        T DefaultInstance { get; }
        ICSPersistenceManagerT<T> CSPersistenceManagerT { get; }

        /// <summary>
        /// The single-result aspect lookup has no operator parameter, unlike the list form below,
        /// whose operator defaults to "=".
        /// </summary>
        T GetModelByAspectName(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName, object aspectValue);
        List<T> GetModelsByAspectName(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName, object aspectValue, string aspectOperator = "=");
        /// <summary>
        /// This form also has no operators, whereas GetModelsByAspectNames takes two, each
        /// defaulting to "=".
        /// </summary>
        T GetModelByAspectNames(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName1, object aspectValue1, string aspectName2, object aspectValue2);
        List<T> GetModelsByAspectNames(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName1, object aspectValue1, string aspectName2, object aspectValue2, string aspectOperator1 = "=", string aspectOperator2 = "=");

        List<T> GetModelsByCSDataQuery(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery);
        

        List<T> GetModels(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);




        T GetModelById(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid id);
        /// <summary>
        /// Lookup by code, which the non-generic base interface does not offer.
        /// </summary>
        T GetModelByCode(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string code);
    }
}
