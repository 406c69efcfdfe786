/*
 * Declares the typed read side of a data manager for one model type T, on top of ICsDataManager.
 * Every lookup is asynchronous and takes the same three leading arguments: the context, the
 * database enum to read from, and an existing connection wrappers container. Several lookups can
 * therefore share connections the caller already holds.
 */
namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDataManagerT<T> : ICsDataManager
   {
      T DefaultInstance { get; }

      ICsPersistenceManagerT<T> CsPersistenceManagerT { get; }

/// <summary>
/// This is the single-result form of the one-aspect lookup. Unlike GetModelsByAspectNameAsync it
/// has no operator parameter, so the caller cannot choose the comparison.
/// </summary>
Task<T> GetModelByAspectNameAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string aspectName, object aspectValue);

      /// <summary>
      /// aspectOperator defaults to "=", so a call that passes only aspectName and aspectValue asks
      /// for equality. Passing another operator, such as "&gt;", changes only the comparison.
      /// </summary>
      Task<List<T>> GetModelsByAspectNameAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string aspectName, object aspectValue, string aspectOperator = "=");

      Task<T> GetModelByAspectNamesAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string aspectName1, object aspectValue1, string aspectName2, object aspectValue2);
      
      /// <summary>
      /// Each condition is its own name, value and operator triple, and both operators default to
      /// "=". Only one condition's operator needs to be given to change that condition alone.
      /// </summary>
      Task<List<T>> GetModelsByAspectNamesAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string aspectName1, object aspectValue1, string aspectName2, object aspectValue2, string aspectOperator1 = "=", string aspectOperator2 = "=");

      /// <summary>
      /// Takes a whole ICsDataQuery with its aspects, joins and order-by aspects. Use it for
      /// filters the one- and two-aspect forms cannot express.
      /// </summary>
      Task<List<T>> GetModelsByCsDataQueryAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataQuery csDataQuery);

      Task<List<T>> GetModelsAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

      Task<T> GetModelByIdAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid id);

      Task<T> GetModelByCodeAsync(ICsContext csContext, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string code);
   }
}
