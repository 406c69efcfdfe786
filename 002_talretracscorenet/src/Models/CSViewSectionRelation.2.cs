using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
	/// <summary>
	/// Its type argument is this class.
	/// </summary>
	public class CSViewSectionRelation : CSModelBaseT<CSViewSectionRelation>
    {
    }
}
