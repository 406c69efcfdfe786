/*
 * Key provider whose AES parameters can be read and replaced through one property.
 */
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface IAesCsCryptionKeyProvider : ICsCryptionKeyProvider
    {
        CsAesParameters CsAesParameters { get; set; }
    }
}
