/*
 * A message to show after an action. The constructor fixes the action, the text and the button
 * label, since every setter is private.
 */
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class PostCSActionMessage
    {
        public CSActionEnum Action { get; private set; }
        public string Message { get; private set; }
        public string OkText { get; private set; }

        public PostCSActionMessage(CSActionEnum action, string message, string okText)
        {
            Action = action;
            Message = message;
            OkText = okText;
        }
    }
}
