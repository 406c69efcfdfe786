/*
 * Bundles what is needed to present and run one action: the action, an optional custom label, a
 * horizontal position, navigation and validation flags, and the models and view it works on.
 */
using System.ComponentModel.DataAnnotations.Schema;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsActionContainer
    {
        public CsEnums.CsActionEnum CsActionEnum { get; set; }
        public string? CsActionCustomText { get; set; }
        public CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum { get; set; }
        public bool GoBackAfter { get; set; }
        public CsActionContainerParameter? Parameter { get; set; }
        public bool ForceAddToHistory { get; set; }
        public bool DisableValidation { get; set; }
        public bool DisableLayoutChanges { get; set; }

        /// <summary>
        /// Uses the custom text when it is non-null and non-empty, else the enum member's name,
        /// then turns every underscore into a space; custom text "Save_All" gives "Save All", and
        /// whitespace-only custom text is kept as it is.
        /// </summary>
        public string GetCsActionText()
        {
            var results = (CsActionCustomText != null && CsActionCustomText.Length > 0 ? CsActionCustomText : CsActionEnum.ToString());
            return results.Replace("_", " ");
        }
        
    }

    public class CsActionContainerParameter
    {
        public ICsModel? CallerModel { get; set; }
        public ICsModel? Model { get; set; }
        public ICsModel? ParentModel { get; set; }
        public Guid CsViewId { get; set; }
    }
}
