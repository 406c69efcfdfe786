/*
 * Describes one UI action: which action it is, optional label text, horizontal placement,
 * navigation and validation switches, and an optional parameter. The parameter names the caller,
 * target and parent models and a view Id.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using System.Diagnostics.CodeAnalysis;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    public class CSActionContainer
    {
        public CSActionEnum CSActionEnum { get; set; }
        public string CSActionCustomText { get; set; }
        public CSActionHorizontalPositionEnum CSActionHorizontalPositionEnum { get; set; }
        public bool GoBackAfter { get; set; }
        public CSActionContainerParameter? Parameter { get; set; }
        public bool ForceAddToHistory { get; set; }
        public bool DisableValidation { get; set; }
        public bool DisableLayoutChanges { get; set; }

        /// <summary>
        /// Non-empty custom text wins, otherwise the enum name is used; underscores then become
        /// spaces in either case, so "Go_Back" shows as "Go Back".
        /// </summary>
        public string GetCSActionText()
        {
            var returnStr = CSActionCustomText != null && CSActionCustomText.Length > 0 ? CSActionCustomText : CSActionEnum.ToString();

            returnStr = returnStr.Replace("_", " ");

            return returnStr;

        }
    }

    public class CSActionContainerParameter
    {
        public ICSModel? CallerModel { get; set; }
        public ICSModel? Model { get; set; }
        public ICSModel? ParentModel { get; set; }
        public Guid CSViewId { get; set; }
    }
}
