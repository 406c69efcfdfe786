/*
 * Contract for the app-level helper behind navigation and user feedback. It exposes the native and
 * cross-platform app, the selected layout page and a model history. It offers init, version
 * checks, page navigation, alerts, action sheets, dialogs, toasts, action dispatch, upgrades and
 * reset. Most calls take the context explicitly.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppHelper
    {
        ICsAppNative CsAppNative { get; }
        ICsAppCrossPlatform CsAppCrossPlatform { get; }
        ILayoutCsPage SelectedLayoutCsPage { get; set; }
        List<ICsModel> HistoryModelList { get; }

        Task InitAsync(ICsContext csContext, bool wasAppAlreadyRunning);
        
        List<ICsBackgroundService> GetAdditionalCsBackgroundServices(ICsContext csContext);

        /// <summary>
        /// Callers that omit the optional arguments pass null for serverStatus and true for
        /// notifyIfOutOfDateButCompatible.
        /// </summary>
        Task CheckIfAppUpToDateAsync(ICsContext csContext, CsServer serverStatus = null, bool notifyIfOutOfDateButCompatible = true);
        Task GoToInitialPageAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// overridePageLevelEnum defaults to EMPTY, the first PageLevelEnum member, and csModel
        /// defaults to null, so both are optional; autoCreateNewCsModel must always be given.
        /// </summary>
        Task GoToCsViewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsView csView, CsEnums.CsActionEnum csActionEnum, bool autoCreateNewCsModel, ICsModel csModel = null, CsEnums.PageLevelEnum overridePageLevelEnum = CsEnums.PageLevelEnum.EMPTY);
        Task GoToPageAsync(ICsContext csContext, ICsPage currentPage, CsActionContainer newPageCsActionContainer, CsEnums.PageLevelEnum overridePageLevelEnum = CsEnums.PageLevelEnum.EMPTY);
        Task GotoForceUpgradePageAsync(ICsContext csContext);

        Task<bool> DisplayAlertAsync(ICsContext csContext, string title, string message, string cancel);
        /// <summary>
        /// buttons is a params array, so labels can be listed directly or left out.
        /// </summary>
        Task<string> DisplayActionSheetAsync(ICsContext csContext, string title, string cancel, string destruction, params string[] buttons);

        /// <summary>
        /// overrideText is optional and defaults to null.
        /// </summary>
        Task<bool> DialogShowAndRunActionAsync(ICsContext csContext, Action action, CsEnums.CsActionEnum csActionEnum, string overrideText = null);
        void DialogClose(ICsContext csContext);

        Task<bool> PerformActionAsync(ICsContext csContext, CsActionContainer csActionContainer);
        Task<bool> PerformActionOnVisiblePageAsync(ICsContext csContext, CsEnums.CsActionEnum csActionEnum);
        Task<bool> ToastShowAsync(ICsContext csContext, CsEnums.CsActionEnum csActionEnum, TimeSpan dismissTimer, string subText);
        Task ToastHideAsync(ICsContext csContext);

        Task PerformUpgradesAsync(ICsContext csContext);

        void Reset();
    }
}
