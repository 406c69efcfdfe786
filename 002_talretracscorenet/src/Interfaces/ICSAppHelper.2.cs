/*
 * Contract for app-level UI coordination: startup, up-to-date checks, navigation to views and
 * pages, alerts, action sheets, toasts and action dispatch. Implementations also expose the native
 * and cross-platform app objects, the selected page and a history list of models.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAppHelper
    {
        ICSAppNative CSAppNative { get; }
        ICSAppCrossPlatform CSAppCrossPlatform { get; }
        ILayoutCSAppPage SelectedCSAppPage { get; set; } // Scoping!!!
        List<ICSModel> HistoryModelList { get; }

        /// <summary>
        /// Takes a wasAppAlreadyRunning flag, as ICSAppCrossPlatform.ResumeAsync does.
        /// </summary>
        Task InitAsync(ICSContext csContext, bool wasAppAlreadyRunning);
        List<ICSBackgroundService> GetAdditionalCSBackgroundServices(ICSContext csContext);
        /// <summary>
        /// Callers may omit serverStatus, which then arrives as null, and
        /// notifyIfOutOfDateButCompatible defaults to true.
        /// </summary>
        Task CheckIfAppUpToDateAsync(ICSContext csContext, CSServer serverStatus = null, bool notifyIfOutOfDateButCompatible=true);
        /// <summary>
        /// Both navigation calls default overridePageLevelEnum to PageLevelEnum.EMPTY, so a caller
        /// that leaves it out passes EMPTY.
        /// </summary>
        Task GoToCSViewAsync(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSView csView, CSEnums.CSActionEnum csActionEnum, bool autoCreateNewCSModel, ICSModel csModel = null, CSEnums.PageLevelEnum overridePageLevelEnum = CSEnums.PageLevelEnum.EMPTY);
        Task GoToPageAsync(ICSContext csContext, ICSPage currentPage, CSActionContainer newPageCSActionContainer, CSEnums.PageLevelEnum overridePageLevelEnum = CSEnums.PageLevelEnum.EMPTY);
        Task GotoForceUpgradePageAsync(ICSContext csContext);
        Task<bool> DisplayAlertAsync(ICSContext csContext, string title, string message, string cancel);
        /// <summary>
        /// buttons is a params array, so callers list the choices as separate string arguments
        /// after destruction.
        /// </summary>
        Task<string> DisplayActionSheetAsync(ICSContext csContext, string title, string cancel, string destruction, params string[] buttons);
        Task<bool> DialogShowAndRunActionAsync(ICSContext csContext, Action action, CSEnums.CSActionEnum csActionEnum, string overrideText = null);
        Task<bool> PerformActionAsync(ICSContext csContext, CSActionContainer csActionContainer);
        Task<bool> PerformActionOnVisiblePageAsync(ICSContext csContext, CSEnums.CSActionEnum csActionEnum);
        /// <summary>
        /// ToastShow is awaited and returns a bool, while ToastHide is synchronous and returns
        /// nothing.
        /// </summary>
        Task<bool> ToastShow(ICSContext csContext, CSEnums.CSActionEnum csActionEnum, TimeSpan dismissTimer, string subText);
        void ToastHide(ICSContext csContext);
        void PerformUpgrades(ICSContext csContext);
        void Reset();
    }
}
