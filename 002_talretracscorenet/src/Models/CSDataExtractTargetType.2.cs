/*
 * Defines a data extract target type as a name plus four change-tracked flags, each stored through
 * the inherited SetProperty. Its list label comes from the inherited Code value, not from
 * DataExtractTargetTypeName.
 */
using talretra.cs.core.net.Attributes;
using GalaSoft.MvvmLight;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;

namespace talretra.cs.core.net.Models
{
    public class CSDataExtractTargetType : CSModelBaseT<CSDataExtractTargetType>
    {
        #region CS Properties

        private string _dataExtractTargetTypeName;

        public string DataExtractTargetTypeName
        {
            get
            {
                return _dataExtractTargetTypeName;
            }

            set
            {
                SetProperty(ref _dataExtractTargetTypeName, value);
            }
        }

        /// <summary>
        /// The REST, SOAP and file flags are independent fields. Nothing here stops more than one
        /// of them, or none, from being true.
        /// </summary>
        private bool _isRESTBased;
        public bool IsRESTBased
        {
            get
            {
                return _isRESTBased;
            }

            set
            {
                SetProperty(ref _isRESTBased, value);
            }
        }

        private bool _isSOAPBased;
        public bool IsSOAPBased
        {
            get
            {
                return _isSOAPBased;
            }

            set
            {
                SetProperty(ref _isSOAPBased, value);
            }
        }

        private bool _isFileBased;
        public bool IsFileBased
        {
            get
            {
                return _isFileBased;
            }

            set
            {
                SetProperty(ref _isFileBased, value);
            }
        }

        private bool _isActive;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }

            set
            {
                SetProperty(ref _isActive, value);
            }
        }
        #endregion

        /// <summary>
        /// Returns the inherited Code, so a type whose Code is empty shows an empty label even when
        /// DataExtractTargetTypeName is set.
        /// </summary>
        public override string GetUIListName() { return Code; }
    }
}
