/*
 * Links a view section to an action and an app process through three Guid foreign keys. Defaults
 * require a CsViewSection parent and take its Id, and the list label is the Code.
 */
namespace talretra.cs.core.net.Models {
    using System;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Transactions;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Enums;
    using Newtonsoft.Json;
    using talretra.cs.core.net.Attributes;

    /// <summary>
    /// The three keys are plain Guids written through SetProperty. Nothing in this class loads the
    /// records they point to.
    /// </summary>
    public class CsViewSectionProcessAction : CsModelBaseT<CsViewSectionProcessAction> {
        ///<summary>CsViewSection</summary>
        [ForeignKey]
        public new Guid CsViewSectionId { get=>_csAppViewSectionId; set=>SetProperty(ref _csAppViewSectionId, value);
        }
        ///<summary>CsAction</summary>
        [ForeignKey]
        public Guid ActionId { get=>_actionId; set=>SetProperty(ref _actionId, value);
        }
        ///<summary>CsAppProcess</summary>
        [ForeignKey]
        public Guid CsAppProcessId { get=>_csAppProcessId; set=>SetProperty(ref _csAppProcessId, value);
        }

        /// <summary>
        /// This field backs CsViewSectionId. ApplyCustomDefaultsAsync writes it through the
        /// property.
        /// </summary>
        Guid _csAppViewSectionId = default(Guid);
        Guid _actionId = default(Guid);
        Guid _csAppProcessId = default(Guid);

        /// <summary>
        /// Runs the base defaults first, then requires a CsViewSection parent. A null parent and a
        /// parent of any other type both throw ArgumentNullException, after the base defaults have
        /// already run.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null) {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
            if (parentCsModel is CsViewSection csViewSection) {
                CsViewSectionId = csViewSection.Id;
            } else {
                throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsViewSection for this class!");
            }
        }

        /// <summary>
        /// Returns Code without awaiting, so the task is already complete.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            return Code;
        }

        public CsViewSectionProcessAction() { }
    }
}
