/*
 * Declares three ways to get the ICSDataManager for a model: from a model instance, from a concept
 * code, or from a concept id. Only the id form also takes a connection wrappers container.
 */
using System;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataManagerHelper
    {
        ICSDataManager GetBasedOnModel(ICSContext csContext, ICSModel csModel);
        ICSDataManager GetBasedOnCSConceptCode(ICSContext csContext, string csConceptCode);
        ICSDataManager GetBasedOnCSConceptId(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid csConceptId);
        
    }
}
