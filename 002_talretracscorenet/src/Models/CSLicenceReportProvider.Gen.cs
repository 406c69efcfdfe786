/*
 * Links a licence to a report provider by storing both ids along with an active flag. It applies
 * no checks of its own, and every property writes through the inherited SetProperty.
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
    /// System Model for CSLicenceReportProvider
    /// Generated. 
    /// </summary>
    public class CSLicenceReportProvider : CSModelBaseT<CSLicenceReportProvider> 
    {

        /// <summary>
        ///	GetUIListName() for CSLicenceReportProvider
        /// </summary>
        public override String GetUIListName()
        {
            // Code is not declared in this class, so the list name comes from the inherited Code,
            // not from the linked ids.
            return Code;
        }



        /// <summary>
        /// Both ids start as Guid.Empty and nothing here checks that they are set.
        /// </summary>
        private Guid _csLicenceId;


        private Guid _csReportProviderId;


        /// <summary>
        /// Starts false, so a new link is inactive until IsActive is set.
        /// </summary>
        private bool _isActive;

        /// <summary>
        ///	 CSLicenceReportProvider - CSLicenceId.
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
        ///	 CSLicenceReportProvider - CSReportProviderId.
        /// </summary>
        [ForeignKey]
        public Guid CSReportProviderId
        {
            get
            {
              return _csReportProviderId;
            }
            set
            {
				SetProperty(ref _csReportProviderId, value);

            }
        }

        /// <summary>
        ///	 CSLicenceReportProvider - IsActive.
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
