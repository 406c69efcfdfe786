/*
 * Model type for an app's real-time status; it adds no members to its base class.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models
{
    public class CsAppRealTimeStatus : CsModelBaseT<CsAppRealTimeStatus>
    {
    }    
}
