/*
 * Contract for anything that carries out an action described by a CSActionContainer,
 * asynchronously.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSActionable
    {
        Task PerformActionAsync(ICSContext csContext, CSActionContainer csActionContainer);
    }
}
