/*
 * Validation result model: the concept being validated, the id of the validated item, completion
 * and success flags, and a message. IsCompleted and ResultIsSuccessful are separate, so an
 * unfinished result still holds a success value.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSValidationResult : ICSModelT<ICSValidationResult>
    {
        Guid ValidatingCSConceptId { get; set; }
        bool IsCompleted { get; set; }
        bool ResultIsSuccessful { get; set; }
        string ResultMessage { get; set; }
        Guid ValidatingId { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSConcept Selected_ValidatingCSConceptId_CSConcept { get; }
    }
}
