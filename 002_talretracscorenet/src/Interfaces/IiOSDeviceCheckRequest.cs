/*
 * Declares an iOS device check request model carrying Token and VendorId strings, plus a concept
 * object that carries both ignore-for-persistence attributes.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Providers;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
    public interface IiOSDeviceCheckRequest : ICsModelT<IiOSDeviceCheckRequest>
    {
        public string Token { get; set; }
        public string VendorId { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
    }
}
