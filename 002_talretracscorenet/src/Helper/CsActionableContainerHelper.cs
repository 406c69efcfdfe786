/*
 * Takes the pending action container off an actionable container and runs it through that
 * container's own PerformActionAsync, using one shared helper instance. The container's
 * IsProcessingNextCsActionContainer flag acts as a guard: while one run is in progress, another
 * call returns false instead of starting a second action. Each step is logged under the helper's
 * type name.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helper
{
    public class CsActionableContainerHelper
    {
        /// <summary>
        /// Created on first read and reused after that.
        /// </summary>
        public static CsActionableContainerHelper SharedInstance
        {
            get
            {
                if (_SharedInstance == null)
                {
                    _SharedInstance = new CsActionableContainerHelper();
                }
                return _SharedInstance;
            }
        }
        private static CsActionableContainerHelper _SharedInstance;
        private string _ClassName;
        /// <summary>
        /// Caches the runtime type name for log entries, so a subclass logs under its own name.
        /// </summary>
        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = GetType().Name;
                }
                return _ClassName;
            }
        }

        public async Task<bool> ProcessNextCsActionContainerAsync(ICsContext csContext, ICsActionableContainer csActionableContainer)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", "ENTERED");
            if (csActionableContainer.NextCsActionContainer == null)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"Can't ProcessNextCsActionContainerAsync because NextCsActionContainer is NULL!");
            }
            // A call that arrives while the flag is set returns false and leaves
            // NextCsActionContainer untouched, so the pending container is not lost.
            if (csActionableContainer.IsProcessingNextCsActionContainer)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"EXITING because IsProcessingNextCsActionContainer is TRUE");
                return false;
            }
            try
            {
                csActionableContainer.IsProcessingNextCsActionContainer = true;
                // The container is copied to a local and cleared before the await, so a new
                // container assigned during the action is kept for a later call and not wiped by
                // this one.
                CsActionContainer nextCsActionContainer = csActionableContainer.NextCsActionContainer;
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"CALLING: this.NextCsActionContainer = null;");
                csActionableContainer.NextCsActionContainer = null;
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"CALLED: this.NextCsActionContainer = null;");
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"CALLING: await PerformActionAsync");
                await csActionableContainer.PerformActionAsync(csContext, nextCsActionContainer);
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", $"CALLED: await PerformActionAsync");
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", "SUCCESSFUL");
            }
            finally
            {
                // This runs even if PerformActionAsync throws; without it, every later call would
                // return false.
                csActionableContainer.IsProcessingNextCsActionContainer = false;
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, $"ProcessNextCsActionContainerAsync", "EXITED");
            }
            // True means the action completed; an exception from the action propagates instead of
            // returning false.
            return true;
        }
    }
}
