/*
 * Bundles the values passed with a REST call: the persistence database, the device validation
 * result id, an optional user login validation result id and workspace filter, the data region,
 * and a list of custom headers. The constructor copies each argument into its property unchanged.
 */
namespace talretra.cs.core.net.Models.Helper
{
    using talretra.cs.core.net.Enums;
    using System;
    using System.Collections.Generic;

    public sealed class CsRESTHeader
    {
        #region Public Constructors
        public CsRESTHeader(CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid identifyingCsDeviceCsValidationResultId, Guid? identifyingCsUserLoginResponseCsValidationResultId, Guid? identifyingFilterCsWorkspaceId, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, List<CustomHeader> customHeaders)
        {
            PersistenceCsDatabaseEnum = persistenceCsDatabaseEnum;
            IdentifyingCsDeviceCsValidationResultId = identifyingCsDeviceCsValidationResultId;
            IdentifyingCsUserLoginResponseCsValidationResultId = identifyingCsUserLoginResponseCsValidationResultId;
            IdentifyingFilterCsWorkspaceId = identifyingFilterCsWorkspaceId;
            CsDataRegionCodeEnum = csDataRegionCodeEnum;
            CustomHeaders = customHeaders;
        }
        #endregion

        public CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum { get; set; }

        public Guid IdentifyingCsDeviceCsValidationResultId { get; set; }

        /// <summary>
        /// Nullable, unlike the device id, so a header can exist before any user login has been
        /// validated.
        /// </summary>
        public Guid? IdentifyingCsUserLoginResponseCsValidationResultId { get; set; }

        /// <summary>
        /// The workspace filter and region have private setters, so only the constructor fixes
        /// them.
        /// </summary>
        public Guid? IdentifyingFilterCsWorkspaceId { get; private set; }

        public CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; private set; }

        /// <summary>
        /// The caller's list is kept by reference, so later changes to it show up here.
        /// </summary>
        public List<CustomHeader> CustomHeaders { get; set; }
    }
}
