/*
 * Reads the data region and environment codes from embedded config files in a given assembly and
 * namespace. Both methods fetch the file text through CsFileAndDirectoryHelper, turn hyphens into
 * underscores, parse the result into the matching enum and throw CsBreakoutException when it is
 * Empty. Both log every step, since they pass true as the debugging flag.
 */
using System;
using System.Reflection;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{
    public class EmbeddedFileCsConfigurationProvider : IServerCsConfigurationProvider
    {
        private string _ClassName;
        public string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }
                return _ClassName;
            }
        }

        public string PathBase { get; set; }

        const string CsDataRegionFileName = @"CsDataRegion.config";
        public CsDataRegionCodeEnum GetCsDataRegionCodeEnum(Assembly assembly, string nameSpace)
        {
            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsDataRegionCodeEnum", "ENTERED");

            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsDataRegionCodeEnum", "CALLING : var csDataRegionString = CsFileAndDirectoryHelper.GetEmbeddedFile");
            var csDataRegionString = CsFileAndDirectoryHelper.GetEmbeddedFile(assembly, nameSpace, CsDataRegionFileName);
            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsDataRegionCodeEnum", $"csDataRegionString : {csDataRegionString}");

            // Hyphens become underscores so that, for example, "us-east-1" parses as us_east_1.
            // This TryParse overload is case-sensitive; on failure it leaves the enum's default
            // value, and only a result equal to Empty raises the exception.
            Enum.TryParse<CsDataRegionCodeEnum>(csDataRegionString.Replace("-", "_"), out var csDataRegionCodeEnum);
            if (csDataRegionCodeEnum == CsDataRegionCodeEnum.Empty)
            {
                throw new CsBreakoutException($"CsDataRegion is Empty!");
            }

            return csDataRegionCodeEnum;
        }

        const string CsEnvironmentFileName = @"CsEnvironment.config";
        public CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(Assembly assembly, string nameSpace)
        {
            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsEnvironmentCodeEnum", "ENTERED");

            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsEnvironmentCodeEnum", "CALLING : var csEnvironmentString = CsFileAndDirectoryHelper.GetEmbeddedFile");
            var csEnvironmentString = CsFileAndDirectoryHelper.GetEmbeddedFile(assembly, nameSpace, CsEnvironmentFileName);
            CsLogHelper.Log(CsLogTypeEnum.INFO, true, ClassName, "GetCsEnvironmentCodeEnum", $"csEnvironmentString : {csEnvironmentString}");

            // Same conversion as the region: hyphens to underscores, then a case-sensitive parse
            // whose Empty result is rejected below.
            Enum.TryParse<CsEnvironmentCodeEnum>(csEnvironmentString.Replace("-", "_"), out var csEnvironmentCodeEnum);
            if (csEnvironmentCodeEnum == CsEnvironmentCodeEnum.Empty)
            {
                throw new CsBreakoutException($"CsEnvironment is Empty!");
            }

            return csEnvironmentCodeEnum;
        }
    }
}
