/*
 * Wraps one CSRESTHeader; only the constructor sets the header, because its setter is private.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CSProcessCSRESTHeaderResult
    {
        #region Constructors

        public CSProcessCSRESTHeaderResult(CSRESTHeader csRESTHeader)
        {
            CSRESTHeader = csRESTHeader;
        }

        #endregion

        #region Properties

        public CSRESTHeader CSRESTHeader { get; private set; }

        #endregion
    }
}
