/*
 * Holds one log entry: a title used as its UI list label, an optional action reference, friendly
 * and full-stack message texts, and error and active flags. Each message text lives in a
 * CsLongString wrapper. The matching string property reads and writes that wrapper's Value, so the
 * two are views of one text and carry opposite persistence-ignore attributes.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsLog : CsModelBaseT<CsLog>
    {
        /// <summary>
        /// Nullable, so an entry need not refer to any action.
        /// </summary>
        private Guid? _ActionId;
        [ForeignKey]
        public Guid? ActionId
        {
            get { return _ActionId; }
            set { SetProperty(ref _ActionId, value); }
        }

        private string _LogTitle;
        public string LogTitle
        {
            get { return _LogTitle; }
            set { SetProperty(ref _LogTitle, value); }
        }

        /// <summary>
        /// Created with the log, so the string property below has a wrapper to use on a new
        /// instance.
        /// </summary>
        private CsLongString _LogMessageFriendly_AsCsLongString = new CsLongString();

        [ClientIgnoreForPersistence]
        public CsLongString LogMessageFriendly_AsCsLongString
        {
            get { return _LogMessageFriendly_AsCsLongString; }
            set { SetProperty(ref _LogMessageFriendly_AsCsLongString, value); }
        }

        /// <summary>
        /// Setting this changes the wrapper's Value in place rather than going through SetProperty;
        /// only assigning a new wrapper passes through SetProperty.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string? LogMessageFriendly
        {
            get { return LogMessageFriendly_AsCsLongString.Value; }
            set { LogMessageFriendly_AsCsLongString.Value = value; }
        }

        private CsLongString _LogMessageFullStack_AsCsLongString = new CsLongString();

        [ClientIgnoreForPersistence]
        public CsLongString LogMessageFullStack_AsCsLongString
        {
            get { return _LogMessageFullStack_AsCsLongString; }
            set { SetProperty(ref _LogMessageFullStack_AsCsLongString, value); }
        }

        /// <summary>
        /// Same delegation as LogMessageFriendly, over the full-stack wrapper.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string? LogMessageFullStack
        {
            get { return LogMessageFullStack_AsCsLongString.Value; }
            set { LogMessageFullStack_AsCsLongString.Value = value; }
        }

        private bool _IsError;
        public bool IsError
        {
            get { return _IsError; }
            set { SetProperty(ref _IsError, value); }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { SetProperty(ref _IsActive, value); }
        }

        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
#pragma warning disable 1998
            return LogTitle;
#pragma warning restore
        }

    }
}
