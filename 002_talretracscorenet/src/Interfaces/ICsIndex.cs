/*
 * Declares an index model holding a name and a CsConcept reference that carries both the
 * CsServerIgnoreForPersistence and CsClientIgnoreForPersistence attributes.
 */
using talretra.cs.shared.net.Attributes;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsIndex : ICsModelT<ICsIndex>
    {
        string IndexName { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
    }
}
