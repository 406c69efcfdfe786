/*
 * Holds one language entry: its name, flags marking it default, right-to-left and active, and a
 * fallback persistence target of the CS database. Properties write through the inherited
 * SetProperty, and the list display shows LanguageName.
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
    /// System Model for CSLanguage
    /// Generated.
    /// </summary>
    public class CSLanguage : CSModelBaseT<CSLanguage>, ICSLanguage
    {

        /// <summary>
        ///	GetUIListName() for CSLanguage
        /// </summary>
        public override String GetUIListName()
        {
            // Returns null for a new language until LanguageName is assigned.
            return LanguageName;
        }



        #region Interface Implementations

        /// <summary>
        /// <see cref="ICSDeviceDataSyncRecord.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // A record-level TargetCSDatabaseEnum, when the object casts to
            // ICSDeviceDataSyncRecord, takes precedence over the static CS default. A failed cast
            // yields null and falls back to that default.
            return (this as ICSDeviceDataSyncRecord)?.TargetCSDatabaseEnum ?? CSLanguage.DefaultTargetPersistenceCSDatabaseEnum;
        }

        #endregion //Interface Implementations

		/// <summary>
		///	DefaultTargetPersistenceCSDatabaseEnum
		/// </summary>
		public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
				get            
				{
					return CSDatabaseEnum.CS;
				}
		}


        private string _LanguageName;


        /// <summary>
        /// Only stored here; this class does not check how many languages carry the default flag.
        /// </summary>
        private bool _IsDefaultLanguage;


        /// <summary>
        /// Starts false. Inside this class it is only stored and read back.
        /// </summary>
        private bool _IsRightToLeftLanguage;


        /// <summary>
        /// Starts false, so a newly created language is inactive until IsActive is set.
        /// </summary>
        private bool _IsActive;

        /// <summary>
        ///	 CSLanguage - LanguageName.
        /// </summary>
        public string LanguageName
        {
            get
            {
              return _LanguageName;
            }
            set
            {
				// Setters pass the backing field by reference to the inherited SetProperty rather
				// than assigning it.
				SetProperty(ref _LanguageName, value);

            }
        }

        /// <summary>
        ///	 CSLanguage - IsDefaultLanguage.
        /// </summary>
        public bool IsDefaultLanguage
        {
            get
            {
              return _IsDefaultLanguage;
            }
            set
            {
				SetProperty(ref _IsDefaultLanguage, value);

            }
        }

        /// <summary>
        ///	 CSLanguage - IsRightToLeftLanguage.
        /// </summary>
        public bool IsRightToLeftLanguage
        {
            get
            {
              return _IsRightToLeftLanguage;
            }
            set
            {
				SetProperty(ref _IsRightToLeftLanguage, value);

            }
        }

        /// <summary>
        ///	 CSLanguage - IsActive.
        /// </summary>
        public bool IsActive
        {
            get
            {
              return _IsActive;
            }
            set
            {
				SetProperty(ref _IsActive, value);

            }
        }

    }
}
