/*
 * Links a licence to a data extract target by storing both ids along with an active flag. It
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
    /// System Model for CSLicenceDataExtractTarget
    /// Generated. 
    /// </summary>
    public class CSLicenceDataExtractTarget : CSModelBaseT<CSLicenceDataExtractTarget> 
    {

        /// <summary>
        ///	GetUIListName() for CSLicenceDataExtractTarget
        /// </summary>
        public override String GetUIListName()
        {
            // Concatenates a fixed prefix with the string form of Id, so two links differ in their
            // list name only by Id.
            return "CSLicenceDataExtractTarget: " + Id;
        }



        /// <summary>
        /// Both ids start as Guid.Empty and are not checked here, so a link can exist with either
        /// side unset.
        /// </summary>
        private Guid _csLicenceId;


        private Guid _csDataExtractTargetId;


        /// <summary>
        /// Starts false, so a new link is inactive until IsActive is set.
        /// </summary>
        private bool _isActive;

        /// <summary>
        ///	 CSLicenceDataExtractTarget - CSLicenceId.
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
        ///	 CSLicenceDataExtractTarget - CSDataExtractTargetId.
        /// </summary>
        [ForeignKey]
        public Guid CSDataExtractTargetId
        {
            get
            {
              return _csDataExtractTargetId;
            }
            set
            {
				SetProperty(ref _csDataExtractTargetId, value);

            }
        }

        /// <summary>
        ///	 CSLicenceDataExtractTarget - IsActive.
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
