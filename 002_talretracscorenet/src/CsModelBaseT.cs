/*
 * Checks that a model's stored record still exists by loading it by Id through a data manager for
 * T taken from the SimpleIoc container. ValidateAsync builds a fresh validation result through the
 * context's model helper, fetches the stored copy for the given database, and fills in the
 * validating concept and Id. The result counts as successful only when the loaded model is
 * non-null with a non-empty Id. Otherwise it is left incomplete with a not-found message.
 */
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net
{
    public abstract class CsModelBaseT<T> : CsModelBase, ICsModelT<T>
       where T : new()
    {
        public override async Task<ICsValidationResult> ValidateAsync(
        ICsContext csContext,
        CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
        ICsModel modelToCompare)
        {
            var csValidationResult = await csContext.CsModelHelper.GetNewAsync<CsValidationResult>(
                    csContext,
                    CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    null,
                    existingCsPersistenceConnectionWrappersContainer);

            // ICsDataManagerT<T> must already be registered in SimpleIoc, for example by a
            // registrar's Init, because it is resolved anew on each call.
            var csDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>();
            var existingModel = await csDataManager.GetModelByIdAsync(csContext
                , persistenceCsDatabaseEnum
                , existingCsPersistenceConnectionWrappersContainer
                , Id);

            csValidationResult.ValidatingCsConceptId = CsConceptId;
            csValidationResult.ValidatingId = Id;
            // IsCompleted and an empty message are set first as the success case, so the miss
            // branch only has to overwrite them.
            csValidationResult.IsCompleted = true;
            csValidationResult.ResultMessage = string.Empty;
            if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(existingModel as ICsModel))
            {
                csValidationResult.ResultIsSuccessful = true;
            }
            else
            {
                // On a miss ResultIsSuccessful is not touched, so it stays at whatever GetNewAsync
                // gave the new result.
                csValidationResult.IsCompleted = false;
                csValidationResult.ResultMessage = $"{ModelNameViaReflection} cannot be found!";
            }

            return csValidationResult!;
        }
    }
}
