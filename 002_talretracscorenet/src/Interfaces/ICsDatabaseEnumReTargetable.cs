/*
 * Gives a record a settable TargetCsDatabaseEnum, so its target database can be changed after it
 * is built.
 */
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDatabaseEnumReTargetable
   {
      CsDatabaseEnum TargetCsDatabaseEnum { get; set; }
   }
   }
