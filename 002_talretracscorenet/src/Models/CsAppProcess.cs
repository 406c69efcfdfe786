/*
 * Models a named process that belongs to an app. It holds the owning app's id, a process-provider
 * id and the process name. When defaults are applied, the parent model must be the owning CsApp,
 * and its Id is copied into CsAppId; a null parent or a parent of any other type throws. The name
 * also serves as the text shown in UI lists.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppProcess : CsModelBaseT<CsAppProcess>
    {
        #region public properties
        /// <summary>
        /// Backing field for the owning app's id. The only code here that fills it is
        /// ApplyCustomDefaultsAsync, which reads it from the parent CsApp.
        /// </summary>
        private Guid _csAppId;
        [ForeignKey]
        public Guid CsAppId
        {
            get
            {
                return _csAppId;
            }
            set
            {
                SetProperty(ref _csAppId, value);
            }
        }

        private Guid _csProcessProviderId;
        [ForeignKey]
        public Guid CsProcessProviderId
        {
            get
            {
                return _csProcessProviderId;
            }
            set
            {
                SetProperty(ref _csProcessProviderId, value);
            }
        }

        private string _appProcessName;
        public string AppProcessName
        {
            get
            {
                return _appProcessName;
            }
            set
            {
                SetProperty(ref _appProcessName, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Runs the base defaults first and then links this process to its parent. Passing null or
        /// a model of any other type throws ArgumentNullException before CsAppId is touched, so
        /// creation code must supply the CsApp as parent.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsApp;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsApp)} for this class!");
            }
            CsAppId = feedback.Id;
        }

        /// <summary>
        /// Returns the name unchanged, so an unnamed process appears in lists as null.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppProcessName;
        }
        #endregion
    }    
}
