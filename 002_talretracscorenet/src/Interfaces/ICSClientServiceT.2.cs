/*
 * Generic async client contract for model persistence calls. It covers existence checks; fetches
 * by id, code or any aspect; adds and updates; special puts; data-query posts; validation; and
 * custom endpoints. Every call names its target database through persistenceCSDatabaseEnum. Reads
 * return T, while writes take ICSModel and each returns Task<bool>.
 */
using talretra.cs.core.net.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    // T is not ICSModel - T is a Mock Model that is not ICSModel and Actually even Model is not ICSModel - so no restriction
    public interface ICSClientServiceT<T>
    {
        Task<bool> DoesExistAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, Guid id);
        /// <summary>
        /// Returns a single T for an aspect name and value, while the next method returns a list.
        /// aspectValue is an object, so a value of any type can be passed.
        /// </summary>
        Task<T> GetModelByAspectNameAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, string aspectName, object aspectValue);
        Task<List<T>> GetModelsByAspectNameAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, string aspectName, object aspectValue);
        Task<T> GetModelAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, Guid modelId);
        Task<T> GetModelByCodeAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, string code);

        Task<bool> AddModelAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel csModel);
        Task<bool> AddModelsAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, List<ICSModel> csModels);
        Task<bool> UpdateModelAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel csModel);
        Task<bool> UpdateModelsAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, List<ICSModel> csModels);

        Task<bool> PutModelSpecialAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, string path, Guid id);

        /// <summary>
        /// This query form returns only the matching Guids; the next one returns full T results.
        /// </summary>
        Task<List<Guid>> PostCSDataQueryAndGetIdsAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSDataQuery csDataQuery);
        Task<List<T>> PostCSDataQueryParametersAndGetResultsAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSDataQuery csDataQuery);

        Task<ICSValidationResult> ValidateModelAsync(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel csModel);

        /// <summary>
        /// postObject is untyped, so the caller chooses the body sent to the named endpoint.
        /// </summary>
        Task<bool> PostCustomEndpoint(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, string customEndpointName, object postObject);
    }
}
