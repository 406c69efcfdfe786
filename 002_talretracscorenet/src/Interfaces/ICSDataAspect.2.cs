/*
 * Base contract for a named field, with a settable aspect name and a separate settable name
 * prefix.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataAspect
    {
        string AspectNamePreFix { get; set; }
        string AspectName {get; set;}
    }
}
