using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    /// <summary>
    /// Request context sent with each REST call: storage provider, caller identity, workspace
    /// filter, data region and extra headers.
    /// </summary>
    [Serializable]
    public sealed class CSRESTHeader
    {
        /// <summary>
        /// The database provider identified for the request.
        /// </summary>
        public CSDatabaseEnum PersistenceCSDatabaseEnum { get; set; }

        /// <summary>
        /// The identifying Id of the device attempting this header.
        /// </summary>
        public Guid IdentifyingCSDeviceCSValidationResultId { get; set; }

        /// <summary>
        /// The identifying Id of the user response making this header.
        /// </summary>
        public Guid? IdentifyingCSUserLoginResponseCSValidationResultId { get; set; }

        /// <summary>
        /// The identifying Id of the user workspace before making this header.
        /// </summary>
        public Guid? IdentifyingFilterCSWorkspaceId { get; private set; }

        /// <summary>
        /// The identifying region code of the location to serve data from.
        /// </summary>
        public CSDataRegionCodeEnum CSDataRegionCodeEnum { get; private set; }

        /// <summary>
        /// Custom Http Headers.
        /// </summary>
        public List<CustomHeader>? CustomHeaders { get; set; }

        /// <summary>
        /// Workspace filter and region have private setters, so only this constructor sets them;
        /// the other values can change later.
        /// </summary>
        public CSRESTHeader(CSDatabaseEnum persistenceCSDatabaseEnum, Guid identifyingCSDeviceCSValidationResultId, Guid? identifyingCSUserLoginResponseCSValidationResultId, Guid? identifyingFilterCSWorkspaceId, CSDataRegionCodeEnum csDataRegionCodeEnum, List<CustomHeader>? customHeaders)
      : base()
        {
            PersistenceCSDatabaseEnum = persistenceCSDatabaseEnum;

            IdentifyingCSDeviceCSValidationResultId = identifyingCSDeviceCSValidationResultId;
            IdentifyingCSUserLoginResponseCSValidationResultId = identifyingCSUserLoginResponseCSValidationResultId;
            IdentifyingFilterCSWorkspaceId = identifyingFilterCSWorkspaceId;

            CSDataRegionCodeEnum = csDataRegionCodeEnum;

            // The list is stored as given, not copied; null means no extra headers.
            CustomHeaders = customHeaders;
        }
    }
}
