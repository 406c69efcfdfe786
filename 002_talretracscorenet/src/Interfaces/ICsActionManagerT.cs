/*
 * Extends ICsActionManager with typed counterparts that return T instead of ICsModel: a
 * DefaultInstance property, CastToT, creation of new instances and lookups by id, code,
 * integration code or ICsDataQuery. As in the base contract, each lookup has one overload without
 * and one with a CsDatabaseEnum. IDisposable is named again although ICsActionManager already
 * extends it, which changes nothing for implementers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsActionManagerT<T> : ICsActionManager, IDisposable
{
    T DefaultInstance { get; }

    /// <summary>
    /// Takes an untyped ICsModel, such as one returned by the base members, and returns it as T.
    /// </summary>
    T CastToT(ICsModel csModel);

    Task<T> GetNewTWithoutRequiredAspectsAsync(ICsContext csContext,
        ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);
    Task<T> GetNewTWithoutRequiredAspectsAsync(ICsContext csContext,
        CsDatabaseEnum persistenceCsDatabaseEnum, 
        ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);

    /// <summary>
    /// Returns an ICsModelT&lt;T&gt; rather than a bare T or an ICsModel, unlike the two creation
    /// pairs beside it.
    /// </summary>
    Task<ICsModelT<T>> GetNewWithoutRequiredParametersAsCsModelTAsync(ICsContext csContext, 
        ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);
    Task<ICsModelT<T>> GetNewWithoutRequiredParametersAsCsModelTAsync(ICsContext csContext, 
        CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);

    /// <summary>
    /// Do not call this to update models, use AddModelAsync() or UpdateModelAsync() instead.
    /// </summary>
    Task<T> GetModelTAsync(ICsContext csContext, Guid id, bool initSelectedAndUiProperties = false);
    /// <summary>
    /// In this overload initSelectedAndUiProperties has no default, while the overload without a
    /// CsDatabaseEnum defaults it to false.
    /// </summary>
    Task<T> GetModelTAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, Guid id, bool initSelectedAndUiProperties);

    /// <summary>
    /// Do not call this to update models, use AddModelAsync() or UpdateModelAsync() instead.
    /// </summary>
    Task<T> GetModelTByCodeAsync(ICsContext csContext, string code, bool initSelectedAndUiProperties = false);
    /// <summary>
    /// Here too the flag must be passed, unlike the code overload without a CsDatabaseEnum.
    /// </summary>
    Task<T> GetModelTByCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        string code, bool initSelectedAndUiProperties);

    /// <summary>
    /// Do not call this to update models, use AddModelAsync() or UpdateModelAsync() instead.
    /// </summary>
    Task<T> GetModelTByIntegrationCodeAsync(ICsContext csContext, string integrationCode, bool initSelectedAndUiProperties);
    /// <summary>
    /// Both integration-code overloads require the flag; neither gives it a default.
    /// </summary>
    Task<T> GetModelTByIntegrationCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        string integrationCode, bool initSelectedAndUiProperties);

    Task<T> GetModelTByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    Task<T> GetModelTByCsDataQueryAsync(ICsContext csContext, 
        CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

    /// <summary>
    /// Returns a List&lt;T&gt;, the typed counterpart of GetModelsByCsDataQueryAsync.
    /// </summary>
    Task<List<T>> GetModelsTByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    Task<List<T>> GetModelsTByCsDataQueryAsync(ICsContext csContext, 
        CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);
}
