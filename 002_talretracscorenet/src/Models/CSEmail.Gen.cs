/*
 * Stores one e-mail entry: the sending user's id, the recipient addresses held as a single string,
 * and whether the mail has been sent. Every setter writes through the inherited SetProperty, and
 * the list display shows the address string.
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
    /// System Model for CSEmail
    /// Generated. 
    /// </summary>
    public class CSEmail : CSModelBaseT<CSEmail> 
    {

        /// <summary>
        ///	GetUIListName() for CSEmail
        /// </summary>
        public override String GetUIListName()
        {
            // Returns the raw address string, which is null until EmailAddresses is assigned.
            return EmailAddresses;
        }



        /// <summary>
        /// Stays Guid.Empty until assigned; this class does not require a sender.
        /// </summary>
        private Guid _fromCSUserId;


        private string _emailAddresses;


        /// <summary>
        /// False on a new object. Nothing in this class changes it, so it holds only what callers
        /// assign.
        /// </summary>
        private bool _isSent;

        /// <summary>
        ///	 CSEmail - FromCSUserId.
        /// </summary>
        [ForeignKey]
        public Guid FromCSUserId
        {
            get
            {
              return _fromCSUserId;
            }
            set
            {
				SetProperty(ref _fromCSUserId, value);

            }
        }

        /// <summary>
        ///	 CSEmail - EmailAddresses.
        /// </summary>
        public string EmailAddresses
        {
            get
            {
              return _emailAddresses;
            }
            set
            {
				SetProperty(ref _emailAddresses, value);

            }
        }

        /// <summary>
        ///	 CSEmail - IsSent.
        /// </summary>
        public bool IsSent
        {
            get
            {
              return _isSent;
            }
            set
            {
				SetProperty(ref _isSent, value);

            }
        }

    }
}
