/*
 * Declares the input for creating a private URL; duration number and units are both strings.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsPrivateUrlRequest {
    string DistributionDomain { get; set; }
    string BaseUrl { get; set; }
    string DurationUnits { get; set; }
    string DurationNumber { get; set; }
    CsEnums.CsPrivateUrlRequestTypeEnum CsPrivateUrlRequestTypeEnum { get; set; }
}
