/*
 * Chooses the base URL of the Pt API server for each deployment environment. The abstract base
 * overrides GetServerUrl so that the address type and context are ignored and the data region
 * alone decides, by calling GetServerUrlByCsDataRegionCodeEnum. The Demo, Dev, Live and Test
 * subclasses each accept only us_east_1, returning their own configured URL, and throw
 * ArgumentException naming the region for any other value. Demo and Test are internal while Dev
 * and Live are public.
 */
using System;
using talretra.cs.core.net.ApiServers;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

// ReSharper disable AccessToStaticMemberViaDerivedType

namespace talretra.pt.core.net.ApiServers.Aws
{
	public abstract class AwsLambdaKestrelPtCsApiServerBase : AwsLambdaKestrelCsApiServerBase
	{


		/// <summary>
		/// The internal constructor limits subclasses to this assembly; the configuration is passed
		/// unchanged to the base.
		/// </summary>
		internal AwsLambdaKestrelPtCsApiServerBase(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}




		/// <summary>
		/// csContext and csApiServerAddressType are not used, so every address type maps to the
		/// same regional URL.
		/// </summary>
		public override string GetServerUrl(ICsContext csContext, CsEnums.CsApiServerAddressTypeEnum csApiServerAddressType, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
		{
			return GetServerUrlByCsDataRegionCodeEnum(csDataRegionCodeEnum);
		}

	}


	internal class DemoAwsLambdaKestrelPtCsApiServer : AwsLambdaKestrelPtCsApiServerBase
	{

		private readonly string _ServerUrl_us_east_1 = "";
		private string ServerUrl_us_east_1 => _ServerUrl_us_east_1;


		public DemoAwsLambdaKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}

		/// <summary>
		/// Example: us_east_1 returns ServerUrl_us_east_1; any other region throws before anything
		/// is returned, with the region written into the message.
		/// </summary>
		public override string GetServerUrlByCsDataRegionCodeEnum(CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
		{
			var result = string.Empty;
			if (csDataRegionCodeEnum == CsEnums.CsDataRegionCodeEnum.us_east_1)
			{
				result = ServerUrl_us_east_1;
			}
			else
			{
				throw new ArgumentException("DemoAwsLambdaKestrelPtCsApiServer is not supported with the " + csDataRegionCodeEnum + " data region");
			}
			return result;
		}



	}






	public class DevAwsLambdaKestrelPtCsApiServer : AwsLambdaKestrelPtCsApiServerBase
	{

		/// <summary>
		/// Static, so every instance shares the one URL.
		/// </summary>
		private static readonly string _ServerUrl_us_east_1 = "https://dev-api.example/Prod/";
		private string ServerUrl_us_east_1 => _ServerUrl_us_east_1;


		public DevAwsLambdaKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}

		/// <summary>
		/// Only us_east_1 is supported; other regions throw ArgumentException.
		/// </summary>
		public override string GetServerUrlByCsDataRegionCodeEnum(CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
		{
			var result = string.Empty;
			if (csDataRegionCodeEnum == CsEnums.CsDataRegionCodeEnum.us_east_1)
			{
				result = ServerUrl_us_east_1;
			}
			else
			{
				throw new ArgumentException("DevPtCsApiServer is not supported with the " + csDataRegionCodeEnum + " data region");
			}
			return result;
		}



	}






	public class LiveAwsLambdaKestrelPtCsApiServer : AwsLambdaKestrelPtCsApiServerBase
	{

		/// <summary>
		/// Static, shared by all instances of the live server.
		/// </summary>
		private static readonly string _ServerUrl_us_east_1 = "https://live-api.example/Prod/";
		private string ServerUrl_us_east_1 => _ServerUrl_us_east_1;


		public LiveAwsLambdaKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}

		/// <summary>
		/// Same region rule as the other servers: us_east_1 returns the URL, anything else throws.
		/// </summary>
		public override string GetServerUrlByCsDataRegionCodeEnum(CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
		{
			var result = string.Empty;
			if (csDataRegionCodeEnum == CsEnums.CsDataRegionCodeEnum.us_east_1)
			{
				result = ServerUrl_us_east_1;
			}
			else
			{
				throw new ArgumentException("LiveAwsLambdaKestrelPtCsApiServer is not supported with the " + csDataRegionCodeEnum + " data region");
			}
			return result;
		}



	}






	internal class TestAwsLambdaKestrelPtCsApiServer : AwsLambdaKestrelPtCsApiServerBase
	{

		private readonly string _ServerUrl_us_east_1 = "";
		private string ServerUrl_us_east_1 => _ServerUrl_us_east_1;


		public TestAwsLambdaKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration)
		{




		}

		/// <summary>
		/// Only us_east_1 is accepted; other regions throw with this class named in the message.
		/// </summary>
		public override string GetServerUrlByCsDataRegionCodeEnum(CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
		{
			var result = string.Empty;
			if (csDataRegionCodeEnum == CsEnums.CsDataRegionCodeEnum.us_east_1)
			{
				result = ServerUrl_us_east_1;
			}
			else
			{
				throw new ArgumentException("TestAwsLambdaKestrelPtCsApiServer is not supported with the " + csDataRegionCodeEnum + " data region");
			}
			return result;
		}



	}






}
