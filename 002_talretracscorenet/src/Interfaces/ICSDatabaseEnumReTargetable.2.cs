/*
 * A single settable database target, which the device data add, change, change aspect, delete and
 * sync record contracts inherit.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDatabaseEnumReTargetable
    {
        CSEnums.CSDatabaseEnum TargetCSDatabaseEnum { get; set; }
    }
}
