/*
 * Declares the persistence manager that callers use for transactions and for adding, updating and
 * deleting models in one database, with a typed variant that reads models back as T or List<T>.
 * Each call names the target database by enum and carries a connection wrappers container, and the
 * manager exposes the helper it works with. Single-model and list forms sit side by side for each
 * write.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPersistenceManager
    {
        /// <summary>
        /// The helper this manager exposes; the typed variant adds CsPersistenceHelperT for the row
        /// reads.
        /// </summary>
        ICsPersistenceHelper CsPersistenceHelper { get; }

        /// <summary>
        /// Begin, commit and rollback take the same database enum and container as the data calls,
        /// and the wrapper's UnderlyingTransaction is settable, so passing one container through
        /// begin, the writes and commit or rollback is how these signatures let them share a
        /// transaction.
        /// </summary>
        Task BeginTransactionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task CommitTransactionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task RollbackTransactionAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Each write returns Task&lt;bool&gt; rather than the stored model.
        /// </summary>
        Task<bool> AddModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        Task<bool> AddModelsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, List<ICsModel> csModels);
        /// <summary>
        /// Update and delete take the target id as its own Guid argument alongside the model.
        /// </summary>
        Task<bool> UpdateModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid id, ICsModel csModel);
        Task<bool> UpdateModelsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, List<ICsModel> csModels);
        /// <summary>
        /// Omitting the two flags passes isDeletePermanent false and failIfDoesntExist true.
        /// </summary>
        Task<bool> DeleteModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid id, ICsModel csModel, bool isDeletePermanent = false, bool failIfDoesntExist = true);
        Task<bool> DeleteModelsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, List<ICsModel> csModels, bool isDeletePermanent = false, bool failIfDoesntExist = true);

        /// <summary>
        /// Updates by data query rather than by a list of models, matching the query overload of
        /// GenerateUpdateTableCommandAsync on the helper.
        /// </summary>
        Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataQuery csDataQuery);
    }

    public interface ICsPersistenceManagerT<T> : ICsPersistenceManager
    {
        ICsPersistenceHelperT<T> CsPersistenceHelperT { get; }
 
        Task<T> GetModelByIdAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid id);
        /// <summary>
        /// Here each pair is value before name, the reverse of the helper's name, value, operator
        /// triples, and only two pairs are offered; positional callers must follow this order, or
        /// use named arguments.
        /// </summary>
        Task<List<T>> GetModelsByAspectNamesAndValuesAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
        , object aspectValue1, string aspectName1, string aspectOperator1 = "=", object aspectValue2 = null, string aspectName2 = null, string aspectOperator2 = "=");
        Task<List<T>> GetModelsByCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataQuery csDataQuery);
        Task<T> GetModelByNameAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string name);
        Task<List<T>> GetModelsAllAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
    }
}
