/*
 * Declares a client-side counterpart of the manager's data operations in which every data call
 * names its CsDatabaseEnum explicitly and ends with allowCors and allowCredentials flags. It also
 * returns the ICsHttpClientProvider, ICsInfrastructureProvider and ICsServerConfiguration for a
 * context. DeleteModelAsync and DoesExistAsync take only an id, while add and update take whole
 * models.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsClientService
{
    ICsHttpClientProvider GetCsHttpClientProvider(ICsContext csContext);
    ICsInfrastructureProvider GetCsInfrastructureProvider(ICsContext csContext);
    ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext);

    Task<bool> DoesExistAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        Guid id, bool allowCors, bool allowCredentials);

    Task<bool> DeleteModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        Guid id, CsDeleteModelOptions csDeleteModelOptions, bool allowCors, bool allowCredentials);

    /// <summary>
    /// getResultAsString selects the result form, which is why the return type is a plain object.
    /// </summary>
    Task<object> GetCustomEndpointAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        CsHttpMethodEnum csHttpMethodEnum,
        string customEndpointName, bool allowCors, bool allowCredentials, bool getResultAsString);

    Task<bool> AddModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, CsAddModelOptions csAddModelOptions, bool allowCors, bool allowCredentials);
    Task<bool> AddModelsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        List<ICsModel> csModels, CsAddModelOptions csAddModelOptions, bool allowCors, bool allowCredentials);
    Task<bool> UpdateModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions, bool allowCors, bool allowCredentials);
    Task<bool> UpdateModelsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        List<ICsModel> csModels, CsUpdateModelOptions csUpdateModelOptions, bool allowCors, bool allowCredentials);
    Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsDataQuery csDataQuery, bool allowCors, bool allowCredentials);
    /// <summary>
    /// Takes a path and an id rather than a model.
    /// </summary>
    Task<bool> PutModelSpecialAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        string path, Guid id, bool allowCors, bool allowCredentials);

    /// <summary>
    /// Returns only the matching ids, not the models.
    /// </summary>
    Task<List<Guid>> PostCsDataQueryAndGetIdsAsync(ICsContext csContext,
        CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery, bool allowCors, bool allowCredentials);

    Task<ICsValidationResult> ValidateModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, bool allowCors, bool allowCredentials);

    /// <summary>
    /// The posted body is an untyped object and the reply comes back as a string.
    /// </summary>
    Task<string> PostCustomEndpointAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        string customEndpointName, object postObject, bool allowCors, bool allowCredentials);
}
