/*
 * Wraps one CsRESTHeader given at construction, which nothing outside the class can replace
 * afterwards.
 */
namespace talretra.cs.core.net.Models.Helper
{
	public class CsProcessCsRESTHeaderResult
	{
		#region Public Constructors
		public CsProcessCsRESTHeaderResult(CsRESTHeader csRESTHeader)
		{
			CsRESTHeader = csRESTHeader;
		}
		#endregion

		public CsRESTHeader CsRESTHeader
        {
            get; private set;
        }
	}
}
