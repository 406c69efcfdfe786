/*
 * Links a workspace to one CsLog record by id. The UI list name is that log's LogTitle.
 * SelectedCsLogAsync fetches the log through the model helper and keeps it in the _csLog cache.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CsWorkspaceLog : CsWorkspaceAppModelBaseT<CsWorkspaceLog>
    {
        #region Serialized Properties
        private Guid _csLogId;

        /// <summary>
        /// Cache for the navigation method. It is replaced by the helper's result on every call and
        /// starts as null.
        /// </summary>
        private CsLog _csLog = null;
        #endregion

        #region Serialized Property Accessors
        /// <summary>
        /// Flagged with the ForeignKey attribute. This id is the value handed to
        /// UpdateSelectedPropertyAsync.
        /// </summary>
        [Attributes.ForeignKey]
        public Guid CsLogId
        {
            get
            {
                return this._csLogId;
            }
            set
            {
                this.SetProperty(ref this._csLogId, value);
            }
        }
        #endregion

        // Concrete overrides:

        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Every list-name request goes through the navigation call, which passes the cache,
            // CsLogId and CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum to the helper.
            // The helper is therefore awaited each time.
            return (await this.SelectedCsLogAsync(csContext, existingCsPersistenceConnectionWrappersContainer)).LogTitle;
        }

        // Navigation:

        public async Task<CsLog> SelectedCsLogAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) => this._csLog = (CsLog)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLog>(csContext: csContext, persistenceCsDatabaseEnum: CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this._csLog, value: this.CsLogId));
    }
}
