/*
 * Declares the UI element for one aspect within a section. It is actionable, holds actionable
 * children and can be validated. It tracks an original value and a current value, and offers save
 * and clear. Every operation takes the caller's context and an existing connection container.
 */
using talretra.cs.core.net.Enums;
using System.Reflection;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsViewSectionAspect : ICsActionableContainer, ICsActionable, IValidatableContainer
    {
        ICsViewModel ParentViewModel { get; set; }

        Task<ICsDeviceDataChangeAspect> GetCsDeviceDataChangeAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Gives the PropertyInfo for this aspect's value, resolved asynchronously;
        /// GetValuePropertyNameAsync returns the matching property name as text.
        /// </summary>
        Task<PropertyInfo> ValueModelPropertyInfoAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task SaveAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task ClearCurrentValueAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<string> GetValuePropertyNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The original value is returned as object, so callers cast it to the aspect's type.
        /// </summary>
        Task<object> GetOriginalValueAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// Neither this method nor SetCurrentValueAsync takes a value argument, so what they store
        /// must come from state the implementation already holds.
        /// </summary>
        Task SetOriginalValueAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task<object> GetCurrentValueAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task SetCurrentValueAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
    }
}
