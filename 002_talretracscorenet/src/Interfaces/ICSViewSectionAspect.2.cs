/*
 * Persistable record that places a concept aspect inside a view section, with an integer order.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewSectionAspect : ICSModelT<ICSViewSectionAspect>, ICSModel
    {
        Guid CSViewSectionId { get; set; }
        Guid AppViewSectionCSConceptAspectId { get; set; }
        int AppViewSectionAspectOrder { get; set; }

        /// <summary>
        /// Read-only related objects for the two Guid fields. JsonIgnore excludes them from
        /// Newtonsoft JSON output.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSViewSection Selected_CSViewSectionId_CSViewSection { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConceptAspect Selected_AppViewSectionCSConceptAspectId_CSConceptAspect { get; }
    }
}
