using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.ApiServers;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.Example
{
    /// <summary>
    /// The caller's server configuration: the local environment maps to a Kestrel API server on
    /// this machine (the stand-in back end), with additional encryption off.
    /// </summary>
    public sealed class ExampleCsServerConfiguration : CsServerConfigurationBase
    {
        /// <summary>
        /// Additional encryption is off, so no cryption provider is needed.
        /// </summary>
        public override ICsCryptionProvider CsCryptionProvider => null;

        public override ICsInfrastructureProvider CsInfrastructureProvider => SimpleIoc.Default.GetInstance<ICsInfrastructureProvider>();

        public override bool AllowCors { get; set; } = true;

        public ExampleCsServerConfiguration()
        {
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap { CsEnvironmentCode = CsEnums.CsEnvironmentCodeEnum.local, CsApiServer = new ExampleLocalKestrelCsApiServer(this) });
            IsAdditionalEncryptionEnabled = false;
        }

        public override ICsApiServer GetApiServer(ICsContext csContext, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum)
        {
            return CsEnvironmentCodeApiServerMaps.Where(m => m.CsEnvironmentCode.Equals(csEnvironmentCodeEnum)).Select(m => m.CsApiServer).FirstOrDefault();
        }
    }

    /// <summary>
    /// https://localhost:5001/, where the stand-in back end listens.
    /// </summary>
    public sealed class ExampleLocalKestrelCsApiServer : LocalLocalKestrelCsApiServerBase
    {
        protected override string ExternalIP_Port => "5001";

        public ExampleLocalKestrelCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
        {
        }
    }
}
