/*
 * Describes one data extract target as a plain model: a name, a class name, a link to its target
 * type and three flags. Each is stored through the base SetProperty, and the name serves as the UI
 * list label.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using System;
using System.Threading.Tasks;
#nullable enable
namespace talretra.cs.core.net.Models
{
    public class CsDataExtractTarget : CsModelBaseT<CsDataExtractTarget>
    {
        private Guid _csDataExtractTargetTypeId;
        /// <summary>
        /// The ForeignKey attribute marks this Guid as holding the Id of a related record.
        /// </summary>
        [ForeignKey]
        public Guid CsDataExtractTargetTypeId
        {
            get { return this._csDataExtractTargetTypeId; }
            set
            {
                SetProperty(ref _csDataExtractTargetTypeId, value);
            }
        }

        private string _dataExtractTargetName;
        public string DataExtractTargetName
        {
            get { return this._dataExtractTargetName; }
            set
            {
                SetProperty(ref _dataExtractTargetName, value);
            }
        }

        /// <summary>
        /// Kept as plain text; nothing in this class checks that it names an existing class.
        /// </summary>
        private string _dataExtractTargetClassName;
        public string DataExtractTargetClassName
        {
            get { return this._dataExtractTargetClassName; }
            set
            {
                SetProperty(ref _dataExtractTargetClassName, value);
            }
        }

        private bool _isAppOfflineModeAllowed;
        public bool IsAppOfflineModeAllowed
        {
            get { return this._isAppOfflineModeAllowed; }
            set
            {
                SetProperty(ref _isAppOfflineModeAllowed, value);
            }
        }


        /// <summary>
        /// A plain flag; this class does nothing to keep only one target marked as the default.
        /// </summary>
        private bool _isDefault;
        public bool IsDefault
        {
            get { return this._isDefault; }
            set
            {
                SetProperty(ref _isDefault, value);
            }
        }

        private bool _isActive;
        public bool IsActive
        {
            get { return this._isActive; }
            set
            {
                SetProperty(ref _isActive, value);
            }
        }

        /// <summary>
        /// Async without await, so it returns DataExtractTargetName synchronously inside a task;
        /// the value is null until the name has been set.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return this.DataExtractTargetName;
        }
    }
}
