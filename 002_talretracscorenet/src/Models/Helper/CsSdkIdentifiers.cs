/*
 * Holds the client and client-app identifiers used to check an SDK licence, and decides whether
 * the calling assembly's licence is valid. ValidateAsync reads and writes one static flag shared
 * by all instances. Once any call yields true, later calls return true without further checks,
 * while a false result is recomputed on the next call. Two fixed assembly names are accepted
 * outright; for any other, a server-side context goes straight to the licence endpoint, and a
 * client first asks the server for its status and only posts if it reports online. Each step is
 * logged, and exceptions are logged and then rethrown.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Services;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsSdkIdentifiers
    {
        public CsSdkClient CsSdkClient { get; set; }
        public CsSdkClientApp CsSdkClientApp { get; set; }

        /// <summary>
        /// Leaves both properties null until they are assigned.
        /// </summary>
        public CsSdkIdentifiers() { }
        public CsSdkIdentifiers(Guid csSdkClientId, string csSdkClientSecretKey, string csSdkClientCode,
            Guid csSdkClientAppId, string csSdkClientAppCode, string csSdkClientAppSecretKey)
        {
            // CsSdkClient takes the code before the secret key, the reverse of this constructor's
            // parameter order.
            CsSdkClient = new CsSdkClient(csSdkClientId, csSdkClientCode, csSdkClientSecretKey);

            // The app record also carries the client id, tying it to the client built just above.
            CsSdkClientApp = new CsSdkClientApp(csSdkClientAppId, csSdkClientId, csSdkClientAppCode, csSdkClientAppSecretKey, null);
        }

        public async Task<bool> ValidateAsync(ICsContext csContext)
        {
            // Starting from the static flag means a previously successful validation is returned
            // without any check.
            var returnValue = _IsSdkLicenceValidated;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "ENTERED");
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "this._Assembly.FullName: " + csContext.Assembly.FullName);

                //	Calling assemblies "talretra.pt.server.aspnetcore.net" and "talretra.pt.client.blazor.wasm.aspnetcore.net" are always treated as validated.
                //	Any other calling assembly has its licence checked against the server.
                if (!_IsSdkLicenceValidated)
                {
                    var assemblyName = csContext.Assembly.GetName();
                    // Compares the simple assembly name with ordinal, case-sensitive equality, so
                    // a name differing only in case goes through the licence check.
                    if (assemblyName.Name.Equals(_AaPtServerAspnetcoreNetAssemblyName) || assemblyName.Name.Equals(AaPtClientBlazorWasmAspnetcoreNetAssemblyName))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        var csSdkIdentifiersCsClientServiceT = new CsSdkIdentifiersCsClientServiceT();
                        var ptIsOnline = false;
                        // A server-side context skips the status round trip and is treated as
                        // online.
                        if (csContext.IsServer)
                        {
                            ptIsOnline = true;
                        }
                        else
                        {
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "Calling: var serverStatus = await csContext.CsClientConfiguration.GetServerStatusAsync");
                            // Passes this instance so the server status request carries these
                            // identifiers.
                            var serverStatus = await csContext.CsClientConfiguration.GetServerStatusAsync(csContext,
                                        csSdkIdentifiersCsClientServiceT.GetCsServerConfiguration(csContext),
                                        this,
                                        csSdkIdentifiersCsClientServiceT.GetCsEnvironmentCodeEnum(csContext),
                                        csSdkIdentifiersCsClientServiceT.GetCsDataRegionCodeEnum(csContext),
                                        csSdkIdentifiersCsClientServiceT.GetCsServerConfiguration(csContext).AllowCors);
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "CALLED: var serverStatus = await csContext.CsClientConfiguration.GetServerStatusAsync");

                            ptIsOnline = serverStatus.IsOnline;
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "Result ptIsOnline = " + ptIsOnline.ToString());
                        }
                        if (ptIsOnline)
                        {
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "Calling: isSdkLicenceValidated = await csSdkIdentifiersCsClientServiceT.PostCustomEndpointAsync");
                            // Posts this instance to the named custom endpoint, and the boolean it
                            // returns becomes the result.
                            returnValue = await csSdkIdentifiersCsClientServiceT.PostCustomEndpointAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, "ValidateSdkLicenceAsync", this, csSdkIdentifiersCsClientServiceT.GetCsServerConfiguration(csContext).AllowCors);
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "CALLED: isSdkLicenceValidated = await csSdkIdentifiersCsClientServiceT.PostCustomEndpointAsync");
                            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "Result isSdkLicenceValidated = " + returnValue.ToString());
                        }
                        else
                        {
                            // With the server offline the licence counts as invalid, and since the
                            // stored flag stays false, the next call tries again.
                            returnValue = false;
                        }
                    }
                    // Only reached when the flag was false, so it either records success for the
                    // whole process or leaves the flag false.
                    _IsSdkLicenceValidated = returnValue;
                }

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "SUCCESSFUL");
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, IsDebugging, ClassName, "ValidateAsync", exception: ex);
                // An exception leaves the static flag unchanged and reaches the caller after it is
                // logged.
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, IsDebugging, ClassName, "ValidateAsync", "EXITED");
            }

            return returnValue;
        }

        #region helper methods and properties

        private string _ClassName;

        /// <summary>
        /// Always false, and passed to every log call in this class.
        /// </summary>
        private bool IsDebugging => false;
        /// <summary>
        /// Caches the runtime type name on first use for log entries.
        /// </summary>
        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = GetType().Name;
                }
                return _ClassName;
            }
        }
        /// <summary>
        /// Static, so one validation result is shared by every instance and context in the process.
        /// </summary>
        private static bool _IsSdkLicenceValidated = false;

        private static readonly string _AaPtServerAspnetcoreNetAssemblyName = "talretra.pt.server.aspnetcore.net";
        private static readonly string AaPtClientBlazorWasmAspnetcoreNetAssemblyName = "talretra.pt.client.blazor.wasm.aspnetcore.net";

        #endregion
    }
}
