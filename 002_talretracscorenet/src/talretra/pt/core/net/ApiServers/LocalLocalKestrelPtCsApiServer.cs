/*
 * Local Kestrel variant of the Pt API server that takes all behaviour from
 * LocalLocalKestrelCsApiServerBase and only supplies the external port "5001".
 */
using talretra.cs.core.net.ApiServers;
using talretra.cs.core.net.Interfaces;

// ReSharper disable AccessToStaticMemberViaDerivedType

namespace talretra.pt.core.net.ApiServers
{


	internal class LocalLocalKestrelPtCsApiServer : LocalLocalKestrelCsApiServerBase
	{


		protected override string ExternalIP_Port { get; } = "5001";

		public LocalLocalKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}


	
	
	}







}
