/*
 * Declares one method that builds an ICSDeviceSignature from a context and an existing connection
 * wrappers container.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceSignatureProvider
    {
        ICSDeviceSignature Determine(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
    }
}
