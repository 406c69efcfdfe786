/*
 * Builds a server base URL by filling a fixed template with the environment enum's name and a
 * country code picked from the data region. Only us_east_1 is mapped, to "us".
 */
using System;

using talretra.cs.core.net.ApiServers;
using talretra.cs.core.net.Interfaces;

using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.pt.core.net.ApiServers.Aws
{
    public class AwsLambdaKestrelPtCsApiServer : AwsLambdaKestrelCsApiServerBase
    {
        /// <summary>
        /// The double-brace tokens are literal text, swapped by plain string replacement rather
        /// than string interpolation.
        /// </summary>
        protected readonly string ServerUrlTemplate = "https://{{CsEnvironmentCode}}.api.{{CountryCode}}.service.example/";

        public AwsLambdaKestrelPtCsApiServer(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration) { }

        #region methods
        public override string GetServerUrlByCsDataRegionCodeEnum(CsDataRegionCodeEnum csDataRegionCodeEnum, CsEnvironmentCodeEnum csEnvironmentCodeEnum)
        {
            string countryCode;
            if (csDataRegionCodeEnum == CsDataRegionCodeEnum.us_east_1)
            {
                countryCode = "us";
            }
            else
            {
                // Every region except us_east_1 ends here, so callers get an ArgumentException
                // instead of a URL.
                throw new ArgumentException("AwsLambdaKestrelPtCsApiServer is not supported with the " + csDataRegionCodeEnum.ToString() + " data region yet!");
            }

            return this.ServerUrlTemplate.Replace("{{CsEnvironmentCode}}", csEnvironmentCodeEnum.ToString()).Replace("{{CountryCode}}", countryCode);
        }
        #endregion
    }
}
