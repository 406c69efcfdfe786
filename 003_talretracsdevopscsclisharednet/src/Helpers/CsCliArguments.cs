/*
 * Carries the parsed command-line values that CsCli hands to the chosen action and uses for
 * placeholder substitution. Strings stay null when not given. Enum properties default to their
 * zero value, while the nullable booleans and the device platform stay null, so "not given" can be
 * told apart from false.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.devops.cscli.shared.net.Helpers
{
    public class CsCliArguments
    {
        public string Action { get; set; }
        public CsCli.CsCliActionsEnum CsCliActionsEnum { get; set; }
        public string Product { get; set; }
        public CsEnums.CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; set; }
        public CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; set; }
        public string NuGetGlobalRootPath { get; set; }
        public string ProductRootPath { get; set; }
        public string SdkRootPath { get; set; }
        public string CodeGenDataFile { get; set; }
        public string ProjectRootPath { get; set; }
        public string ProjectFileName { get; set; }
        public string SolutionFileName { get; set; }
        public string NewVersionNumber { get; set; }
        public string AutoIncrementNewVersionNumber { get; set; }
        public string AssemblyName { get; set; }
        /// <summary>
        /// Null means the option was not given, which is different from false.
        /// </summary>
        public bool? IncludePDBFiles { get; set; }
        public CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get; set; }
        public string ServerProjectType { get; set; }
        public bool? ProtectSourceCode { get; set; }
        
        public CsEnums.CsDevicePlatformEnum? RestrictToCsDevicePlatformEnum { get; set; }

        #region NotUsed

        private string ReplaceEnvironmentVariables(string toReplace, string environmentVariableName)
        {
            toReplace = toReplace.Replace("$" + environmentVariableName,
                System.Environment.GetEnvironmentVariable(environmentVariableName));
            toReplace = toReplace.Replace("%" + environmentVariableName + "%",
                System.Environment.GetEnvironmentVariable(environmentVariableName));
            return toReplace;
        }

        #endregion
    }
}
