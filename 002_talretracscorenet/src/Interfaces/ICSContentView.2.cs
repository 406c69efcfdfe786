/*
 * Extends ICSActionableContainer with a read-only, untyped view model.
 */
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSContentView : ICSActionableContainer
	{
		ICSViewModel CSViewModel { get; }
	}
}
