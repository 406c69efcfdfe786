/*
 * Represents a device signature as six string properties with generic names.
 */
namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceSignature
   {
      string Property1 { get; set; }
      string Property2 { get; set; }
      string Property3 { get; set; }
      string Property4 { get; set; }
      string Property5 { get; set; }
      string Property6 { get; set; }

   }
}
