/*
 * Adds a sort direction to a named aspect for ordering query results.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataQueryOrderByAspect : ICsDataAspect
    {
        talretra.cs.core.net.Enums.CsEnums.CsDataQueryOrderByAspectDirectionEnum Direction { get; }
    }
}
