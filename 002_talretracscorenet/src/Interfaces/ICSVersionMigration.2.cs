/*
 * Migration model that stores a system code, a version and a target database enum, and can be
 * re-targeted by database enum.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSVersionMigration : ICSModelT<ICSVersionMigration>, ICSDatabaseEnumReTargetable
    {
        Enums.CSEnums.CSDatabaseEnum TargetCSDatabaseEnum { get; set; }
        string CSSystemCode { get; set; }
        double Version { get; set; }
    }
}
