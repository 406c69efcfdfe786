/*
 * Returns the SourceName of the given model as the text shown for it in a list. The cast throws
 * InvalidCastException for any other model type, and nothing is awaited, so the task completes at
 * once.
 */
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.CsActionManagerTShared
{
	public partial class CsLocationSourceCsActionManagerTShared : CsActionManagerTSharedBase<CsLocationSource>
	{
		public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			return ((CsLocationSource)csModel).SourceName;
		}
	}
}
