/*
 * Keeps one process-wide IsSDK flag that may be assigned only once.
 */
namespace talretra.cs.core.net;

using talretra.cs.core.net.Exceptions;

public static class CsSDKStatic
{
    private static bool _isSDK = false;
    private static bool _isSDKSet = false;
    /// <summary>
    /// A second set throws, even when it passes the same value; reads before any set return false.
    /// </summary>
    public static bool IsSDK { get { return _isSDK; } set { if (!_isSDKSet) { _isSDK = value; _isSDKSet = true; } else { throw new CsBreakoutException("Cannot set IsSDK as it has already been called"); } } }
}
