/*
 * Finds the action manager for a concept by reflection: it builds a method name from a fixed
 * prefix, the concept code and a fixed suffix, looks up that public method on the context's model
 * helper, and invokes it with the calling action manager. The three public entry points differ
 * only in where the code comes from: the model's reflected name, a code passed in directly, or the
 * Code of a concept record loaded by id.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Helpers;

public abstract class CsActionManagerHelperBase : ICsActionManagerHelper
{
    private const string _GetNewCsActionManagerTPrefix = "GetNew";
    private const string _GetNewCsActionManagerTSuffix = "CsActionManagerT";

    private ICsActionManager GetCsActionManager(ICsContext csContext, string csConceptCode,
        ICsActionManager callingCsActionManager)
    {
        var csModelHelperType = csContext.CsModelHelper.GetType();

        // For example, the code "Order" gives "GetNewOrderCsActionManagerT". GetMethod(string)
        // matches names case-sensitively, so the code must match the helper's method name exactly.
        var methodNameString = _GetNewCsActionManagerTPrefix + csConceptCode + _GetNewCsActionManagerTSuffix;

        var methodInfo = csModelHelperType.GetMethod(methodNameString);

        if (methodInfo == null) throw new CsBreakoutException("method " + methodNameString + "is NULL");

        // The calling manager is passed as the only argument, so the target method must take
        // exactly one parameter or Invoke throws. The cast throws InvalidCastException if the
        // method returns something that is not an ICsActionManager.
        var result = (ICsActionManager)methodInfo.Invoke(csContext.CsModelHelper, new object[] { callingCsActionManager });

        return result;
    }

    public virtual ICsActionManager GetBasedOnModel(ICsContext csContext, ICsModel csModel,
        ICsActionManager callingCsActionManager)
    {
        return GetCsActionManager(csContext, csModel.ModelNameViaReflection, callingCsActionManager);
    }

    public virtual ICsActionManager GetBasedOnCsConceptCode(ICsContext csContext, string csConceptCode,
        ICsActionManager callingCsActionManager)
    {
        return GetCsActionManager(csContext, csConceptCode, callingCsActionManager);
    }

    public virtual async Task<ICsActionManager> GetBasedOnCsConceptIdAsync(ICsContext csContext, Guid csConceptId,
        ICsActionManager callingCsActionManager)
    {
        // The association manager lives only for this block, so it is disposed after the concept
        // has been read and the final manager has been resolved from its code.
        using (var csConceptCsActionManagerTypeAssociationManager =
               csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(callingCsActionManager))
        {
            var csConcept = await csConceptCsActionManagerTypeAssociationManager.GetModelTAsync(
                csContext,
                csConceptId, false);

            return GetBasedOnCsConceptCode(csContext, csConcept.Code, callingCsActionManager);
        }
    }
}
