/*
 * Holds the values of a REST header: target database, the device validation result id, optional
 * user-login and workspace ids, data region, and custom headers. Only the constructor sets the
 * workspace id and data region, since their setters are private; the database, device and user ids
 * stay publicly settable afterwards. CustomHeaders is stored as passed, so it may be null.
 */
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsRestHeader
    {
        public CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum { get; set; }
        public Guid IdentifyingCsDeviceCsValidationResultId { get; set; }
        public Guid? IdentifyingCsUserLoginResponseCsValidationResultId { get; set; }
        public Guid? IdentifyingFilterCsWorkspaceId { get; private set; }
        public CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; private set; }
        public List<CustomHeader> CustomHeaders { get; set; } 
        public CsRestHeader(CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid identifyingCsDeviceCsValidationResultId, Guid? identifyingCsUserLoginResponseCsValidationResultId, Guid? identifyingFilterCsWorkspaceId, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, List<CustomHeader> customHeaders)
        {
            this.PersistenceCsDatabaseEnum = persistenceCsDatabaseEnum;
            this.IdentifyingCsDeviceCsValidationResultId = identifyingCsDeviceCsValidationResultId;
            this.IdentifyingCsUserLoginResponseCsValidationResultId = identifyingCsUserLoginResponseCsValidationResultId;
            this.IdentifyingFilterCsWorkspaceId = identifyingFilterCsWorkspaceId;
            this.CsDataRegionCodeEnum = csDataRegionCodeEnum;
            this.CustomHeaders = customHeaders;
        }
    }
}
