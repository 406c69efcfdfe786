/*
 * Stores a workspace email as the sending user's id, the address text and a sent flag, each
 * written through the base SetProperty. The UI list name is the EmailAddresses text unchanged. A
 * null address text therefore gives a null name.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CsWorkspaceEmail : CsWorkspaceAppModelBaseT<CsWorkspaceEmail>
    {
        #region Serialized Properties
        private Guid _fromCsUserId;
        private string _emailAddresses;
        private bool _isSent;
        #endregion

        #region Serialized Property Accessors
        /// <summary>
        /// Flagged with the ForeignKey attribute. This class keeps only the id and has no
        /// navigation method that loads the user.
        /// </summary>
        [Attributes.ForeignKey]
        public Guid FromCsUserId
        {
            get
            {
                return this._fromCsUserId;
            }
            set
            {
                this.SetProperty(ref this._fromCsUserId, value);
            }
        }

        public string EmailAddresses
        {
            get
            {
                return this._emailAddresses;
            }
            set
            {
                this.SetProperty(ref this._emailAddresses, value);
            }
        }

        /// <summary>
        /// False until something sets it. Nothing in this class reads or changes it.
        /// </summary>
        public bool IsSent
        {
            get
            {
                return this._isSent;
            }
            set
            {
                this.SetProperty(ref this._isSent, value);
            }
        }
        #endregion


        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return this.EmailAddresses;
        }
    }
}
