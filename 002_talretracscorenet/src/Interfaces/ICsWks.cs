using talretra.cs.core.net.Models;
using talretra.cs.shared.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// A workspace within a CsDataRegion. ICsWks is both an ICsModel and an ICsAppModel.
    /// </summary>
    public interface ICsWks : ICsModelT<ICsWks>, ICsAppModelT<ICsWks>
    {
        #region Members
        /// <summary>
        /// Foreign Key to the CsDataRegion this CsWks belongs to.
        /// </summary>
        Guid CsDataRegionId { get; set; }

        /// <summary>
        /// The name of the CsWks.
        /// </summary>
        String WorkspaceName { get; set; }

        /// <summary>
        /// True, if this CsWks is the default CsWks for its CsDataRegion.
        /// </summary>
        bool IsDefaultForDataRegion { get; set; }

        /// <summary>
        /// True, if the user has activated this CsWks.
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// Not stored. The CsConcept tied to the CsConceptId foreign key.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }

        /// <summary>
        /// Not stored. The CsDataRegion tied to the CsDataRegionId foreign key.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsDataRegion Selected_CsDataRegionId_CsDataRegion { get; set; }

        #endregion Members
    }
}
