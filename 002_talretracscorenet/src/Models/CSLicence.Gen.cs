/*
 * Holds one licence entry: its name, active, default and trial flags, and a trial length in days,
 * with the CS database as the fallback persistence target. Properties write through the inherited
 * SetProperty, and the list display shows LicenceName.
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
    /// System Model for CSLicence
    /// Generated.
    /// </summary>
    public class CSLicence : CSModelBaseT<CSLicence>, ICSLicence
    {

        /// <summary>
        ///	GetUIListName() for CSLicence
        /// </summary>
        public override String GetUIListName()
        {
            // Returns null for a new licence until LicenceName is assigned.
            return LicenceName;
        }



        #region Interface Implementations

        /// <summary>
        /// <see cref="ICSDeviceDataSyncRecord.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // A target stored on the record, when the object casts to ICSDeviceDataSyncRecord,
            // wins. The static CS default applies only when the cast yields null.
            return (this as ICSDeviceDataSyncRecord)?.TargetCSDatabaseEnum ?? CSLicence.DefaultTargetPersistenceCSDatabaseEnum;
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


        private string _LicenceName;


        /// <summary>
        /// Starts false, so a new licence is inactive until IsActive is set.
        /// </summary>
        private bool _IsActive;


        /// <summary>
        /// Only stored here; no check in this class limits how many licences are marked default.
        /// </summary>
        private bool _IsDefaultLicence;


        private bool _IsTrialLicence;


        /// <summary>
        /// The trial day count is independent of IsTrialLicence. It defaults to 0, accepts any int
        /// including negative values, and is kept even when IsTrialLicence is false.
        /// </summary>
        private int _TrialLicenceNoOfDays;

        /// <summary>
        ///	 CSLicence - LicenceName.
        /// </summary>
        public string LicenceName
        {
            get
            {
              return _LicenceName;
            }
            set
            {
				// Each setter hands its backing field by reference to the inherited SetProperty.
				SetProperty(ref _LicenceName, value);

            }
        }

        /// <summary>
        ///	 CSLicence - IsActive.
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

        /// <summary>
        ///	 CSLicence - IsDefaultLicence.
        /// </summary>
        public bool IsDefaultLicence
        {
            get
            {
              return _IsDefaultLicence;
            }
            set
            {
				SetProperty(ref _IsDefaultLicence, value);

            }
        }

        /// <summary>
        ///	 CSLicence - IsTrialLicence.
        /// </summary>
        public bool IsTrialLicence
        {
            get
            {
              return _IsTrialLicence;
            }
            set
            {
				SetProperty(ref _IsTrialLicence, value);

            }
        }

        /// <summary>
        ///	 CSLicence - TrialLicenceNoOfDays.
        /// </summary>
        public int TrialLicenceNoOfDays
        {
            get
            {
              return _TrialLicenceNoOfDays;
            }
            set
            {
				SetProperty(ref _TrialLicenceNoOfDays, value);

            }
        }

    }
}
