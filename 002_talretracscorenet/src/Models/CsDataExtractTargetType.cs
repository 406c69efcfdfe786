/*
 * Describes a kind of data extract target by its name, three access flags (REST, SOAP, file) and
 * an active flag, each stored through the base SetProperty.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using System.Threading.Tasks;
#nullable enable
namespace talretra.cs.core.net.Models
{
    public class CsDataExtractTargetType : CsModelBaseT<CsDataExtractTargetType>
    {
        /// <summary>
        /// Null until set, like the other string backing fields, since there is no initializer
        /// under nullable enabled.
        /// </summary>
        private string _dataExtractTargetTypeName;
        public string DataExtractTargetTypeName
        {
            get { return this._dataExtractTargetTypeName; }
            set
            {
                SetProperty(ref _dataExtractTargetTypeName, value);
            }
        }

        /// <summary>
        /// The three access flags are independent booleans; nothing here stops more than one, or
        /// none, from being true.
        /// </summary>
        private bool _isRESTBased;
        public bool IsRESTBased
        {
            get { return this._isRESTBased; }
            set
            {
                SetProperty(ref _isRESTBased, value);
            }
        }

        private bool _isSOAPBased;
        public bool IsSOAPBased
        {
            get { return this._isSOAPBased; }
            set
            {
                SetProperty(ref _isSOAPBased, value);
            }
        }

        private bool _isFileBased;
        public bool IsFileBased
        {
            get { return this._isFileBased; }
            set
            {
                SetProperty(ref _isFileBased , value);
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
        /// Labels the type by its Code, not by DataExtractTargetTypeName, and returns synchronously
        /// because the method never awaits.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return this.Code;
        }
    }
}
