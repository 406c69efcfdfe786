/*
 * Single contract for anything that carries out the action a CsActionContainer describes,
 * asynchronously and under a given context.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsActionable
    {
        Task PerformActionAsync(ICsContext csContext, CsActionContainer csActionContainer);
    }
}
