/*
 * Platform type model: a name, an active flag and flags for desktop, MDI, mobile, server and web
 * browser; nothing here makes the flags exclusive.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPlatformType : ICSModelT<ICSPlatformType>
    {
        string PlatformTypeName { get; set; }
        bool IsActive { get; set; }
        bool IsDesktop { get; set; }
        bool IsMDIEnabled { get; set; }
        bool IsMobile { get; set; }
        bool IsServer { get; set; }
        bool IsWebBrowser { get; set; }
    }
}
