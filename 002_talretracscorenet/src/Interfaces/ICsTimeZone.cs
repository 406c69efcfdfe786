/*
 * Declares the time-zone model contract: a TimeZoneName plus a CsConcept reference tagged with
 * both the client and the server ignore-for-persistence attributes.
 */
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsTimeZone : ICsModelT<ICsTimeZone>
    {
        #region Properties

        string TimeZoneName { get; set; }
        
        #region SelectedProperty-related

        [CsClientIgnoreForPersistence]
        [CsServerIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }

        #endregion

        #endregion
    }
}
