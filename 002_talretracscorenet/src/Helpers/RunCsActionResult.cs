/*
 * Plain settable holder for a success flag, an untyped result and a PostCsActionMessage.
 */
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Helpers
{
    public class RunCsActionResult
    {
        public bool IsSuccessful { get; set; }
        public object Result { get; set; }
        public PostCsActionMessage PostCsActionMessage { get; set; }
    }
}
