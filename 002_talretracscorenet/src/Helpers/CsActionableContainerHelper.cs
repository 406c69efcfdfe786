/*
 * Runs the single pending action held by an actionable container. It first checks whether the app
 * is up to date, and if an upgrade is forced it goes to the upgrade page instead of running
 * anything. Otherwise it takes NextCsActionContainer, clears it, performs the action and asks the
 * container to refresh its state. IsProcessingNextCsActionContainer guards against re-entry and is
 * reset in a finally block. Every step is logged at WARNING level, and a lazily created shared
 * instance is exposed for callers.
 */
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers;

public class CsActionableContainerHelper
{
    /// <summary>
    /// Created on first access to SharedInstance and reused after that.
    /// </summary>
    private static CsActionableContainerHelper _SharedInstance;

    private string _ClassName;

    public static CsActionableContainerHelper SharedInstance
    {
        get
        {
            if (_SharedInstance == null) _SharedInstance = new CsActionableContainerHelper();
            return _SharedInstance;
        }
    }

    private string ClassName
    {
        get
        {
            // Uses the runtime type's name, so a subclass logs under its own name. The name is
            // computed once and then cached.
            if (string.IsNullOrEmpty(_ClassName)) _ClassName = GetType().Name;
            return _ClassName;
        }
    }

    /// <summary>
    /// Returns true when the action ran, when an upgrade was forced, or when nothing was queued.
    /// Returns false only when another call is already processing this container.
    /// </summary>
    public async Task<bool> ProcessNextCsActionContainerAsync(ICsContext csContext,
        ICsActionableContainer csActionableContainer)
    {
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
            ClassName, "ProcessNextCsActionContainerAsync",
            "ENTERED", null);


        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
            ClassName, "ProcessNextCsActionContainerAsync",
            "CALLING: await CheckIfAppUpToDateAsync", null);

        // The version check runs before any container check, so it happens even when no action is
        // pending.
        await csContext.CsClientConfiguration.CsAppHelper.CheckIfAppUpToDateAsync(csContext, null, true);

        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
            ClassName, "ProcessNextCsActionContainerAsync",
            "CALLED: await CheckIfAppUpToDateAsync", null);


        // ForceUpgrade is read only after the awaited check has finished, so any change that check
        // makes to the context is seen here. The container is left untouched on this path.
        if (csContext.ForceUpgrade)
        {
            await csContext.CsClientConfiguration.CsAppHelper.GotoForceUpgradePageAsync(csContext);
            return true;
        }

        // An empty queue counts as success, not as an error.
        if (csActionableContainer.NextCsActionContainer == null)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "Can't ProcessNextCsActionContainerAsync because NextCsActionContainer is NULL! so EXITING!", null);
            return true;
        }

        // Returning here leaves NextCsActionContainer in place, so the pending action stays queued
        // for a later call.
        if (csActionableContainer.IsProcessingNextCsActionContainer)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "EXITING because IsProcessingNextCsActionContainer is TRUE", null);
            return false;
        }

        try
        {
            // The flag is set inside the try so that the finally block clears it even if
            // PerformActionAsync or the refresh throws. Exceptions still propagate to the caller.
            csActionableContainer.IsProcessingNextCsActionContainer = true;

            var csActionContainer = csActionableContainer.NextCsActionContainer;

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLING: this.NextCsActionContainer = null;", null);

            // The slot is cleared before the action runs, using the local copy above. Any next
            // container that the action queues during PerformActionAsync is therefore kept; it is
            // not run by this call.
            csActionableContainer.NextCsActionContainer = null;

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLED: this.NextCsActionContainer = null;", null);


            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLING: await PerformActionAsync", null);

            await csActionableContainer.PerformActionAsync(csContext, csActionContainer);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLED: await PerformActionAsync", null);


            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLING: StateHasChanged();", null);

            // The refresh happens only after the action completes without throwing.
            await csActionableContainer.RunStateHasChangedAsync();

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "CALLED: StateHasChanged();", null);


            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "SUCCESSFUL", null);
        }
        finally
        {
            csActionableContainer.IsProcessingNextCsActionContainer = false;

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging,
                ClassName, "ProcessNextCsActionContainerAsync",
                "EXITED", null);
        }

        return true;
    }
}
