/*
 * Wraps a CsRestHeader that is set in the constructor and can be replaced only from inside this
 * class.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsProcessCsRestHeaderResult
    {
        public CsRestHeader CsRestHeader { get; private set; }

        public CsProcessCsRestHeaderResult(CsRestHeader csRestHeader)
        {
            this.CsRestHeader = csRestHeader;
        }
    }
}
