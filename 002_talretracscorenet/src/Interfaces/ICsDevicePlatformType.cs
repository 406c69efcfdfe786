/*
 * Defines the device platform type model: a name, an active flag, and the IsDesktop, IsMDIEnabled,
 * IsMobile, IsServer and IsWebBrowser flags, plus Selected_CsConceptId_CsConcept, which carries
 * both ignore-for-persistence attributes.
 */
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Services;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDevicePlatformType : ICsModelT<ICsDevicePlatformType>
    {
        string PlatformTypeName { get; set; }
        bool IsActive { get; set; }
        bool IsDesktop { get; set; }
        bool IsMDIEnabled { get; set; }
        bool IsMobile { get; set; }
        bool IsServer { get; set; }
        bool IsWebBrowser { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
    }
}
