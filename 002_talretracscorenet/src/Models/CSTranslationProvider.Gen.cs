/*
 * Describes a translation provider by display name, a class-name string and an active flag, with
 * every property written through the inherited SetProperty. It declares itself not persistable:
 * asking it for a default persistence database always throws.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;



namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// System Model for CSTranslationProvider
    /// Generated. 
    /// </summary>
    public class CSTranslationProvider : CSModelBaseT<CSTranslationProvider> 
    {
        #region Interface Implementations

        /// <summary>
        /// <see cref="CSDeviceDataSyncRecordBase.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
                // Any caller that asks this model for its default target database gets a
                // BreakoutException instead of a value. No static
                // DefaultTargetPersistenceCSDatabaseEnum is declared in this class.
                throw new BreakoutException("Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }

        #endregion //Interface Implementations

        /// <summary>
        ///	GetUIListName() for CSTranslationProvider
        /// </summary>
        public override String GetUIListName()
        {
            // Returns null until TranslationProviderName is assigned.
            return TranslationProviderName;
        }



        private string _translationProviderName;


        /// <summary>
        /// Stored as plain text; nothing in this class resolves or checks the class name.
        /// </summary>
        private string _translationProviderClassName;


        /// <summary>
        /// Starts false, so a new provider is inactive until IsActive is set.
        /// </summary>
        private bool _isActive;

        /// <summary>
        ///	 CSTranslationProvider - TranslationProviderName.
        /// </summary>
        public string TranslationProviderName
        {
            get
            {
              return _translationProviderName;
            }
            set
            {
				SetProperty(ref _translationProviderName, value);

            }
        }

        /// <summary>
        ///	 CSTranslationProvider - TranslationProviderClassName.
        /// </summary>
        public string TranslationProviderClassName
        {
            get
            {
              return _translationProviderClassName;
            }
            set
            {
				SetProperty(ref _translationProviderClassName, value);

            }
        }

        /// <summary>
        ///	 CSTranslationProvider - IsActive.
        /// </summary>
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

    }
}
