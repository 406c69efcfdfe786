/*
 * Declares the non-generic data manager contract for reading, adding, updating and deleting
 * ICSModel instances. Init receives the context, a database target and a connection wrappers
 * container. Every other method except GetDefaultInstanceAsCSModel repeats those three arguments,
 * so each call names its own database and connections. Reads return ICSModel or List<ICSModel>,
 * looked up by id, by one or two aspect conditions, or by an ICSDataQuery. Writes return bool and
 * take flags for device data records, for skipping validation and for skipping modification
 * marking.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataManager
    {
        ICSPersistenceManager CSPersistenceManager { get; }
        /// <summary>
        /// Init's bool result is its only success signal, and it takes the same context, database
        /// and container that the other calls repeat.
        /// </summary>
        bool Init(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Only this method takes just the context, so getting a default instance needs no database
        /// target or connections.
        /// </summary>
        ICSModel GetDefaultInstanceAsCSModel(ICSContext csContext);
        /// <summary>
        /// id and code default to null, so a caller can create a new model without supplying
        /// either. parentCSModel is passed alongside the database target and container.
        /// </summary>
        ICSModel GetNewAsModelBase(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel, Guid? id = null, string code = null);

        ICSModel GetModelByIdAsModelBase(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid id);
        List<ICSModel> GetModelsCastAsICSModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        /// <summary>
        /// aspectOperator defaults to "=", so a call that gives only a name and a value uses "=".
        /// </summary>
        List<ICSModel> GetModelsByAspectNameCastAsICSModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName, object aspectValue, string aspectOperator = "=");
        /// <summary>
        /// Each of the two conditions has its own operator, and both operators default to "=".
        /// </summary>
        List<ICSModel> GetModelsByAspectNamesCastAsICSModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string aspectName1, object aspectValue1, string aspectName2, object aspectValue2, string aspectOperator1 = "=", string aspectOperator2 = "=");

        /// <summary>
        /// Takes an ICSDataQuery, which carries a query type, conditions, joins and ordering, for
        /// reads beyond the one- and two-aspect forms.
        /// </summary>
        List<ICSModel> GetModelsByCSDataQueryCastAsICSModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery);

        /// <summary>
        /// The device data flag has no default, so every caller must choose it. disableValidation
        /// defaults to false.
        /// </summary>
        bool AddModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, bool createCSDataDeviceAddModel, bool disableValidation = false); // Especially for non-generic scenarios e.g. CSDataManagerHelper
        /// <summary>
        /// Takes the model as a JSON string instead of an ICSModel, and the other arguments match
        /// AddModel.
        /// </summary>
        bool AddModelWithJson(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string jsonString, bool createCSDataDeviceAddModel, bool disableValidation = false);
        /// <summary>
        /// This is the list form of AddModel. It returns one bool for the whole list, so a false
        /// result does not say which model failed.
        /// </summary>
        bool AddModels(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<ICSModel> csModels, bool createCSDataDeviceAddModels, bool disableValidation = false);

        /// <summary>
        /// Adds disableIndicateModification beside disableValidation. Both default to false, so
        /// each must be set to true explicitly.
        /// </summary>
        bool UpdateModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, bool createCSDataDeviceChangeModel, bool disableValidation = false, bool disableIndicateModification = false); // Especially for non-generic scenarios e.g. CSDataManagerHelper
        bool UpdateModelWithJson(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string jsonString, bool createCSDataDeviceChangeModel, bool disableValidation = false, bool disableIndicateModification = false);
        bool UpdateModels(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<ICSModel> csModels, bool createCSDataDeviceChangeModel, bool disableValidation = false, bool disableIndicateModification = false);

        /// <summary>
        /// isDeletePermanent has no default, so each caller chooses it. failIfDoesntExist defaults
        /// to true, and the two disable flags default to false.
        /// </summary>
        bool DeleteModel(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, bool createCSDeviceDataDeleteModel, bool isDeletePermanent, bool failIfDoesntExist = true, bool disableValidation = false, bool disableIndicateModification = false); // Especially for non-generic scenarios e.g. CSDataManagerHelper

        /// <summary>
        /// Updates whatever an ICSDataQuery selects. Unlike UpdateModel, it has no validation or
        /// modification flags.
        /// </summary>
        bool UpdateModelsByCSDataQuery(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataQuery csDataQuery, bool createCSDataDeviceChangeModels);

        bool DeleteModels(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, List<ICSModel> csModels, bool createCSDeviceDataDeleteModel, bool isDeletePermanent, bool failIfDoesntExist = true, bool disableValidation = false, bool disableIndicateModification = false);
        /// <summary>
        /// Takes no model or query, only the context, the database target and the container.
        /// </summary>
        bool DeleteDeletedModelsPermanently(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
    }
}
