/*
 * Defines the device platform model: its name, vendor, image folder and active flag, plus a link
 * to its platform type through CsDevicePlatformTypeId.
 */
using talretra.cs.core.net.Models;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDevicePlatform : ICsModelT<ICsDevicePlatform>
    {
        Guid CsDevicePlatformTypeId { get; set; }
        string PlatformName { get; set; }
        string PlatformVendorName { get; set; }
        string PlatformImageFolder { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Both Selected_ properties carry the server and client ignore-for-persistence attributes
        /// and are typed as the objects their names pair with CsConceptId and
        /// CsDevicePlatformTypeId.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsDevicePlatformType Selected_CsDevicePlatformTypeId_CsDevicePlatformType { get; set; }
    }
}
