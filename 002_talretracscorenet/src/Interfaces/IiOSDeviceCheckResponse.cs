/*
 * Declares an iOS device check response model: the Guid of an iOS device check request, an IsValid
 * flag, and concept and request objects that carry both ignore-for-persistence attributes.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Providers;
using talretra.cs.shared.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface IiOSDeviceCheckResponse : ICsModelT<IiOSDeviceCheckResponse>
    {
        Guid iOSDeviceCheckRequestId { get; set; }
        bool IsValid { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        iOSDeviceCheckRequest Selected_iOSDeviceCheckRequestId_iOSDeviceCheckRequest { get; set; }
    }
}
