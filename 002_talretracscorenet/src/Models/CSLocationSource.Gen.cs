/*
 * Describes a location source by name and three boolean flags about how location is obtained, with
 * the CS database as the fallback persistence target. Every property writes through the inherited
 * SetProperty, and the list display shows SourceName.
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
    /// System Model for CSLocationSource
    /// Generated.
    /// </summary>
    public class CSLocationSource : CSModelBaseT<CSLocationSource>, ICSLocationSource
    {

        /// <summary>
        ///	GetUIListName() for CSLocationSource
        /// </summary>
        public override String GetUIListName()
        {
            // Returns null for a new source until SourceName is assigned.
            return SourceName;
        }



        #region Interface Implementations

        /// <summary>
        /// <see cref="ICSDeviceDataSyncRecord.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // A record-level TargetCSDatabaseEnum is used when the object casts to
            // ICSDeviceDataSyncRecord. Otherwise the cast yields null and the static CS default
            // applies.
            return (this as ICSDeviceDataSyncRecord)?.TargetCSDatabaseEnum ?? CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum;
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


        private string _SourceName;


        /// <summary>
        /// The three flags are independent booleans, all false on a new object. This class does not
        /// stop more than one being true, for example IsLocationConnectionDerived and
        /// IsLocationConnectionMocked together.
        /// </summary>
        private bool _IsLocationConnectionDerived;


        private bool _IsLocationConnectionMocked;


        private bool _IsLocationHardwareDerived;

        /// <summary>
        ///	 CSLocationSource - SourceName.
        /// </summary>
        public string SourceName
        {
            get
            {
              return _SourceName;
            }
            set
            {
				// Setters pass their backing field by reference to the inherited SetProperty
				// instead of assigning it.
				SetProperty(ref _SourceName, value);

            }
        }

        /// <summary>
        ///	 CSLocationSource - IsLocationConnectionDerived.
        /// </summary>
        public bool IsLocationConnectionDerived
        {
            get
            {
              return _IsLocationConnectionDerived;
            }
            set
            {
				SetProperty(ref _IsLocationConnectionDerived, value);

            }
        }

        /// <summary>
        ///	 CSLocationSource - IsLocationConnectionMocked.
        /// </summary>
        public bool IsLocationConnectionMocked
        {
            get
            {
              return _IsLocationConnectionMocked;
            }
            set
            {
				SetProperty(ref _IsLocationConnectionMocked, value);

            }
        }

        /// <summary>
        ///	 CSLocationSource - IsLocationHardwareDerived.
        /// </summary>
        public bool IsLocationHardwareDerived
        {
            get
            {
              return _IsLocationHardwareDerived;
            }
            set
            {
				SetProperty(ref _IsLocationHardwareDerived, value);

            }
        }
    }
}
