/*
 * Records one log entry: an optional ActionId, a title, a friendly message, a full-stack message,
 * and error and active flags. Each message lives in a Types.LongString wrapper and is exposed in
 * two forms. One form is the wrapper itself; the other is a plain string that reads and writes the
 * wrapper's Value. The persistence-ignore attributes are split between the two forms.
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
    /// System Model for CSLog
    /// Generated.
    /// </summary>
    public class CSLog : CSModelBaseT<CSLog> 
    {

        /// <summary>
        ///	GetUIListName() for CSLog
        /// </summary>
        public override String GetUIListName()
        {
            // Returns null for a new entry until LogTitle is assigned.
            return LogTitle;
        }



        /// <summary>
        /// Nullable, so a new entry has ActionId null, which is distinct from Guid.Empty.
        /// </summary>
        private Nullable<Guid> _ActionId;


        private string _LogTitle;
		/// <summary>
		/// Both wrappers are created along with the object, so the string accessors below have a
		/// Value to read and write on a fresh entry.
		/// </summary>
		private  Types.LongString _LogMessageFriendly_AsLongString = new Types.LongString();


		private  Types.LongString _LogMessageFullStack_AsLongString = new Types.LongString();


        /// <summary>
        /// IsError and IsActive both start false.
        /// </summary>
        private bool _IsError;


        private bool _IsActive;

        /// <summary>
        ///	 CSLog - ActionId.
        /// </summary>
        [ForeignKey]
        public Nullable<Guid> ActionId
        {
            get
            {
              return _ActionId;
            }
            set
            {
				SetProperty(ref _ActionId, value);

            }
        }

        /// <summary>
        ///	 CSLog - LogTitle.
        /// </summary>
        public string LogTitle
        {
            get
            {
              return _LogTitle;
            }
            set
            {
				SetProperty(ref _LogTitle, value);

            }
        }

        /// <summary>
        ///	 CSLog - LogMessageFriendly_AsLongString.
        /// </summary>
        [ClientIgnoreForPersistence]
        public Types.LongString LogMessageFriendly_AsLongString
        {
            get
            {
              return _LogMessageFriendly_AsLongString;
            }
            set
            {
				// Replacing the whole wrapper goes through SetProperty. After that,
				// LogMessageFriendly reads the new wrapper's Value.
				SetProperty(ref _LogMessageFriendly_AsLongString, value);

            }
        }

        /// <summary>
        ///	 CSLog - LogMessageFriendly.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string LogMessageFriendly
        {
            get
            {
              // Reads through to the wrapper's Value. The string form is marked
              // ServerIgnoreForPersistence and the wrapper ClientIgnoreForPersistence, so each
              // side has one of the two forms marked ignored.
              return LogMessageFriendly_AsLongString.Value;
            }
            set
            {
              // Writes into the existing wrapper instead of calling SetProperty. Only the
              // wrapper's Value changes, and the LogMessageFriendly_AsLongString setter does not
              // run.
              LogMessageFriendly_AsLongString.Value = value;
            }
        }
        /// <summary>
        ///	 CSLog - LogMessageFullStack_AsLongString.
        /// </summary>
        [ClientIgnoreForPersistence]
        public Types.LongString LogMessageFullStack_AsLongString
        {
            get
            {
              return _LogMessageFullStack_AsLongString;
            }
            set
            {
				SetProperty(ref _LogMessageFullStack_AsLongString, value);

            }
        }

        /// <summary>
        ///	 CSLog - LogMessageFullStack.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string LogMessageFullStack
        {
            get
            {
              return LogMessageFullStack_AsLongString.Value;
            }
            set
            {
              // Same pass-through as LogMessageFriendly, applied to the full-stack text, and it
              // likewise bypasses SetProperty.
              LogMessageFullStack_AsLongString.Value = value;
            }
        }
        /// <summary>
        ///	 CSLog - IsError.
        /// </summary>
        public bool IsError
        {
            get
            {
              return _IsError;
            }
            set
            {
				SetProperty(ref _IsError, value);

            }
        }

        /// <summary>
        ///	 CSLog - IsActive.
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
