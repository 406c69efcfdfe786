using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAPIServer
    {
        CSEnums.CSInfrastructureProviderEnum CSInfrastructureProviderEnum { get; }

        // ADD ON-PREMISE SERVERS THAT WE ALLOW US TO CONNECT TO
        ICSServerConfiguration CSServerConfiguration { get; }

        /// <summary>
        /// When true, connections to this server accept certificates that fail validation.
        /// </summary>
        bool IsUntrustedCertificatesEnabled { get; }

        string GetServerUrl(ICSContext csContext, CSEnums.CSAPIServerAddressTypeEnum csAPIServerAddressType);
    }
}
