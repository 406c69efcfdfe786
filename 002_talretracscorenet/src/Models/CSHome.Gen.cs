/*
 * Declares a model with no fields of its own. Its only behaviour is choosing the database it
 * persists to, which is CS unless the object carries its own target.
 */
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
    /// System Model for CSHome
    /// Generated.
    /// </summary>
    public class CSHome : CSModelBaseT<CSHome>, ICSHome
    {
        #region Interface Implementations

        /// <summary>
        /// <see cref="ICSDeviceDataSyncRecord.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // If the object casts to ICSDeviceDataSyncRecord, its own TargetCSDatabaseEnum is
            // returned. Otherwise the as-cast gives null and the static CS default below applies.
            return (this as ICSDeviceDataSyncRecord)?.TargetCSDatabaseEnum ?? CSHome.DefaultTargetPersistenceCSDatabaseEnum;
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

    }
}
