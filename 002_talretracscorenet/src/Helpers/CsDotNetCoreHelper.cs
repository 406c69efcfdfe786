/*
 * Reports which operating system the process runs on, through three checks on a lazily created
 * shared instance.
 */
using System.Runtime.InteropServices;

namespace talretra.cs.core.net.Helpers
{
    public class CsDotNetCoreHelper
    {
        #region Private Variables

        private static CsDotNetCoreHelper _CsDotNetCoreHelper;

        #endregion // Private Variables

        #region Public Methods

        public bool IsWindows()
        {
            // Each check asks RuntimeInformation at call time rather than caching the answer. Each
            // one tests a single platform, so on some other system all three can return false.
            return RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
        }

        public bool IsMacOS()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.OSX);
        }

        public bool IsLinux()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
        }

        #endregion // Public Methods

        #region Public Properties

        public static CsDotNetCoreHelper SharedInstance
        {
            get
            {
                // The first read creates the instance, and later reads reuse it.
                if (_CsDotNetCoreHelper == null)
                {
                    _CsDotNetCoreHelper = new CsDotNetCoreHelper();
                }

                return _CsDotNetCoreHelper;
            }
        }

        #endregion // Public Properties
    }
}
