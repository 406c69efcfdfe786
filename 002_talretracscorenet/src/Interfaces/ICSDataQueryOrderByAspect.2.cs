/*
 * Ordering entry that adds a sort direction to an aspect name from ICSDataAspect.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataQueryOrderByAspect : ICSDataAspect
    {
        CSEnums.CSDataQueryOrderByAspectDirectionEnum Direction { get; }
    }
}
