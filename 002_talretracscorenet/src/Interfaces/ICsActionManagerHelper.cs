/*
 * Declares three ways to obtain an ICsActionManager, from a model, from a concept code, or
 * asynchronously from a concept id, each also taking the calling manager.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces;

public interface ICsActionManagerHelper
{
    ICsActionManager GetBasedOnModel(ICsContext csContext, ICsModel csModel, ICsActionManager callingCsActionManager);
    ICsActionManager GetBasedOnCsConceptCode(ICsContext csContext, string csConceptCode, ICsActionManager callingCsActionManager);
    Task<ICsActionManager> GetBasedOnCsConceptIdAsync(ICsContext csContext, Guid csConceptId, 
        ICsActionManager callingCsActionManager);
}
