/*
 * Links a view section to an action, a concept and a view through four foreign-key Guids, each set
 * through the base's SetProperty. When defaults are applied it must be given its parent
 * CsViewSection, whose Id it copies into CsViewSectionId. Its list label is the inherited Code.
 */
using Newtonsoft.Json;

using System.Threading.Tasks;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;

namespace talretra.cs.core.net.Models
{
    /// <seealso cref="Data/Repositories/ICsViewSectionAddActionRepository"/>
    /// <seealso cref="Data/DataManagers/CsViewSectionAddActionDataManager"/>
    /// <seealso cref="Controllers/CsControllerBase"/>
    /// <seealso cref="Controllers/CsViewSectionAddActionController"/>
    /// <seealso cref="Controllers/Filters/CsControllerAttribute/"/>
    public class CsViewSectionAddAction : CsModelBaseT<CsViewSectionAddAction>
    {
        #region private fields
        /// <summary>
        /// Backs CsViewSectionId despite its different name.
        /// </summary>
        private Guid _csAppViewSectionId;
        private Guid _actionId;
        private Guid _addCsAppConceptId;
        private Guid _addCsViewId;
        #endregion private fields


        #region properties

        [ForeignKey]
        public Guid CsViewSectionId
        {
            get => _csAppViewSectionId;
            set => SetProperty(ref _csAppViewSectionId, value);
        }

        [ForeignKey]
        public Guid ActionId
        {
            get => _actionId;
            set => SetProperty(ref _actionId, value);
        }

        [ForeignKey]
        public Guid AddCsAppConceptId
        {
            get => _addCsAppConceptId;
            set => SetProperty(ref _addCsAppConceptId, value);
        }

        [ForeignKey]
        public Guid AddCsViewId
        {
            get => _addCsViewId;
            set => SetProperty(ref _addCsViewId, value);
        }

        #endregion  properties


        #region CsModelBase implementation (MUST be copied in all classes derived directly from CsModelBase!)
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // The base defaults run first, so they are applied even when the parent check below
            // throws. A null parent and a parent of another type both raise ArgumentNullException.
            CsViewSection parentCsViewSection = parentCsModel as CsViewSection;
            if (parentCsViewSection == null)
                throw new System.ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsViewSection for this class!");

            // Overwrites any CsViewSectionId already held, so after defaulting the action points
            // at the parent passed here.
            this.CsViewSectionId = parentCsViewSection.Id;
        }

        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The label is the inherited Code, not a field of this class, so it reflects whatever
            // Code currently holds.
            return Code;
        }
        #endregion


        #region unit testing methods
        /// <remarks>
        /// Needed by JSON serialization in order for the object to disposable via the CsContext!!!
        /// </remarks>>
        public CsViewSectionAddAction() { }

        #endregion unit testing methods
    }
}
