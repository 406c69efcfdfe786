/*
 * Models one numbered step of an app process. It carries the parent process id, a step number, a
 * name and a description. Applying defaults ties a new step to its parent CsAppProcess by copying
 * that parent's Id, and fails for any other parent. The name supplies the UI list title and the
 * description supplies the UI list description.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppProcessStep : CsModelBaseT<CsAppProcessStep>
    {
        #region public properties
        /// <summary>
        /// Owning process id, filled from the parent CsAppProcess when defaults are applied.
        /// </summary>
        private Guid _csAppProcessId;
        [ForeignKey]
        public Guid CsAppProcessId
        {
            get
            {
                return _csAppProcessId;
            }
            set
            {
                SetProperty(ref _csAppProcessId, value);
            }
        }

        /// <summary>
        /// Step number within the process. Nothing here checks it for uniqueness or range, so the
        /// order among sibling steps depends on what callers assign.
        /// </summary>
        private int _appProcessStepNo;
        public int AppProcessStepNo
        {
            get
            {
                return _appProcessStepNo;
            }
            set
            {
                SetProperty(ref _appProcessStepNo, value);
            }
        }

        private string _appProcessStepName;
        public string AppProcessStepName
        {
            get
            {
                return _appProcessStepName;
            }
            set
            {
                SetProperty(ref _appProcessStepName, value);
            }
        }

        private string _appProcessStepDescription;
        public string AppProcessStepDescription
        {
            get
            {
                return _appProcessStepDescription;
            }
            set
            {
                SetProperty(ref _appProcessStepDescription, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Base defaults are applied before the parent link. A null parent, or one that is not a
        /// CsAppProcess, raises ArgumentNullException, so a step can't get its defaults without its
        /// process.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppProcess;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppProcess)} for this class!");
            }
            CsAppProcessId = feedback.Id;
        }

        /// <summary>
        /// The list title comes straight from the step name.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppProcessStepName;
        }

        /// <summary>
        /// The list description comes straight from the step description, with no fallback when it
        /// is empty or null.
        /// </summary>
        public override async Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppProcessStepDescription;
        }
        #endregion
    }
}
