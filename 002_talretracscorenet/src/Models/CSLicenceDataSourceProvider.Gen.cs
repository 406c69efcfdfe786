/*
 * Links a licence to a data source provider by storing both ids along with an active flag. It
 * applies no checks of its own, and every property writes through the inherited SetProperty.
 */
using System;
using System.ComponentModel.DataAnnotations;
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
    /// System Model for CSLicenceDataSourceProvider
    /// Generated. 
    /// </summary>
    public class CSLicenceDataSourceProvider : CSModelBaseT<CSLicenceDataSourceProvider> 
    {

        /// <summary>
        ///	GetUIListName() for CSLicenceDataSourceProvider
        /// </summary>
        public override String GetUIListName()
        {
            // Code is not declared in this class, so the list name comes from the inherited Code
            // rather than from either linked id.
            return Code;
        }



        /// <summary>
        /// Both ids start as Guid.Empty and are not validated here, so a link with an unset side
        /// can be built.
        /// </summary>
        private Guid _csLicenceId;


        private Guid _csDataSourceProviderId;


        /// <summary>
        /// Starts false, so a new link is inactive until IsActive is set.
        /// </summary>
        private bool _isActive;

        /// <summary>
        ///	 CSLicenceDataSourceProvider - CSLicenceId.
        /// </summary>
        [ForeignKey]
        public Guid CSLicenceId
        {
            get
            {
              return _csLicenceId;
            }
            set
            {
				SetProperty(ref _csLicenceId, value);

            }
        }

        /// <summary>
        ///	 CSLicenceDataSourceProvider - CSDataSourceProviderId.
        /// </summary>
        [ForeignKey]
        public Guid CSDataSourceProviderId
        {
            get
            {
              return _csDataSourceProviderId;
            }
            set
            {
				SetProperty(ref _csDataSourceProviderId, value);

            }
        }

        /// <summary>
        ///	 CSLicenceDataSourceProvider - IsActive.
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
