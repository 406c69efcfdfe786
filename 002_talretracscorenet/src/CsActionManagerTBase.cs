/*
 * Typed layer over CsActionManagerBase that turns its ICsModel-based lookups into T results by
 * casting, and builds new T instances. Overloads without a CsDatabaseEnum fall through to their
 * explicit-database twins using GetDefaultTargetPersistenceCsDatabaseEnum, which is cached from
 * the default instance held by the shared object. Creation takes a fresh T from the SimpleIoc
 * container, sets Id and IsNew, looks up the matching CsConcept by the model's name, then hands
 * the model to ApplyDefaultsAsync. Existence checks and pre-action validation wrap the base
 * lookups and the shared validator.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net
{
    /// <summary>
    /// T is expected to be a model type: results of the base lookups are cast to it, and creation
    /// casts the container's T to ICsModelT&lt;T&gt;.
    /// </summary>
    public abstract class CsActionManagerTBase<T> : CsActionManagerBase, ICsActionManagerT<T>
    {
        /// <summary>
        /// Empty marks "not yet resolved"; the first call to
        /// GetDefaultTargetPersistenceCsDatabaseEnum fills it from the default instance.
        /// </summary>
        private CsDatabaseEnum _DefaultTargetPersistenceCsDatabaseEnum { get; set; }

		/// <summary>
		/// Casts Shared on every access, so a Shared object that does not implement
		/// ICsActionManagerTShared&lt;T&gt; surfaces here as an InvalidCastException.
		/// </summary>
		public ICsActionManagerTShared<T> SharedT => (ICsActionManagerTShared<T>)Shared;

		public T DefaultInstance => SharedT.DefaultInstance;

		public T CastToT(ICsModel csModel)
		{
			return (T)csModel;
		}

		public override ICsModel GetDefaultInstanceAsCsModel()
		{
			// Uses as, so a DefaultInstance that is not an ICsModel comes back as null instead of
			// throwing.
			return DefaultInstance as ICsModel;
		}

		/// <summary>
		/// Lazily caches the target database from the default instance. If that instance itself
		/// reports Empty, the lookup repeats on every call.
		/// </summary>
		public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
		{
			if(_DefaultTargetPersistenceCsDatabaseEnum == CsDatabaseEnum.Empty)
			{
				_DefaultTargetPersistenceCsDatabaseEnum = GetDefaultInstanceAsCsModel().GetDefaultTargetPersistenceCsDatabaseEnum();
			}

			return _DefaultTargetPersistenceCsDatabaseEnum;
		}




		public override async Task<bool> DoesExistAsync(ICsContext csContext, Guid id)
        {
            // Fetches without initialising selected and UI properties; true only when the model is
            // non-null with a non-empty Id. Failures are logged at ERROR and rethrown, and EXITED
            // is logged in the finally block on both paths.
            bool result = false;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), "ENTERED");
				ICsModel m = await GetModelAsync(csContext, id, false);

				if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(m))
				{
					result = true;
				}

				CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), $"SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), e.Message, e);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), "EXITED");
            }

            return result;
        }


        public override async Task<bool> DoesExistAsync(ICsContext csContext, string code)
        {
            bool result = false;

            try
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), "ENTERED");

                // The null-conditional plus == true turns a missing model into false, e.g. null
                // model gives null == true, which is false.
                result = (await GetModelByCodeAsync(csContext, code, false))?.IsIdNotEmpty() == true;

                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), $"SUCCESSFUL");
            }
            catch (Exception e)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), e.Message, e);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), "EXITED");
            }

            return result;
        }



		public async Task<T> GetModelTAsync(ICsContext csContext, Guid id, bool initSelectedAndUiProperties = false)
		{
			// A direct cast, so a result of another type throws InvalidCastException rather than
			// returning null.
			return (T)await GetModelAsync(csContext, id, initSelectedAndUiProperties);
		}

		public async Task<T> GetModelTAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, Guid id, bool initSelectedAndUiProperties)
		{
			return (T)await GetModelAsync(csContext, persistenceCsDatabaseEnum, id, initSelectedAndUiProperties);
		}


		public async Task<T> GetModelTByCodeAsync(ICsContext csContext, string code, bool initSelectedAndUiProperties = false)
		{
			// Database-less overloads resolve the target through the cached default before
			// delegating; the same pattern repeats in the overloads below.
			return await GetModelTByCodeAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), code, initSelectedAndUiProperties);
		}

		public async Task<T> GetModelTByCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, string code, bool initSelectedAndUiProperties)
		{
			return (T)await GetModelByCodeAsync(csContext, persistenceCsDatabaseEnum, code, initSelectedAndUiProperties);
		}


		public async Task<T> GetModelTByIntegrationCodeAsync(ICsContext csContext, string integrationCode, bool initSelectedAndUiProperties)
		{
			return await GetModelTByIntegrationCodeAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), integrationCode, initSelectedAndUiProperties);
		}

		public async Task<T> GetModelTByIntegrationCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, string integrationCode, bool initSelectedAndUiProperties)
		{
			return (T)await GetModelByIntegrationCodeAsync(csContext, persistenceCsDatabaseEnum, integrationCode, initSelectedAndUiProperties);
		}


		public async Task<T> GetModelTByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery)
		{
			return await GetModelTByCsDataQueryAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), csDataQuery);
		}

		public async Task<T> GetModelTByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery)
		{
			// Loads the whole list and takes the first item; an empty result gives default(T).
			return (await GetModelsTByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, csDataQuery)).FirstOrDefault();
		}


		public async Task<List<T>> GetModelsTByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery)
		{
			return await GetModelsTByCsDataQueryAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), csDataQuery);
		}

		public async Task<List<T>> GetModelsTByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery)
		{
			// Cast<T> throws InvalidCastException when it reaches an element that is not a T.
			return (await GetModelsByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, csDataQuery)).Cast<T>().ToList();
		}


		public async Task<T> GetNewTWithoutRequiredAspectsAsync(ICsContext csContext, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			return await GetNewTWithoutRequiredAspectsAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), parentCsModel, id, code, utcNow);
		}

		public async Task<T> GetNewTWithoutRequiredAspectsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			// GetInstanceWithoutCaching creates a new T on each call without keeping it in the
			// SimpleIoc container, so callers never share the object; the cast requires T to
			// implement ICsModelT<T>.
			ICsModelT<T> csModel = (ICsModelT<T>)SimpleIoc.Default.GetInstanceWithoutCaching<T>();

			// A null id gets a fresh Guid; an explicit Guid.Empty is kept as is.
			csModel.Id = id ?? Guid.NewGuid();
			csModel.IsNew = true;

			//[GET CsConceptId] START
			if (csModel.CsConceptId == Guid.Empty)
			{
				// Only reached when the new instance has no CsConceptId. The concept manager is
				// disposed by using once the lookup ends, and the lookup goes through its own
				// default database, not persistenceCsDatabaseEnum.
				using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this))
				{
					CsConcept cc = await csConceptCsActionManagerT.GetModelTByCodeAsync(csContext, csModel.ModelNameViaReflection, false);

					// The reflected model name is used as the concept code; a missing concept, or
					// one with an empty Id, leaves CsConceptId as Guid.Empty.
					if (cc?.IsIdNotEmpty() == true)
					{
						csModel.CsConceptId = cc.Id;
					}
				}

			}
			//[GET CsConceptId] END


			await ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);


			// By this point the model has passed through ApplyDefaultsAsync, which received it
			// with Id, IsNew and CsConceptId already set.
			return (T)csModel;
		}


		public async Task<ICsModelT<T>> GetNewWithoutRequiredParametersAsCsModelTAsync(ICsContext csContext, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			return await GetNewWithoutRequiredParametersAsCsModelTAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), parentCsModel, id, code, utcNow);
		}

		public async Task<ICsModelT<T>> GetNewWithoutRequiredParametersAsCsModelTAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			// Reuses the same creation path and only changes the static return type.
			return await GetNewTWithoutRequiredAspectsAsync(csContext, persistenceCsDatabaseEnum, parentCsModel, id, code, utcNow) as ICsModelT<T>;
		}

		public override async Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			return await GetNewWithoutRequiredAspectsAsCsModelAsync(csContext, GetDefaultTargetPersistenceCsDatabaseEnum(), parentCsModel, id, code, utcNow);
		}

		public override async Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null)
		{
			return await GetNewTWithoutRequiredAspectsAsync(csContext, persistenceCsDatabaseEnum, parentCsModel, id, code, utcNow) as ICsModel;
		}




		public override async Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string csActionCustomText, bool throwExceptionWhenValidationFails)
		{
			// Rejects anything that is not an ICsModelT<T> with a non-empty Id by throwing
			// CsBreakoutException before the shared validation runs; a null csModel also lands
			// here.
			if((csModel as ICsModelT<T>)?.IsIdNotEmpty() != true)
            {
				throw new CsBreakoutException("csModel is of type T!");
            }

			// Validation itself is delegated to Shared, passing throwExceptionWhenValidationFails
			// through unchanged.
			return await Shared.ValidateModelBeforeActionAsync(csContext, csModel, csActionEnum, csActionCustomText, throwExceptionWhenValidationFails);
		}

	}
}
