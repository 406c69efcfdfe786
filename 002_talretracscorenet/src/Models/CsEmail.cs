/*
 * Holds an email record: the sending user's id, the recipient address string and a sent flag, each
 * stored through the base class's SetProperty. The record's list display name is its raw address
 * string.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

#nullable enable

namespace talretra.cs.core.net.Models
{
    public class CsEmail : CsModelBaseT<CsEmail>
    {
        #region Private Fields

        /// <summary>
        /// Backing fields are written only through SetProperty in the setters below, so any
        /// base-class handling of property changes is not skipped.
        /// </summary>
        private Guid _fromCsUserId;
        private string _emailAddresses;
        private bool _isSent;

        #endregion Private Fields

        #region Public Properties
        /// <summary>
        /// Sending User
        /// </summary>
        [ForeignKey]
        public Guid FromCsUserId
        {
            get => _fromCsUserId;
            set => SetProperty(ref _fromCsUserId, value);
        }

        /// <summary>
        /// Email addresses, separated by a space
        /// </summary>
        public string EmailAddresses
        {
            get => _emailAddresses;
            set => SetProperty(ref _emailAddresses, value);
        }

        public bool IsSent
        {
            get => _isSent;
            set => SetProperty(ref _isSent, value);
        }

        #endregion Public Properties

        #region Overriden Methods
        /// <summary>
        /// Completes without awaiting anything and returns the address string unchanged. Because
        /// _emailAddresses has no initializer, this is null until EmailAddresses is first set.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
        {
            return EmailAddresses;
        }
        #endregion Overriden Methods
    }
}
