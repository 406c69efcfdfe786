/*
 * Persistable view section record holding Guid references to a view, a concept and a concept
 * aspect, plus a section type and a section name.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewSection : ICSModelT<ICSViewSection>, ICSModel
    {
        Guid CSViewId { get; set; }
        CSEnums.CSViewSectionTypeEnum CSViewSectionTypeEnum { get; set; }
        Guid AppViewSectionCSConceptId { get; set; }
        Guid FilterAppViewSectionCSConceptAspect { get; set; }
        string AppViewSectionName { get; set; }

        /// <summary>
        /// These read-only properties are typed as the related interfaces and pair with the Guid
        /// fields above. JsonIgnore keeps them out of Newtonsoft JSON output, so only the Guid ids
        /// are serialized.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSView Selected_CSViewId_CSView { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_AppViewSectionCSConceptId_CSConcept { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConceptAspect Selected_FilterAppViewSectionCSConceptAspect_CSConceptAspect { get; }
    }
}
