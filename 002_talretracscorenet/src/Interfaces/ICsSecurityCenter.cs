/*
 * Declares the security center model: a name plus a concept reference marked with both
 * ignore-for-persistence attributes.
 */
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces;

public interface ICsSecurityCenter : ICsModelT<ICsSecurityCenter> {
    string SecurityCenterName { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    Models.CsConcept Selected_CsConceptId_CsConcept { get; set; }
}
