/*
 * Determines a device signature synchronously from a context and a connection container.
 */
namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceSignatureProvider
   {
      ICsDeviceSignature Determine(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
   }
}
