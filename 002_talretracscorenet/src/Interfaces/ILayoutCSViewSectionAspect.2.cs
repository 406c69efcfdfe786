/*
 * Editor for a single aspect value that exposes the bound property through reflection. It offers
 * an original and a current value with getters and setters, clearing, and an asynchronous Save.
 */
using System.Reflection;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSectionAspect : ICSActionableContainer, ICSActionable, IValidatableContainer
    {
        ICSViewModel ParentViewModel { get; set; }
        ICSDeviceDataChangeAspect CSDeviceDataChangeAspect { get; }
        PropertyInfo ValueModelPropertyInfo { get; }
        Task Save();
        void ClearCurrentValue();
        string GetValuePropertyName();
        object GetOriginalValue();
        /// <summary>
        /// SetOriginalValue and SetCurrentValue take no argument, so the value they store comes
        /// from the implementation, not from the caller.
        /// </summary>
        void SetOriginalValue();
        object GetCurrentValue();
        void SetCurrentValue();
    }
}
