/*
 * Defines a data extract target as change-tracked fields: a type key, a name, a class name and
 * three flags. Every setter stores its value through the inherited SetProperty. Unlike the concept
 * models, it declares no static default database, no navigation property and no override of
 * GetDefaultTargetPersistenceCSDatabaseEnum, so whatever the base class provides applies.
 */
using talretra.cs.core.net.Attributes;
using System;
using GalaSoft.MvvmLight;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;

namespace talretra.cs.core.net.Models
{
    public class CSDataExtractTarget : CSModelBaseT<CSDataExtractTarget>
    {
        #region CS Properties
        /// <summary>
        /// Holds the key of a CSDataExtractTargetType record. No property in this class resolves it
        /// to an object.
        /// </summary>
        private Guid _csDataExtractTargetTypeId;
        /// <summary>
        /// The ForeignKey attribute here comes from the project's Attributes namespace, which is
        /// the only imported source for that name.
        /// </summary>
        [ForeignKey]
        public Guid CSDataExtractTargetTypeId
        {
            get
            {
                return _csDataExtractTargetTypeId;
            }

            set
            {
                SetProperty(ref _csDataExtractTargetTypeId, value);
            }
        }

        private string _dataExtractTargetName;
        public string DataExtractTargetName
        {
            get
            {
                return _dataExtractTargetName;
            }

            set
            {
                SetProperty(ref _dataExtractTargetName, value);
            }
        }

        /// <summary>
        /// A plain string; this class does not load or check anything by it.
        /// </summary>
        private string _dataExtractTargetClassName;
        public string DataExtractTargetClassName
        {
            get
            {
                return _dataExtractTargetClassName;
            }

            set
            {
                SetProperty(ref _dataExtractTargetClassName, value);
            }
        }

        private bool _isAppOfflineModeAllowed;
        public bool IsAppOfflineModeAllowed
        {
            get
            {
                return _isAppOfflineModeAllowed;
            }

            set
            {
                SetProperty(ref _isAppOfflineModeAllowed, value);
            }
        }

        /// <summary>
        /// Stored per record; nothing here keeps IsDefault unique across targets.
        /// </summary>
        private bool _isDefault;
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }

            set
            {
                SetProperty(ref _isDefault, value);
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
        /// Lists show DataExtractTargetName.
        /// </summary>
        public override string GetUIListName() { return DataExtractTargetName; }
    }
}
