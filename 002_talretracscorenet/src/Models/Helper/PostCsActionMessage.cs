/*
 * Immutable message pairing an action code with message text and the text for its OK label.
 */
using talretra.cs.core.net.Enums;
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class PostCsActionMessage
    {
        public CsEnums.CsActionEnum Action { get; private set; }
        public string Message { get; private set; }
        public string OkText { get; private set; }

        /// <summary>
        /// The properties have private setters, so their values are fixed here.
        /// </summary>
        public PostCsActionMessage(CsEnums.CsActionEnum action, string message, string okText)
        {
            Action = action;
            Message = message;
            OkText = okText;
        }
    }
}
