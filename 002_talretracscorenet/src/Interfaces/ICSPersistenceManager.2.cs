/*
 * Writes models to persistence for a given database enum: add, update and delete, each for one
 * model or a list, plus an update driven by a data query. Every write returns a bool and takes the
 * context and the caller's connection wrappers container. The persistence helper the manager is
 * paired with is exposed as a property.
 */
using System;
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceManager
    {
        ICSPersistenceHelper CSPersistenceHelper { get; }

        bool AddModel(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Interfaces.ICSModel csModel);
        bool AddModels(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<Interfaces.ICSModel> csModels);

        /// <summary>
        /// Single-model update and delete take a Guid id next to the model, while their list forms
        /// take only the models.
        /// </summary>
        bool UpdateModel(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid id, Interfaces.ICSModel csModel);
        bool UpdateModels(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<Interfaces.ICSModel> csModels);

        /// <summary>
        /// By default isDeletePermanent is false and failIfDoesntExist is true, so a plain call
        /// asks for a non-permanent delete that fails when the row is absent.
        /// </summary>
        bool DeleteModel(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid id, Interfaces.ICSModel csModel, bool isDeletePermanent = false, bool failIfDoesntExist = true);
        bool DeleteModels(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<Interfaces.ICSModel> csModels, bool isDeletePermanent = false, bool failIfDoesntExist = true);

        /// <summary>
        /// Updates rows described by a data query instead of passing a list of models.
        /// </summary>
        bool UpdateModelsByCSDataQuery(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery);
    }
}
